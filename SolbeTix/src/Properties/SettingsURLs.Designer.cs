namespace SolbeTix.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class SettingsURLs : global::System.Configuration.ApplicationSettingsBase
    {
        private static SettingsURLs defaultInstance = ((SettingsURLs)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SettingsURLs())));

        public static SettingsURLs Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod1.portfolio.example")]
        public string URL_Login
        {
            get
            {
                return ((string)(this["URL_Login"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://prod1.portfolio.example")]
        public string URL_Data
        {
            get
            {
                return ((string)(this["URL_Data"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.portfolio.example")]
        public string URL_LoginTE
        {
            get
            {
                return ((string)(this["URL_LoginTE"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://dev.portfolio.example")]
        public string URL_DataTE
        {
            get
            {
                return ((string)(this["URL_DataTE"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.manuals.example/Manuals/{0}.pdf")]
        public string Help_Url
        {
            get
            {
                return ((string)(this["Help_Url"]));
            }
        }
    }
}
