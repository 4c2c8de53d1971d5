/*
 * Decides, for a requested view key, whether the holder control already on screen can be reused,
 * by comparing that control's runtime type name with the one holder type named for the key. The
 * runtime full name is first shortened by removing the root namespace text. A string switch on
 * ActionDescription.keyOfHolder then picks one expected name, and a case-insensitive compare
 * writes the verdict into the caller's ref flag. The only shared state it touches is
 * ConstantsHolder: it reads WasPeerHolder and may write NoReturnToBack, while all other work stays
 * local to the call.
 */
using System;
using System.Windows.Forms;

using DorteRo.Constants;
using DorteRo.BaseControls;

namespace DorteRo
{
    public sealed partial class ExecuteManager
    {
        /// <summary>
        /// Decides whether the panel now on screen, baseHld, is of the holder type that the
        /// requested view ad.keyOfHolder is drawn in, so the caller can reuse that panel instead of
        /// building a new one. The answer goes into the ref parameter equal. When the key matches
        /// no case label, the method never assigns equal, and the caller keeps whatever value it
        /// passed in. The caller should therefore set equal to its default before the call. A null
        /// keyOfHolder also matches no case and leaves equal as it was. A null baseHld throws a
        /// NullReferenceException at the GetType call before any key is checked. Apart from the
        /// screening case, the method has no side effects, so it can be called repeatedly for the
        /// same pair.
        /// </summary>
        public void CheckCurrentType(ActionDescription ad, BaseHolderControl baseHld, ref bool equal)
        {
            // Each case sets this local, but nothing after the switch reads it, and the method
            // returns void. Only equal and the screening flag reach the caller.
            bool res = false;
            // Replace removes every occurrence of "DorteRo." anywhere in the full name, not only at
            // the start. The comparison is ordinal and case-sensitive. For example,
            // "DorteRo.BaseControls.ScreeningHolder" becomes "BaseControls.ScreeningHolder", which
            // is the form most case labels compare against. FullName includes the namespace but no
            // assembly name. For a nested type it joins the outer and inner names with '+', and
            // such a name would not equal any of the dotted strings below. Moving or renaming a
            // holder class changes this string and silently turns a reuse into a rebuild.
            string type = baseHld.GetType().FullName.Replace("DorteRo.", "");
            // Each case maps one view key to the namespace-qualified name of the holder that can
            // show it. Many keys share one holder type. A panel built for one of those keys
            // therefore counts as equal for any other key in the same group, and the caller can
            // switch between them by reusing the panel. The key match is exact and case-sensitive,
            // because a C# string switch compares ordinally. A key that differs in case or spacing
            // from its label falls through to no case. Each key can appear only once, because C#
            // rejects duplicate case labels at compile time. A key with no case is treated as
            // unknown, not as unequal. Adding a new view therefore needs a new case here, or it
            // will keep whatever equal the caller supplied.
            switch (ad.keyOfHolder)
            {
                // Each holder name is compared with ignoreCase set to true, so a difference only
                // in letter case still counts as the same type. This overload uses the current
                // culture's rules, not ordinal rules.
                case "TreasuryYieldCurve":
                    // Trace for this key: a panel whose runtime type is
                    // DorteRo.IndustryAnalysis.TreasuryYieldCurve.TreasuryYieldCurve gives a type
                    // string equal to the label, so Compare returns 0 and equal becomes true. A
                    // panel of any other class gives a nonzero result, and equal becomes false,
                    // replacing the caller's value. GetType reports the runtime class, so a class
                    // derived from the yield curve holder has its own full name and also gives
                    // false.
                    equal = string.Compare(type, "IndustryAnalysis.TreasuryYieldCurve.TreasuryYieldCurve", true) == 0;
                    res = true;
                    // Each non-empty section must end in break or another jump, because C# rejects
                    // control falling into the next label. The sections can share a body only by
                    // stacking empty labels over it, as done further down.
                    break;
                // The ROE/PE key and the forward F1 key below map to the same two-metric relative
                // holder. A panel showing either one can be reused for the other.
                case "RelativeTwoMeticsFundamentalHistoryROE_PE":
                    // string.Compare returns a signed ordering value, and only zero means the
                    // names match. A negative and a positive result both give false, so which name
                    // sorts first has no effect on the verdict.
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeTwoMeticsFundamentalHistoryROE_PE_F1":
                    // Trace: with the two-metric holder on screen, both the ROE_PE key and this F1
                    // key compare against the same string, so both give true. Neither key can tell
                    // the two views apart from the panel type alone.
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                // This relative level group of size, per-share and EPS keys maps to
                // RelativeFundamentalHistoryLevelHolder. The one exception is the EPS estimate
                // key, which needs its own EPS holder type. A level panel is therefore not equal
                // for that estimate key, and the reverse also holds.
                case "RelativeFundamentalHistoryLevelSizeRevenueTTM":
                    // The label keeps the RelativePrice_RelativeFundamentals segment with its
                    // underscore, so the holder's namespace must contain that exact segment.
                    // Trace: a RelativeFundamentalHistoryLevelHolder panel opened for EBIT and
                    // then checked against this revenue key gives true, since every size key in
                    // this run names the same string.
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeEBITTTM":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeEBITDATTM":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeCashFlow":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeFreeCashFlow":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeBookValueTTM":
                    // The book value and total debt keys end in TTM like the revenue key and sit
                    // in the same group. The suffix of a key has no bearing on which holder it
                    // names.
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeTotalDebtTTM":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                // This key expects a holder type different from its neighbours. Switching between
                // it and the other relative level keys replaces the panel.
                case "RelativeFundamentalHistoryLevelEPSBNRIEstimate":
                    // Compare matches the whole string, never a prefix. Trace: a
                    // RelativeFundamentalHistoryLevelHolder panel gives a type string ending in
                    // LevelHolder, while this label ends in LevelEPSHolder. The strings differ,
                    // Compare is nonzero, equal becomes false, and the panel is not reused.
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelEPSHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelPriceEPSGrowthEPSBNRILag1yrTTM":
                    // Although this key contains EPSBNRI, it names the general level holder, not
                    // the EPS holder used just above. Among the relative level keys, only the
                    // estimate key reaches the EPS holder type.
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelEPSBNRI":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelEPSGAAP":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelBookValueperShare":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelFreeCashFlowperShare":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelDividendperShare":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelEnterpriseValueperShare":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelEBITDAperShare":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryLevelRevenueperShare":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder", true) == 0;
                    res = true;
                    break;
                // These relative return ratios share RelativeFundamentalHistoryHolder, which is a
                // different type from the level holder above. Moving from a level key to a ratio
                // key never reuses the panel.
                case "RelativeFundamentalHistoryPretaxReturnonAssetsTTM":
                    // The relative ratio labels drop the word Level from the class name. Trace: a
                    // RelativeFundamentalHistoryLevelHolder panel compared with this label differs
                    // right after RelativeFundamentalHistory, so equal is false even though both
                    // classes live in the same namespace.
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryReinvestmentRateTTM":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryReturnonAssetsTTM":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryReturnonCapitalTTM":
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "RelativeFundamentalHistoryReturnonEquityTTM":
                    // Each ratio in this run, from pretax return on assets to return on equity,
                    // compares against the same holder string. Moving between any two of them with
                    // that holder on screen therefore gives true.
                    equal = string.Compare(type, "PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                // The technical keys each compare against the namespace path under
                // PriceActions.Technical. A holder outside that namespace, even one with the same
                // class name, is not equal.
                case "BrokerRecommendations":
                    // For this key, the class name in the label equals the key text. That holds
                    // only for some keys. Elsewhere the key and the class differ, so each label
                    // has to be read rather than inferred from its key.
                    equal = string.Compare(type, "PriceActions.Technical.BrokerRecommendations", true) == 0;
                    res = true;
                    break;
                // Both rank keys share one rank holder, so either panel can serve the other.
                case "DorveraRank":
                    // Trace: a DorveraRanksTechnicalAnalisisHolder panel first shown for
                    // DorveraRank, then checked against InsiderRank, gives the same type string
                    // against the same label, so equal is true. The label spelling Analisis must
                    // match the class name exactly apart from case.
                    equal = string.Compare(type, "PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder", true) == 0;
                    res = true;
                    break;
                case "InsiderRank":
                    equal = string.Compare(type, "PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder", true) == 0;
                    res = true;
                    break;
                case "TechnicalLevelHolderPricePerformance":
                    // The price performance key names TechnicalLevelHolder. The overlays key below
                    // begins with the same text but names a chart holder in another namespace, so
                    // a TechnicalLevelHolder panel is not equal for the overlays key.
                    equal = string.Compare(type, "PriceActions.Technical.TechnicalLevelHolder", true) == 0;
                    res = true;
                    break;
                // This label, like the other labels in the switch, is written in the form left
                // after the Replace above.
                case "TechnicalLevelHolderPricePerformanceOverlays":
                    // Trace: a panel of DorteRo.CustomChart.CustomChartPriceActionHolder becomes
                    // CustomChart.CustomChartPriceActionHolder after Replace and matches this
                    // label. The same panel checked against the price performance key above gives
                    // false.
                    equal = string.Compare(type, "CustomChart.CustomChartPriceActionHolder", true) == 0;
                    res = true;
                    break;
                case "TechnicalAnalisisHolder":
                    // The plain technical analysis key and the price momentum key below name two
                    // different classes, so neither panel can stand in for the other.
                    equal = string.Compare(type, "PriceActions.Technical.TechnicalAnalisisHolder", true) == 0;
                    res = true;
                    break;
                case "PriceMomentumIndexHolder":
                    // The key text PriceMomentumIndexHolder is not a class name here, because the
                    // label expects PMITechnicalAnalisisHolder. A class actually named
                    // PriceMomentumIndexHolder would produce a different type string and give
                    // false.
                    equal = string.Compare(type, "PriceActions.Technical.PMITechnicalAnalisisHolder", true) == 0;
                    res = true;
                    break;
                case "EPSSurpriseActivity":
                    // This label runs five segments deep below the root. Every segment must match,
                    // including SurpriseActivity, which appears both near the start of the path
                    // and as the class name, so a class in a sibling namespace gives false.
                    equal = string.Compare(type, "KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity", true) == 0;
                    res = true;
                    break;
                // This label is also written without "DorteRo.". It is compared against the name
                // after every "DorteRo." occurrence has been removed.
                case "MacroTable":
                    // MacroTableBuilder appears as both namespace and class, so the label repeats
                    // it. Trace: DorteRo.KeyStats.MacroTableBuilder.MacroTableBuilder becomes
                    // KeyStats.MacroTableBuilder.MacroTableBuilder and matches.
                    equal = string.Compare(type, "KeyStats.MacroTableBuilder.MacroTableBuilder", true) == 0;
                    res = true;
                    break;
                // This long run of valuation keys all map to the single ValuationHistory holder.
                // Any valuation panel on screen counts as equal for any of them, and the caller
                // can switch metrics by reusing it. Several keys in this run start with
                // FundamentalHistory yet still expect ValuationHistory, so the key prefix is not a
                // guide to the holder type.
                case "ValuationHistoryEstimatedEPSGrowthRate":
                    // ValuationHistory is both a namespace segment and the class name. Trace: a
                    // panel of DorteRo.PriceActions.ValuationHistory.ValuationHistory shortens to
                    // PriceActions.ValuationHistory.ValuationHistory, which equals the label. This
                    // key and every valuation key naming the same string give true for it, while a
                    // FundamentalHistoryHolder panel gives false for all of them.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPETTM":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPETTMGAAP":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPEF12M":
                    // The PE keys for trailing, GAAP, forward twelve months, F1 and F2 all name
                    // one holder. With that holder on screen, none of them leads to a new panel.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPEF1":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPEF2":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryShillerPE":
                    // Each label is a separate literal. Renaming the holder class means updating
                    // every copy, and any copy left behind makes its key report false for the
                    // renamed holder.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPEG":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEPSGRE":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEPSGRE1SD":
                    // EPSGRE and EPSGRE1SD are distinct labels. Because a string switch matches
                    // whole keys, a request for EPSGRE1SD never lands in the EPSGRE section, even
                    // though both sections end in the same comparison.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryCashFlowYield":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryFreeCashFlowYield":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryCashFlowPSEPSBNRITTM":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryFreeCashFlowPSEPSBNRITTM":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                // The key prefix is FundamentalHistory, but the expected holder is
                // ValuationHistory. The mapping comes from the label, not from the name.
                case "FundamentalHistoryEarningsPureness":
                    // Trace: with a FundamentalHistoryHolder panel on screen, this key gives
                    // false, since the label expects ValuationHistory. With a ValuationHistory
                    // panel on screen, it gives true.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoSales":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoSalesF12M":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoGrossProfitTTM":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoGrossProfitF12M":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryCashFlowNetIncomeGAAP":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryFreeCashFlowNetIncome":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoBookTTM":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoRevenueperShareTTM":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoEBITDA":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoEBIT":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPriceto52WeekHigh":
                    // The 52-week high and low keys are separate sections with identical bodies.
                    // Either one can be remapped without affecting the other.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPriceto52WeekLow":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPriceToFreeCashFlowAdjusted":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoCashFlow":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryMarketCapitalizationFundsfromOperations":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoCashFlowperShareTTM":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoEBITDATTM":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoEBITDAF12M":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoEBIT":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryDividendYieldPerc":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryDividendYieldPerc10YrTreasury":
                    // The dividend yield against Treasury key names the valuation holder, not the
                    // yield curve holder from the first section, so a yield curve panel gives
                    // false here.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEarningsYieldPerc":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryNetRepurchaseYieldPerc":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryShareholderYieldPerc":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoFCF":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryNetCashtoMarketCap":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryCFOMarketCap":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryFreeCashFlowAdjustedYield":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryCashRatio":
                    // The cash ratio closes the first valuation run. Every key from the estimated
                    // EPS growth rate down to here carries the ValuationHistory prefix and this
                    // same label, except the fundamental earnings pureness key, which has a
                    // different prefix but the same label.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                // These two accrual ratio keys carry the ValuationHistory prefix but expect
                // FundamentalHistoryHolder. A valuation panel on screen is not equal for them.
                case "ValuationHistoryCashFlowAccrualRatio":
                    // Trace: a ValuationHistory panel checked against this accrual key shortens to
                    // PriceActions.ValuationHistory.ValuationHistory. That differs from
                    // PriceActions.FundamentalHistory.FundamentalHistoryHolder, so equal is false
                    // and the panel is not reused. A FundamentalHistoryHolder panel gives true.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryBalanceSheetAccrualRatio":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoTangibleBookTTM":
                    // Price to tangible book returns to the valuation holder right after the two
                    // accrual keys. The label has to be checked key by key even within the
                    // ValuationHistory prefix.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                // This key expects the fundamental level revenue holder, not ValuationHistory.
                // Switching from another valuation key replaces the panel.
                case "ValuationHistoryEnterpriseValue":
                    // Trace: a FundHistLevelModelRevenueHolder panel opened for a size key such as
                    // FundHistLevelModelSizeRevenueTTM also gives true here. This
                    // valuation-prefixed key can therefore reuse a fundamental size panel.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoCashFlow":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryTaxRatePerc":
                    // Tax rate percent names the valuation holder, while the pretax keys further
                    // down name fundamental holders. The pairing is set by each label, not by the
                    // subject of the key.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                // Size and level keys in absolute amounts share FundHistLevelModelRevenueHolder.
                // That type differs from both FundamentalHistoryHolder and the per-share level
                // holder below.
                case "FundHistLevelModelSizeRevenueTTM":
                    // This key starts with FundHistLevelModel, unlike the FundamentalHistoryLevel
                    // keys that follow, and must be passed with that exact spelling. The label's
                    // class, FundHistLevelModelRevenueHolder, sits in the FundamentalHistory
                    // namespace.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeRevenueF12M":
                    // The forward twelve-month size keys share the trailing keys' label, so a size
                    // panel opened for trailing revenue counts as equal for the F12M variant.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeEBITTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeEBITDATTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeEBITF12M":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeEBITDAF12M":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeCashFlow":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                // The key is matched both with and without the trailing space of its older spelling.
                case "FundamentalHistoryLevelSizeFreeCashFlow ":
                // An empty case label may share the body of the label that follows it, and this is
                // the only stacking C# allows. Both the spelling with one trailing space and the
                // one without reach this comparison. A key with two trailing spaces or a leading
                // space matches neither and leaves equal unchanged.
                case "FundamentalHistoryLevelSizeFreeCashFlow":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeFreeCashFlowAdjusted":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeBookValueTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeTotalAssets":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeTotalDebtTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSizeCapitalExpenditures":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelDepreciationAndAmortization":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    // Depreciation and amortization closes the absolute size run. Every key from
                    // revenue down to here names FundHistLevelModelRevenueHolder, so a panel built
                    // for any one of them counts as equal for the rest.
                    res = true;
                    break;
                // Ratio, margin and return keys share FundamentalHistoryHolder. Any of these
                // panels can be reused for another key in the group.
                case "FundamentalHistoryEarningRetentionTTM":
                    // Trace: a FundamentalHistoryHolder panel shortens to
                    // PriceActions.FundamentalHistory.FundamentalHistoryHolder, matches this label
                    // and gives true. A FundHistLevelModelRevenueHolder panel from the size run
                    // gives false here.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryEBITTTMMargin":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryEBITDAMarginTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryEBITDAMarginF12M":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryGrossMarginsTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryNetProfitMarginTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryPreTax":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                // The forward pretax key goes to the level revenue holder, while the trailing
                // pretax key just above goes to FundamentalHistoryHolder. The two are not
                // interchangeable.
                case "FundamentalHistoryPreTaxF12M":
                    // Trace: a FundamentalHistoryHolder panel shown for FundamentalHistoryPreTax,
                    // then checked against this key, differs from this label and gives false. The
                    // panel is therefore not reused when moving from trailing to forward pretax.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryOperating":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryRandDSales":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryAssetstoEquity":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLTDebtToEquity":
                    // The leverage ratios here name the same holder as the margin keys above.
                    // Switching between a margin and a leverage ratio with that holder on screen
                    // gives true.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLTDebtToCapital":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryTotalDebtToTotalEquity":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryTotalDebtTotalAssets":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryPretaxReturnonAssetsTTM":
                    // The FundamentalHistory return keys repeat the endings of the relative ratio
                    // keys, but with a different prefix and a different holder. A
                    // RelativeFundamentalHistoryHolder panel gives false here, and this group's
                    // holder gives false there.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryReinvestmentRateTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryReturnonAssetsTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryReturnonCapitalTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryReturnonEquityTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryReturnonInvestedCapitalTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryReturnonTangibleEquityTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCurrentRatio":
                    // The liquidity and turnover ratios here name FundamentalHistoryHolder. This
                    // differs from the liquidity keys near the end of the switch, which name
                    // LiqMargLeverHolder in KeyStats, so the two families never share a panel.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryQuickRatio":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryAvgDaysinReceivablesTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryInventoryTurnoverTTM":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryAssetTurnover":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryFreeCashFlowToEquityAnnual":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryNetDebtToEBITDA":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryNetDebtToEBITDAF12M":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryNetDebtToCapital":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryTotalDebtToEBITDA":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryTotalDebtToCapital":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCapexToDepreciation":
                    // The capex ratios compare capital expenditures with depreciation, assets,
                    // revenue, free cash flow and operating cash flow, and all of them name the
                    // ratio holder. The capital expenditure amount key in the size run names the
                    // level revenue holder instead.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCapexTotalAssets":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCapexRevenue":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCapexFCF":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCapexOperatingCashFlow":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryAssetReplacementRatio":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryTTMRDExpTTMSales":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryEBITDAInterest":
                    // EBITDA to interest closes this run. Every key from earning retention down to
                    // here names FundamentalHistoryHolder, except the forward pretax key.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                // Per-share level keys share FundamentalHistoryLevelHolderEx. The net cash per
                // share key also uses it, even though its name lacks "Level".
                case "FundamentalHistoryLevelEPSBNRI":
                    // The Ex suffix is part of the class name. A class named
                    // FundamentalHistoryLevelHolder without the suffix would yield a different
                    // type string and give false.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelEPSGAAP":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelEPSF12M":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelEarningsPureness":
                    // This key and FundamentalHistoryEarningsPureness differ only by the word
                    // Level. Yet this one names LevelHolderEx and the other names
                    // ValuationHistory, so a panel reused for one is not reused for the other.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelBookValueperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelFreeCashFlowperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelFreeCashFlowAdjustedperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelDividendperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelEnterpriseValueperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelTangibleBookValueperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelCashFlowperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelCashFlowperShareF12M":
                    // The trailing and F12M cash flow per share keys both name LevelHolderEx, so
                    // either panel counts as equal for the other key.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelEBITDAperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelRevenueperShare":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryNetCashShare":
                    // Trace: a FundamentalHistoryLevelHolderEx panel shortens to
                    // PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx and matches
                    // this label, so the net cash per share key gives true for it.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx", true) == 0;
                    res = true;
                    break;
                // These absolute balance and size keys return to the level revenue holder. Keep
                // them apart from the per-share group just above.
                case "FundamentalHistoryLevelCashAndCashEquivalents":
                    // Trace: a LevelHolderEx panel from the per-share run gives false here, since
                    // this label ends in FundHistLevelModelRevenueHolder. A panel from the size
                    // run near the top gives true.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelNetDebt":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelTotalDebt":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSalesEmployees":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelSharesOutstanding":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryLevelMarketCapitalization":
                    // Shares outstanding and market capitalization close this run. Both name the
                    // same level revenue holder as the ValuationHistoryEnterpriseValue key, so
                    // those keys can share one panel.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder", true) == 0;
                    res = true;
                    break;
                // The forward price-to-revenue keys and the dividend and payout FundamentalHistory
                // keys all expect ValuationHistory.
                case "ValuationHistoryPricetoRevenueperShareF1":
                    // The F1, F2 and F12M price-to-revenue keys name the same holder as the
                    // trailing price-to-revenue key above. All four metrics can therefore reuse
                    // one valuation panel.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoRevenueperShareF2":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoRevenueperShareF12M":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryPricetoCashFlowValuation":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryPayoutRatio":
                    // Trace: a ValuationHistory panel gives true for this payout key and a
                    // FundamentalHistoryHolder panel gives false, even though the key begins with
                    // FundamentalHistory.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryDividendYieldless10YRTreasuryYield":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryDistributionYieldTotallast12M":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryDividendYieldRegularlast12M":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                // The cash flow margin and return keys go back to FundamentalHistoryHolder.
                case "FundamentalHistoryCashFlowMargin":
                    // Trace: a FundamentalHistoryHolder panel gives true for this cash flow margin
                    // key. A ValuationHistory panel left from the dividend keys just above gives
                    // false, so it is not reused.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryFreeCashFlowMargin":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryDividendsPaidFCF":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryFCFNetIncome":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCashOperatingExpenses":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCashFlowReturnOnInvestment":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryCashFlowOnInvestmentCapital":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistory4Yrreturnonincrementalcapital":
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "FundamentalHistoryEquityRiskPremium":
                    // The equity risk premium key names the ratio holder, not the valuation holder
                    // used for the yield and Treasury keys.
                    equal = string.Compare(type, "PriceActions.FundamentalHistory.FundamentalHistoryHolder", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryShortInterestRatio":
                    // Short interest and the interest coverage keys after it name the valuation
                    // holder again, ending the fundamental run above.
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryShortInterestRatioSharesOut":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryTimesInterestEarned":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                case "ValuationHistoryTimesNetdebtCFO":
                    equal = string.Compare(type, "PriceActions.ValuationHistory.ValuationHistory", true) == 0;
                    res = true;
                    break;
                // The PE, EV/EBITDA, price-to-sales, price-to-cash and price-to-book keys all
                // share the PriceTo holder in the PriceToBook namespace. A panel built for one is
                // equal for the others.
                case "PEActual":
                    // The label's namespace segment is PriceToBook and its class is PriceTo.
                    // Trace: DorteRo.KeyStats.Valuation.PriceToBook.PriceTo shortens to
                    // KeyStats.Valuation.PriceToBook.PriceTo and matches. PEActual, PEEstimate,
                    // EV_EBITDA, PriceSales, PriceCash and PriceToBook therefore all give true for
                    // one such panel.
                    equal = string.Compare(type, "KeyStats.Valuation.PriceToBook.PriceTo", true) == 0;
                    res = true;
                    break;
                case "PEEstimate":
                    equal = string.Compare(type, "KeyStats.Valuation.PriceToBook.PriceTo", true) == 0;
                    res = true;
                    break;
                // This is the only case with a side effect. When the previous view was a peer
                // view, returning is disabled. This happens whether or not the current panel is a
                // screening holder, so it occurs even when equal comes out false.
                case "StarterScreening":
                    // The comparison runs before the flag check, so equal is decided purely from
                    // the panel type and the flag never influences it. Trace: a ScreeningHolder
                    // panel gives BaseControls.ScreeningHolder and true.
                    equal = string.Compare(type, "BaseControls.ScreeningHolder", true) == 0;
                    // The flag is only set here, never cleared. Once set, NoReturnToBack stays
                    // true until other code resets it. When WasPeerHolder is false, the existing
                    // value of NoReturnToBack is left untouched rather than forced to false.
                    if (ConstantsHolder.WasPeerHolder)
                    {
                        // ConstantsHolder is accessed through its type name, so this is static
                        // state visible to every reader in the program, not state held by this
                        // manager instance. Trace: with WasPeerHolder true and a PeerPanelHolder
                        // on screen, equal becomes false and NoReturnToBack becomes true.
                        ConstantsHolder.NoReturnToBack = true;
                    }
                    res = true;
                    break;
                case "EV_EBITDA":
                    equal = string.Compare(type, "KeyStats.Valuation.PriceToBook.PriceTo", true) == 0;
                    res = true;
                    break;
                case "PriceSales":
                    equal = string.Compare(type, "KeyStats.Valuation.PriceToBook.PriceTo", true) == 0;
                    res = true;
                    break;
                case "PriceCash":
                    equal = string.Compare(type, "KeyStats.Valuation.PriceToBook.PriceTo", true) == 0;
                    res = true;
                    break;
                case "Tearsheet":
                    // The tearsheet key names its own TearsheetHolder class. No other key in the
                    // switch uses this label, so only a tearsheet panel counts as equal for it.
                    equal = string.Compare(type, "KeyStats.TearsheetHolder.TearsheetHolder", true) == 0;
                    res = true;
                    break;
                case "PriceToBook":
                    // The PriceToBook key shares its text with the namespace segment in the label,
                    // but the class compared is PriceTo. A class named PriceToBook would produce a
                    // different string and give false.
                    equal = string.Compare(type, "KeyStats.Valuation.PriceToBook.PriceTo", true) == 0;
                    res = true;
                    break;
                // The margin, leverage and liquidity keys share one LiqMargLeverHolder, so any of
                // these panels can be reused for the rest.
                case "MarginsPreTax":
                    // Trace: DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder shortens to
                    // KeyStats.KeyStatsCommon.LiqMargLeverHolder and matches. Any margin, leverage
                    // or liquidity key therefore gives true for that panel.
                    equal = string.Compare(type, "KeyStats.KeyStatsCommon.LiqMargLeverHolder", true) == 0;
                    res = true;
                    break;
                case "MarginsOperating":
                    equal = string.Compare(type, "KeyStats.KeyStatsCommon.LiqMargLeverHolder", true) == 0;
                    res = true;
                    break;
                case "MarginsNet":
                    equal = string.Compare(type, "KeyStats.KeyStatsCommon.LiqMargLeverHolder", true) == 0;
                    res = true;
                    break;
                case "LeverageDebtEquity":
                    equal = string.Compare(type, "KeyStats.KeyStatsCommon.LiqMargLeverHolder", true) == 0;
                    res = true;
                    break;
                case "LeverageLTDCap":
                    equal = string.Compare(type, "KeyStats.KeyStatsCommon.LiqMargLeverHolder", true) == 0;
                    res = true;
                    break;
                case "LiquidityCurrentRatio":
                    equal = string.Compare(type, "KeyStats.KeyStatsCommon.LiqMargLeverHolder", true) == 0;
                    res = true;
                    break;
                case "LiquidityDaySalesOut":
                    equal = string.Compare(type, "KeyStats.KeyStatsCommon.LiqMargLeverHolder", true) == 0;
                    res = true;
                    break;
                case "LiquidityInvTurnover":
                    equal = string.Compare(type, "KeyStats.KeyStatsCommon.LiqMargLeverHolder", true) == 0;
                    res = true;
                    break;
                // A browser key is equal only to a BrowserHolder panel. Screening, starter and
                // peer panels each have their own holder types below.
                case "Browser":
                    // Trace: a BrowserHolder panel shortens to BaseControls.BrowserHolder and
                    // gives true. A StarterHolder panel, also in BaseControls, gives false because
                    // the class segment differs.
                    equal = string.Compare(type, "BaseControls.BrowserHolder", true) == 0;
                    res = true;
                    break;
                case "RevenueHolder":
                    // The key RevenueHolder and the class RevenueHolderControl differ by the
                    // Control suffix. The comparison uses the label, so the suffix is required.
                    equal = string.Compare(type, "KeyStats.Revenue.RevenueHolderControl", true) == 0;
                    res = true;
                    break;
                case "EarningsPerShare":
                    equal = string.Compare(type, "KeyStats.EarningsPerShare.EarningsPerShareHolderControl", true) == 0;
                    res = true;
                    break;
                case "EpsAndRevenueAnalysis":
                    equal = string.Compare(type, "KeyStats.EpsAndRevenueAnalysis.EpsAndRevenueAnalysis", true) == 0;
                    res = true;
                    break;
                case "GrowthAndMarginTwo":
                    // The Two variant is a separate class. A whole-string compare of
                    // EpsAndRevenueAnalysis against EpsAndRevenueAnalysisTwo fails on length
                    // alone, so the plain and Two keys never reuse each other's panel.
                    equal = string.Compare(type, "KeyStats.EpsAndRevenueAnalysis.EpsAndRevenueAnalysisTwo", true) == 0;
                    res = true;
                    break;
                case "EstimatedConsensusSummary":
                    equal = string.Compare(type, "KeyStats.DorveraConsensusSummary.DorveraConsensusSummary", true) == 0;
                    res = true;
                    break;
                case "EstimatedConsensusSummaryTwo":
                    // As with the analysis pair above, the consensus summary key and its Two key
                    // name distinct classes. Neither panel counts as equal for the other key.
                    equal = string.Compare(type, "KeyStats.DorveraConsensusSummary.DorveraConsensusSummaryTwo", true) == 0;
                    res = true;
                    break;
                case "DorveraAlphaScores":
                    equal = string.Compare(type, "KeyStats.DorveraAlphaScores.DorveraAlphaScores", true) == 0;
                    res = true;
                    break;
                case "QuarterlySummaryEstimates":
                    // The key QuarterlySummaryEstimates and the class QuarterlySummaryAndEstimates
                    // differ by the word And. Only the label decides the match.
                    equal = string.Compare(type, "KeyStats.EstimateRevisions.QuarterlySummaryAndEstimates", true) == 0;
                    res = true;
                    break;
                // The annual and quarterly revision keys all share EstimateRevisionsF, so one
                // panel serves F1, F2, Q1 and Q2.
                case "EstimateRevisionsF1":
                    // EstimateRevisionsF lives in the EarningsPerShare namespace, not the
                    // EstimateRevisions namespace used by the quarterly summary key above. Trace:
                    // a panel of that class opened for F1 also gives true for F2, Q1 and Q2.
                    equal = string.Compare(type, "KeyStats.EarningsPerShare.EstimateRevisionsF", true) == 0;
                    res = true;
                    break;
                case "EstimateRevisionsF2":
                    equal = string.Compare(type, "KeyStats.EarningsPerShare.EstimateRevisionsF", true) == 0;
                    res = true;
                    break;
                case "EstimateRevisionsQ1":
                    equal = string.Compare(type, "KeyStats.EarningsPerShare.EstimateRevisionsF", true) == 0;
                    res = true;
                    break;
                case "EstimateRevisionsQ2":
                    equal = string.Compare(type, "KeyStats.EarningsPerShare.EstimateRevisionsF", true) == 0;
                    res = true;
                    break;
                case "KeyStatsCenter":
                    equal = string.Compare(type, "KeyStats.KeyStatsCenter.KeyStatsCenterHolderControl", true) == 0;
                    res = true;
                    break;
                case "ReturnOnCapital":
                    equal = string.Compare(type, "KeyStats.ReturnOnCapital.ReturnOnCapitalHolderControl", true) == 0;
                    res = true;
                    break;
                case "EPSSurprise":
                    // Trace: an EPSSurpriseHolderControl panel shortens to
                    // KeyStats.Surprise.EPSSurprise.EPSSurpriseHolderControl. That matches this
                    // label and the sales surprise label below, so both keys give true for it.
                    equal = string.Compare(type, "KeyStats.Surprise.EPSSurprise.EPSSurpriseHolderControl", true) == 0;
                    res = true;
                    break;
                case "NFMSurprise":
                    equal = string.Compare(type, "KeyStats.Surprise.NFMSurprise.NFMSurpriseHolderControl", true) == 0;
                    res = true;
                    break;
                // The sales surprise key deliberately shares the EPS surprise holder type. A panel
                // built for EPS surprise counts as equal here, while NFM and consolidated surprise
                // have their own types.
                case "SalesSurprise":
                    equal = string.Compare(type, "KeyStats.Surprise.EPSSurprise.EPSSurpriseHolderControl", true) == 0;
                    res = true;
                    break;
                case "ConsolidatedSurprise":
                    // The consolidated surprise holder sits in its own ConsolidatedSurprise
                    // namespace, so an EPS or NFM surprise panel gives false for this key.
                    equal = string.Compare(type, "KeyStats.Surprise.ConsolidatedSurprise.ConsolidatedSurpriseHolderControl", true) == 0;
                    res = true;
                    break;
                // The price panel and target price keys share one holder label, which is written
                // without the "DorteRo." prefix.
                case "PricePanel":
                    // Trace: a NewLegacyHolder panel opened for PricePanel also gives true for
                    // TargetPriceHolder, because both sections compare against
                    // PriceActions.Technical.NewLegacyHolder.
                    equal = string.Compare(type, "PriceActions.Technical.NewLegacyHolder", true) == 0;
                    res = true;
                    break;
                case "TargetPriceHolder":
                    equal = string.Compare(type, "PriceActions.Technical.NewLegacyHolder", true) == 0;
                    res = true;
                    break;
                case "RelativePricePanel":
                    // The relative price panel's holder lives in BaseControls, not under
                    // PriceActions, so a NewLegacyHolder panel from the price key above gives
                    // false here.
                    equal = string.Compare(type, "BaseControls.PriceActionRelativePanelHolder", true) == 0;
                    res = true;
                    break;
                // The peer panel has its own holder. Leaving it for a screening view is what the
                // screening case above checks through WasPeerHolder.
                case "PeerPanel":
                    // This section reads and writes no flags. WasPeerHolder is read only in the
                    // screening section, and it is not written anywhere in this method.
                    equal = string.Compare(type, "BaseControls.PeerPanelHolder", true) == 0;
                    res = true;
                    break;
                // Every Starter key shares StarterHolder, so switching between starter views
                // reuses the panel. The screening starter key is the exception: it expects
                // ScreeningHolder and may also disable returning.
                case "StarterSYRALOR_ZLINK":
                    // Trace: a StarterHolder panel shortens to BaseControls.StarterHolder and
                    // gives true for this key and for every other Starter key down to the
                    // commodity estimates key. All nine keys therefore share one panel.
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                case "StarterExcelAssetAllocation":
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                case "StarterExcelSelectModelPortfolio":
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                case "StarterZLINK":
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                case "StarterModelExpress":
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                case "StarterRankAnalysis":
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                case "StarterTSE":
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                case "StarterPortfolio":
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                case "StarterExcelCommodityEstimates":
                    equal = string.Compare(type, "BaseControls.StarterHolder", true) == 0;
                    res = true;
                    break;
                // From here the labels for custom view parts and report elements are written
                // without the "DorteRo." prefix. Each of them names a holder type specific to a single key.
                case "MFCenter":
                    // MFKeyCenter sits directly under the root namespace, so after Replace the
                    // type string has just two segments, MFKeyCenter.MFKeyCenterHolderControl.
                    equal = string.Compare(type, "MFKeyCenter.MFKeyCenterHolderControl", true) == 0;
                    res = true;
                    break;
                case "TableActualAndEstimateEPS":
                    // For the custom view parts, the namespace and class usually share one name,
                    // so the label repeats it after CustomViewParts. A type string with the right
                    // class name but a different middle segment gives false.
                    equal = string.Compare(type, "CustomViewParts.TableActualAndEstimateEPS.TableActualAndEstimateEPS", true) == 0;
                    res = true;
                    break;
                case "PriceEarningsAndStatistic":
                    // Trace: the PriceEarningsAndStatistic control is declared in
                    // DorteRo.CustomViewParts.PriceEarningsAndStatistic. Its type string after
                    // Replace is
                    // CustomViewParts.PriceEarningsAndStatistic.PriceEarningsAndStatistic, which
                    // equals this label, so equal is true.
                    equal = string.Compare(type, "CustomViewParts.PriceEarningsAndStatistic.PriceEarningsAndStatistic", true) == 0;
                    res = true;
                    break;
                case "PriceAndEarnings":
                    // Trace: PriceAndEarnings is declared in
                    // DorteRo.CustomViewParts.PriceAndEarnings and shortens to exactly this label.
                    // A PriceEarningsAndStatistic panel gives false here, even though both
                    // controls build a grid field with the same name, because only the type name
                    // is compared.
                    equal = string.Compare(type, "CustomViewParts.PriceAndEarnings.PriceAndEarnings", true) == 0;
                    res = true;
                    break;
                case "KeyStatistics":
                    equal = string.Compare(type, "CustomViewParts.KeyStatistics.KeyStatistics", true) == 0;
                    res = true;
                    break;
                case "FourLinesHolder":
                    // The key FourLinesHolder names the class FourLineChartEx. The key text gives
                    // no hint of the class, so only this label ties them together.
                    equal = string.Compare(type, "CustomViewParts.FourLineChartEx.FourLineChartEx", true) == 0;
                    res = true;
                    break;
                case "CompanyHeader":
                    equal = string.Compare(type, "CustomViewParts.CompanyHeader.CompanyHeader", true) == 0;
                    res = true;
                    break;
                case "CompanyInfo":
                    equal = string.Compare(type, "CustomViewParts.CompanyInfo.CompanyInfo", true) == 0;
                    res = true;
                    break;
                case "PriceAndRatios":
                    equal = string.Compare(type, "CustomViewParts.PriceAndRatios.PriceAndRatios", true) == 0;
                    res = true;
                    break;
                case "Capitalization":
                    equal = string.Compare(type, "CustomViewParts.Capitalization.Capitalization", true) == 0;
                    res = true;
                    break;
                case "KeyRatiosAndMeasures":
                    equal = string.Compare(type, "CustomViewParts.KeyRatiosAndMeasures.KeyRatiosAndMeasures", true) == 0;
                    res = true;
                    break;
                case "EPSConsensus":
                    equal = string.Compare(type, "CustomViewParts.EPSConsensus.EPSConsensus", true) == 0;
                    res = true;
                    break;
                case "EPSReportDate":
                    equal = string.Compare(type, "CustomViewParts.EPSReportDate.EPSReportDate", true) == 0;
                    res = true;
                    break;
                case "Revenues":
                    // The Revenues and Earnings custom parts are distinct from the KeyStats
                    // revenue and EPS holders named earlier. A RevenueHolderControl panel gives
                    // false for this key.
                    equal = string.Compare(type, "CustomViewParts.Revenues.Revenues", true) == 0;
                    res = true;
                    break;
                case "Earnings":
                    equal = string.Compare(type, "CustomViewParts.Earnings.Earnings", true) == 0;
                    res = true;
                    break;
                case "Dividends":
                    equal = string.Compare(type, "CustomViewParts.Dividends.Dividends", true) == 0;
                    res = true;
                    break;
                case "CustomMetrics":
                    equal = string.Compare(type, "CustomViewParts.CustomMetrics.CustomMetrics", true) == 0;
                    res = true;
                    break;
                case "DividendAnalysisHolder":
                    // Dividend analysis is the one entry in this stretch outside CustomViewParts.
                    // Its label begins with Financials, so its namespace path differs from the
                    // neighbouring custom parts.
                    equal = string.Compare(type, "Financials.DividendAnalysis.DividendAnalysisHolder", true) == 0;
                    res = true;
                    break;
                case "Beta":
                    equal = string.Compare(type, "CustomViewParts.Beta.Beta", true) == 0;
                    res = true;
                    break;
                case "BusinessOverview":
                    equal = string.Compare(type, "CustomViewParts.BusinessOverview.BusinessOverview", true) == 0;
                    res = true;
                    break;
                case "ShareComments":
                    equal = string.Compare(type, "CustomViewParts.ShareComments.ShareComments", true) == 0;
                    res = true;
                    break;
                case "ShortTopViewCenter":
                    // The key ShortTopViewCenter names ShortKeyStatsCenterHolderControl. A
                    // KeyStatsCenterHolderControl panel from the KeyStatsCenter key gives false
                    // here, since both its namespace and its class differ.
                    equal = string.Compare(type, "CustomViewParts.ShortKeyStatsCenter.ShortKeyStatsCenterHolderControl", true) == 0;
                    res = true;
                    break;
                case "FreeText":
                    // The report elements FreeText, Footer and Header each name their own class
                    // under ReportsElements. None of the three panels can therefore be reused for
                    // another of them.
                    equal = string.Compare(type, "ReportsElements.FreeText.FreeText", true) == 0;
                    res = true;
                    break;
                case "Footer":
                    equal = string.Compare(type, "ReportsElements.Footer.Footer", true) == 0;
                    res = true;
                    break;
                case "Header":
                    equal = string.Compare(type, "ReportsElements.Header.Header", true) == 0;
                    res = true;
                    break;
                // The model key and its Holder variant both name the same holder, so either key
                // accepts that panel.
                case "DorveraValuationModel":
                    // Trace: a DorveraValuationModelHolder panel shortens to
                    // CustomViewParts.DorveraValuationModel.DorveraValuationModelHolder and gives
                    // true for both this key and the Holder key below.
                    equal = string.Compare(type, "CustomViewParts.DorveraValuationModel.DorveraValuationModelHolder", true) == 0;
                    res = true;
                    break;
                case "DorveraValuationModelHolder":
                    equal = string.Compare(type, "CustomViewParts.DorveraValuationModel.DorveraValuationModelHolder", true) == 0;
                    res = true;
                    break;
                // The income statement, balance sheet and cash flow tables share one
                // FinancialStatements holder. A panel showing one statement is equal for the other
                // two.
                case "IncomeStatementTableHolder":
                    // Trace: a FinancialStatements panel shortens to
                    // Financials.Statements.FinancialStatements.FinancialStatements and gives true
                    // for the income statement, balance sheet and cash flow keys alike.
                    equal = string.Compare(type, "Financials.Statements.FinancialStatements.FinancialStatements", true) == 0;
                    res = true;
                    break;
                case "BalanceSheetTableHolder":
                    equal = string.Compare(type, "Financials.Statements.FinancialStatements.FinancialStatements", true) == 0;
                    res = true;
                    break;
                case "CashFlowAnalysisTableHolder":
                    equal = string.Compare(type, "Financials.Statements.FinancialStatements.FinancialStatements", true) == 0;
                    res = true;
                    break;
                // The detailed versions of the three statements share a different holder,
                // FinancialsDatailedStandardized. Switching between the summary and detailed forms
                // replaces the panel.
                case "IncomeStatementTableDetailedHolder":
                    // Trace: a FinancialStatements panel from the summary keys gives false here,
                    // since this label names FinancialsDatailedStandardized in the
                    // DatailedStandardized namespace. A detailed panel gives true for all three
                    // detailed keys.
                    equal = string.Compare(type, "Financials.DatailedStandardized.FinancialsDatailedStandardized", true) == 0;
                    res = true;
                    break;
                case "BalanceSheetTableDetailedHolder":
                    equal = string.Compare(type, "Financials.DatailedStandardized.FinancialsDatailedStandardized", true) == 0;
                    res = true;
                    break;
                case "CashFlowAnalysisTableDetailedHolder":
                    equal = string.Compare(type, "Financials.DatailedStandardized.FinancialsDatailedStandardized", true) == 0;
                    res = true;
                    break;
                // The comparison uses the label spelling exactly as written. Only letter case is
                // ignored, so the namespace and class name must otherwise match the real type.
                case "DuPontAnalysisTableHolder":
                    // No other key names this string, so only a panel of this exact class counts
                    // as equal for the DuPont key.
                    equal = string.Compare(type, "Financials.DuPontAnalysis.DuPontAnalysis.DoPontAnalysis", true) == 0;
                    res = true;
                    break;
                case "FinancialRatiosTableHolder":
                    // The ratio statements class has its own FinancialRatioStatements namespace
                    // under Statements, separate from FinancialStatements, so a statements panel
                    // gives false for this key.
                    equal = string.Compare(type, "Financials.Statements.FinancialRatioStatements.FinancialRatioStatements", true) == 0;
                    res = true;
                    break;
                // Valuation ratios live in the FinancialStatements namespace but under their own
                // class. A FinancialStatements panel is not equal for this key.
                case "ValuationRatiosTableHolder":
                    equal = string.Compare(type, "Financials.Statements.FinancialStatements.ValuationRatioFinancialStatements", true) == 0;
                    res = true;
                    break;
                case "EPSReconciliationHolder":
                    // EPSReconciliation shares the FinancialStatements namespace with the
                    // valuation ratio class, but the class segments differ, so neither panel is
                    // equal for the other's key.
                    equal = string.Compare(type, "Financials.Statements.FinancialStatements.EPSReconciliation", true) == 0;
                    res = true;
                    // This is the last section, and after it control leaves the switch and the
                    // method returns. With no default section, an unmatched key skips every
                    // assignment, so neither equal nor NoReturnToBack changes.
                    break;

            }
        }
    }
}
