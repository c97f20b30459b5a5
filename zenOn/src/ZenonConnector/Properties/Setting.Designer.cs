namespace Properties
{
    /// <summary>
    /// The connector's settings (App.config): the MongoDB server, the database named in its URL, and the folder for
    /// the per-archive file names.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Setting : global::System.Configuration.ApplicationSettingsBase
    {
        private static Setting defaultInstance = ((Setting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Setting())));

        public static Setting Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("mongodb://127.0.0.1:27017")]
        public string MonngoString
        {
            get { return ((string)(this["MonngoString"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("analyse_db")]
        public string db
        {
            get { return ((string)(this["db"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FolderPath
        {
            get { return ((string)(this["FolderPath"])); }
        }
    }
}
