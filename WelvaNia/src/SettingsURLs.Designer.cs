namespace WelvaNia {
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
    }
}
