namespace DorteRo {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class AdditionalServices : global::System.Configuration.ApplicationSettingsBase {
        
        private static AdditionalServices defaultInstance = ((AdditionalServices)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AdditionalServices())));
        
        public static AdditionalServices Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowRemoteDesktop {
            get {
                return ((bool)(this["AllowRemoteDesktop"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CompanyOverviewDisplayEPS10 {
            get {
                return ((bool)(this["CompanyOverviewDisplayEPS10"]));
            }
            set {
                this["CompanyOverviewDisplayEPS10"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomVariables {
            get {
                return ((bool)(this["CustomVariables"]));
            }
            set {
                this["CustomVariables"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DeltaDaysForNewsEvents {
            get {
                return ((int)(this["DeltaDaysForNewsEvents"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisplayCompanyNews {
            get {
                return ((bool)(this["DisplayCompanyNews"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayCompositesTickers {
            get {
                return ((bool)(this["DisplayCompositesTickers"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DoMigrationUsersFilesFromLocalToShared {
            get {
                return ((bool)(this["DoMigrationUsersFilesFromLocalToShared"]));
            }
            set {
                this["DoMigrationUsersFilesFromLocalToShared"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DoNotCheckTicker {
            get {
                return ((bool)(this["DoNotCheckTicker"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Exel97_2003 {
            get {
                return ((bool)(this["Exel97_2003"]));
            }
            set {
                this["Exel97_2003"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GlobalDisplayData {
            get {
                return ((bool)(this["GlobalDisplayData"]));
            }
            set {
                this["GlobalDisplayData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF1 {
            get {
                return ((string)(this["HotButtonF1"]));
            }
            set {
                this["HotButtonF1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF2 {
            get {
                return ((string)(this["HotButtonF2"]));
            }
            set {
                this["HotButtonF2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF3 {
            get {
                return ((string)(this["HotButtonF3"]));
            }
            set {
                this["HotButtonF3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF4 {
            get {
                return ((string)(this["HotButtonF4"]));
            }
            set {
                this["HotButtonF4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF5 {
            get {
                return ((string)(this["HotButtonF5"]));
            }
            set {
                this["HotButtonF5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF6 {
            get {
                return ((string)(this["HotButtonF6"]));
            }
            set {
                this["HotButtonF6"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF7 {
            get {
                return ((string)(this["HotButtonF7"]));
            }
            set {
                this["HotButtonF7"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF8 {
            get {
                return ((string)(this["HotButtonF8"]));
            }
            set {
                this["HotButtonF8"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF9 {
            get {
                return ((string)(this["HotButtonF9"]));
            }
            set {
                this["HotButtonF9"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF10 {
            get {
                return ((string)(this["HotButtonF10"]));
            }
            set {
                this["HotButtonF10"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF11 {
            get {
                return ((string)(this["HotButtonF11"]));
            }
            set {
                this["HotButtonF11"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HotButtonF12 {
            get {
                return ((string)(this["HotButtonF12"]));
            }
            set {
                this["HotButtonF12"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IndexRelativeChartMethodology {
            get {
                return ((bool)(this["IndexRelativeChartMethodology"]));
            }
            set {
                this["IndexRelativeChartMethodology"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ItIsPublicComputer {
            get {
                return ((bool)(this["ItIsPublicComputer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ItIsRemoteDesktop {
            get {
                return ((bool)(this["ItIsRemoteDesktop"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LANSAROAccountComposites {
            get {
                return ((bool)(this["LANSAROAccountComposites"]));
            }
            set {
                this["LANSAROAccountComposites"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LastPortfolioDatabaseBELRIVEXSingle {
            get {
                return ((bool)(this["LastPortfolioDatabaseBELRIVEXSingle"]));
            }
            set {
                this["LastPortfolioDatabaseBELRIVEXSingle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection ListOfNavigationGroups {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ListOfNavigationGroups"]));
            }
            set {
                this["ListOfNavigationGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MainWindowHeight {
            get {
                return ((int)(this["MainWindowHeight"]));
            }
            set {
                this["MainWindowHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MainWindowLeft {
            get {
                return ((int)(this["MainWindowLeft"]));
            }
            set {
                this["MainWindowLeft"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MainWindowTop {
            get {
                return ((int)(this["MainWindowTop"]));
            }
            set {
                this["MainWindowTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MainWindowWidth {
            get {
                return ((int)(this["MainWindowWidth"]));
            }
            set {
                this["MainWindowWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MaximumHistoryFromZPMDB {
            get {
                return ((int)(this["MaximumHistoryFromZPMDB"]));
            }
            set {
                this["MaximumHistoryFromZPMDB"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("News_{0}.txt")]
        public string PatternForRemoteNewsListFile {
            get {
                return ((string)(this["PatternForRemoteNewsListFile"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PerformanceChartAdditionalTickers {
            get {
                return ((string)(this["PerformanceChartAdditionalTickers"]));
            }
            set {
                this["PerformanceChartAdditionalTickers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PortfolioDatabaseBELRIVEXSingle {
            get {
                return ((bool)(this["PortfolioDatabaseBELRIVEXSingle"]));
            }
            set {
                this["PortfolioDatabaseBELRIVEXSingle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PriceActionAdditionalTickers {
            get {
                return ((string)(this["PriceActionAdditionalTickers"]));
            }
            set {
                this["PriceActionAdditionalTickers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PriceActionCompare {
            get {
                return ((string)(this["PriceActionCompare"]));
            }
            set {
                this["PriceActionCompare"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PriceActionMaim {
            get {
                return ((string)(this["PriceActionMaim"]));
            }
            set {
                this["PriceActionMaim"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrintPageNumbers {
            get {
                return ((bool)(this["PrintPageNumbers"]));
            }
            set {
                this["PrintPageNumbers"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProductVersionForUserMenu {
            get {
                return ((string)(this["ProductVersionForUserMenu"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/account/logout")]
        public string SecureLogOutUrl {
            get {
                return ((string)(this["SecureLogOutUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/account/login")]
        public string SecureLoginUrl {
            get {
                return ((string)(this["SecureLoginUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendExceptionInfo {
            get {
                return ((bool)(this["SendExceptionInfo"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowChartsGradient {
            get {
                return ((bool)(this["ShowChartsGradient"]));
            }
            set {
                this["ShowChartsGradient"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowEstimates {
            get {
                return ((bool)(this["ShowEstimates"]));
            }
            set {
                this["ShowEstimates"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowLineCaptions {
            get {
                return ((bool)(this["ShowLineCaptions"]));
            }
            set {
                this["ShowLineCaptions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowRecessionShading {
            get {
                return ((bool)(this["ShowRecessionShading"]));
            }
            set {
                this["ShowRecessionShading"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SurpriseActivityFilterCode {
            get {
                return ((int)(this["SurpriseActivityFilterCode"]));
            }
            set {
                this["SurpriseActivityFilterCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SurpriseActivityFilterLoadedTickerList {
            get {
                return ((string)(this["SurpriseActivityFilterLoadedTickerList"]));
            }
            set {
                this["SurpriseActivityFilterLoadedTickerList"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TableDetailedDo {
            get {
                return ((bool)(this["TableDetailedDo"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldCurrent {
            get {
                return ((bool)(this["TreasuryYieldCurrent"]));
            }
            set {
                this["TreasuryYieldCurrent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldMO3 {
            get {
                return ((bool)(this["TreasuryYieldMO3"]));
            }
            set {
                this["TreasuryYieldMO3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldMonth12Ago {
            get {
                return ((bool)(this["TreasuryYieldMonth12Ago"]));
            }
            set {
                this["TreasuryYieldMonth12Ago"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldMonth1Ago {
            get {
                return ((bool)(this["TreasuryYieldMonth1Ago"]));
            }
            set {
                this["TreasuryYieldMonth1Ago"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldMonth24Ago {
            get {
                return ((bool)(this["TreasuryYieldMonth24Ago"]));
            }
            set {
                this["TreasuryYieldMonth24Ago"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldMonth3Ago {
            get {
                return ((bool)(this["TreasuryYieldMonth3Ago"]));
            }
            set {
                this["TreasuryYieldMonth3Ago"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldMonth6Ago {
            get {
                return ((bool)(this["TreasuryYieldMonth6Ago"]));
            }
            set {
                this["TreasuryYieldMonth6Ago"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldWeek1Ago {
            get {
                return ((bool)(this["TreasuryYieldWeek1Ago"]));
            }
            set {
                this["TreasuryYieldWeek1Ago"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldYR1 {
            get {
                return ((bool)(this["TreasuryYieldYR1"]));
            }
            set {
                this["TreasuryYieldYR1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldYR10 {
            get {
                return ((bool)(this["TreasuryYieldYR10"]));
            }
            set {
                this["TreasuryYieldYR10"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldYR30 {
            get {
                return ((bool)(this["TreasuryYieldYR30"]));
            }
            set {
                this["TreasuryYieldYR30"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TreasuryYieldYR5 {
            get {
                return ((bool)(this["TreasuryYieldYR5"]));
            }
            set {
                this["TreasuryYieldYR5"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/news/CompanyNews.asp?id={0}")]
        public string UrlCompanyNews {
            get {
                return ((string)(this["UrlCompanyNews"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/news")]
        public string UrlForDownloadNewsList {
            get {
                return ((string)(this["UrlForDownloadNewsList"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZRSAccountComposites {
            get {
                return ((bool)(this["ZRSAccountComposites"]));
            }
        }
    }
}
