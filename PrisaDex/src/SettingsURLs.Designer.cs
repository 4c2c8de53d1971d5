namespace PrisaDex {
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/quotes/StockSnapQuote.asp?ticker={0}")]
        public string StockSnapQuote {
            get {
                return ((string)(this["StockSnapQuote"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/news/NewsPanelofMonitor.asp?tickers={0}")]
        public string NewsPanelofMonitor {
            get {
                return ((string)(this["NewsPanelofMonitor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod.example/AggComposites")]
        public string AggCompositesTikersList {
            get {
                return ((string)(this["AggCompositesTikersList"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.example/AggComposites")]
        public string AggCompositesTikersListTE {
            get {
                return ((string)(this["AggCompositesTikersListTE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.manuals.example/Manuals/ZMMqrGuide.pdf")]
        public string UserManual {
            get {
                return ((string)(this["UserManual"]));
            }
        }
    }
}
