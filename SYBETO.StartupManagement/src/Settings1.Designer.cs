namespace SYBETO.StartupManagement {
    
    
    /// <summary>
    /// User-scoped settings of the launcher: the update check and the splitter positions of the
    /// profile manager. The defaults are in app.config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings1 : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings1 defaultInstance = ((Settings1)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings1())));
        
        public static Settings1 Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Weekly")]
        public string CheckingUpdates {
            get {
                return ((string)(this["CheckingUpdates"]));
            }
            set {
                this["CheckingUpdates"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime LastUpdateChecking {
            get {
                return ((global::System.DateTime)(this["LastUpdateChecking"]));
            }
            set {
                this["LastUpdateChecking"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HSplit1__Pos {
            get {
                return ((int)(this["HSplit1__Pos"]));
            }
            set {
                this["HSplit1__Pos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VSplit1__Pos {
            get {
                return ((int)(this["VSplit1__Pos"]));
            }
            set {
                this["VSplit1__Pos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VSplit2__Pos {
            get {
                return ((int)(this["VSplit2__Pos"]));
            }
            set {
                this["VSplit2__Pos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HSplit2__Pos {
            get {
                return ((int)(this["HSplit2__Pos"]));
            }
            set {
                this["HSplit2__Pos"] = value;
            }
        }
    }
}
