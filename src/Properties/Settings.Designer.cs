namespace iB_Flow_SupportSoft.Properties {
    /// <summary>
    ///   ユーザー設定（COMポート名、自動接続、自動ステーションチェック、補正表示、言語）を保持するクラスです。
    /// </summary>
    // このクラスは Settings.settings から SettingsSingleFileGenerator により生成される形式に従っています。
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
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
        public string ComPortName {
            get {
                return ((string)(this["ComPortName"]));
            }
            set {
                this["ComPortName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoConnectSetting {
            get {
                return ((bool)(this["AutoConnectSetting"]));
            }
            set {
                this["AutoConnectSetting"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStationCheckSetting {
            get {
                return ((bool)(this["AutoStationCheckSetting"]));
            }
            set {
                this["AutoStationCheckSetting"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CorrectDisplaySetting {
            get {
                return ((int)(this["CorrectDisplaySetting"]));
            }
            set {
                this["CorrectDisplaySetting"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int LanguageSetting {
            get {
                return ((int)(this["LanguageSetting"]));
            }
            set {
                this["LanguageSetting"] = value;
            }
        }
    }
}
