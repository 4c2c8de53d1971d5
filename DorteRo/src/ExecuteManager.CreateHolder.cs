/*
 * Builds the panel holder that matches the string key in an ActionDescription and prepares it for
 * display. CreateHolder switches on ad.keyOfHolder and constructs one fresh holder per call,
 * usually raising needAdd. After the switch, any non-null holder gets a clone of the request as
 * its action and, when needAdd is up, the main window held in parent. The only other shared state
 * it touches is temporallyCustomViewDescription, which InitCustomViewDescription fills for the
 * custom view key, and the ConstantsHolder flags read and set by the screening key. The using
 * aliases at the top tie names such as Footer, Header and ShortTopViewControl to one class each,
 * so the case bodies can use them unqualified.
 */
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.CustomChart;
using DorteRo.CustomViewParts.Beta;
using DorteRo.CustomViewParts.BusinessOverview;
using DorteRo.CustomViewParts.Capitalization;
using DorteRo.CustomViewParts.CompanyHeader;
using DorteRo.CustomViewParts.CompanyInfo;
using DorteRo.CustomViewParts.CustomMetrics;
using DorteRo.CustomViewParts.Dividends;
using DorteRo.CustomViewParts.Earnings;
using DorteRo.CustomViewParts.EPSConsensus;
using DorteRo.CustomViewParts.EPSReportDate;
using DorteRo.CustomViewParts.FourLineChartEx;
using DorteRo.CustomViewParts.KeyRatiosAndMeasures;
using DorteRo.CustomViewParts.KeyStatistics;
using DorteRo.CustomViewParts.PriceAndEarnings;
using DorteRo.CustomViewParts.PriceAndRatios;
using DorteRo.CustomViewParts.PriceEarningsAndStatistic;
using DorteRo.CustomViewParts.Revenues;
using DorteRo.CustomViewParts.ShareComments;
using DorteRo.CustomViewParts.ShortKeyStatsCenter;
using DorteRo.CustomViewParts.TableActualAndEstimateEPS;
using DorteRo.CustomViewParts.DorveraValuationModel;
using DorteRo.Financials.DatailedStandardized;
using DorteRo.Financials.DividendAnalysis;
using DorteRo.Financials.DuPontAnalysis.DuPontAnalysis;
using DorteRo.Financials.Statements.FinancialRatioStatements;
using DorteRo.Financials.Statements.FinancialStatements;
using DorteRo.IndustryAnalysis.TreasuryYieldCurve;
using DorteRo.KeyStats.EarningsPerShare;
using DorteRo.KeyStats.EpsAndRevenueAnalysis;
using DorteRo.KeyStats.EstimateRevisions;
using DorteRo.KeyStats.KeyStatsCenter;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.KeyStats.MacroTableBuilder;
using DorteRo.KeyStats.Revenue;
using DorteRo.KeyStats.ReturnOnCapital;
using DorteRo.KeyStats.Surprise.ConsolidatedSurprise;
using DorteRo.KeyStats.Surprise.EPSSurprise;
using DorteRo.KeyStats.Surprise.NFMSurprise;
using DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity;
using DorteRo.KeyStats.TearsheetHolder;
using DorteRo.KeyStats.DorveraAlphaScores;
using DorteRo.KeyStats.DorveraConsensusSummary;
using DorteRo.MFKeyCenter;
using DorteRo.PriceActions.FundamentalHistory;
using DorteRo.PriceActions.Technical;
using DorteRo.PriceActions.ValuationHistory;
using DorteRo.ReportsElements.FreeText;
using Footer = DorteRo.ReportsElements.Footer.Footer;
using Header = DorteRo.ReportsElements.Header.Header;
using PriceActionRelativePanelHolder = DorteRo.BaseControls.PriceActionRelativePanelHolder;
using ShortTopViewControl = DorteRo.CustomViewParts.ShortKeyStatsCenter.ShortKeyStatsCenterHolderControl;
using RelativeFundamentalHistoryLevelHolder = DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder;
using RelativeFundamentalHistoryLevelEPSHolder = DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelEPSHolder;
using RelativeFundamentalHistoryHolder = DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryHolder;
using RelativeTwoMeticsFundamentalHistoryHolder = DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder;
using System.Drawing;
using DorteRo.Constants;

namespace DorteRo {
    public sealed partial class ExecuteManager {

        /// <summary>
        /// Picks the panel class for ad.keyOfHolder and hands it back through baseHld. Both ref
        /// arguments are only ever written, never reset: an unknown key leaves baseHld as the
        /// caller passed it, and needAdd is never set back to false. The string switch compares
        /// ordinally and is case-sensitive, so a key must match a case label character for
        /// character.
        /// </summary>
        public void CreateHolder(ActionDescription ad, ref BaseHolderControl baseHld, ref bool needAdd) {
            // Many keys share one holder class, such as ValuationHistory, FundamentalHistoryHolder
            // or RelativeFundamentalHistoryLevelHolder. Only the key, which reaches the holder
            // through the cloned action set below, tells those instances apart. Adding a key means
            // adding a label here that creates the class which understands it.
            switch (ad.keyOfHolder) {
                // ad must not be null, because reading ad.keyOfHolder for the switch would throw
                // before any case runs. Each call constructs a new instance, and nothing here
                // caches or reuses a holder, so two requests with the same key give two separate
                // objects. Tracing this case with key "TreasuryYieldCurve", a null baseHld and
                // needAdd false, the method returns a new TreasuryYieldCurve, needAdd true, action
                // set to ad.Clone() and mainForm set to parent.
                case ("TreasuryYieldCurve"):
                    // action and mainForm are assigned only after the switch, so the holder's
                    // constructor runs before this method has set either field.
                    baseHld = new TreasuryYieldCurve();
                    // Raising needAdd is what later lets the block after the switch assign
                    // mainForm. If a case built a holder but left needAdd false, it would return
                    // that holder without a main window, unless the caller had already raised the
                    // flag.
                    needAdd = true;
                    // C# forbids falling through from one non-empty case section into the next, so
                    // every body ends in break. Labels can share a body only when the earlier
                    // label's section is empty, as the two free cash flow labels further down do.
                    break;
                // Relative Two Metrics ROE vs. PE
                case ("IARelativeTwoMeticsFundamentalHistoryROE_PE"):
                    // The IA-prefixed keys in this block build the same holder classes as their
                    // unprefixed twins further down. IATechnicalAnalisisHolder is the exception,
                    // because it has its own class.
                    baseHld = new RelativeTwoMeticsFundamentalHistoryHolder();
                    needAdd = true;
                    break;
                // Relative Two Metrics  ROE vs. FWD PE //

                case ("IARelativeTwoMeticsFundamentalHistoryROE_PE_F1"):
                    // The _F1 suffix is all that separates this label from the one above. Both
                    // build the same class, so the two requests differ only in the key carried
                    // inside the cloned action.
                    baseHld = new RelativeTwoMeticsFundamentalHistoryHolder();
                    needAdd = true;
                    break;
                // Relative Fundamental History Level / Size  --TTM Fundamentals-- for IA Technical Analysis
                case ("IARelativeFundamentalHistoryLevelSizeRevenueTTM"):
                    // Seven IA level/size keys follow, each with its own label and an identical
                    // body. Keeping them as separate labels rather than stacking them on one body
                    // gives the same result, and a new key can be added either way.
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("IARelativeFundamentalHistoryLevelSizeEBITTTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("IARelativeFundamentalHistoryLevelSizeEBITDATTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                // The CashFlow and FreeCashFlow keys in this group carry no TTM suffix, unlike
                // their neighbours. Because the match is exact, the key must arrive without the
                // suffix to reach this case.
                case ("IARelativeFundamentalHistoryLevelSizeCashFlow"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("IARelativeFundamentalHistoryLevelSizeFreeCashFlow"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("IARelativeFundamentalHistoryLevelSizeBookValueTTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("IARelativeFundamentalHistoryLevelSizeTotalDebtTTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                //Relative Fundamental History Level / Size  --Estimated Fundamentals-- for IA Technical Analysis
                case ("IARelativeFundamentalHistoryLevelEPSBNRIEstimate"):
                    // In the IA estimate group, as in the unprefixed one, only this
                    // EPSBNRIEstimate key gets the EPS-specific level holder. The two IA keys that
                    // follow build the plain RelativeFundamentalHistoryLevelHolder.
                    baseHld = new RelativeFundamentalHistoryLevelEPSHolder();
                    needAdd = true;
                    break;

                case ("IARelativeFundamentalHistoryLevelPriceEPSGrowthEPSBNRILag1yrTTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                // This key sits under the estimate heading in the IA group but under the
                // bottom-fundamentals heading in the unprefixed group. Either way it builds the
                // plain level holder, so the headings have no effect on the result.
                case ("IARelativeFundamentalHistoryLevelEPSBNRI"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                // Technical Analysis on the Industry Analysis Report
                case ("IATechnicalAnalisisHolder"):
                    // Its unprefixed counterpart, TechnicalAnalisisHolder, builds
                    // TechnicalAnalisisHolder instead. The IA and non-IA technical keys therefore
                    // cannot be swapped, even though most other IA keys share a class with their
                    // twin.
                    baseHld = new CustomChartIAFundamentalHistoryHolder();
                    needAdd = true;
                    break;

                // Relative Two Metrics   ROE vs. PE
                case ("RelativeTwoMeticsFundamentalHistoryROE_PE"):
                    // Both Two Metrics keys create the same holder class; the key in the cloned
                    // action is what separates the ROE vs. PE and ROE vs. FWD PE views.
                    baseHld = new RelativeTwoMeticsFundamentalHistoryHolder();
                    // needAdd is raised in every case that matches. The CustomViewHolder case is
                    // the only one that can match its label and still leave needAdd untouched.
                    needAdd = true;
                    break;

                // Relative Two Metrics  ROE vs. FWD PE //

                case ("RelativeTwoMeticsFundamentalHistoryROE_PE_F1"):
                    baseHld = new RelativeTwoMeticsFundamentalHistoryHolder();
                    needAdd = true;
                    break;

                // Relative Fundamental History Level / Size  --TTM Fundamentals-- //

                case ("RelativeFundamentalHistoryLevelSizeRevenueTTM"):
                    // Every TTM level/size key in this group shares this holder, and the holder
                    // sees which metric was asked for only through action.keyOfHolder.
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    // Every key in this unprefixed TTM group also appears with an IA prefix near
                    // the top of the switch, and both forms build
                    // RelativeFundamentalHistoryLevelHolder.
                    needAdd = true;
                    break;

                // This method passes the key through unchanged inside the clone and does no
                // checking of its own. A new key in this run needs only a label and this same body
                // here, but whether the holder can draw that metric is decided outside this
                // method.
                case ("RelativeFundamentalHistoryLevelSizeEBITTTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelSizeEBITDATTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelSizeCashFlow"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelSizeFreeCashFlow"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelSizeBookValueTTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelSizeTotalDebtTTM"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                //Relative Fundamental History Level / Size  --Estimated Fundamentals--
                case ("RelativeFundamentalHistoryLevelEPSBNRIEstimate"):
                    // This estimate key is the only one in the group that uses the EPS-specific
                    // level holder; its neighbours use the plain level holder.
                    baseHld = new RelativeFundamentalHistoryLevelEPSHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelPriceEPSGrowthEPSBNRILag1yrTTM"):
                    // This key appears in both the IA and the unprefixed estimate groups and
                    // builds the plain level holder in both.
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;


                //Relative Fundamental History Level / Size  --BottomFundamentals--

                case ("RelativeFundamentalHistoryLevelEPSBNRI"):
                    // The bottom-fundamentals keys all build the plain relative level holder. The
                    // same per-share names without the Relative prefix, further down, build
                    // FundamentalHistoryLevelHolderEx instead, so the prefix changes the class.
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelEPSGAAP"):
                    // Among the bottom-fundamentals keys, only
                    // RelativeFundamentalHistoryLevelEPSBNRI has an IA-prefixed label. EPSGAAP and
                    // the per-share keys below exist here only in unprefixed form, so an IA
                    // spelling of them matches no case and leaves baseHld and needAdd as the
                    // caller passed them.
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelBookValueperShare"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelFreeCashFlowperShare"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelDividendperShare"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelEnterpriseValueperShare"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelEBITDAperShare"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryLevelRevenueperShare"):
                    baseHld = new RelativeFundamentalHistoryLevelHolder();
                    needAdd = true;
                    break;


                // Relative Fundamental History 
                case ("RelativeFundamentalHistoryPretaxReturnonAssetsTTM"):
                    // The relative return keys build RelativeFundamentalHistoryHolder. The same
                    // return names without the Relative prefix, further down, build
                    // FundamentalHistoryHolder, so the prefix alone chooses the class.
                    baseHld = new RelativeFundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryReinvestmentRateTTM"):
                    baseHld = new RelativeFundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryReturnonAssetsTTM"):
                    baseHld = new RelativeFundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryReturnonCapitalTTM"):
                    baseHld = new RelativeFundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("RelativeFundamentalHistoryReturnonEquityTTM"):
                    baseHld = new RelativeFundamentalHistoryHolder();
                    needAdd = true;
                    break;

                // Technical Analysis on the Technical and Technical Overlay Models
                case ("BrokerRecommendations"):
                    // From here to MacroTable each key builds a different class, except
                    // DorveraRank and InsiderRank, which share one.
                    baseHld = new BrokerRecommendations();
                    needAdd = true;
                    break;

                case ("DorveraRank"):
                    // DorveraRank and InsiderRank both build DorveraRanksTechnicalAnalisisHolder.
                    // The rank that was asked for reaches the instance only through the cloned
                    // action.
                    baseHld = new DorveraRanksTechnicalAnalisisHolder();
                    needAdd = true;
                    break;

                case ("InsiderRank"):
                    baseHld = new DorveraRanksTechnicalAnalisisHolder();
                    needAdd = true;
                    break;

                case ("TechnicalLevelHolderPricePerformance"):
                    // The plain and Overlays variants of TechnicalLevelHolderPricePerformance
                    // build different classes: TechnicalLevelHolder here and
                    // CustomChartPriceActionHolder below. The suffix changes the control type, not
                    // just a setting.
                    baseHld = new TechnicalLevelHolder();
                    needAdd = true;
                    break;

                case ("TechnicalLevelHolderPricePerformanceOverlays"):
                    baseHld = new CustomChartPriceActionHolder();
                    needAdd = true;
                    break;

                // Technical Analysis
                case ("TechnicalAnalisisHolder"):
                    baseHld = new TechnicalAnalisisHolder();
                    needAdd = true;
                    break;

                case ("PriceMomentumIndexHolder"):
                    // The key PriceMomentumIndexHolder builds PMITechnicalAnalisisHolder.
                    // Searching for the class by the key's text will not find this case.
                    baseHld = new PMITechnicalAnalisisHolder();
                    needAdd = true;
                    break;

                case ("EPSSurpriseActivity"):
                    // EPSSurpriseActivity builds SurpriseActivity, a different class from the one
                    // built by the EPSSurprise key further down, which is
                    // EPSSurpriseHolderControl.
                    baseHld = new SurpriseActivity();
                    needAdd = true;
                    break;

                case ("MacroTable"):
                    baseHld = new MacroTableBuilder();
                    needAdd = true;
                    break;

                // Valuation History
                case ("ValuationHistoryEstimatedEPSGrowthRate"):
                    // The holder class follows the view, not the key prefix. Some
                    // ValuationHistory* keys further down create FundamentalHistoryHolder or
                    // FundHistLevelModelRevenueHolder, and some FundamentalHistory* keys create
                    // ValuationHistory, so check the class before copying a neighbouring case.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPETTM"):
                    // Tracing key "ValuationHistoryPETTM" with a null baseHld: this case builds a
                    // new ValuationHistory and raises needAdd. The block after the switch then
                    // gives it ad.Clone() as its action and parent as its mainForm, and that
                    // cloned action is what carries the PETTM key into the holder.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPETTMGAAP"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPEF12M"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPEF1"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPEF2"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryShillerPE"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPEG"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEPSGRE"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEPSGRE1SD"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryCashFlowYield"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryFreeCashFlowYield"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryCashFlowPSEPSBNRITTM"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryFreeCashFlowPSEPSBNRITTM"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryEarningsPureness"):
                    // This FundamentalHistory key sits among the ValuationHistory labels and
                    // builds ValuationHistory. FundamentalHistoryLevelEarningsPureness, further
                    // down, builds FundamentalHistoryLevelHolderEx, so the two Earnings Pureness
                    // keys use different classes.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoSales"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoSalesF12M"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoGrossProfitTTM"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoGrossProfitF12M"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryCashFlowNetIncomeGAAP"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryFreeCashFlowNetIncome"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoBookTTM"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoRevenueperShareTTM"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoEBITDA"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoEBIT"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPriceto52WeekHigh"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPriceto52WeekLow"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPriceToFreeCashFlowAdjusted"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoCashFlow"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryMarketCapitalizationFundsfromOperations"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoCashFlowperShareTTM"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoEBITDATTM"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoEBITDAF12M"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoEBIT"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryDividendYieldPerc"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryDividendYieldPerc10YrTreasury"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEarningsYieldPerc"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryNetRepurchaseYieldPerc"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryShareholderYieldPerc"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoFCF"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryNetCashtoMarketCap"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryCFOMarketCap"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryFreeCashFlowAdjustedYield"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryCashRatio"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryCashFlowAccrualRatio"):
                    // This key carries the ValuationHistory prefix but is drawn by the fundamental
                    // history holder.
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("ValuationHistoryBalanceSheetAccrualRatio"):
                    // Across the whole switch, every ValuationHistory* key builds ValuationHistory
                    // except three: the two accrual-ratio keys, which build
                    // FundamentalHistoryHolder, and ValuationHistoryEnterpriseValue, which builds
                    // the level-model holder.
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoTangibleBookTTM"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValue"):
                    // This key carries the ValuationHistory prefix but uses the level-model
                    // holder, the same class as the level/size keys below.
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("ValuationHistoryEnterpriseValuetoCashFlow"):
                    // Only the exact text ValuationHistoryEnterpriseValue reaches the level-model
                    // holder above. A string case matches whole strings, not prefixes, so longer
                    // keys that begin with that text, like this one, match their own labels and
                    // build ValuationHistory.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryTaxRatePerc"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;


                // Fundamental History
                case ("FundHistLevelModelSizeRevenueTTM"):
                    // This label begins with FundHistLevelModel, not FundamentalHistoryLevel like
                    // the rest of its group. The key must arrive in this shorter form to match.
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeRevenueF12M"):
                    // In this group the F12M Size keys build the same level-model holder as their
                    // TTM counterparts, so here the period suffix does not change the class.
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeEBITTTM"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeEBITDATTM"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeEBITF12M"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeEBITDAF12M"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeCashFlow"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                // Two labels share this body: the first ends with a space and the second does not.
                // Because the comparison is exact, both spellings are listed so that either one
                // builds the level-model holder. If either label were trimmed or removed, that
                // spelling would stop matching. C# treats the two labels as distinct, so they do
                // not clash at compile time.
                case ("FundamentalHistoryLevelSizeFreeCashFlow "):
                case ("FundamentalHistoryLevelSizeFreeCashFlow"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeFreeCashFlowAdjusted"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeBookValueTTM"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeTotalAssets"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeTotalDebtTTM"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSizeCapitalExpenditures"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                // FundamentalHistoryLevelDepreciationAndAmortization has no Size in its name,
                // unlike its neighbours, but it still builds the same level-model holder.
                case ("FundamentalHistoryLevelDepreciationAndAmortization"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryEarningRetentionTTM"):
                    // From here on, the ratio and return keys build FundamentalHistoryHolder.
                    // FundamentalHistoryPreTaxF12M is the one level-model exception in this run.
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryEBITTTMMargin"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryEBITDAMarginTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryEBITDAMarginF12M"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryGrossMarginsTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryNetProfitMarginTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryPreTax"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryPreTaxF12M"):
                    // Unlike FundamentalHistoryPreTax above, which uses FundamentalHistoryHolder,
                    // the F12M variant uses the level-model holder.
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryOperating"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryRandDSales"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryAssetstoEquity"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLTDebtToEquity"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLTDebtToCapital"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryTotalDebtToTotalEquity"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryTotalDebtTotalAssets"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryPretaxReturnonAssetsTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryReinvestmentRateTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryReturnonAssetsTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryReturnonCapitalTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryReturnonEquityTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryReturnonInvestedCapitalTTM"):
                    // ReturnonInvestedCapitalTTM and ReturnonTangibleEquityTTM have no
                    // RelativeFundamentalHistory counterpart in this switch, unlike the four
                    // return keys above them.
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryReturnonTangibleEquityTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCurrentRatio"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryQuickRatio"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryAvgDaysinReceivablesTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryInventoryTurnoverTTM"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryAssetTurnover"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryFreeCashFlowToEquityAnnual"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryNetDebtToEBITDA"):
                    // Unlike the PreTax pair, NetDebtToEBITDA and its F12M twin both build
                    // FundamentalHistoryHolder. The F12M suffix does not decide the class by
                    // itself.
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryNetDebtToEBITDAF12M"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryNetDebtToCapital"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryTotalDebtToEBITDA"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryTotalDebtToCapital"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCapexToDepreciation"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCapexTotalAssets"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCapexRevenue"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCapexFCF"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCapexOperatingCashFlow"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryAssetReplacementRatio"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryTTMRDExpTTMSales"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryEBITDAInterest"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelEPSBNRI"):
                    // Per-share level keys share FundamentalHistoryLevelHolderEx, while
                    // absolute-amount levels such as cash, debt and share count use
                    // FundHistLevelModelRevenueHolder.
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelEPSGAAP"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelEPSF12M"):
                    // FundamentalHistoryLevelEPSF12M is a per-share level key and builds
                    // FundamentalHistoryLevelHolderEx. Absolute F12M keys such as
                    // FundamentalHistoryLevelSizeRevenueF12M build FundHistLevelModelRevenueHolder
                    // instead.
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelEarningsPureness"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelBookValueperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelFreeCashFlowperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelFreeCashFlowAdjustedperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelDividendperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelEnterpriseValueperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelUnleveredFreeCashFlowPerShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelTangibleBookValueperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelCashFlowperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelCashFlowperShareF12M"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelEBITDAperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelRevenueperShare"):
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryNetCashShare"):
                    // FundamentalHistoryNetCashShare has no Level in its name, unlike the keys
                    // around it, but it still builds FundamentalHistoryLevelHolderEx. Cases are
                    // grouped by the class they build, not by the pattern of their names.
                    baseHld = new FundamentalHistoryLevelHolderEx();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelCashAndCashEquivalents"):
                    // From here to FundamentalHistoryLevelMarketCapitalization, the Level keys
                    // switch from FundamentalHistoryLevelHolderEx back to the level-model holder
                    // used by the Size keys.
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelNetDebt"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelTotalDebt"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSalesEmployees"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelSharesOutstanding"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryLevelMarketCapitalization"):
                    baseHld = new FundHistLevelModelRevenueHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryPayoutRatio"):
                    // These payout and yield keys use the FundamentalHistory prefix but are drawn
                    // by ValuationHistory.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryDividendYieldless10YRTreasuryYield"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryDistributionYieldTotallast12M"):
                    // The payout and yield keys here build ValuationHistory, while
                    // FundamentalHistoryDividendsPaidFCF below builds FundamentalHistoryHolder.
                    // Keys that mention dividends therefore do not all share one class.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryDividendYieldRegularlast12M"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCashFlowMargin"):
                    // After the payout and yield keys, the group returns to
                    // FundamentalHistoryHolder for the margin and cash-flow keys, through
                    // FundamentalHistoryEquityRiskPremium.
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryFreeCashFlowMargin"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryDividendsPaidFCF"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryFCFNetIncome"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCashOperatingExpenses"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCashFlowReturnOnInvestment"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryCashFlowOnInvestmentCapital"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistory4Yrreturnonincrementalcapital"):
                    // The label keeps its digit and lowercase letters exactly as written. Matching
                    // is ordinal, so a key with different letter case would not reach this holder.
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("FundamentalHistoryEquityRiskPremium"):
                    baseHld = new FundamentalHistoryHolder();
                    needAdd = true;
                    break;

                case ("ValuationHistoryLevelEnterpriseValuePSUnleveredFCFPS"):
                    // This key contains Level but builds ValuationHistory, unlike the
                    // FundamentalHistoryLevel* keys. A word inside the key does not choose the
                    // class.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoRevenueperShareF1"):
                    // The F1, F2 and F12M price-to-revenue keys all build ValuationHistory, like
                    // ValuationHistoryPricetoRevenueperShareTTM earlier in the switch.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoRevenueperShareF2"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoRevenueperShareF12M"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryPricetoCashFlowValuation"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryShortInterestRatio"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryShortInterestRatioSharesOut"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryTimesInterestEarned"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("ValuationHistoryTimesNetdebtCFO"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("PEActual"):
                    // PEActual, PEEstimate, EV_EBITDA, PriceSales, PriceCash and PriceToBook carry
                    // no ValuationHistory prefix, yet they all build ValuationHistory too.
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("PEEstimate"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("StarterScreening"):
                    // The holder is created whatever the flags say; the flags only change how the
                    // screen behaves afterwards.
                    baseHld = new ScreeningHolder();
                    // NoReturnToBack is set only when the previous screen was a peer holder. This
                    // method only ever sets it and never clears it, so the flag stays raised until
                    // other code resets it.
                    if (ConstantsHolder.WasPeerHolder) {
                        // This assignment happens inside the switch, before the new
                        // ScreeningHolder receives its action and main window after the switch.
                        // When WasPeerHolder is false, NoReturnToBack keeps whatever value it
                        // already had.
                        ConstantsHolder.NoReturnToBack = true;
                    }

                    // needAdd is raised whatever the two flags hold, so this case always hands the
                    // screening holder back with the flag up.
                    needAdd = true;
                    break;

                case ("EV_EBITDA"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("PriceSales"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("PriceCash"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("Tearsheet"):
                    baseHld = new TearsheetHolder();
                    needAdd = true;
                    break;

                case ("PriceToBook"):
                    baseHld = new ValuationHistory();
                    needAdd = true;
                    break;

                case ("MarginsPreTax"):
                    // All eight Margins*, Leverage* and Liquidity* keys build LiqMargLeverHolder.
                    // None of them shares a class with the FundamentalHistory margin, leverage or
                    // liquidity keys above, which build FundamentalHistoryHolder.
                    baseHld = new LiqMargLeverHolder();
                    needAdd = true;
                    break;

                case ("MarginsOperating"):
                    baseHld = new LiqMargLeverHolder();
                    needAdd = true;
                    break;

                case ("MarginsNet"):
                    baseHld = new LiqMargLeverHolder();
                    needAdd = true;
                    break;

                case ("LeverageDebtEquity"):
                    baseHld = new LiqMargLeverHolder();
                    needAdd = true;
                    break;

                case ("LeverageLTDCap"):
                    baseHld = new LiqMargLeverHolder();
                    needAdd = true;
                    break;

                case ("LiquidityCurrentRatio"):
                    baseHld = new LiqMargLeverHolder();
                    needAdd = true;
                    break;

                case ("LiquidityDaySalesOut"):
                    baseHld = new LiqMargLeverHolder();
                    needAdd = true;
                    break;

                case ("LiquidityInvTurnover"):
                    baseHld = new LiqMargLeverHolder();
                    needAdd = true;
                    break;

                case ("Browser"):
                    // Like every case except CustomViewHolder, this one calls a constructor with
                    // no arguments. The holder learns about the request only through the fields
                    // set after the switch.
                    baseHld = new BrowserHolder();
                    needAdd = true;
                    break;

                case ("RevenueHolder"):
                    // RevenueHolder and EarningsPerShare build RevenueHolderControl and
                    // EarningsPerShareHolderControl. These are separate from the Revenues and
                    // Earnings classes built by the keys of those names near the end of the
                    // switch.
                    baseHld = new RevenueHolderControl();
                    needAdd = true;
                    break;

                case ("EarningsPerShare"):
                    baseHld = new EarningsPerShareHolderControl();
                    needAdd = true;
                    break;

                case ("EpsAndRevenueAnalysis"):
                    baseHld = new EpsAndRevenueAnalysis();
                    needAdd = true;
                    break;

                case ("GrowthAndMarginTwo"):
                    // GrowthAndMarginTwo builds EpsAndRevenueAnalysisTwo, the Two counterpart of
                    // the class built by EpsAndRevenueAnalysis above. The key's wording does not
                    // match the class name.
                    baseHld = new EpsAndRevenueAnalysisTwo();
                    needAdd = true;
                    break;

                case ("EstimatedConsensusSummary"):
                    baseHld = new DorveraConsensusSummary();
                    needAdd = true;
                    break;

                case ("EstimatedConsensusSummaryTwo"):
                    // EstimatedConsensusSummary and its Two variant build two separate classes,
                    // DorveraConsensusSummary and DorveraConsensusSummaryTwo, rather than sharing
                    // one.
                    baseHld = new DorveraConsensusSummaryTwo();
                    needAdd = true;
                    break;

                case ("DorveraAlphaScores"):
                    baseHld = new DorveraAlphaScores();
                    needAdd = true;
                    break;

                case ("QuarterlySummaryEstimates"):
                    baseHld = new QuarterlySummaryAndEstimates();
                    needAdd = true;
                    break;

                case ("EstimateRevisionsF1"):
                    // The four EstimateRevisions keys, F1, F2, Q1 and Q2, all build
                    // EstimateRevisionsF. The period is carried only by the key in the cloned
                    // action.
                    baseHld = new EstimateRevisionsF();
                    needAdd = true;
                    break;

                case ("EstimateRevisionsF2"):
                    baseHld = new EstimateRevisionsF();
                    needAdd = true;
                    break;

                case ("EstimateRevisionsQ1"):
                    baseHld = new EstimateRevisionsF();
                    needAdd = true;
                    break;

                case ("EstimateRevisionsQ2"):
                    baseHld = new EstimateRevisionsF();
                    needAdd = true;
                    break;

                case ("KeyStatsCenter"):
                    // KeyStatsCenter builds KeyStatsCenterHolderControl. ShortTopViewCenter, near
                    // the end, builds the separate ShortKeyStatsCenterHolderControl.
                    baseHld = new KeyStatsCenterHolderControl();
                    needAdd = true;
                    break;

                case ("ReturnOnCapital"):
                    // ReturnOnCapital builds ReturnOnCapitalHolderControl, a different class from
                    // the ones built by FundamentalHistoryReturnonCapitalTTM and
                    // RelativeFundamentalHistoryReturnonCapitalTTM above.
                    baseHld = new ReturnOnCapitalHolderControl();
                    needAdd = true;
                    break;

                case ("EPSSurprise"):
                    baseHld = new EPSSurpriseHolderControl();
                    needAdd = true;
                    break;

                case ("NFMSurprise"):
                    baseHld = new NFMSurpriseHolderControl();
                    needAdd = true;
                    break;

                case ("SalesSurprise"):
                    // Sales surprise reuses the EPS surprise holder; the key in the cloned action
                    // decides which series it shows.
                    baseHld = new EPSSurpriseHolderControl();
                    needAdd = true;
                    break;

                case ("ConsolidatedSurprise"):
                    // ConsolidatedSurprise has its own holder class, separate from the EPS
                    // surprise holder shared by EPSSurprise and SalesSurprise.
                    baseHld = new ConsolidatedSurpriseHolderControl();
                    needAdd = true;
                    break;

                case ("PricePanel"):
                    // The price panel and the target price panel share one holder class.
                    baseHld = new NewLegacyHolder();
                    needAdd = true;
                    break;

                case ("TargetPriceHolder"):
                    baseHld = new NewLegacyHolder();
                    needAdd = true;
                    break;

                case ("RelativePricePanel"):
                    // PriceActionRelativePanelHolder resolves through the alias at the top, which
                    // ties it to the BaseControls namespace, so this case builds that class.
                    baseHld = new PriceActionRelativePanelHolder();
                    needAdd = true;
                    break;

                case ("PeerPanel"):
                    baseHld = new PeerPanelHolder();
                    needAdd = true;
                    break;

                case ("StarterSYRALOR_ZLINK"):
                    // All Starter* keys except StarterScreening create the same StarterHolder; the
                    // key tells them apart.
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("StarterExcelAssetAllocation"):
                    // The Starter keys are matched one label at a time, and no prefix test sends
                    // other Starter* keys to StarterHolder. A new Starter key needs its own label
                    // here.
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("StarterExcelSelectModelPortfolio"):
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("StarterZLINK"):
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("StarterModelExpress"):
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("StarterRankAnalysis"):
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("StarterTSE"):
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("StarterPortfolio"):
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("StarterExcelCommodityEstimates"):
                    baseHld = new StarterHolder();
                    needAdd = true;
                    break;

                case ("CustomViewHolder"):

                    // This call must run before the constructor below, because it fills
                    // temporallyCustomViewDescription from ad.layoutDescription. On failure the
                    // break leaves baseHld and needAdd exactly as the caller passed them.
                    if (!InitCustomViewDescription(ad.layoutDescription)) {
                        break;
                    }

                    // This holder takes the main window and the prepared description in its
                    // constructor. All other holders get mainForm assigned after creation.
                    baseHld = new CustomViewHolderControl(parent, temporallyCustomViewDescription);
                    // needAdd is raised only after InitCustomViewDescription succeeds. Because the
                    // flag is up, the block after the switch also sets mainForm to parent on this
                    // holder, even though it already received parent through its constructor.
                    needAdd = true;
                    break;

                case ("MFCenter"):
                    baseHld = new MFKeyCenterHolderControl();
                    needAdd = true;
                    break;

                case ("TableActualAndEstimateEPS"):
                    // From here to the Header case, each key builds a class with the same name.
                    // FourLinesHolder, which builds FourLineChartEx, and ShortTopViewCenter, which
                    // builds the aliased ShortTopViewControl, are the exceptions.
                    baseHld = new TableActualAndEstimateEPS();
                    needAdd = true;
                    break;

                case ("PriceEarningsAndStatistic"):
                    baseHld = new PriceEarningsAndStatistic();
                    needAdd = true;
                    break;

                case ("PriceAndEarnings"):
                    baseHld = new PriceAndEarnings();
                    needAdd = true;
                    break;

                case ("KeyStatistics"):
                    baseHld = new KeyStatistics();
                    needAdd = true;
                    break;

                case ("FourLinesHolder"):
                    baseHld = new FourLineChartEx();
                    needAdd = true;
                    break;

                case ("CompanyHeader"):
                    baseHld = new CompanyHeader();
                    needAdd = true;
                    break;

                case ("CompanyInfo"):
                    baseHld = new CompanyInfo();
                    needAdd = true;
                    break;

                case ("PriceAndRatios"):
                    baseHld = new PriceAndRatios();
                    needAdd = true;
                    break;

                case ("Capitalization"):
                    baseHld = new Capitalization();
                    needAdd = true;
                    break;

                case ("KeyRatiosAndMeasures"):
                    baseHld = new KeyRatiosAndMeasures();
                    needAdd = true;
                    break;

                case ("EPSConsensus"):
                    baseHld = new EPSConsensus();
                    needAdd = true;
                    break;

                case ("EPSReportDate"):
                    baseHld = new EPSReportDate();
                    needAdd = true;
                    break;

                case ("Revenues"):
                    baseHld = new Revenues();
                    needAdd = true;
                    break;

                case ("Earnings"):
                    baseHld = new Earnings();
                    needAdd = true;
                    break;

                case ("Dividends"):
                    baseHld = new Dividends();
                    needAdd = true;
                    break;

                case ("CustomMetrics"):
                    baseHld = new CustomMetrics();
                    needAdd = true;
                    break;

                case ("DividendAnalysisHolder"):
                    baseHld = new DividendAnalysisHolder();
                    needAdd = true;
                    break;

                case ("Beta"):
                    baseHld = new Beta();
                    needAdd = true;
                    break;

                case ("BusinessOverview"):
                    baseHld = new BusinessOverview();
                    needAdd = true;
                    break;

                case ("ShareComments"):
                    baseHld = new ShareComments();
                    needAdd = true;
                    break;

                case ("ShortTopViewCenter"):
                    // ShortTopViewControl is the alias declared at the top for
                    // ShortKeyStatsCenterHolderControl, so this case builds that class.
                    baseHld = new ShortTopViewControl();
                    needAdd = true;
                    break;

                case ("FreeText"):
                    baseHld = new FreeText();
                    needAdd = true;
                    break;

                case ("Footer"):
                    // Footer and Header are aliases fixed at the top to the ReportsElements
                    // classes of those names, so these two cases build those classes.
                    baseHld = new Footer();
                    needAdd = true;
                    break;

                case ("Header"):
                    baseHld = new Header();
                    needAdd = true;
                    break;

                case ("DorveraValuationModel"):
                    baseHld = new DorveraValuationModelHolder();
                    needAdd = true;
                    break;
                // Both valuation model keys lead to the same holder class.
                case ("DorveraValuationModelHolder"):
                    baseHld = new DorveraValuationModelHolder();
                    needAdd = true;
                    break;
                case ("IncomeStatementTableHolder"):
                    // The three summary statement keys share FinancialStatements, and the three
                    // detailed keys below share FinancialsDatailedStandardized. The statement type
                    // is read from the key in the cloned action.
                    baseHld = new FinancialStatements();
                    needAdd = true;
                    break;
                case ("BalanceSheetTableHolder"):
                    baseHld = new FinancialStatements();
                    needAdd = true;
                    break;
                case ("CashFlowAnalysisTableHolder"):
                    baseHld = new FinancialStatements();
                    needAdd = true;
                    break;
                case ("IncomeStatementTableDetailedHolder"):
                    // The summary and detailed statement keys differ only by the word Detailed.
                    // That word alone moves a request from FinancialStatements to
                    // FinancialsDatailedStandardized.
                    baseHld = new FinancialsDatailedStandardized();
                    needAdd = true;
                    break;
                case ("BalanceSheetTableDetailedHolder"):
                    baseHld = new FinancialsDatailedStandardized();
                    needAdd = true;
                    break;
                case ("CashFlowAnalysisTableDetailedHolder"):
                    baseHld = new FinancialsDatailedStandardized();
                    needAdd = true;
                    break;
                case ("DuPontAnalysisTableHolder"):
                    // DuPontAnalysisTableHolder builds the class DoPontAnalysis, imported from the
                    // DuPontAnalysis namespace above.
                    baseHld = new DoPontAnalysis();
                    needAdd = true;
                    break;
                case ("FinancialRatiosTableHolder"):
                    baseHld = new FinancialRatioStatements();
                    needAdd = true;
                    break;
                case ("ValuationRatiosTableHolder"):
                    // ValuationRatiosTableHolder builds ValuationRatioFinancialStatements, a
                    // separate class from the FinancialRatioStatements built by the key above.
                    baseHld = new ValuationRatioFinancialStatements();
                    needAdd = true;
                    break;
                case ("EPSReconciliationHolder"):
                    // This is the last label. A key that matches none of the labels leaves the
                    // switch with no assignment. A null key does the same, because C# sends a null
                    // string to the default section and this switch has none.
                    baseHld = new EPSReconciliation();
                    needAdd = true;
                    break;
            }
            // This block also runs when the key matched nothing but the caller passed a non-null
            // baseHld. In that case the caller's own holder gets its action replaced by this
            // request.
            if (baseHld != null) {
                // The holder receives ad.Clone() rather than ad itself.
                baseHld.action = ad.Clone();
                // needAdd can be true here from the caller as well as from a matched case, because
                // this method never clears it. A holder is then given the main window whenever the
                // flag is up.
                if (needAdd) {
                    // Tracing an unmatched key "Unknown" with a non-null baseHld X and needAdd
                    // true from the caller: X keeps its identity, X.action becomes ad.Clone() and
                    // X.mainForm becomes parent. With a null baseHld the whole block is skipped
                    // and nothing changes. This method never adds the holder to any control
                    // itself; it only raises needAdd for the caller.
                    baseHld.mainForm = parent;
                }
            }
        }
    }
}
