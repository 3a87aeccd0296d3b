namespace Cyretix.As.Oib.UserManagement.Proxy.Properties {
    
    
    /// <summary>
    /// The login dialog's user-scoped settings: the login type last chosen (0 is Windows, 1 is user
    /// name/password), whether the current Windows account is used, and whether the values of a
    /// previous settings version are still to be taken over (Upgrade).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class UserSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static UserSettings defaultInstance = ((UserSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new UserSettings())));
        
        public static UserSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateSettings {
            get {
                return ((bool)(this["UpdateSettings"]));
            }
            set {
                this["UpdateSettings"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LoginType {
            get {
                return ((int)(this["LoginType"]));
            }
            set {
                this["LoginType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseCurrentAccount {
            get {
                return ((bool)(this["UseCurrentAccount"]));
            }
            set {
                this["UseCurrentAccount"] = value;
            }
        }
    }
}
