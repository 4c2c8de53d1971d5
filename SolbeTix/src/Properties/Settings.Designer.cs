namespace SolbeTix.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserPortfolioLibrary {
            get {
                return ((string)(this["UserPortfolioLibrary"]));
            }
            set {
                this["UserPortfolioLibrary"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LocalPortfolioReportDir {
            get {
                return ((string)(this["LocalPortfolioReportDir"]));
            }
            set {
                this["LocalPortfolioReportDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DorveraPortfolioReportDir {
            get {
                return ((string)(this["DorveraPortfolioReportDir"]));
            }
            set {
                this["DorveraPortfolioReportDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LocalReportPitchBookDir {
            get {
                return ((string)(this["LocalReportPitchBookDir"]));
            }
            set {
                this["LocalReportPitchBookDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DorveraReportPitchBookDir {
            get {
                return ((string)(this["DorveraReportPitchBookDir"]));
            }
            set {
                this["DorveraReportPitchBookDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Other")]
        public string AccountingSystem {
            get {
                return ((string)(this["AccountingSystem"]));
            }
            set {
                this["AccountingSystem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExcludeTickerAndRun {
            get {
                return ((bool)(this["ExcludeTickerAndRun"]));
            }
            set {
                this["ExcludeTickerAndRun"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExcludeMF {
            get {
                return ((bool)(this["ExcludeMF"]));
            }
            set {
                this["ExcludeMF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExcludeETF_CEF {
            get {
                return ((bool)(this["ExcludeETF_CEF"]));
            }
            set {
                this["ExcludeETF_CEF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExcludeCashTickers {
            get {
                return ((bool)(this["ExcludeCashTickers"]));
            }
            set {
                this["ExcludeCashTickers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExcludeCustomTickers {
            get {
                return ((bool)(this["ExcludeCustomTickers"]));
            }
            set {
                this["ExcludeCustomTickers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BenchmarkNameLastSession {
            get {
                return ((string)(this["BenchmarkNameLastSession"]));
            }
            set {
                this["BenchmarkNameLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BenchmarkPortfolioLastSession {
            get {
                return ((string)(this["BenchmarkPortfolioLastSession"]));
            }
            set {
                this["BenchmarkPortfolioLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BenchmarkPortfolioLastSession1 {
            get {
                return ((string)(this["BenchmarkPortfolioLastSession1"]));
            }
            set {
                this["BenchmarkPortfolioLastSession1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BenchmarkPortfolioLastSession2 {
            get {
                return ((string)(this["BenchmarkPortfolioLastSession2"]));
            }
            set {
                this["BenchmarkPortfolioLastSession2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BenchmarkPortfolioLastSession3 {
            get {
                return ((string)(this["BenchmarkPortfolioLastSession3"]));
            }
            set {
                this["BenchmarkPortfolioLastSession3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BenchmarkPortfolioLastSession4 {
            get {
                return ((string)(this["BenchmarkPortfolioLastSession4"]));
            }
            set {
                this["BenchmarkPortfolioLastSession4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BenchmarkTypeOfPortfolioLastSession {
            get {
                return ((string)(this["BenchmarkTypeOfPortfolioLastSession"]));
            }
            set {
                this["BenchmarkTypeOfPortfolioLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PortfolioLastSession {
            get {
                return ((string)(this["PortfolioLastSession"]));
            }
            set {
                this["PortfolioLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("User")]
        public string TypePortfolioLibraryLastSession {
            get {
                return ((string)(this["TypePortfolioLibraryLastSession"]));
            }
            set {
                this["TypePortfolioLibraryLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CommonReportLastSession {
            get {
                return ((string)(this["CommonReportLastSession"]));
            }
            set {
                this["CommonReportLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReportSetLastSession {
            get {
                return ((string)(this["ReportSetLastSession"]));
            }
            set {
                this["ReportSetLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PitchBookLastSession {
            get {
                return ((string)(this["PitchBookLastSession"]));
            }
            set {
                this["PitchBookLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PitchReportLastSession {
            get {
                return ((string)(this["PitchReportLastSession"]));
            }
            set {
                this["PitchReportLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SelectedTabIndex {
            get {
                return ((int)(this["SelectedTabIndex"]));
            }
            set {
                this["SelectedTabIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Share (S-Wtd)")]
        public string UploadWeight {
            get {
                return ((string)(this["UploadWeight"]));
            }
            set {
                this["UploadWeight"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OtherPitchBook {
            get {
                return ((string)(this["OtherPitchBook"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OtherPitchReport {
            get {
                return ((string)(this["OtherPitchReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AdventPitchBook {
            get {
                return ((string)(this["AdventPitchBook"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AdventPitchReport {
            get {
                return ((string)(this["AdventPitchReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DorveraPitchBookName {
            get {
                return ((string)(this["DorveraPitchBookName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CurrentLocationName {
            get {
                return ((string)(this["CurrentLocationName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TEnvironment {
            get {
                return ((bool)(this["TEnvironment"]));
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
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int SqlSelectLimit {
            get {
                return ((int)(this["SqlSelectLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/2000 00:00:00")]
        public global::System.DateTime StartHistoricDate {
            get {
                return ((global::System.DateTime)(this["StartHistoricDate"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS {
            get {
                return ((int)(this["MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int IfCountOfLinesInImportFileMoreThenSoItIsVeryBig {
            get {
                return ((int)(this["IfCountOfLinesInImportFileMoreThenSoItIsVeryBig"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UsingAdminReportAppearance {
            get {
                return ((bool)(this["UsingAdminReportAppearance"]));
            }
            set {
                this["UsingAdminReportAppearance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UsingAdminPriceReturns {
            get {
                return ((bool)(this["UsingAdminPriceReturns"]));
            }
            set {
                this["UsingAdminPriceReturns"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OnlyMostRecentSnapshot {
            get {
                return ((bool)(this["OnlyMostRecentSnapshot"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Attribution {
            get {
                return ((bool)(this["Attribution"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MONTHLY")]
        public string AttributionFrequency {
            get {
                return ((string)(this["AttributionFrequency"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2020-01-31")]
        public string AttributionStartDate {
            get {
                return ((string)(this["AttributionStartDate"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2020-12-31")]
        public string AttributionReportDate {
            get {
                return ((string)(this["AttributionReportDate"]));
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
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.example")]
        public string URL_DataTE {
            get {
                return ((string)(this["URL_DataTE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example")]
        public string UrlForCheckUserRights {
            get {
                return ((string)(this["UrlForCheckUserRights"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/users/ListOfUsers.asp?user={0}")]
        public string ListOfUsers {
            get {
                return ((string)(this["ListOfUsers"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/users/ListOfTrialUsers.asp?user={0}&password={1}")]
        public string ListOfTrialUsers {
            get {
                return ((string)(this["ListOfTrialUsers"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/upload")]
        public string UploadURL {
            get {
                return ((string)(this["UploadURL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.example/upload")]
        public string UploadURLTE {
            get {
                return ((string)(this["UploadURLTE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/licenses/DbBelrivexItemsLicense.txt")]
        public string URL_DbBelrivexLicenseFile {
            get {
                return ((string)(this["URL_DbBelrivexLicenseFile"]));
            }
        }
    }
}
