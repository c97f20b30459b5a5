namespace DalleNix.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Jalvino\\logs")]
        public string MongoLogFileLocation {
            get {
                return ((string)(this["MongoLogFileLocation"]));
            }
            set {
                this["MongoLogFileLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("mongod.log")]
        public string MongoLogFileName {
            get {
                return ((string)(this["MongoLogFileName"]));
            }
            set {
                this["MongoLogFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("always")]
        public string FileDelectionInterval {
            get {
                return ((string)(this["FileDelectionInterval"]));
            }
            set {
                this["FileDelectionInterval"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string FileSizeInMB {
            get {
                return ((string)(this["FileSizeInMB"]));
            }
            set {
                this["FileSizeInMB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Jalvino\\webserver\\logs\\error.log")]
        public string ApacheLogFile {
            get {
                return ((string)(this["ApacheLogFile"]));
            }
            set {
                this["ApacheLogFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Jalvino\\Core\\bin\\cert.crt")]
        public string CertFilePath {
            get {
                return ((string)(this["CertFilePath"]));
            }
            set {
                this["CertFilePath"] = value;
            }
        }
    }
}
