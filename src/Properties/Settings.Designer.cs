namespace NetzwerkVerfügbarkeit.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\Dokumente und Einstellungen\exampleuser\Eigene Dateien\Visual Studio 2005\Projects\ZuverlässigkeitVonNetzwerken\Beispiel Netzwerke")]
        public string DataPath
        {
            get
            {
                return ((string)(this["DataPath"]));
            }
            set
            {
                this["DataPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecondaryNetwork
        {
            get
            {
                return ((bool)(this["SecondaryNetwork"]));
            }
            set
            {
                this["SecondaryNetwork"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogPath
        {
            get
            {
                return ((string)(this["LogPath"]));
            }
            set
            {
                this["LogPath"] = value;
            }
        }
    }
}
