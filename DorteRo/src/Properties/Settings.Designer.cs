namespace DorteRo.Properties {
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ActionbuttonsOnPage {
            get {
                return ((int)(this["ActionbuttonsOnPage"]));
            }
            set {
                this["ActionbuttonsOnPage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AdventPath {
            get {
                return ((string)(this["AdventPath"]));
            }
            set {
                this["AdventPath"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("05/12/2008 12:00:00")]
        public global::System.DateTime AggregateCashBreakUTCTime {
            get {
                return ((global::System.DateTime)(this["AggregateCashBreakUTCTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AllowMF {
            get {
                return ((bool)(this["AllowMF"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuthToken {
            get {
                return ((string)(this["AuthToken"]));
            }
            set {
                this["AuthToken"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BackCompatibility {
            get {
                return ((string)(this["BackCompatibility"]));
            }
            set {
                this["BackCompatibility"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int CacheTimeMinutes {
            get {
                return ((int)(this["CacheTimeMinutes"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ClipChartsRegionByMinMax {
            get {
                return ((bool)(this["ClipChartsRegionByMinMax"]));
            }
            set {
                this["ClipChartsRegionByMinMax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CommonViewLastSession {
            get {
                return ((string)(this["CommonViewLastSession"]));
            }
            set {
                this["CommonViewLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Maroon")]
        public global::System.Drawing.Color CompareActualColor {
            get {
                return ((global::System.Drawing.Color)(this["CompareActualColor"]));
            }
            set {
                this["CompareActualColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IndianRed")]
        public global::System.Drawing.Color CompareEstimateColor {
            get {
                return ((global::System.Drawing.Color)(this["CompareEstimateColor"]));
            }
            set {
                this["CompareEstimateColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ZI15M")]
        public string CompareTicker {
            get {
                return ((string)(this["CompareTicker"]));
            }
            set {
                this["CompareTicker"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Namee2297d5dc69f4d7daa6fbabc4719b667")]
        public string CompositesHomePageMainGUID {
            get {
                return ((string)(this["CompositesHomePageMainGUID"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int CountColumnByHist {
            get {
                return ((int)(this["CountColumnByHist"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("lightDefault")]
        public string CurrentBasePalette {
            get {
                return ((string)(this["CurrentBasePalette"]));
            }
            set {
                this["CurrentBasePalette"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomNavigation {
            get {
                return ((bool)(this["CustomNavigation"]));
            }
            set {
                this["CustomNavigation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YEAR3")]
        public string DailyFrequencyEnd {
            get {
                return ((string)(this["DailyFrequencyEnd"]));
            }
            set {
                this["DailyFrequencyEnd"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Inputs\\DefaultMFMainChart.temp")]
        public string DefaultMFMainChartNamePath {
            get {
                return ((string)(this["DefaultMFMainChartNamePath"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DirectotyOfSharingArea {
            get {
                return ((string)(this["DirectotyOfSharingArea"]));
            }
            set {
                this["DirectotyOfSharingArea"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\DorveraPitchBooks")]
        public string DorveraPitchBookDir {
            get {
                return ((string)(this["DorveraPitchBookDir"]));
            }
            set {
                this["DorveraPitchBookDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\DorveraPitchBooks")]
        public string DorveraPitchBookDirTE {
            get {
                return ((string)(this["DorveraPitchBookDirTE"]));
            }
            set {
                this["DorveraPitchBookDirTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DorveraResearchDeliveryOnlyMainTicker {
            get {
                return ((bool)(this["DorveraResearchDeliveryOnlyMainTicker"]));
            }
            set {
                this["DorveraResearchDeliveryOnlyMainTicker"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ETFCompareTicker {
            get {
                return ((string)(this["ETFCompareTicker"]));
            }
            set {
                this["ETFCompareTicker"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Namee2297d5dc69f4d7daa6fbabc4719b667")]
        public string ETFHomePageMainGUID {
            get {
                return ((string)(this["ETFHomePageMainGUID"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ETFMainTicker {
            get {
                return ((string)(this["ETFMainTicker"]));
            }
            set {
                this["ETFMainTicker"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EconomicCompareTicker {
            get {
                return ((string)(this["EconomicCompareTicker"]));
            }
            set {
                this["EconomicCompareTicker"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EconomicCompareTickerFrequency {
            get {
                return ((string)(this["EconomicCompareTickerFrequency"]));
            }
            set {
                this["EconomicCompareTickerFrequency"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EconomicMainTicker {
            get {
                return ((string)(this["EconomicMainTicker"]));
            }
            set {
                this["EconomicMainTicker"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EconomicMainTickerFrequency {
            get {
                return ((string)(this["EconomicMainTickerFrequency"]));
            }
            set {
                this["EconomicMainTickerFrequency"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font FooterFont {
            get {
                return ((global::System.Drawing.Font)(this["FooterFont"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FooterTitle {
            get {
                return ((string)(this["FooterTitle"]));
            }
            set {
                this["FooterTitle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FourPanelChartOptionsOpen {
            get {
                return ((bool)(this["FourPanelChartOptionsOpen"]));
            }
            set {
                this["FourPanelChartOptionsOpen"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FromHistory {
            get {
                return ((bool)(this["FromHistory"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color GeneralBackColor {
            get {
                return ((global::System.Drawing.Color)(this["GeneralBackColor"]));
            }
            set {
                this["GeneralBackColor"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 9.75pt, style=Bold")]
        public global::System.Drawing.Font HeaderFont {
            get {
                return ((global::System.Drawing.Font)(this["HeaderFont"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HeaderTitle {
            get {
                return ((string)(this["HeaderTitle"]));
            }
            set {
                this["HeaderTitle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HideWhenMinimized {
            get {
                return ((bool)(this["HideWhenMinimized"]));
            }
            set {
                this["HideWhenMinimized"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("monthly")]
        public string HistoryFrequency {
            get {
                return ((string)(this["HistoryFrequency"]));
            }
            set {
                this["HistoryFrequency"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("def")]
        public string HistoryPeriod {
            get {
                return ((string)(this["HistoryPeriod"]));
            }
            set {
                this["HistoryPeriod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("026")]
        public string HomePage {
            get {
                return ((string)(this["HomePage"]));
            }
            set {
                this["HomePage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Namee2297d5dc69f4d7daa6fbabc4719b667")]
        public string HomePageMainGUID {
            get {
                return ((string)(this["HomePageMainGUID"]));
            }
            set {
                this["HomePageMainGUID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Inputs")]
        public string InputDir {
            get {
                return ((string)(this["InputDir"]));
            }
            set {
                this["InputDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Inputs")]
        public string InputDirTE {
            get {
                return ((string)(this["InputDirTE"]));
            }
            set {
                this["InputDirTE"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InRequest")]
        public string InputExternalRequestDirectory {
            get {
                return ((string)(this["InputExternalRequestDirectory"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\LANSAROReport")]
        public string LANSAROReportsDir {
            get {
                return ((string)(this["LANSAROReportsDir"]));
            }
            set {
                this["LANSAROReportsDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\LANSAROReport")]
        public string LANSAROReportsDirTE {
            get {
                return ((string)(this["LANSAROReportsDirTE"]));
            }
            set {
                this["LANSAROReportsDirTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PeerGroup")]
        public string LastCompareType {
            get {
                return ((string)(this["LastCompareType"]));
            }
            set {
                this["LastCompareType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDirectotyOfSharingArea {
            get {
                return ((string)(this["LastDirectotyOfSharingArea"]));
            }
            set {
                this["LastDirectotyOfSharingArea"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastInteractiveChartSettingsPath {
            get {
                return ((string)(this["LastInteractiveChartSettingsPath"]));
            }
            set {
                this["LastInteractiveChartSettingsPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastInteractiveChartSettingsPathTE {
            get {
                return ((string)(this["LastInteractiveChartSettingsPathTE"]));
            }
            set {
                this["LastInteractiveChartSettingsPathTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastMFMainChartSettingsPath {
            get {
                return ((string)(this["LastMFMainChartSettingsPath"]));
            }
            set {
                this["LastMFMainChartSettingsPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastMFMainChartSettingsPathTE {
            get {
                return ((string)(this["LastMFMainChartSettingsPathTE"]));
            }
            set {
                this["LastMFMainChartSettingsPathTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LeftNavigationPinned {
            get {
                return ((bool)(this["LeftNavigationPinned"]));
            }
            set {
                this["LeftNavigationPinned"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\LocalPitchBooks")]
        public string LocalPitchBookDir {
            get {
                return ((string)(this["LocalPitchBookDir"]));
            }
            set {
                this["LocalPitchBookDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\LocalPitchBooks")]
        public string LocalPitchBookDirTE {
            get {
                return ((string)(this["LocalPitchBookDirTE"]));
            }
            set {
                this["LocalPitchBookDirTE"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS {
            get {
                return ((int)(this["MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MFCompareTicker {
            get {
                return ((string)(this["MFCompareTicker"]));
            }
            set {
                this["MFCompareTicker"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Name9ba44cdb8554fd52e0fd2a4af5e62720")]
        public string MFHomePageMainGUID {
            get {
                return ((string)(this["MFHomePageMainGUID"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CAPEX")]
        public string MFMainTicker {
            get {
                return ((string)(this["MFMainTicker"]));
            }
            set {
                this["MFMainTicker"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("StockTickers")]
        public string MainFormNavigationMode {
            get {
                return ((string)(this["MainFormNavigationMode"]));
            }
            set {
                this["MainFormNavigationMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color MainTickerActualColor {
            get {
                return ((global::System.Drawing.Color)(this["MainTickerActualColor"]));
            }
            set {
                this["MainTickerActualColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CornflowerBlue")]
        public global::System.Drawing.Color MainTickerEstimateColor {
            get {
                return ((global::System.Drawing.Color)(this["MainTickerEstimateColor"]));
            }
            set {
                this["MainTickerEstimateColor"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public int ManufacturerChartHeight {
            get {
                return ((int)(this["ManufacturerChartHeight"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public int ManufacturerChartWidth {
            get {
                return ((int)(this["ManufacturerChartWidth"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NavigationToolBarShowImages {
            get {
                return ((bool)(this["NavigationToolBarShowImages"]));
            }
            set {
                this["NavigationToolBarShowImages"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NewTargetingExcel {
            get {
                return ((string)(this["NewTargetingExcel"]));
            }
            set {
                this["NewTargetingExcel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OnStartHideLeftNavigation {
            get {
                return ((bool)(this["OnStartHideLeftNavigation"]));
            }
            set {
                this["OnStartHideLeftNavigation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Output")]
        public string OutputDir {
            get {
                return ((string)(this["OutputDir"]));
            }
            set {
                this["OutputDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Output")]
        public string OutputDirTE {
            get {
                return ((string)(this["OutputDirTE"]));
            }
            set {
                this["OutputDirTE"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OutRequest")]
        public string OutputExternalRequestDirectory {
            get {
                return ((string)(this["OutputExternalRequestDirectory"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\PAReport")]
        public string PAReportsDir {
            get {
                return ((string)(this["PAReportsDir"]));
            }
            set {
                this["PAReportsDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\PAReport")]
        public string PAReportsDirTE {
            get {
                return ((string)(this["PAReportsDirTE"]));
            }
            set {
                this["PAReportsDirTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\PsImport")]
        public string PSImportDir {
            get {
                return ((string)(this["PSImportDir"]));
            }
            set {
                this["PSImportDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\PsImport")]
        public string PSImportDirTE {
            get {
                return ((string)(this["PSImportDirTE"]));
            }
            set {
                this["PSImportDirTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Password {
            get {
                return ((string)(this["Password"]));
            }
            set {
                this["Password"] = value;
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
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PitchBookLastSessionDefault {
            get {
                return ((string)(this["PitchBookLastSessionDefault"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PitchViewLastSession {
            get {
                return ((string)(this["PitchViewLastSession"]));
            }
            set {
                this["PitchViewLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Ports")]
        public string PortfolioStationDir {
            get {
                return ((string)(this["PortfolioStationDir"]));
            }
            set {
                this["PortfolioStationDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Ports")]
        public string PortfolioStationDirTE {
            get {
                return ((string)(this["PortfolioStationDirTE"]));
            }
            set {
                this["PortfolioStationDirTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrintStatistic {
            get {
                return ((bool)(this["PrintStatistic"]));
            }
            set {
                this["PrintStatistic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkGreen")]
        public global::System.Drawing.Color RelativeColor {
            get {
                return ((global::System.Drawing.Color)(this["RelativeColor"]));
            }
            set {
                this["RelativeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveCustomHistoryInterval {
            get {
                return ((string)(this["SaveCustomHistoryInterval"]));
            }
            set {
                this["SaveCustomHistoryInterval"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SaveLastSession {
            get {
                return ((bool)(this["SaveLastSession"]));
            }
            set {
                this["SaveLastSession"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SharedPitchBookDir {
            get {
                return ((string)(this["SharedPitchBookDir"]));
            }
            set {
                this["SharedPitchBookDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SharedPitchBookDirTE {
            get {
                return ((string)(this["SharedPitchBookDirTE"]));
            }
            set {
                this["SharedPitchBookDirTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowEPSActualAndEstimateLine {
            get {
                return ((bool)(this["ShowEPSActualAndEstimateLine"]));
            }
            set {
                this["ShowEPSActualAndEstimateLine"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowPricePlusDividends {
            get {
                return ((bool)(this["ShowPricePlusDividends"]));
            }
            set {
                this["ShowPricePlusDividends"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowPriceToPerShareScale {
            get {
                return ((bool)(this["ShowPriceToPerShareScale"]));
            }
            set {
                this["ShowPriceToPerShareScale"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Alphabetic")]
        public string SortTickerListAs {
            get {
                return ((string)(this["SortTickerListAs"]));
            }
            set {
                this["SortTickerListAs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StandardHeaderAndFooter {
            get {
                return ((bool)(this["StandardHeaderAndFooter"]));
            }
            set {
                this["StandardHeaderAndFooter"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Namee2297d5dc69f4d7daa6fbabc4719b667")]
        public string StandartHomePageGUID {
            get {
                return ((string)(this["StandartHomePageGUID"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color StatContent {
            get {
                return ((global::System.Drawing.Color)(this["StatContent"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DimGray")]
        public global::System.Drawing.Color StatSubtitle {
            get {
                return ((global::System.Drawing.Color)(this["StatSubtitle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Navy")]
        public global::System.Drawing.Color StatTitle1 {
            get {
                return ((global::System.Drawing.Color)(this["StatTitle1"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StreetConsensus {
            get {
                return ((bool)(this["StreetConsensus"]));
            }
            set {
                this["StreetConsensus"] = value;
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
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color TableEstimateColor {
            get {
                return ((global::System.Drawing.Color)(this["TableEstimateColor"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Ports")]
        public string TextPortfoliosDir {
            get {
                return ((string)(this["TextPortfoliosDir"]));
            }
            set {
                this["TextPortfoliosDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Ports")]
        public string TextPortfoliosDirTE {
            get {
                return ((string)(this["TextPortfoliosDirTE"]));
            }
            set {
                this["TextPortfoliosDirTE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ALPH")]
        public string Ticker {
            get {
                return ((string)(this["Ticker"]));
            }
            set {
                this["Ticker"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>MRK</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection TickersList {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["TickersList"]));
            }
            set {
                this["TickersList"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TransactionLog {
            get {
                return ((bool)(this["TransactionLog"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserName {
            get {
                return ((string)(this["UserName"]));
            }
            set {
                this["UserName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ViewLeftNavigation {
            get {
                return ((bool)(this["ViewLeftNavigation"]));
            }
            set {
                this["ViewLeftNavigation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ViewNavigationToolbar {
            get {
                return ((bool)(this["ViewNavigationToolbar"]));
            }
            set {
                this["ViewNavigationToolbar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YEAR10")]
        public string WeeklyFrequencyEnd {
            get {
                return ((string)(this["WeeklyFrequencyEnd"]));
            }
            set {
                this["WeeklyFrequencyEnd"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Years20 {
            get {
                return ((bool)(this["Years20"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Years25 {
            get {
                return ((bool)(this["Years25"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Years30 {
            get {
                return ((bool)(this["Years30"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\ZRSReport")]
        public string ZRSReportsDir {
            get {
                return ((string)(this["ZRSReportsDir"]));
            }
            set {
                this["ZRSReportsDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\ZRSReport")]
        public string ZRSReportsDirTE {
            get {
                return ((string)(this["ZRSReportsDirTE"]));
            }
            set {
                this["ZRSReportsDirTE"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZacksResearchDeliveryOnlyMainTicker {
            get {
                return ((bool)(this["ZacksResearchDeliveryOnlyMainTicker"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string compareCompositeID {
            get {
                return ((string)(this["compareCompositeID"]));
            }
            set {
                this["compareCompositeID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string compareCompositeName {
            get {
                return ((string)(this["compareCompositeName"]));
            }
            set {
                this["compareCompositeName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SP500MW")]
        public string compareForFVR {
            get {
                return ((string)(this["compareForFVR"]));
            }
            set {
                this["compareForFVR"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public string compareIndustryAnalysisCode {
            get {
                return ((string)(this["compareIndustryAnalysisCode"]));
            }
            set {
                this["compareIndustryAnalysisCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkOrange")]
        public global::System.Drawing.Color fundCompareGrColor {
            get {
                return ((global::System.Drawing.Color)(this["fundCompareGrColor"]));
            }
            set {
                this["fundCompareGrColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SteelBlue")]
        public global::System.Drawing.Color fundMetricAbsColor {
            get {
                return ((global::System.Drawing.Color)(this["fundMetricAbsColor"]));
            }
            set {
                this["fundMetricAbsColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeaGreen")]
        public global::System.Drawing.Color fundMetricGrColor {
            get {
                return ((global::System.Drawing.Color)(this["fundMetricGrColor"]));
            }
            set {
                this["fundMetricGrColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mainIndustryAnalysisCode {
            get {
                return ((string)(this["mainIndustryAnalysisCode"]));
            }
            set {
                this["mainIndustryAnalysisCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Purple")]
        public global::System.Drawing.Color ovMeanMedianRegTrendColor {
            get {
                return ((global::System.Drawing.Color)(this["ovMeanMedianRegTrendColor"]));
            }
            set {
                this["ovMeanMedianRegTrendColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Navy")]
        public global::System.Drawing.Color perfPriceColor {
            get {
                return ((global::System.Drawing.Color)(this["perfPriceColor"]));
            }
            set {
                this["perfPriceColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firebrick")]
        public global::System.Drawing.Color perfPriceCompareColor {
            get {
                return ((global::System.Drawing.Color)(this["perfPriceCompareColor"]));
            }
            set {
                this["perfPriceCompareColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Teal")]
        public global::System.Drawing.Color relMericColor {
            get {
                return ((global::System.Drawing.Color)(this["relMericColor"]));
            }
            set {
                this["relMericColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MediumBlue")]
        public global::System.Drawing.Color relPriceColor {
            get {
                return ((global::System.Drawing.Color)(this["relPriceColor"]));
            }
            set {
                this["relPriceColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Goldenrod")]
        public global::System.Drawing.Color taOverlayI2Color {
            get {
                return ((global::System.Drawing.Color)(this["taOverlayI2Color"]));
            }
            set {
                this["taOverlayI2Color"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkViolet")]
        public global::System.Drawing.Color taOverlayIColor {
            get {
                return ((global::System.Drawing.Color)(this["taOverlayIColor"]));
            }
            set {
                this["taOverlayIColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Olive")]
        public global::System.Drawing.Color taOverlayII2Color {
            get {
                return ((global::System.Drawing.Color)(this["taOverlayII2Color"]));
            }
            set {
                this["taOverlayII2Color"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Crimson")]
        public global::System.Drawing.Color taOverlayIIColor {
            get {
                return ((global::System.Drawing.Color)(this["taOverlayIIColor"]));
            }
            set {
                this["taOverlayIIColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color taPriceColor {
            get {
                return ((global::System.Drawing.Color)(this["taPriceColor"]));
            }
            set {
                this["taPriceColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SECT")]
        public string typeOfCompareIndustry {
            get {
                return ((string)(this["typeOfCompareIndustry"]));
            }
            set {
                this["typeOfCompareIndustry"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TKR")]
        public string typeOfMainIndustry {
            get {
                return ((string)(this["typeOfMainIndustry"]));
            }
            set {
                this["typeOfMainIndustry"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Chocolate")]
        public global::System.Drawing.Color valCompareColor {
            get {
                return ((global::System.Drawing.Color)(this["valCompareColor"]));
            }
            set {
                this["valCompareColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkSlateBlue")]
        public global::System.Drawing.Color valMetricColor {
            get {
                return ((global::System.Drawing.Color)(this["valMetricColor"]));
            }
            set {
                this["valMetricColor"] = value;
            }
        }
    }
}
