/*
 * Offers two read-only, application-scoped values through one shared instance. Each property looks
 * its value up by name in the settings store, which falls back to the attribute's default when the
 * configuration gives none.
 */
namespace EPRLibrary.Properties
{
    /// <summary>
    /// The library's application settings: the product name and release date the licence is
    /// checked against.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its settings can be read from several threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("EPR")]
        public string productname
        {
            get { return ((string)(this["productname"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2010-01-01")]
        public global::System.DateTime published
        {
            get { return ((global::System.DateTime)(this["published"])); }
        }
    }
}
