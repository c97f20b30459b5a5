namespace BelmeTor.Properties
{
    /// <summary>
    /// The Data-Source Manager's settings; their values are in App.config (BelmeTor.exe.config).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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

        /// <summary>The branding INI; environment variables in it are expanded.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%ProgramData%\\Jalvino\\config.ini")]
        public string ConfigFilePath
        {
            get
            {
                return ((string)(this["ConfigFilePath"]));
            }
        }

        /// <summary>The platform web app that the user logs in on.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:9197")]
        public string WebApplicationURL
        {
            get
            {
                return ((string)(this["WebApplicationURL"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/api/ana/v1/users/user-role/")]
        public string UserRoleAPI
        {
            get
            {
                return ((string)(this["UserRoleAPI"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string zip_password
        {
            get
            {
                return ((string)(this["zip_password"]));
            }
        }

        /// <summary>The port of the OPC Classic client service (LorsaTec), whose REST API is at localhost:port/EvdeMexService/.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9999")]
        public string opc_da_new_port_number
        {
            get
            {
                return ((string)(this["opc_da_new_port_number"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\Jalvino\\certificate\\cert.pem")]
        public string CertFilePath
        {
            get
            {
                return ((string)(this["CertFilePath"]));
            }
            set
            {
                this["CertFilePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Jalvino\\")]
        public string INSTALLDIR
        {
            get
            {
                return ((string)(this["INSTALLDIR"]));
            }
            set
            {
                this["INSTALLDIR"] = value;
            }
        }
    }
}
