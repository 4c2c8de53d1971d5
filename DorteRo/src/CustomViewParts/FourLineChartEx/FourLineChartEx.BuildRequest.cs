/*
 * Fills in the request parameters for one chart line before its data is fetched: which data keys
 * to ask for, the series names to plot them under, optional database names, and whether a
 * consensus series and index aggregation apply. The choice depends first on the context's
 * internalState. It then depends on frequencyMain and the ticker's economic frequency string for
 * economic tickers, on displayAs for mutual funds, on a user setting for ETFs and price closes,
 * and on the action's initStateKey for stock tickers and composites. Along the way it writes into
 * shared objects. It copies the chart scale from the main action, sets compareCode and
 * itIsReturnsPerformance on the context, and rewrites act.title. For two initStateKey values it
 * also inverts chart axes and switches series to stair drawing.
 */
using System;
using System.Windows.Forms;
using DorteRo.CustomViewParts.FourLineChartEx;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;


namespace DorteRo.CustomViewParts.FourLineChartEx
{
    public partial class FourLineChartEx : BaseHolderControl
    {
        /// <summary>
        /// Results come back only through the ref and out parameters. keys and names are built
        /// together, one name per key; for two-key requests the second name is mainName with
        /// consensusName appended. databaseNames is given a non-null value only in the economic and
        /// mutual fund branches, so every other path hands it back as null. The mainName values
        /// Line1 to Line4 also pick which chart axis and series the BrokerRecommendations and
        /// DorveraRank cases change.
        /// </summary>
        private void PrepereInfoForBuildRequest(ActionDescription act, ref string[] keys, ref string[] names, ref bool hasConsensus, ref bool aggIsIndex, string mainName, ContextBase currentContext, out string[] databaseNames)
        {
            // An out parameter must be assigned before any return, so it is cleared first; this
            // also makes null the result of the early exit on a missing action.
            databaseNames = null;
            // With no action nothing else runs, so keys, names, hasConsensus and aggIsIndex keep
            // whatever values the caller passed in; they are not reset on this path.
            if (act == null) return;
            // Looks up the action this one belongs to through mainGUID. When it exists, its
            // mainChartScale is copied onto this action so both carry the same scale. When the
            // lookup returns null, the action keeps its own scale.
            ActionDescription actionMain = commonManagement.CommonFunctions.main.executeManager.GetActionByGUID(act.mainGUID);
            if (actionMain != null)
                act.mainChartScale = actionMain.mainChartScale;
            // Cleared on every call so a returns flag from an earlier request cannot carry over;
            // only the mutual fund branch with a non-value display sets it back to true.
            currentContext.itIsReturnsPerformance = false;
            // The outputs are reset here, after the null check. Any internalState or initStateKey
            // that matches no branch or case below therefore leaves keys and names null and both
            // flags false.
            keys = null;
            names = null;
            hasConsensus = false;
            aggIsIndex = false;
            // The branches test internalState in order and at most one of them runs; a state
            // outside the listed ones returns with the reset outputs.
            if (currentContext.internalState == ContextBase.InternalState.indices)
            {
                // Index contexts get no comparison and a single key under mainName, with no
                // database name and no consensus line.
                currentContext.compareCode = "NONE";
                keys = new string[1] { "901" };
                names = new string[] { mainName };
                aggIsIndex = false;
                return;
            }
            else if (currentContext.internalState == ContextBase.InternalState.economic)
            {
                currentContext.compareCode = "NONE";
                // The economic frequency string is searched for single letters (M, Q, D, W and A
                // below), and within each requested frequency the first letter found in the listed
                // order wins.
                string strEconomicFreqMain = commonManagement.CommonFunctions.GetEconomicFrequency(currentContext.ticker);
                // The action's initStateKey is the fallback. It survives only when no letter test
                // below succeeds, and then reaches the second switch unchanged.
                string workEconMainDB = act.initStateKey;
                // The control's main frequency drives the first switch; the economic frequency
                // string only chooses among the options inside each case.
                KeyStatsCommonRequest.Frequency activeFreq = frequencyMain;

                // Maps the requested frequency onto one of five performance sets, moving to
                // another frequency when the series does not have the requested one. For example,
                // frequencyMain monthly with a frequency string containing Q but not M picks the
                // quarterly set, which yields databases EconOvl and EconEst and keys 8 and 8. Any
                // frequency not listed in this switch leaves the initStateKey fallback in place.
                switch (activeFreq)
                {
                    case KeyStatsCommonRequest.Frequency.monthly:
                        // For monthly, M is preferred, then Q, then D; a series whose string holds
                        // only D is sent to the weekly set, not the daily one.
                        if (strEconomicFreqMain.IndexOf('M') != -1) workEconMainDB = "economicMonthlyPricePerformance";
                        else if (strEconomicFreqMain.IndexOf('Q') != -1) workEconMainDB = "economicQtrPricePerformance";
                        else if (strEconomicFreqMain.IndexOf('D') != -1) workEconMainDB = "economicWeeklyPricePerformance";
                        break;
                    case KeyStatsCommonRequest.Frequency.weekly:
                        // For weekly, W is preferred, then M; a series whose string holds only D
                        // or Q keeps the initStateKey fallback.
                        if (strEconomicFreqMain.IndexOf('W') != -1) workEconMainDB = "economicWeeklyPricePerformance";
                        else if (strEconomicFreqMain.IndexOf('M') != -1) workEconMainDB = "economicMonthlyPricePerformance";
                        break;
                    case KeyStatsCommonRequest.Frequency.daily:
                        // For daily, D, W and M are tried in that order, so a series that is only
                        // monthly is charted from the monthly set.
                        if (strEconomicFreqMain.IndexOf('D') != -1) workEconMainDB = "economicDailyPricePerformance";
                        else if (strEconomicFreqMain.IndexOf('W') != -1) workEconMainDB = "economicWeeklyPricePerformance";
                        else if (strEconomicFreqMain.IndexOf('M') != -1) workEconMainDB = "economicMonthlyPricePerformance";
                        break;
                    case KeyStatsCommonRequest.Frequency.quarterly:
                        // For quarterly, Q is tried and then A; this is the only case that can
                        // reach the annual set.
                        if (strEconomicFreqMain.IndexOf('Q') != -1) workEconMainDB = "economicQtrPricePerformance";
                        else if (strEconomicFreqMain.IndexOf('A') != -1) workEconMainDB = "economicAnualPricePerformance";
                        break;
                }
                // Every outcome of this switch assigns all five outputs and returns, and each of
                // them sets hasConsensus to true. A workEconMainDB that is none of the five names,
                // including an initStateKey carried through unchanged, takes the default branch,
                // which gives the same values as the monthly set.
                switch (workEconMainDB)
                {
                    // The daily and weekly sets both read from EconOvl and differ only in their
                    // key, 11 against 10.
                    case "economicDailyPricePerformance":
                        databaseNames = new string[1] { "EconOvl" };
                        keys = new string[1] { "11" };
                        // The consensus name is mainName followed by consensusName; if
                        // consensusName is null, C# concatenation still yields just mainName.
                        names = new string[] { mainName, mainName + consensusName };
                        aggIsIndex = false;
                        hasConsensus = true;
                        return;
                    case "economicWeeklyPricePerformance":
                        databaseNames = new string[1] { "EconOvl" };
                        keys = new string[1] { "10" };
                        names = new string[] { mainName, mainName + consensusName };
                        aggIsIndex = false;
                        hasConsensus = true;
                        return;
                    case "economicMonthlyPricePerformance":
                        // Here databaseNames and keys both have two entries, listed in the same
                        // order.
                        databaseNames = new string[2] { "FakeDataBase", "EconEst" };
                        keys = new string[2] { "1041", "7" };
                        names = new string[] { mainName, mainName + consensusName };
                        aggIsIndex = false;
                        hasConsensus = true;
                        return;
                    case "economicQtrPricePerformance":
                        // The quarterly and annual sets use the same key number in both databases
                        // and differ from each other only in that number, 8 against 9.
                        databaseNames = new string[2] { "EconOvl", "EconEst" };
                        keys = new string[2] { "8", "8" };
                        names = new string[] { mainName, mainName + consensusName };
                        aggIsIndex = false;
                        hasConsensus = true;
                        return;
                    case "economicAnualPricePerformance":
                        databaseNames = new string[2] { "EconOvl", "EconEst" };
                        keys = new string[2] { "9", "9" };
                        names = new string[] { mainName, mainName + consensusName };
                        aggIsIndex = false;
                        hasConsensus = true;
                        return;
                    // Every unmatched value lands here, so an economic request always returns a
                    // full set of outputs even when no frequency letter matched.
                    default:
                        databaseNames = new string[2] { "FakeDataBase", "EconEst" };
                        keys = new string[2] { "1041", "7" };
                        names = new string[] { mainName, mainName + consensusName };
                        aggIsIndex = false;
                        hasConsensus = true;
                        return;
                }
            }
            else if (currentContext.internalState == ContextBase.InternalState.tickerMF)
            {
                // Mutual fund requests skip comparison and write act.title themselves, from the
                // fund name returned by GetMFName and the ticker.
                currentContext.compareCode = "NONE";
                KeyStatsCommonRequest.Frequency activeFreq = frequencyMain;
                switch (activeFreq)
                {
                    // Daily data comes from its own database and is always titled as price,
                    // whatever displayAs is.
                    case KeyStatsCommonRequest.Frequency.daily:
                        databaseNames = new string[1] { "MFNAVD" };
                        keys = new string[1] { "8" };
                        names = new string[] { mainName };
                        aggIsIndex = false;
                        // For a ticker ABC whose fund name lookup returns N, the title becomes
                        // "Price (N : ABC)".
                        act.title = "Price (" + commonManagement.CommonFunctions.GetMFName(currentContext.ticker) + " : " + currentContext.ticker + ")";
                        break;
                    case KeyStatsCommonRequest.Frequency.monthly:
                        // displayAs chooses between two keys in the same MF database. The value
                        // display gets the price key and title; any other display gets the total
                        // return key and title.
                        if (currentContext.displayAs == ContextBase.DisplayAs.value)
                        {
                            databaseNames = new string[1] { "MF" };
                            keys = new string[1] { "14" };
                            act.title = "Price (" + commonManagement.CommonFunctions.GetMFName(currentContext.ticker) + " : " + currentContext.ticker + ")";
                        }
                        else
                        {
                            databaseNames = new string[1] { "MF" };
                            keys = new string[1] { "9" };
                            act.title = "Total Return (" + commonManagement.CommonFunctions.GetMFName(currentContext.ticker) + " : " + currentContext.ticker + ")";
                            // The flag was cleared near the top of the method; the two total
                            // return paths are the only places here that set it to true.
                            currentContext.itIsReturnsPerformance = true;
                        }
                        names = new string[] { mainName };
                        aggIsIndex = false;
                        break;
                    // Weekly, quarterly and any other frequency take exactly the same path as
                    // monthly.
                    default:
                        if (currentContext.displayAs == ContextBase.DisplayAs.value)
                        {
                            databaseNames = new string[1] { "MF" };
                            keys = new string[1] { "14" };
                            act.title = "Price (" + commonManagement.CommonFunctions.GetMFName(currentContext.ticker) + " : " + currentContext.ticker + ")";
                        }
                        else
                        {
                            databaseNames = new string[1] { "MF" };
                            keys = new string[1] { "9" };
                            act.title = "Total Return (" + commonManagement.CommonFunctions.GetMFName(currentContext.ticker) + " : " + currentContext.ticker + ")";
                            currentContext.itIsReturnsPerformance = true;
                        }
                        names = new string[] { mainName };
                        aggIsIndex = false;
                        break;
                }
            }
            else if (currentContext.internalState == ContextBase.InternalState.tickerETF)
            {
                currentContext.compareCode = "NONE";

                // The user setting is read on every call, so changing it alters the key chosen by
                // the next request.
                if (!Properties.Settings.Default.ShowPricePlusDividends)
                    keys = new string[1] { "901" };
                else
                    keys = new string[1] { "909" };

                // ETF requests set no database names and no consensus. Unlike the other branches,
                // this one ends by leaving the if chain rather than returning.
                names = new string[] { mainName };
                aggIsIndex = false;
                // For a ticker ABC whose ETF name lookup returns E, the title becomes "Price Close
                // (E : ABC)".
                act.title = "Price Close (" + commonManagement.CommonFunctions.GetEtfName(currentContext.ticker) + " : " + currentContext.ticker + ")";
            }
            else if (currentContext.internalState == ContextBase.InternalState.stockTicker || currentContext.internalState == ContextBase.InternalState.stockTickerIncludedOverlap || currentContext.internalState == ContextBase.InternalState.composites)
            {
                if (act == null) return;
                // The overlap variant clears compareCode and appends the industry or sector name
                // to the title; plain stock tickers and composites leave compareCode as it was.
                if (currentContext.internalState == ContextBase.InternalState.stockTickerIncludedOverlap)
                {
                    currentContext.compareCode = "NONE";
                    // typeOfMainIndustry selects which lookup turns mainIndustryAnalysisCode into
                    // a name; any other value leaves the title untouched.
                    switch (currentContext.typeOfMainIndustry)
                    {
                        case "XIND":
                            // Each case passes CorrectActionTitle a suffix made of two spaces and
                            // the looked-up name in parentheses.
                            CorrectActionTitle(act, "  (" + commonManagement.CommonFunctions.GetXIndustryName(currentContext.mainIndustryAnalysisCode) + ")");
                            break;
                        case "MIND":
                            CorrectActionTitle(act, "  (" + commonManagement.CommonFunctions.GetMIndustryName(currentContext.mainIndustryAnalysisCode) + ")");
                            break;
                        case "SECT":
                            CorrectActionTitle(act, "  (" + commonManagement.CommonFunctions.GetXSectorName(currentContext.mainIndustryAnalysisCode) + ")");
                            break;
                        case "GSECT":
                            CorrectActionTitle(act, "  (" + commonManagement.CommonFunctions.GetGSectorName(currentContext.mainIndustryAnalysisCode) + ")");
                            break;

                    }
                }
                // For composites, the identifier after the COMPOSIT marker in the ticker is looked
                // up, and its name is appended to the title in the same way as the industry names
                // above.
                if (currentContext.internalState == ContextBase.InternalState.composites)
                {
                    string compositeId = null;
                    // If the marker is absent, nothing is appended and the request goes on to the
                    // initStateKey mapping below.
                    int pos = currentContext.ticker.IndexOf("COMPOSIT");
                    if (pos != -1)
                    {
                        // A ticker ending in a digit keeps everything after the marker; otherwise
                        // its final character is dropped. For example, XCOMPOSIT12 has the marker
                        // at position 1 and gives identifier 12. XCOMPOSIT12B gives a length of
                        // (12-1)-(1+8)=2 and again identifier 12.
                        if (Char.IsNumber(currentContext.ticker, currentContext.ticker.Length - 1))
                        {
                            compositeId = currentContext.ticker.Substring(pos + "COMPOSIT".Length);

                        }
                        else
                        {
                            // When the ticker ends in a non-digit, it must not end right at the
                            // marker. A ticker such as XCOMPOSIT gives a length of -1, and
                            // Substring throws ArgumentOutOfRangeException.
                            compositeId = currentContext.ticker.Substring(pos + "COMPOSIT".Length, (currentContext.ticker.Length - 1) - (pos + "COMPOSIT".Length));
                        }
                        // The identifier goes to GetCompositeNameByID, and the result becomes the
                        // title suffix. The identifier is empty when exactly one non-digit follows
                        // the marker.
                        CorrectActionTitle(act, "  (" + commonManagement.CommonFunctions.GetCompositeNameByID(compositeId) + ")");
                    }
                }

                // Stock tickers and composites map initStateKey to one or two data keys, and each
                // case returns right after its assignments. aggIsIndex and databaseNames keep the
                // values from the top of the method (false and null), and hasConsensus stays false
                // unless a case sets it. An initStateKey with no case leaves keys and names null.
                switch (act.initStateKey)
                {
                    // PriceClose uses the same setting-driven choice between 901 and 909 as the
                    // ETF branch.
                    case "PriceClose":

                        if (!Properties.Settings.Default.ShowPricePlusDividends)
                            keys = new string[1] { "901" };
                        else
                            keys = new string[1] { "909" };

                        // No flags are touched, so the price line goes out without consensus and
                        // with aggIsIndex false.
                        names = new string[] { mainName };
                        return;

                    // Besides the key, this case inverts the vertical axis that belongs to the
                    // requested line: Line1 uses the top chart's left axis, and Line2 to Line4 use
                    // axis1 to axis3. Any other mainName changes no axis.
                    case "BrokerRecommendations":
                        keys = new string[1] { "2" };
                        names = new string[1] { mainName };
                        aggIsIndex = false;
                        if (mainName == "Line1")
                        {
                            // Inversion is only switched on here; this method never sets Inverted
                            // back to false.
                            topChart.Axes.Left.Inverted = true;

                        }
                        else if (mainName == "Line2")
                        {
                            axis1.Inverted = true;
                        }
                        else if (mainName == "Line3")
                        {
                            axis2.Inverted = true;

                        }
                        else if (mainName == "Line4")
                        {
                            axis3.Inverted = true;

                        }
                        return;

                    // Applies the same axis inversion as the previous case. It also switches one
                    // series to stair drawing per line: line1, line4, line7 or line10 for Line1 to
                    // Line4.
                    case "DorveraRank":
                        keys = new string[1] { "603" };
                        names = new string[1] { mainName };
                        aggIsIndex = false;
                        if (mainName == "Line1")
                        {
                            topChart.Axes.Left.Inverted = true;
                            // Like Inverted, Stairs is only ever set to true in this method.
                            line1.Stairs = true;
                        }
                        else if (mainName == "Line2")
                        {
                            axis1.Inverted = true;
                            line4.Stairs = true;
                        }
                        else if (mainName == "Line3")
                        {
                            axis2.Inverted = true;
                            line7.Stairs = true;

                        }
                        else if (mainName == "Line4")
                        {
                            axis3.Inverted = true;
                            line10.Stairs = true;

                        }
                        return;
                    // The labels with and without the Price prefix share one case and request the
                    // same pair of keys.
                    case "PriceSizeRevenueTTM":
                    case "SizeRevenueTTM":
                        // Two-key cases list the main key first and a second key for the consensus
                        // name; names gets mainName and mainName plus consensusName in that order,
                        // and hasConsensus is set to true.
                        keys = new string[2] { "755", "756" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    // Cases that set hasConsensus to false only restate the reset value;
                    // single-key cases that leave it out behave the same way.
                    case "SizeRevenueF12M":
                        keys = new string[1] { "849" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    case "PriceSizeEBITTTM":
                    case "SizeEBITTTM":
                        keys = new string[2] { "757", "770" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceSizeEBITDATTM":
                    case "SizeEBITDATTM":
                        keys = new string[2] { "758", "771" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "SizeEBITF12M":
                        keys = new string[1] { "836" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    case "SizeEBITDAF12M":
                        keys = new string[1] { "835" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    case "PriceSizeCashFlow":
                    case "SizeCashFlow":
                        keys = new string[2] { "759", "772" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceSizeFreeCashFlow":
                    case "SizeFreeCashFlow":
                    // This label includes a trailing space, so it matches only an initStateKey
                    // written with that exact space; the same applies to the LTDebtToCapital,
                    // TotalDebtToCapital and NetDebtToCapital labels below.
                    case "SizeFreeCashFlow ":
                        keys = new string[2] { "760", "773" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceSizeBookValueTTM":
                    case "SizeBookValueTTM":
                        keys = new string[2] { "761", "774" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    // SizeTotalAssets is the only two-key Size case in this group without a
                    // Price-prefixed label sharing its case.
                    case "SizeTotalAssets":
                        keys = new string[2] { "846", "847" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceSizeTotalDebtTTM":
                    case "SizeTotalDebtTTM":
                        keys = new string[2] { "762", "775" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    // Most cases from here on set a single key and a single name and leave
                    // hasConsensus false.
                    case "SizeCapitalExpenditures":
                        keys = new string[1] { "820" };
                        names = new string[] { mainName };
                        return;
                    case "SizeDepreciationAndAmortization":
                        keys = new string[1] { "821" };
                        names = new string[] { mainName };
                        return;
                    // SizeNetDebt and SizeTotalDebt request keys 1036 and 1037, which are separate
                    // from the SizeTotalDebtTTM pair above.
                    case "SizeNetDebt":
                        keys = new string[1] { "1036" };
                        names = new string[] { mainName };
                        return;
                    case "SizeTotalDebt":
                        keys = new string[1] { "1037" };
                        names = new string[] { mainName };
                        return;
                    case "SizeSharesOutstanding":
                        keys = new string[1] { "741" };
                        names = new string[] { mainName };
                        return;
                    case "SizeMarketCapitalization":
                        keys = new string[1] { "1038" };
                        names = new string[] { mainName };
                        return;
                    case "SizeCashAndCashEquivalents":
                        keys = new string[1] { "921" };
                        names = new string[] { mainName };
                        return;
                    case "PayoutRatio":
                        keys = new string[1] { "920" };
                        names = new string[] { mainName };
                        return;
                    case "CashFlowReturnOnInvestment":
                        keys = new string[1] { "922" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoCashFlowValuation":
                        keys = new string[1] { "936" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoRevenueperShareF1":
                        keys = new string[1] { "938" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoRevenueperShareF2":
                        keys = new string[1] { "939" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoRevenueperShareF12M":
                        keys = new string[1] { "940" };
                        names = new string[] { mainName };
                        return;
                    case "UnleveredFreeCashFlowPerShare":
                        keys = new string[1] { "935" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValuePSUnleveredFCFPS":
                        keys = new string[1] { "942" };
                        names = new string[] { mainName };
                        return;
                    case "FreeCashFlowAdjustedperShare":
                        keys = new string[1] { "926" };
                        names = new string[] { mainName };
                        return;
                    case "SizeFreeCashFlowAdjusted":
                        keys = new string[1] { "925" };
                        names = new string[] { mainName };
                        return;
                    case "CapexToDepreciation":
                        keys = new string[1] { "822" };
                        names = new string[] { mainName };
                        return;
                    case "CashFlowOnInvestmentCapital":
                        keys = new string[1] { "1240" };
                        names = new string[] { mainName };
                        return;
                    case "4Yrreturnonincrementalcapital":
                        keys = new string[1] { "1261" };
                        names = new string[] { mainName };
                        return;
                    case "EarningRetentionTTM":
                        keys = new string[1] { "722" };
                        names = new string[] { mainName };
                        return;
                    // The TTM margin cases come as two-key consensus pairs, while the F12M margin
                    // variant below asks for a single key.
                    case "EBITTTMMargin":
                        keys = new string[2] { "720", "776" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "EBITDAMarginTTM":
                        keys = new string[2] { "719", "777" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "EBITDAMarginF12M":
                        keys = new string[1] { "837" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    case "GrossMarginsTTM":
                        keys = new string[2] { "734", "778" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "NetProfitMarginTTM":
                        keys = new string[2] { "721", "779" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    // PreTax gets a consensus pair, while PreTaxF12M and Operating below each get
                    // a single key with hasConsensus false.
                    case "PreTax":
                        keys = new string[2] { "765", "780" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PreTaxF12M":
                        keys = new string[1] { "838" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    case "Operating":
                        keys = new string[1] { "735" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    case "NetDebtToEBITDAF12M":
                        keys = new string[1] { "840" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValuetoEBITDAF12M":
                        keys = new string[1] { "839" };
                        names = new string[] { mainName };
                        return;
                    case "EquityRiskPremium":
                        // EquityRiskPremium requests key 1041, the same key the economic monthly
                        // set lists first, but with no database names set.
                        keys = new string[1] { "1041" };
                        names = new string[] { mainName };
                        return;
                    case "CashFlowAccrualRatio":
                        keys = new string[1] { "841" };
                        names = new string[] { mainName };
                        return;
                    case "BalanceSheetAccrualRatio":
                        keys = new string[1] { "842" };
                        names = new string[] { mainName };
                        return;
                    case "RandDSales":
                        keys = new string[2] { "766", "787" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "AssetstoEquity":
                        keys = new string[2] { "729", "799" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "FreeCashFlowToEquityAnnual":
                        keys = new string[1] { "906" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    // Because of its trailing space, this label does not match LTDebtToCapital
                    // written without the space, and no other case here does either.
                    case "LTDebtToCapital ":
                        keys = new string[2] { "730", "800" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "LTDebtToEquity":
                        keys = new string[2] { "767", "805" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "TotalDebtToTotalEquity":
                        keys = new string[1] { "918" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    case "PretaxReturnonAssetsTTM":
                        keys = new string[2] { "723", "794" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "ReinvestmentRateTTM":
                        keys = new string[1] { "742" };
                        names = new string[] { mainName };
                        return;
                    case "ReturnonAssetsTTM":
                        keys = new string[2] { "743", "781" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "ReturnonCapitalTTM":
                        keys = new string[2] { "724", "795" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "ReturnonInvestedCapitalTTM":
                        keys = new string[1] { "824" };
                        names = new string[] { mainName };
                        return;
                    case "ReturnonEquityTTM":
                        keys = new string[2] { "744", "782" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    // CurrentRatio, QuickRatio, AvgDaysinReceivablesTTM and InventoryTurnoverTTM
                    // all request consensus pairs.
                    case "CurrentRatio":
                        keys = new string[2] { "726", "797" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "QuickRatio":
                        keys = new string[2] { "725", "796" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "AvgDaysinReceivablesTTM":
                        keys = new string[2] { "727", "798" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "InventoryTurnoverTTM":
                        keys = new string[2] { "728", "790" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "ReturnonTangibleEquity":
                        keys = new string[1] { "816" };
                        names = new string[] { mainName };
                        return;
                    case "TotalDebtToCapital ":
                        keys = new string[1] { "813" };
                        names = new string[] { mainName };
                        return;
                    case "NetDebtToCapital ":
                        keys = new string[1] { "814" };
                        names = new string[] { mainName };
                        return;

                    case "TotalDebtToEBITDA":
                        keys = new string[1] { "812" };
                        names = new string[] { mainName };
                        return;
                    case "NetDebtToEBITDA":
                        keys = new string[1] { "811" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoEBITDA":
                        keys = new string[1] { "929" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoEBIT":
                        keys = new string[1] { "930" };
                        names = new string[] { mainName };
                        return;
                    case "Priceto52WeekHigh":
                        keys = new string[1] { "844" };
                        names = new string[] { mainName };
                        return;
                    case "Priceto52WeekLow":
                        keys = new string[1] { "845" };
                        names = new string[] { mainName };
                        return;
                    case "PriceToFreeCashFlowAdjusted":
                        keys = new string[1] { "927" };
                        names = new string[] { mainName };
                        return;
                    case "FreeCashFlowAdjustedYield":
                        keys = new string[1] { "928" };
                        names = new string[] { mainName };
                        return;
                    // EPS10 and PriceEPSBNRIEstimate request the same two keys. PriceEPSBNRI and
                    // EPSBNRI below request only the first of them, without a consensus line.
                    case "EPS10":
                        keys = new string[2] { "740", "8" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceEPSBNRIEstimate":
                        keys = new string[2] { "740", "8" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceEPSGrowthEPSBNRILag1yrTTM":
                        keys = new string[1] { "739" };
                        names = new string[] { mainName };
                        return;

                    case "PriceEPSBNRI":
                        keys = new string[1] { "740" };
                        names = new string[] { mainName };
                        return;
                    case "EPSBNRI":
                        keys = new string[1] { "740" };
                        names = new string[] { mainName };
                        return;
                    case "EPSF12M":
                        keys = new string[1] { "919" };
                        names = new string[] { mainName };
                        return;
                    case "DividendperShare":
                        keys = new string[1] { "701" };
                        names = new string[] { mainName };
                        return;
                    // From here, Price-prefixed and plain labels come in pairs with identical
                    // keys, names and flags; for example, PriceEPSGAAP and EPSGAAP both give 763
                    // and 783 with consensus.
                    case "PriceEPSGAAP":
                        keys = new string[2] { "763", "783" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "EPSGAAP":
                        keys = new string[2] { "763", "783" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceBookValueperShare":
                        keys = new string[2] { "713", "784" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "BookValueperShare":
                        keys = new string[2] { "713", "784" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceFreeCashFlowperShare":
                        keys = new string[2] { "712", "785" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "FreeCashFlowperShare":
                        keys = new string[2] { "712", "785" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    // PriceDividendperShare reuses the key of DividendperShare above, with no
                    // consensus line.
                    case "PriceDividendperShare":
                        keys = new string[1] { "701" };
                        names = new string[] { mainName };
                        return;
                    case "PriceEnterpriseValueperShare":
                        keys = new string[1] { "716" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValueperShare":
                        keys = new string[1] { "716" };
                        names = new string[] { mainName };
                        return;
                    case "PriceEBITDAperShare":
                        keys = new string[2] { "717", "793" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "EBITDAperShare":
                        keys = new string[2] { "717", "793" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "PriceRevenueperShare":
                        keys = new string[2] { "711", "792" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "RevenueperShare":
                        keys = new string[2] { "711", "792" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "CashFlowNetIncomeGAAP":
                        keys = new string[1] { "1243" };
                        names = new string[] { mainName };
                        return;
                    case "FreeCashFlowNetIncome":
                        keys = new string[1] { "1244" };
                        names = new string[] { mainName };
                        return;
                    case "EstimatedEPSGrowthRate":
                        keys = new string[1] { "823" };
                        names = new string[] { mainName };
                        return;
                    // PEF12M, PETTM and the other price-to-earnings labels down to EPSGRE1SD each
                    // ask for a single key, and none of them sets hasConsensus.
                    case "PEF12M":
                        keys = new string[1] { "806" };
                        names = new string[] { mainName };
                        return;
                    case "PETTM":
                        keys = new string[1] { "750" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValuetoGrossProfitTTM":
                        keys = new string[1] { "1241" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValuetoGrossProfitF12M":
                        keys = new string[1] { "1242" };
                        names = new string[] { mainName };
                        return;
                    case "PETTMGAAP":
                        keys = new string[1] { "833" };
                        names = new string[] { mainName };
                        return;
                    case "ShillerPE":
                        keys = new string[1] { "1054" };
                        names = new string[] { mainName };
                        return;
                    case "PEF1":
                        keys = new string[1] { "731" };
                        names = new string[] { mainName };
                        return;
                    case "PEF2":
                        keys = new string[1] { "902" };
                        names = new string[] { mainName };
                        return;
                    case "PEG":
                        keys = new string[1] { "705" };
                        names = new string[] { mainName };
                        return;
                    case "EPSGRE":
                        keys = new string[1] { "910" };
                        names = new string[] { mainName };
                        return;
                    case "EPSGRE1SD":
                        keys = new string[1] { "834" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoBookTTM":
                        keys = new string[1] { "754" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoCashFlowperShareTTM":
                        keys = new string[1] { "707" };
                        names = new string[] { mainName };
                        return;
                    case "CashFlowYield":
                        keys = new string[1] { "912" };
                        names = new string[] { mainName };
                        return;
                    case "FreeCashFlowYield":
                        keys = new string[1] { "904" };
                        names = new string[] { mainName };
                        return;
                    case "EarningsPureness":
                        keys = new string[1] { "915" };
                        names = new string[] { mainName };
                        return;
                    // PricetoRevenueperShareTTM and EnterpriseValuetoSales share 756 as their
                    // second key with the SizeRevenueTTM labels, while their first keys differ.
                    case "PricetoRevenueperShareTTM":
                        keys = new string[2] { "704", "756" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "EnterpriseValuetoEBITDATTM":
                        keys = new string[1] { "710" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValuetoEBIT":
                        keys = new string[1] { "911" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValuetoSales":
                        keys = new string[2] { "905", "756" };
                        names = new string[] { mainName, mainName + consensusName };
                        hasConsensus = true;
                        return;
                    case "EnterpriseValuetoSalesF12M":
                        keys = new string[1] { "848" };
                        names = new string[] { mainName };
                        hasConsensus = false;
                        return;
                    case "DividendYieldPerc":
                        keys = new string[1] { "751" };
                        names = new string[] { mainName };
                        return;
                    case "DividendYieldPerc10YrTreasury":
                        keys = new string[1] { "1042" };
                        names = new string[] { mainName };
                        return;
                    case "EarningsYieldPerc":
                        keys = new string[1] { "913" };
                        names = new string[] { mainName };
                        return;
                    case "NetRepurchaseYieldPerc":
                        keys = new string[1] { "914" };
                        names = new string[] { mainName };
                        return;
                    case "ShareholderYieldPerc":
                        keys = new string[1] { "931" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValuetoFCF":
                        keys = new string[1] { "907" };
                        names = new string[] { mainName };
                        return;
                    case "NetCashtoMarketCap":
                        keys = new string[1] { "908" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoCashFlow":
                        keys = new string[1] { "809" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValue":
                        keys = new string[1] { "817" };
                        names = new string[] { mainName };
                        return;
                    case "EnterpriseValuetoCashFlow":
                        keys = new string[1] { "810" };
                        names = new string[] { mainName };
                        return;
                    case "PricetoTangibleBookTTM":
                        keys = new string[1] { "815" };
                        names = new string[] { mainName };
                        return;
                    case "TaxRatePerc":
                        keys = new string[1] { "818" };
                        names = new string[] { mainName };
                        return;
                    case "ShortInterestRatio":
                        keys = new string[1] { "923" };
                        names = new string[] { mainName };
                        return;
                    case "ShortInterestRatioSharesOut":
                        keys = new string[1] { "924" };
                        names = new string[] { mainName };
                        return;
                    case "CashFlowperShare":
                        keys = new string[1] { "808" };
                        names = new string[] { mainName };
                        return;
                    case "CashFlowperShareF12M":
                        keys = new string[1] { "843" };
                        names = new string[] { mainName };
                        return;
                    case "TangibleBookValueperShare":
                        keys = new string[1] { "819" };
                        names = new string[] { mainName };
                        return;
                    case "TimesInterestEarned":
                        keys = new string[1] { "825" };
                        names = new string[] { mainName };
                        return;
                    // Every case from here to the end requests one key under mainName and leaves
                    // hasConsensus false.
                    case "NetdebtCFO":
                        keys = new string[1] { "1257" };
                        names = new string[] { mainName };
                        return;
                    case "DividendYieldless10YRTreasuryYield":
                        keys = new string[1] { "1256" };
                        names = new string[] { mainName };
                        return;
                    case "DistributionYieldTotallast12M":
                        keys = new string[1] { "1259" };
                        names = new string[] { mainName };
                        return;
                    case "DividendYieldRegularlast12M":
                        keys = new string[1] { "1260" };
                        names = new string[] { mainName };
                        return;
                    case "CashRatio":
                        keys = new string[1] { "827" };
                        names = new string[] { mainName };
                        return;
                    case "CashFlowPSEPSBNRITTM":
                        keys = new string[1] { "916" };
                        names = new string[] { mainName };
                        return;
                    case "FreeCashFlowPSEPSBNRITTM":
                        keys = new string[1] { "917" };
                        names = new string[] { mainName };
                        return;
                    case "NetCashShare":
                        keys = new string[1] { "826" };
                        names = new string[] { mainName };
                        return;
                    case "TotalDebtTotalAssets":
                        keys = new string[1] { "831" };
                        names = new string[] { mainName };
                        return;
                    case "AssetTurnover":
                        keys = new string[1] { "828" };
                        names = new string[] { mainName };
                        return;
                    case "CapexTotalAssets":
                        keys = new string[1] { "832" };
                        names = new string[] { mainName };
                        return;
                    case "CapexRevenue":
                        keys = new string[1] { "1245" };
                        names = new string[] { mainName };
                        return;
                    case "CapexFCF":
                        keys = new string[1] { "1246" };
                        names = new string[] { mainName };
                        return;
                    case "CapexOperatingCashFlow":
                        keys = new string[1] { "1247" };
                        names = new string[] { mainName };
                        return;
                    case "AssetReplacementRatio":
                        keys = new string[1] { "1249" };
                        names = new string[] { mainName };
                        return;
                    case "TTMRDExpTTMSales":
                        keys = new string[1] { "1250" };
                        names = new string[] { mainName };
                        return;
                    case "EBITDAInterest":
                        keys = new string[1] { "1258" };
                        names = new string[] { mainName };
                        return;
                    case "CashFlowMargin":
                        keys = new string[1] { "829" };
                        names = new string[] { mainName };
                        return;
                    case "FreeCashFlowMargin":
                        keys = new string[1] { "830" };
                        names = new string[] { mainName };
                        return;
                    case "DividendsPaidFCF":
                        keys = new string[1] { "1252" };
                        names = new string[] { mainName };
                        return;
                    case "FCFNetIncome":
                        keys = new string[1] { "1253" };
                        names = new string[] { mainName };
                        return;
                    case "CashOperatingExpenses":
                        keys = new string[1] { "1254" };
                        names = new string[] { mainName };
                        return;

                }


            }
        }
    }
}
