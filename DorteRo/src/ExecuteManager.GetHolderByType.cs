/*
 * Turns the string key carried by an ActionDescription into the full runtime type name of a holder
 * panel, then hands a copy of the action to a panel of that type that is already on screen.
 * Control passes through one large switch that only picks a string, then one linear scan of
 * parent.holdersPadPanel.Controls, then one assignment to the found panel's action field. The
 * caller must have added the target panel to holdersPadPanel before calling, and reads the out
 * parameter afterwards to learn whether delivery happened. Apart from that panel, the only shared
 * state written is ConstantsHolder.NoReturnToBack, on the StarterScreening key.
 */
using System;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.Constants;

namespace DorteRo
{
    public sealed partial class ExecuteManager
    {
        /// <summary>
        /// Routes an action to the panel that shows it. The key is mapped to the full type name of
        /// a holder, and the first control of that type already in parent.holdersPadPanel gets a
        /// clone of the action. No panel is ever created here. If nothing matches, baseHld comes
        /// back null and no action is assigned to any control.
        /// </summary>
        public void GetHolderByType(ActionDescription ad, out BaseHolderControl baseHld)
        {
            // Every matched case sets this flag, but nothing after the switch reads it. Whether a
            // panel was found is judged only by baseHld being non-null.
            bool isHolderFinded = false;
            // This stays null when no case matches, including when keyOfHolder is null. A switch
            // on a null string falls through every case label. String.Compare then ranks any
            // non-null type name against null as unequal, so no control matches and baseHld stays
            // null.
            string nameSpace = null;

            // Many keys share one holder type, for example all the ValuationHistory... keys. The
            // key still travels inside the cloned action, so the receiving panel can tell which of
            // its views was asked for.
            string keyToChec = ad.keyOfHolder;
            // Case labels are compared ordinally and exactly, so case and any whitespace in the
            // key must match the label character for character. A new key needs its own label,
            // because the compiler rejects a duplicate label. Mapping several keys to one type
            // name is fine.
            switch (keyToChec)
            {
                // Each target string must equal the FullName of the holder's runtime type,
                // namespace included. If the type is renamed or moved to another namespace, the
                // string must change with it, or the lookup silently returns null.
                case "TreasuryYieldCurve":
                    // Worked example: the key TreasuryYieldCurve sets nameSpace to this string,
                    // and the scan below accepts only a control whose GetType().FullName equals
                    // it, including the namespace segments and the repeated class segment. A class
                    // with the same short name in another namespace would not match, because the
                    // whole string is compared and not just its last segment.
                    nameSpace = "DorteRo.IndustryAnalysis.TreasuryYieldCurve.TreasuryYieldCurve";
                    isHolderFinded = true;
                    // C# does not let one case section run on into the next, so every section here
                    // must end in break. The only way to give several keys one body is to stack
                    // labels, as the two FreeCashFlow labels further down do. Deleting a break is
                    // a compile error, not a silent change of route.
                    break;
                // The two ROE_PE keys use the same holder type. They differ only in the key
                // carried by the action.
                case "RelativeTwoMeticsFundamentalHistoryROE_PE":
                    // The scan compares this string using String.Compare with ignoreCase set to
                    // true, which follows the current culture's rules. A target written with
                    // different letter case would still match, but an extra or missing character,
                    // a space or a changed segment would not.
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // Whichever of these two keys arrives last is the one the panel ends up with. Each
                // delivery replaces the panel's action field with a fresh clone rather than adding
                // to it, so calling with ROE_PE and then ROE_PE_F1 leaves only the second action
                // on the panel.
                case "RelativeTwoMeticsFundamentalHistoryROE_PE_F1":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // Seven Size keys start here, and all of them name
                // RelativeFundamentalHistoryLevelHolder. They differ only in the action passed in,
                // so one loaded panel of that type receives any of them.
                case "RelativeFundamentalHistoryLevelSizeRevenueTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeEBITTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeEBITDATTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeCashFlow":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeFreeCashFlow":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeBookValueTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelSizeTotalDebtTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                // This is the only key in the method that names
                // RelativeFundamentalHistoryLevelEPSHolder. A loaded
                // RelativeFundamentalHistoryLevelHolder does not receive it, and a
                // RelativeFundamentalHistoryLevelEPSHolder receives no other key from this switch.
                case "RelativeFundamentalHistoryLevelEPSBNRIEstimate":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelEPSHolder";
                    isHolderFinded = true;
                    break;
                // This key mentions EPS, yet it names RelativeFundamentalHistoryLevelHolder like
                // its neighbours. Text inside a key never affects the route; only the label it
                // equals decides.
                case "RelativeFundamentalHistoryLevelPriceEPSGrowthEPSBNRILag1yrTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelEPSBNRI":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelEPSGAAP":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                // All the per-share keys from here down to RevenueperShare name the same Level
                // holder. A new per-share key meant for that panel needs its own label with this
                // same target string, or it falls through the switch and leaves nameSpace null.
                case "RelativeFundamentalHistoryLevelBookValueperShare":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelFreeCashFlowperShare":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelDividendperShare":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelEnterpriseValueperShare":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelEBITDAperShare":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryLevelRevenueperShare":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder";
                    isHolderFinded = true;
                    break;
                // The five RelativeFundamentalHistory keys without Level name
                // RelativeFundamentalHistoryHolder in the RelativePrice_RelativeFundamentals
                // namespace. Keys spelled the same apart from the Relative prefix, such as
                // FundamentalHistoryReturnonEquityTTM further down, name FundamentalHistoryHolder
                // in another namespace. The two panels therefore never receive each other's keys.
                case "RelativeFundamentalHistoryPretaxReturnonAssetsTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryReinvestmentRateTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryReturnonAssetsTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryReturnonCapitalTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "RelativeFundamentalHistoryReturnonEquityTTM":
                    nameSpace = "DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // Here the key equals the last segment of the type name, but nothing relies on
                // that. The full string, PriceActions.Technical namespace included, is what must
                // equal the runtime FullName.
                case "BrokerRecommendations":
                    nameSpace = "DorteRo.PriceActions.Technical.BrokerRecommendations";
                    isHolderFinded = true;
                    break;
                // DorveraRank and InsiderRank both reach DorveraRanksTechnicalAnalisisHolder. The
                // action passed in is the only thing that differs between the two deliveries,
                // since the panel searched for is the same.
                case "DorveraRank":
                    nameSpace = "DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder";
                    isHolderFinded = true;
                    break;
                case "InsiderRank":
                    nameSpace = "DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder";
                    isHolderFinded = true;
                    break;
                // The switch matches whole strings, not prefixes. So
                // TechnicalLevelHolderPricePerformance and the longer
                // TechnicalLevelHolderPricePerformanceOverlays below are independent, and they
                // name types in different namespaces: PriceActions.Technical here and CustomChart
                // there.
                case "TechnicalLevelHolderPricePerformance":
                    nameSpace = "DorteRo.PriceActions.Technical.TechnicalLevelHolder";
                    isHolderFinded = true;
                    break;
                case "TechnicalLevelHolderPricePerformanceOverlays":
                    nameSpace = "DorteRo.CustomChart.CustomChartPriceActionHolder";
                    isHolderFinded = true;
                    break;
                case "TechnicalAnalisisHolder":
                    nameSpace = "DorteRo.PriceActions.Technical.TechnicalAnalisisHolder";
                    isHolderFinded = true;
                    break;
                // Worked example: the key PriceMomentumIndexHolder maps to
                // PMITechnicalAnalisisHolder. Searching for the key text alone would not lead to
                // the type that receives it; this target string is the only link between them.
                case "PriceMomentumIndexHolder":
                    nameSpace = "DorteRo.PriceActions.Technical.PMITechnicalAnalisisHolder";
                    isHolderFinded = true;
                    break;
                // The target has a five-segment namespace ending in EpsActivity and a class named
                // SurpriseActivity, so the key EPSSurpriseActivity and the class name differ. Only
                // this string ties the two together.
                case "EPSSurpriseActivity":
                    nameSpace = "DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity";
                    isHolderFinded = true;
                    break;
                // The namespace segment repeats the class name MacroTableBuilder, and both copies
                // must stay in the string for FullName to match.
                case "MacroTable":
                    nameSpace = "DorteRo.KeyStats.MacroTableBuilder.MacroTableBuilder";
                    isHolderFinded = true;
                    break;
                // From here on, most ValuationHistory keys name the same ValuationHistory type.
                // Worked example: ValuationHistoryPEF1 sets nameSpace to
                // DorteRo.PriceActions.ValuationHistory.ValuationHistory. With one such panel
                // loaded, that panel's action becomes ad.Clone() and baseHld refers to it.
                case "ValuationHistoryEstimatedEPSGrowthRate":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPETTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPETTMGAAP":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPEF12M":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPEF1":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPEF2":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryShillerPE":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPEG":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEPSGRE":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                // ValuationHistoryEPSGRE1SD and ValuationHistoryEPSGRE above are separate labels.
                // A key that merely begins with another key is unrelated to it in an exact-match
                // switch, so each variant must be listed.
                case "ValuationHistoryEPSGRE1SD":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryCashFlowYield":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryFreeCashFlowYield":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryCashFlowPSEPSBNRITTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryFreeCashFlowPSEPSBNRITTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                // This key starts with FundamentalHistory yet names the ValuationHistory type.
                // FundamentalHistoryLevelEarningsPureness further down names
                // FundamentalHistoryLevelHolderEx, so the two EarningsPureness keys reach
                // different panels.
                case "FundamentalHistoryEarningsPureness":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoSales":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoSalesF12M":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoGrossProfitTTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoGrossProfitF12M":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryCashFlowNetIncomeGAAP":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryFreeCashFlowNetIncome":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoBookTTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoRevenueperShareTTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoEBITDA":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoEBIT":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPriceto52WeekHigh":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPriceto52WeekLow":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPriceToFreeCashFlowAdjusted":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoCashFlow":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryMarketCapitalizationFundsfromOperations":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoCashFlowperShareTTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoEBITDATTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoEBITDAF12M":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoEBIT":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryDividendYieldPerc":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryDividendYieldPerc10YrTreasury":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEarningsYieldPerc":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryNetRepurchaseYieldPerc":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryShareholderYieldPerc":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoFCF":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryNetCashtoMarketCap":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryCFOMarketCap":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryFreeCashFlowAdjustedYield":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryCashRatio":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                // These two ValuationHistory... keys go to FundamentalHistoryHolder. As elsewhere,
                // the key prefix does not decide the panel.
                case "ValuationHistoryCashFlowAccrualRatio":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryBalanceSheetAccrualRatio":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // After the two accrual keys that name FundamentalHistoryHolder, this key goes
                // back to the ValuationHistory type. Each label's target is independent of the
                // labels around it, so neighbours give no hint about a key's route.
                case "ValuationHistoryPricetoTangibleBookTTM":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                // This ValuationHistory... key goes to FundHistLevelModelRevenueHolder rather than
                // ValuationHistory. The route depends only on the target string, not on the key's
                // prefix.
                case "ValuationHistoryEnterpriseValue":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryEnterpriseValuetoCashFlow":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                // ValuationHistoryTaxRatePerc is the last ValuationHistory key in this run. A few
                // more appear much later in the switch and route the same way.
                case "ValuationHistoryTaxRatePerc":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                // The FundHistLevelModelRevenueHolder group begins with a FundHistLevelModel key
                // and continues with FundamentalHistoryLevelSize keys. The different prefixes all
                // lead to one type name, so that one panel serves all of them.
                case "FundHistLevelModelSizeRevenueTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeRevenueF12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeEBITTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeEBITDATTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeEBITF12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeEBITDAF12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeCashFlow":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                // Two labels share this body, so the key with one trailing space and the key
                // without it both name FundHistLevelModelRevenueHolder. Worked example: a key
                // ending in exactly one space matches the first label. A key with two trailing
                // spaces or a leading space matches neither, leaves nameSpace null, and so
                // delivers nothing.
                case "FundamentalHistoryLevelSizeFreeCashFlow ":
                case "FundamentalHistoryLevelSizeFreeCashFlow":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeFreeCashFlowAdjusted":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeBookValueTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeTotalAssets":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeTotalDebtTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSizeCapitalExpenditures":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelDepreciationAndAmortization":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                // The FundamentalHistoryHolder group starts here and, with a few exceptions, runs
                // to the EBITDAInterest key. Each of its keys leads to the same scan for
                // FundamentalHistoryHolder in PriceActions.FundamentalHistory.
                case "FundamentalHistoryEarningRetentionTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryEBITTTMMargin":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryEBITDAMarginTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryEBITDAMarginF12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryGrossMarginsTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryNetProfitMarginTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryPreTax":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // PreTax and PreTaxF12M route to different types: the plain key names
                // FundamentalHistoryHolder, this one names FundHistLevelModelRevenueHolder. A
                // FundamentalHistoryHolder panel never receives the F12M key.
                case "FundamentalHistoryPreTaxF12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryOperating":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryRandDSales":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryAssetstoEquity":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLTDebtToEquity":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLTDebtToCapital":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryTotalDebtToTotalEquity":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryTotalDebtTotalAssets":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // These five keys repeat the five RelativeFundamentalHistory keys near the top,
                // minus the Relative prefix. They reach FundamentalHistoryHolder, not
                // RelativeFundamentalHistoryHolder, so each panel type gets only its own set.
                case "FundamentalHistoryPretaxReturnonAssetsTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryReinvestmentRateTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryReturnonAssetsTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryReturnonCapitalTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryReturnonEquityTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryReturnonInvestedCapitalTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryReturnonTangibleEquityTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCurrentRatio":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryQuickRatio":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryAvgDaysinReceivablesTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryInventoryTurnoverTTM":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryAssetTurnover":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryFreeCashFlowToEquityAnnual":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryNetDebtToEBITDA":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // Unlike the PreTax pair, the plain and F12M variants of NetDebtToEBITDA both name
                // FundamentalHistoryHolder. Whether an F12M key changes panels is decided label by
                // label.
                case "FundamentalHistoryNetDebtToEBITDAF12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryNetDebtToCapital":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryTotalDebtToEBITDA":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryTotalDebtToCapital":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCapexToDepreciation":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCapexTotalAssets":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCapexRevenue":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCapexFCF":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCapexOperatingCashFlow":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryAssetReplacementRatio":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryTTMRDExpTTMSales":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryEBITDAInterest":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // The FundamentalHistoryLevelHolderEx group begins here: fifteen keys up to
                // FundamentalHistoryNetCashShare. That last key lacks the Level segment yet names
                // the same type.
                case "FundamentalHistoryLevelEPSBNRI":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelEPSGAAP":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelEPSF12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelEarningsPureness":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelBookValueperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelFreeCashFlowperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelFreeCashFlowAdjustedperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelDividendperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelEnterpriseValueperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelTangibleBookValueperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelCashFlowperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelCashFlowperShareF12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelEBITDAperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelRevenueperShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryNetCashShare":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryLevelHolderEx";
                    isHolderFinded = true;
                    break;
                // The next six FundamentalHistoryLevel keys leave LevelHolderEx and name
                // FundHistLevelModelRevenueHolder. The Level segment in a key does not decide
                // which of the two panels receives it.
                case "FundamentalHistoryLevelCashAndCashEquivalents":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelNetDebt":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelTotalDebt":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSalesEmployees":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelSharesOutstanding":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryLevelMarketCapitalization":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundHistLevelModelRevenueHolder";
                    isHolderFinded = true;
                    break;
                // These four keys name a ValuationHistory class inside the
                // PriceActions.FundamentalHistory namespace. That FullName differs from
                // DorteRo.PriceActions.ValuationHistory.ValuationHistory used above, so a panel of
                // that other type does not receive these keys. Only a control whose FullName is
                // this exact string, ignoring case, does.
                case "FundamentalHistoryPayoutRatio":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryDividendYieldless10YRTreasuryYield":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryDistributionYieldTotallast12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryDividendYieldRegularlast12M":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                // Nine keys, through EquityRiskPremium, go back to FundamentalHistoryHolder.
                // Together with the earlier run, they are the keys a loaded
                // FundamentalHistoryHolder can receive from this method.
                case "FundamentalHistoryCashFlowMargin":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryFreeCashFlowMargin":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryDividendsPaidFCF":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryFCFNetIncome":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCashOperatingExpenses":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCashFlowReturnOnInvestment":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryCashFlowOnInvestmentCapital":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistory4Yrreturnonincrementalcapital":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                case "FundamentalHistoryEquityRiskPremium":
                    nameSpace = "DorteRo.PriceActions.FundamentalHistory.FundamentalHistoryHolder";
                    isHolderFinded = true;
                    break;
                // Labels can sit anywhere in a switch, and at most one label equals a given key.
                // These ValuationHistory keys placed after the FundamentalHistory blocks route
                // exactly as if they were listed with the others, so the position of a new label
                // does not matter.
                case "ValuationHistoryPricetoRevenueperShareF1":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoRevenueperShareF2":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoRevenueperShareF12M":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryPricetoCashFlowValuation":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryShortInterestRatio":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryShortInterestRatioSharesOut":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryTimesInterestEarned":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                case "ValuationHistoryTimesNetdebtCFO":
                    nameSpace = "DorteRo.PriceActions.ValuationHistory.ValuationHistory";
                    isHolderFinded = true;
                    break;
                // Six keys in this region name PriceTo in the Valuation.PriceToBook namespace:
                // PEActual, PEEstimate, EV_EBITDA, PriceSales, PriceCash and PriceToBook. The key
                // PriceToBook matches the namespace segment, not the class name PriceTo.
                case "PEActual":
                    nameSpace = "DorteRo.KeyStats.Valuation.PriceToBook.PriceTo";
                    isHolderFinded = true;
                    break;
                case "PEEstimate":
                    nameSpace = "DorteRo.KeyStats.Valuation.PriceToBook.PriceTo";
                    isHolderFinded = true;
                    break;
                // This is the only case with a side effect beyond choosing the type name.
                case "StarterScreening":
                    // When ConstantsHolder.WasPeerHolder is false, this case behaves like every
                    // other and writes nothing to ConstantsHolder. The target lies in
                    // DorteRo.BaseControls, the same namespace this file imports for
                    // BaseHolderControl.
                    nameSpace = "DorteRo.BaseControls.ScreeningHolder";
                    // The flag is set before the panel search runs. It is set even if no
                    // ScreeningHolder is loaded, and even if no action ends up being delivered.
                    if (ConstantsHolder.WasPeerHolder)
                    {
                        // Once set here, it stays set. This method never clears it.
                        ConstantsHolder.NoReturnToBack = true;
                    }
                    // This runs on both branches of the check above, so StarterScreening picks its
                    // type name whether or not NoReturnToBack was written.
                    isHolderFinded = true;
                    break;
                case "EV_EBITDA":
                    nameSpace = "DorteRo.KeyStats.Valuation.PriceToBook.PriceTo";
                    isHolderFinded = true;
                    break;
                case "PriceSales":
                    nameSpace = "DorteRo.KeyStats.Valuation.PriceToBook.PriceTo";
                    isHolderFinded = true;
                    break;
                case "PriceCash":
                    nameSpace = "DorteRo.KeyStats.Valuation.PriceToBook.PriceTo";
                    isHolderFinded = true;
                    break;
                // The namespace segment repeats the class name TearsheetHolder, and the key
                // Tearsheet drops the Holder suffix. Only this full string ties the key to the
                // type.
                case "Tearsheet":
                    nameSpace = "DorteRo.KeyStats.TearsheetHolder.TearsheetHolder";
                    isHolderFinded = true;
                    break;

                case "PriceToBook":
                    nameSpace = "DorteRo.KeyStats.Valuation.PriceToBook.PriceTo";
                    isHolderFinded = true;
                    break;
                // Eight keys, MarginsPreTax through LiquidityInvTurnover, name LiqMargLeverHolder.
                // The Margins, Leverage and Liquidity prefixes make no difference to the route.
                case "MarginsPreTax":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder";
                    isHolderFinded = true;
                    break;
                case "MarginsOperating":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder";
                    isHolderFinded = true;
                    break;
                case "MarginsNet":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder";
                    isHolderFinded = true;
                    break;
                case "LeverageDebtEquity":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder";
                    isHolderFinded = true;
                    break;
                case "LeverageLTDCap":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder";
                    isHolderFinded = true;
                    break;
                case "LiquidityCurrentRatio":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder";
                    isHolderFinded = true;
                    break;
                case "LiquidityDaySalesOut":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder";
                    isHolderFinded = true;
                    break;
                case "LiquidityInvTurnover":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCommon.LiqMargLeverHolder";
                    isHolderFinded = true;
                    break;

                // BrowserHolder sits directly in DorteRo.BaseControls, like the screening,
                // relative-price, peer and starter holders. Its target therefore has only three
                // segments.
                case "Browser":
                    nameSpace = "DorteRo.BaseControls.BrowserHolder";
                    isHolderFinded = true;
                    break;
                // The key RevenueHolder differs from the type's short name RevenueHolderControl.
                // Only the full string is compared with runtime types, so the key's wording can
                // stay as it is when the class keeps its name.
                case "RevenueHolder":
                    nameSpace = "DorteRo.KeyStats.Revenue.RevenueHolderControl";
                    isHolderFinded = true;
                    break;
                case "EarningsPerShare":
                    nameSpace = "DorteRo.KeyStats.EarningsPerShare.EarningsPerShareHolderControl";
                    isHolderFinded = true;
                    break;
                case "EpsAndRevenueAnalysis":
                    nameSpace = "DorteRo.KeyStats.EpsAndRevenueAnalysis.EpsAndRevenueAnalysis";
                    isHolderFinded = true;
                    break;
                // GrowthAndMarginTwo names EpsAndRevenueAnalysisTwo, a different class from the
                // one EpsAndRevenueAnalysis names, though both share a namespace. A panel of one
                // class never receives the other's key.
                case "GrowthAndMarginTwo":
                    nameSpace = "DorteRo.KeyStats.EpsAndRevenueAnalysis.EpsAndRevenueAnalysisTwo";
                    isHolderFinded = true;
                    break;
                // The Two suffix again selects a separate class: EstimatedConsensusSummary and
                // EstimatedConsensusSummaryTwo go to DorveraConsensusSummary and
                // DorveraConsensusSummaryTwo respectively.
                case "EstimatedConsensusSummary":
                    nameSpace = "DorteRo.KeyStats.DorveraConsensusSummary.DorveraConsensusSummary";
                    isHolderFinded = true;
                    break;
                case "EstimatedConsensusSummaryTwo":
                    nameSpace = "DorteRo.KeyStats.DorveraConsensusSummary.DorveraConsensusSummaryTwo";
                    isHolderFinded = true;
                    break;
                case "DorveraAlphaScores":
                    nameSpace = "DorteRo.KeyStats.DorveraAlphaScores.DorveraAlphaScores";
                    isHolderFinded = true;
                    break;
                case "QuarterlySummaryEstimates":
                    nameSpace = "DorteRo.KeyStats.EstimateRevisions.QuarterlySummaryAndEstimates";
                    isHolderFinded = true;
                    break;
                // Four keys, F1, F2, Q1 and Q2, all name EstimateRevisionsF. They reach the same
                // panel, and the action passed in is what differs between them.
                case "EstimateRevisionsF1":
                    nameSpace = "DorteRo.KeyStats.EarningsPerShare.EstimateRevisionsF";
                    isHolderFinded = true;
                    break;
                case "EstimateRevisionsF2":
                    nameSpace = "DorteRo.KeyStats.EarningsPerShare.EstimateRevisionsF";
                    isHolderFinded = true;
                    break;
                case "EstimateRevisionsQ1":
                    nameSpace = "DorteRo.KeyStats.EarningsPerShare.EstimateRevisionsF";
                    isHolderFinded = true;
                    break;
                case "EstimateRevisionsQ2":
                    nameSpace = "DorteRo.KeyStats.EarningsPerShare.EstimateRevisionsF";
                    isHolderFinded = true;
                    break;
                case "KeyStatsCenter":
                    nameSpace = "DorteRo.KeyStats.KeyStatsCenter.KeyStatsCenterHolderControl";
                    isHolderFinded = true;
                    break;
                case "ReturnOnCapital":
                    nameSpace = "DorteRo.KeyStats.ReturnOnCapital.ReturnOnCapitalHolderControl";
                    isHolderFinded = true;
                    break;
                // EPSSurprise and SalesSurprise below share EPSSurpriseHolderControl. NFMSurprise
                // and ConsolidatedSurprise each name their own class in their own namespace.
                case "EPSSurprise":
                    nameSpace = "DorteRo.KeyStats.Surprise.EPSSurprise.EPSSurpriseHolderControl";
                    isHolderFinded = true;
                    break;
                case "NFMSurprise":
                    nameSpace = "DorteRo.KeyStats.Surprise.NFMSurprise.NFMSurpriseHolderControl";
                    isHolderFinded = true;
                    break;
                case "SalesSurprise":
                    nameSpace = "DorteRo.KeyStats.Surprise.EPSSurprise.EPSSurpriseHolderControl";
                    isHolderFinded = true;
                    break;
                case "ConsolidatedSurprise":
                    nameSpace = "DorteRo.KeyStats.Surprise.ConsolidatedSurprise.ConsolidatedSurpriseHolderControl";
                    isHolderFinded = true;
                    break;
                // PricePanel and TargetPriceHolder both reach NewLegacyHolder in
                // PriceActions.Technical. One loaded panel of that type answers to either key.
                case "PricePanel":
                    nameSpace = "DorteRo.PriceActions.Technical.NewLegacyHolder";
                    isHolderFinded = true;
                    break;
                case "TargetPriceHolder":
                    nameSpace = "DorteRo.PriceActions.Technical.NewLegacyHolder";
                    isHolderFinded = true;
                    break;
                // RelativePricePanel and PeerPanel name two separate BaseControls holders. A
                // loaded peer panel does not receive the relative-price key, and the reverse holds
                // too.
                case "RelativePricePanel":
                    nameSpace = "DorteRo.BaseControls.PriceActionRelativePanelHolder";
                    isHolderFinded = true;
                    break;
                case "PeerPanel":
                    nameSpace = "DorteRo.BaseControls.PeerPanelHolder";
                    isHolderFinded = true;
                    break;
                // Nine Starter keys name StarterHolder. StarterScreening, handled above, is the
                // only key with that prefix that names a different type, and the only one that
                // touches ConstantsHolder.
                case "StarterLPL_ZLINK":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                case "StarterExcelAssetAllocation":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                case "StarterExcelSelectModelPortfolio":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                case "StarterZLINK":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                case "StarterModelExpress":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                case "StarterRankAnalysis":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                case "StarterTSE":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                case "StarterPortfolio":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                case "StarterExcelCommodityEstimates":
                    nameSpace = "DorteRo.BaseControls.StarterHolder";
                    isHolderFinded = true;
                    break;
                // MFCenter names a class two segments below DorteRo, in MFKeyCenter rather than
                // KeyStats. The key shares no text with the class name.
                case "MFCenter":
                    nameSpace = "DorteRo.MFKeyCenter.MFKeyCenterHolderControl";
                    isHolderFinded = true;
                    break;
                // From here to ShareComments, most keys map to a class whose namespace segment and
                // class name both equal the key; for example, the key Beta gives
                // DorteRo.CustomViewParts.Beta.Beta. This is only a pattern: FourLinesHolder,
                // DividendAnalysisHolder and ShortTopViewCenter break it, and each target still
                // has to be written out in full.
                case "TableActualAndEstimateEPS":
                    nameSpace = "DorteRo.CustomViewParts.TableActualAndEstimateEPS.TableActualAndEstimateEPS";
                    isHolderFinded = true;
                    break;
                case "PriceEarningsAndStatistic":
                    nameSpace = "DorteRo.CustomViewParts.PriceEarningsAndStatistic.PriceEarningsAndStatistic";
                    isHolderFinded = true;
                    break;
                case "PriceAndEarnings":
                    nameSpace = "DorteRo.CustomViewParts.PriceAndEarnings.PriceAndEarnings";
                    isHolderFinded = true;
                    break;
                case "KeyStatistics":
                    nameSpace = "DorteRo.CustomViewParts.KeyStatistics.KeyStatistics";
                    isHolderFinded = true;
                    break;
                // The key FourLinesHolder names FourLineChartEx, so neither the namespace nor the
                // class can be inferred from the key.
                case "FourLinesHolder":
                    nameSpace = "DorteRo.CustomViewParts.FourLineChartEx.FourLineChartEx";
                    isHolderFinded = true;
                    break;
                case "CompanyHeader":
                    nameSpace = "DorteRo.CustomViewParts.CompanyHeader.CompanyHeader";
                    isHolderFinded = true;
                    break;
                case "CompanyInfo":
                    nameSpace = "DorteRo.CustomViewParts.CompanyInfo.CompanyInfo";
                    isHolderFinded = true;
                    break;
                case "PriceAndRatios":
                    nameSpace = "DorteRo.CustomViewParts.PriceAndRatios.PriceAndRatios";
                    isHolderFinded = true;
                    break;
                case "Capitalization":
                    nameSpace = "DorteRo.CustomViewParts.Capitalization.Capitalization";
                    isHolderFinded = true;
                    break;
                case "KeyRatiosAndMeasures":
                    nameSpace = "DorteRo.CustomViewParts.KeyRatiosAndMeasures.KeyRatiosAndMeasures";
                    isHolderFinded = true;
                    break;
                case "EPSConsensus":
                    nameSpace = "DorteRo.CustomViewParts.EPSConsensus.EPSConsensus";
                    isHolderFinded = true;
                    break;
                case "EPSReportDate":
                    nameSpace = "DorteRo.CustomViewParts.EPSReportDate.EPSReportDate";
                    isHolderFinded = true;
                    break;
                case "Revenues":
                    nameSpace = "DorteRo.CustomViewParts.Revenues.Revenues";
                    isHolderFinded = true;
                    break;
                case "Earnings":
                    nameSpace = "DorteRo.CustomViewParts.Earnings.Earnings";
                    isHolderFinded = true;
                    break;
                case "Dividends":
                    nameSpace = "DorteRo.CustomViewParts.Dividends.Dividends";
                    isHolderFinded = true;
                    break;
                case "CustomMetrics":
                    nameSpace = "DorteRo.CustomViewParts.CustomMetrics.CustomMetrics";
                    isHolderFinded = true;
                    break;
                // DividendAnalysisHolder sits among the CustomViewParts keys but names a type
                // under DorteRo.Financials. Its route is set by this string alone, not by where
                // the label sits in the switch.
                case "DividendAnalysisHolder":
                    nameSpace = "DorteRo.Financials.DividendAnalysis.DividendAnalysisHolder";
                    isHolderFinded = true;
                    break;
                case "Beta":
                    nameSpace = "DorteRo.CustomViewParts.Beta.Beta";
                    isHolderFinded = true;
                    break;
                case "BusinessOverview":
                    nameSpace = "DorteRo.CustomViewParts.BusinessOverview.BusinessOverview";
                    isHolderFinded = true;
                    break;
                case "ShareComments":
                    nameSpace = "DorteRo.CustomViewParts.ShareComments.ShareComments";
                    isHolderFinded = true;
                    break;
                // ShortTopViewCenter names ShortKeyStatsCenterHolderControl, which is separate
                // from KeyStatsCenterHolderControl above. The two center panels never receive each
                // other's keys.
                case "ShortTopViewCenter":
                    nameSpace = "DorteRo.CustomViewParts.ShortKeyStatsCenter.ShortKeyStatsCenterHolderControl";
                    isHolderFinded = true;
                    break;
                // FreeText, Footer and Header each name their own class under ReportsElements,
                // with the namespace segment equal to the class name.
                case "FreeText":
                    nameSpace = "DorteRo.ReportsElements.FreeText.FreeText";
                    isHolderFinded = true;
                    break;
                case "Footer":
                    nameSpace = "DorteRo.ReportsElements.Footer.Footer";
                    isHolderFinded = true;
                    break;
                case "Header":
                    nameSpace = "DorteRo.ReportsElements.Header.Header";
                    isHolderFinded = true;
                    break;
                // DorveraValuationModel and DorveraValuationModelHolder name the same type, so a
                // caller may use either key to reach a loaded panel of it.
                case "DorveraValuationModel":
                    nameSpace = "DorteRo.CustomViewParts.DorveraValuationModel.DorveraValuationModelHolder";
                    isHolderFinded = true;
                    break;
                case "DorveraValuationModelHolder":
                    nameSpace = "DorteRo.CustomViewParts.DorveraValuationModel.DorveraValuationModelHolder";
                    isHolderFinded = true;
                    break;
                //Financials Statements
                case "IncomeStatementTableHolder":
                    // Three statement keys name FinancialStatements. They differ only in the
                    // action passed in, not in the panel searched for.
                    nameSpace = "DorteRo.Financials.Statements.FinancialStatements.FinancialStatements";
                    isHolderFinded = true;
                    break;
                case "BalanceSheetTableHolder":
                    nameSpace = "DorteRo.Financials.Statements.FinancialStatements.FinancialStatements";
                    isHolderFinded = true;
                    break;
                case "CashFlowAnalysisTableHolder":
                    nameSpace = "DorteRo.Financials.Statements.FinancialStatements.FinancialStatements";
                    isHolderFinded = true;
                    break;
                case "IncomeStatementTableDetailedHolder":
                    // The three detailed keys name FinancialsDatailedStandardized. The target must
                    // match the runtime namespace and class letter for letter, since the
                    // comparison ignores only case.
                    nameSpace = "DorteRo.Financials.DatailedStandardized.FinancialsDatailedStandardized";
                    isHolderFinded = true;
                    break;
                case "BalanceSheetTableDetailedHolder":
                    nameSpace = "DorteRo.Financials.DatailedStandardized.FinancialsDatailedStandardized";
                    isHolderFinded = true;
                    break;
                case "CashFlowAnalysisTableDetailedHolder":
                    nameSpace = "DorteRo.Financials.DatailedStandardized.FinancialsDatailedStandardized";
                    isHolderFinded = true;
                    break;
                case "DuPontAnalysisTableHolder":
                    // This target has four segments under DorteRo. All of them, including the
                    // class name, must equal the runtime FullName apart from letter case, or the
                    // key is dropped without delivery.
                    nameSpace = "DorteRo.Financials.DuPontAnalysis.DuPontAnalysis.DoPontAnalysis";
                    isHolderFinded = true;
                    break;
                case "FinancialRatiosTableHolder":
                    nameSpace = "DorteRo.Financials.Statements.FinancialRatioStatements.FinancialRatioStatements";
                    isHolderFinded = true;
                    break;
                case "ValuationRatiosTableHolder":
                    // ValuationRatioFinancialStatements shares the FinancialStatements namespace
                    // with the class used by the statement keys above. The class segment alone
                    // separates the two panels.
                    nameSpace = "DorteRo.Financials.Statements.FinancialStatements.ValuationRatioFinancialStatements";
                    isHolderFinded = true;
                    break;
                case "EPSReconciliationHolder":
                    // EPSReconciliation is the last class in the FinancialStatements namespace
                    // reached from here. Like every other target, it needs a loaded instance in
                    // holdersPadPanel to receive anything.
                    nameSpace = "DorteRo.Financials.Statements.FinancialStatements.EPSReconciliation";
                    isHolderFinded = true;
                    // C# forbids falling out of the final section too, so this last break is
                    // required. Any key not matched above, with no default label, leaves nameSpace
                    // null for the scan that follows.
                    break;
            }
            // The out parameter is assigned before the loop so it has a value on every path, as C#
            // requires, including when nameSpace is null.
            baseHld = null;
            // Only controls directly inside holdersPadPanel are searched. Holders nested deeper in
            // the control tree are not found. The scan follows the collection's order.
            foreach (Control control in parent.holdersPadPanel.Controls)
            {
                // The comparison ignores case. For a nested type, FullName uses '+' between the
                // outer and inner type, so a target string written with '.' would not match it.
                if (String.Compare(control.GetType().FullName, nameSpace, true) == 0)
                {
                    // The first control whose type name matches wins. If two panels of the same
                    // type are loaded, only the earlier one in Controls gets the action. The cast
                    // throws InvalidCastException if the matched control does not derive from
                    // BaseHolderControl.
                    baseHld = (BaseHolderControl)control;
                    // Stopping here keeps later panels of the same type untouched.
                    break;
                }
            }
            // With an unknown key, a null key, or no loaded panel of the mapped type, the method
            // returns without touching any control.
            if (baseHld != null)
            {
                // The panel gets the result of ad.Clone(), not ad itself. The caller can keep
                // using ad without going through the panel's action field.
                baseHld.action = ad.Clone();
            }
        }
    }
}
