namespace DorteRo {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class SettingsURLs : global::System.Configuration.ApplicationSettingsBase {
        
        private static SettingsURLs defaultInstance = ((SettingsURLs)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SettingsURLs())));
        
        public static SettingsURLs Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/AdvancedFirmFundSearch")]
        public string AdvancedFirmFundSearch {
            get {
                return ((string)(this["AdvancedFirmFundSearch"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/composites/lists")]
        public string AggCompositesTikersList {
            get {
                return ((string)(this["AggCompositesTikersList"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.example/composites/lists")]
        public string AggCompositesTikersListTE {
            get {
                return ((string)(this["AggCompositesTikersListTE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/AlertPreferences")]
        public string AlertPreferences {
            get {
                return ((string)(this["AlertPreferences"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/BuyoftheWeek")]
        public string BuyoftheWeek {
            get {
                return ((string)(this["BuyoftheWeek"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/Buys")]
        public string Buys {
            get {
                return ((string)(this["Buys"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/BuysETFRankList")]
        public string BuysETFRankList {
            get {
                return ((string)(this["BuysETFRankList"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/BuySideSellSide")]
        public string BuySideSellSide {
            get {
                return ((string)(this["BuySideSellSide"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/zrs/CacheRequest.asp?user={0}&pwd={1}&main={2}&compare={3}&freq={4}")]
        public string CacheRequest {
            get {
                return ((string)(this["CacheRequest"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/CompanySnapshot")]
        public string CompanySnapshot {
            get {
                return ((string)(this["CompanySnapshot"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ComparativeBrokerModels")]
        public string ComparativeBrokerModels {
            get {
                return ((string)(this["ComparativeBrokerModels"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/CompetitiveSegmentRevenueForecasts")]
        public string CompetitiveSegmentRevenueForecasts {
            get {
                return ((string)(this["CompetitiveSegmentRevenueForecasts"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/composites")]
        public string CompositesHost {
            get {
                return ((string)(this["CompositesHost"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ConsensusMetricsFullCoverage")]
        public string ConsensusMetricsFullCoverage {
            get {
                return ((string)(this["ConsensusMetricsFullCoverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ConsensusMetricsModel")]
        public string ConsensusMetricsModel {
            get {
                return ((string)(this["ConsensusMetricsModel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/models/ConsensusMetricsModelInfo.asp?user={0}&pwd={1}&t={2}")]
        public string ConsensusMetricsModel_Test {
            get {
                return ((string)(this["ConsensusMetricsModel_Test"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ContactSearch")]
        public string ContactSearch {
            get {
                return ((string)(this["ContactSearch"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CreateCompositeEx.asp?user={0}&name={1}&tickers={2}&weighting={3}&customTicker={4}&p={5}")]
        public string CreateCompositeEx {
            get {
                return ((string)(this["CreateCompositeEx"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CreateCompositeEx.asp")]
        public string CreateCompositeExPost {
            get {
                return ((string)(this["CreateCompositeExPost"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("user={0}&name={1}&tickers={2}&weighting={3}&customTicker={4}&p={5}")]
        public string CreateCompositePostPart {
            get {
                return ((string)(this["CreateCompositePostPart"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/models/DCFModels.asp?user={0}&pwd={1}&t={2}")]
        public string DCFModels {
            get {
                return ((string)(this["DCFModels"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DeleteComposite.asp?id={0}")]
        public string DeleteComposite {
            get {
                return ((string)(this["DeleteComposite"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DigestCoverage")]
        public string DigestCoverage {
            get {
                return ((string)(this["DigestCoverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DigestReportCoverage")]
        public string DigestReportCoverage {
            get {
                return ((string)(this["DigestReportCoverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DigestReports")]
        public string DigestReports {
            get {
                return ((string)(this["DigestReports"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DigestSpreadsheets")]
        public string DigestSpreadsheets {
            get {
                return ((string)(this["DigestSpreadsheets"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DigestURL")]
        public string DigestURL {
            get {
                return ((string)(this["DigestURL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DorveraAlphaScoresLink0")]
        public string DorveraAlphaScoresLink0 {
            get {
                return ((string)(this["DorveraAlphaScoresLink0"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DorveraAlphaScoresLink1")]
        public string DorveraAlphaScoresLink1 {
            get {
                return ((string)(this["DorveraAlphaScoresLink1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DorveraAlphaScoresLink2")]
        public string DorveraAlphaScoresLink2 {
            get {
                return ((string)(this["DorveraAlphaScoresLink2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DorveraAlphaScoresLink3")]
        public string DorveraAlphaScoresLink3 {
            get {
                return ((string)(this["DorveraAlphaScoresLink3"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DorveraAlphaScoresLink4")]
        public string DorveraAlphaScoresLink4 {
            get {
                return ((string)(this["DorveraAlphaScoresLink4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/DorveraAlphaScoresLink5")]
        public string DorveraAlphaScoresLink5 {
            get {
                return ((string)(this["DorveraAlphaScoresLink5"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/models/AnalystModelInfo.asp?user={0}&pwd={1}&t={2}")]
        public string DorveraAnalystModel_Test {
            get {
                return ((string)(this["DorveraAnalystModel_Test"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example")]
        public string Downloads {
            get {
                return ((string)(this["Downloads"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/EarningsCalendar?peerGroup={0}")]
        public string EarningsCalendar {
            get {
                return ((string)(this["EarningsCalendar"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/EconomicTiltsRebalance")]
        public string EconomicTiltsRebalance {
            get {
                return ((string)(this["EconomicTiltsRebalance"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/composites/EnableComposite.asp?id={0}&user={1}&pwd={2}&weighting={3}")]
        public string EnableComposite {
            get {
                return ((string)(this["EnableComposite"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/surprises/EPSBNRISurpriseActivity.asp?date={0}")]
        public string EPSBNRISurpriseActivityUrlEx {
            get {
                return ((string)(this["EPSBNRISurpriseActivityUrlEx"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/surprises/EPSStreetSurpriseActivity.asp?date={0}")]
        public string EPSStreetSurpriseActivityUrlEx {
            get {
                return ((string)(this["EPSStreetSurpriseActivityUrlEx"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/EquityIdea")]
        public string EquityIdea {
            get {
                return ((string)(this["EquityIdea"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/EstimatesDetails")]
        public string EstimatesDetails {
            get {
                return ((string)(this["EstimatesDetails"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/EstimatesDirectoryAnalysts")]
        public string EstimatesDirectoryAnalysts {
            get {
                return ((string)(this["EstimatesDirectoryAnalysts"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/EstimatesDirectoryBrokers")]
        public string EstimatesDirectoryBrokers {
            get {
                return ((string)(this["EstimatesDirectoryBrokers"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ETFIdea")]
        public string ETFIdea {
            get {
                return ((string)(this["ETFIdea"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ETFModelPortfolio")]
        public string ETFModelPortfolio {
            get {
                return ((string)(this["ETFModelPortfolio"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/eTMCLink")]
        public string eTMCLink {
            get {
                return ((string)(this["eTMCLink"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/filings/Filings10KRecent.asp?t={0}")]
        public string Filings10KRecent {
            get {
                return ((string)(this["Filings10KRecent"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/filings/Filings10QRecent.asp?t={0}")]
        public string Filings10QRecent {
            get {
                return ((string)(this["Filings10QRecent"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/FinancialPlanning")]
        public string FinancialPlanning {
            get {
                return ((string)(this["FinancialPlanning"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/financials/DetailedStandardizedEstimate.asp?t={0}&form={1}")]
        public string Financials_Datailed_Standardized_Estimate_URL {
            get {
                return ((string)(this["Financials_Datailed_Standardized_Estimate_URL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/financials/DetailedStandardizedSEC.asp?t={0}&form={1}&date={2}&period={3}&restated={4}")]
        public string Financials_Datailed_Standardized_SEC_URL {
            get {
                return ((string)(this["Financials_Datailed_Standardized_SEC_URL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/financials/DetailedStandardized.asp?t={0}&form={1}&restated={2}")]
        public string Financials_Datailed_Standardized_URL {
            get {
                return ((string)(this["Financials_Datailed_Standardized_URL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/FullDigestCoverage")]
        public string FullDigestCoverage {
            get {
                return ((string)(this["FullDigestCoverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/reports/FullFundamentalReport.asp?t={0}&type={1}&mode={2}&p={3}")]
        public string FullFundamentalReport {
            get {
                return ((string)(this["FullFundamentalReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/comments/GetComments.asp?user={0}&t={1}")]
        public string GetComments {
            get {
                return ((string)(this["GetComments"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetCompositesListEx.asp?user={0}")]
        public string GetCompositesListEx {
            get {
                return ((string)(this["GetCompositesListEx"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetTickersOfComposite.asp?id={0}")]
        public string GetTickersOfComposite {
            get {
                return ((string)(this["GetTickersOfComposite"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/GlobalWeekAhead")]
        public string GlobalWeekAhead {
            get {
                return ((string)(this["GlobalWeekAhead"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/help/{0}.htm")]
        public string Help_URL {
            get {
                return ((string)(this["Help_URL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/IndustrySalesModels")]
        public string IndustrySalesModels {
            get {
                return ((string)(this["IndustrySalesModels"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/InsiderTrading")]
        public string InsiderTrading {
            get {
                return ((string)(this["InsiderTrading"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/InstitutionalHoldings")]
        public string InstitutionalHoldings {
            get {
                return ((string)(this["InstitutionalHoldings"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/InternationalMacroUpdateMonthly")]
        public string InternationalMacroUpdateMonthly {
            get {
                return ((string)(this["InternationalMacroUpdateMonthly"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/prices/IntraDayPrice.asp?t={0}")]
        public string IntraDayPrice {
            get {
                return ((string)(this["IntraDayPrice"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/InvestingMarketInsightsMonthly")]
        public string InvestingMarketInsightsMonthly {
            get {
                return ((string)(this["InvestingMarketInsightsMonthly"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/InvestorRelations2")]
        public string InvestorRelations2 {
            get {
                return ((string)(this["InvestorRelations2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/IRCoverage")]
        public string IRCoverage {
            get {
                return ((string)(this["IRCoverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/MacroMacroStrategy")]
        public string MacroMacroStrategy {
            get {
                return ((string)(this["MacroMacroStrategy"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/MacroMarketStrategy")]
        public string MacroMarketStrategy {
            get {
                return ((string)(this["MacroMarketStrategy"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/MarketandEconomicNewsDaily")]
        public string MarketandEconomicNewsDaily {
            get {
                return ((string)(this["MarketandEconomicNewsDaily"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/MFAnalysisCoverage")]
        public string MFAnalysisCoverage {
            get {
                return ((string)(this["MFAnalysisCoverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/funds/FundDescription.asp?t={0}")]
        public string MFFundDescription {
            get {
                return ((string)(this["MFFundDescription"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/funds/FundHoldings.asp?t={0}")]
        public string MFFundHoldings {
            get {
                return ((string)(this["MFFundHoldings"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/MutualFundIdea")]
        public string MutualFundIdea {
            get {
                return ((string)(this["MutualFundIdea"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/MutualFundReport")]
        public string MutualFundReport {
            get {
                return ((string)(this["MutualFundReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/nfm/ItemData.asp?t={0}&codes={1}")]
        public string NFM_ItemDataURL {
            get {
                return ((string)(this["NFM_ItemDataURL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/nfm/ListOfItemsCode.asp?t={0}")]
        public string NFM_ListOfItemsCodeUrl {
            get {
                return ((string)(this["NFM_ListOfItemsCodeUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ProductSalesForecasts")]
        public string ProductSalesForecasts {
            get {
                return ((string)(this["ProductSalesForecasts"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/composites/lists")]
        public string PSCompositesTikersList {
            get {
                return ((string)(this["PSCompositesTikersList"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.example/composites/lists")]
        public string PSCompositesTikersListTE {
            get {
                return ((string)(this["PSCompositesTikersListTE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/comments/PutComment.asp?user={0}&pwd={1}&t={2}&shared={3}&text={4}")]
        public string PutComment {
            get {
                return ((string)(this["PutComment"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/QuantMonitor")]
        public string QuantMonitor {
            get {
                return ((string)(this["QuantMonitor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/custom/RetrieveAllMacroCustomValues.asp?user={0}")]
        public string RetrieveAllMacroCustomValuesForUser {
            get {
                return ((string)(this["RetrieveAllMacroCustomValuesForUser"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/custom/RetrieveAllTickerCustomValues.asp?user={0}&t={1}")]
        public string RetrieveAllTickerCustomValuesForUser {
            get {
                return ((string)(this["RetrieveAllTickerCustomValuesForUser"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/custom/RetrieveMacroCustomValue.asp?user={0}&id={1}")]
        public string RetrieveMacroCustomValueForUser {
            get {
                return ((string)(this["RetrieveMacroCustomValueForUser"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/custom/RetrieveTickerCustomValue.asp?user={0}&t={1}&id={2}")]
        public string RetrieveTickerCustomValueForUser {
            get {
                return ((string)(this["RetrieveTickerCustomValueForUser"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/SalesDetailedEstimates")]
        public string SalesDetailedEstimates {
            get {
                return ((string)(this["SalesDetailedEstimates"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/SalesforceCRM")]
        public string SalesforceCRM {
            get {
                return ((string)(this["SalesforceCRM"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/SectorandIndustryRanksValuationMonthly")]
        public string SectorandIndustryRanksValuationMonthly {
            get {
                return ((string)(this["SectorandIndustryRanksValuationMonthly"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/Sells")]
        public string Sells {
            get {
                return ((string)(this["Sells"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/SnapshotZacksRank")]
        public string SnapshotZacksRank {
            get {
                return ((string)(this["SnapshotZacksRank"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/reports/FullFundamentalReport.asp?t={0}&type={1}&mode={2}&p={3}")]
        public string StagingFullFundamentalReport {
            get {
                return ((string)(this["StagingFullFundamentalReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/prices/SnapQuotePrice.asp?t={0}")]
        public string StockSnapQuotePrice {
            get {
                return ((string)(this["StockSnapQuotePrice"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/custom/StoreMacroCustomValue.asp?user={0}&id={1}&name={2}&value={3}&editor={4}")]
        public string StoreMacroCustomValueForUser {
            get {
                return ((string)(this["StoreMacroCustomValueForUser"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/custom/StoreTickerCustomValue.asp?user={0}&t={1}&id={2}&name={3}&value={4}&editor={5}")]
        public string StoreTickerCustomValueForUser {
            get {
                return ((string)(this["StoreTickerCustomValueForUser"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/themes/ThemesList.asp")]
        public string ThemesListURL {
            get {
                return ((string)(this["ThemesListURL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/Theme?user={0}&pwd={1}&id={2}&name={3}")]
        public string ThemeURL {
            get {
                return ((string)(this["ThemeURL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/Transcripts")]
        public string Transcripts {
            get {
                return ((string)(this["Transcripts"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UpdateCompositeEx.asp?user={0}&id={1}&name={2}&tickers={3}&weighting={4}&customTicker={5}&p={6}")]
        public string UpdateCompositeEx {
            get {
                return ((string)(this["UpdateCompositeEx"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example")]
        public string URL_Data {
            get {
                return ((string)(this["URL_Data"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example")]
        public string URL_Data_STREET {
            get {
                return ((string)(this["URL_Data_STREET"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.example")]
        public string URL_DataTE {
            get {
                return ((string)(this["URL_DataTE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/URL_ETFAnalysisCoverage")]
        public string URL_ETFAnalysisCoverage {
            get {
                return ((string)(this["URL_ETFAnalysisCoverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example")]
        public string URL_Login {
            get {
                return ((string)(this["URL_Login"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.example")]
        public string URL_LoginTE {
            get {
                return ((string)(this["URL_LoginTE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/surprises/NonFinancialMetricSurprises.asp?date={0}")]
        public string URL_NonFinancialMetricSurprises {
            get {
                return ((string)(this["URL_NonFinancialMetricSurprises"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/licences/RussellLicense.lic")]
        public string URL_RussellLicenseFile {
            get {
                return ((string)(this["URL_RussellLicenseFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/URL_ZacksEarningsTrendsReport")]
        public string URL_ZacksEarningsTrendsReport {
            get {
                return ((string)(this["URL_ZacksEarningsTrendsReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example")]
        public string UrlForCheckDigectAndIRReports {
            get {
                return ((string)(this["UrlForCheckDigectAndIRReports"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/URLTop10Investors")]
        public string URLTop10Investors {
            get {
                return ((string)(this["URLTop10Investors"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ValuationMaps")]
        public string ValuationMaps {
            get {
                return ((string)(this["ValuationMaps"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/WeeklyMarketAnalysis")]
        public string WeeklyMarketAnalysis {
            get {
                return ((string)(this["WeeklyMarketAnalysis"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZackDeepValuePortfolio")]
        public string ZackDeepValuePortfolio {
            get {
                return ((string)(this["ZackDeepValuePortfolio"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksAnalystFullCoverage")]
        public string ZacksAnalystFullCoverage {
            get {
                return ((string)(this["ZacksAnalystFullCoverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksAnalystModel")]
        public string ZacksAnalystModel {
            get {
                return ((string)(this["ZacksAnalystModel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksConsistentDividendGrowthAllCap")]
        public string ZacksConsistentDividendGrowthAllCap {
            get {
                return ((string)(this["ZacksConsistentDividendGrowthAllCap"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksEarningsCertainAdmiralPortfolioZECAPE")]
        public string ZacksEarningsCertainAdmiralPortfolioZECAPE {
            get {
                return ((string)(this["ZacksEarningsCertainAdmiralPortfolioZECAPE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksEarningsCertainDividendPortfolioZECDPE")]
        public string ZacksEarningsCertainDividendPortfolioZECDPE {
            get {
                return ((string)(this["ZacksEarningsCertainDividendPortfolioZECDPE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksEarningsCertainPortfolioTiltsZECTPE")]
        public string ZacksEarningsCertainPortfolioTiltsZECTPE {
            get {
                return ((string)(this["ZacksEarningsCertainPortfolioTiltsZECTPE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksEarningsCertainProxyZECPE")]
        public string ZacksEarningsCertainProxyZECPE {
            get {
                return ((string)(this["ZacksEarningsCertainProxyZECPE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksEarningsDividendQualityLargeCap")]
        public string ZacksEarningsDividendQualityLargeCap {
            get {
                return ((string)(this["ZacksEarningsDividendQualityLargeCap"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksEconomicOutlook")]
        public string ZacksEconomicOutlook {
            get {
                return ((string)(this["ZacksEconomicOutlook"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksForecastsofAssetClassReturnsMonthly")]
        public string ZacksForecastsofAssetClassReturnsMonthly {
            get {
                return ((string)(this["ZacksForecastsofAssetClassReturnsMonthly"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksIndependentResearch")]
        public string ZacksIndependentResearch {
            get {
                return ((string)(this["ZacksIndependentResearch"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksMarketOutlookAndStrategy")]
        public string ZacksMarketOutlookAndStrategy {
            get {
                return ((string)(this["ZacksMarketOutlookAndStrategy"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksModelPortfolio")]
        public string ZacksModelPortfolio {
            get {
                return ((string)(this["ZacksModelPortfolio"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksResearchDelivery")]
        public string ZacksResearchDelivery {
            get {
                return ((string)(this["ZacksResearchDelivery"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/pages/ZacksTop10ModelPortfolio")]
        public string ZacksTop10ModelPortfolio {
            get {
                return ((string)(this["ZacksTop10ModelPortfolio"]));
            }
        }
    }
}
