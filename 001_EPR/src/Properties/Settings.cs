/*
 * Holds the GUI's user-scoped settings as typed properties over ApplicationSettingsBase's
 * string-keyed store. Each property reads and writes the entry named like itself.
 * DefaultSettingValue supplies text that is converted to the property type when no stored value
 * exists. All code shares the one synchronized Default instance, and changes stay in memory until
 * Save.
 */
namespace EPR.Properties {
    using System.Configuration;

    /// <summary>
    /// The GUI's user settings (user.config), read and written through EPRSettings and Program.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized. The
        /// static initializer creates it once per application domain.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that was only read (never assigned) as an empty value, so each
        /// value is assigned once before saving.
        /// </summary>
        public override void Save() {
            // The self-assignment goes through the PropertyValue setter, which marks the entry as
            // changed. The base Save then writes every entry with its current value.
            foreach (SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("Office2007Blue")]
        public string Style { get { return (string)this["Style"]; } set { this["Style"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string IsInstall { get { return (string)this["IsInstall"]; } set { this["IsInstall"] = value; } }

        /// <summary>
        /// The text "1" becomes the int 1 when nothing is stored. The (int) cast in the getter
        /// depends on the setting's type, which comes from the property's return type.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int StoreType { get { return (int)this["StoreType"]; } set { this["StoreType"] = value; } }

        /// <summary>
        /// "True" converts to the bool true, so WindowsAuth starts switched on when no stored value
        /// exists.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WindowsAuth { get { return (bool)this["WindowsAuth"]; } set { this["WindowsAuth"] = value; } }

        /// <summary>
        /// Defaults to 0 and is stored as an int, like StoreType. NotePort and NoteMaxFileSize
        /// below are strings, and their readers must parse them.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int FileMaxAge { get { return (int)this["FileMaxAge"]; } set { this["FileMaxAge"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string StoreServer { get { return (string)this["StoreServer"]; } set { this["StoreServer"] = value; } }

        /// <summary>
        /// Unlike the other string store settings, this one defaults to EPR rather than to an empty
        /// string.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("EPR")]
        public string StoreDatabase { get { return (string)this["StoreDatabase"]; } set { this["StoreDatabase"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string StoreUsername { get { return (string)this["StoreUsername"]; } set { this["StoreUsername"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string StorePassword { get { return (string)this["StorePassword"]; } set { this["StorePassword"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string StoreFile { get { return (string)this["StoreFile"]; } set { this["StoreFile"] = value; } }

        /// <summary>
        /// The Note* settings default to an empty string, so readers must treat "" as unset rather
        /// than expect null.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteSendNotification { get { return (string)this["NoteSendNotification"]; } set { this["NoteSendNotification"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteSmtpServer { get { return (string)this["NoteSmtpServer"]; } set { this["NoteSmtpServer"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteFrom { get { return (string)this["NoteFrom"]; } set { this["NoteFrom"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NotePort { get { return (string)this["NotePort"]; } set { this["NotePort"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteExternalSMTP { get { return (string)this["NoteExternalSMTP"]; } set { this["NoteExternalSMTP"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteUsername { get { return (string)this["NoteUsername"]; } set { this["NoteUsername"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NotePassword { get { return (string)this["NotePassword"]; } set { this["NotePassword"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteSendSummary { get { return (string)this["NoteSendSummary"]; } set { this["NoteSendSummary"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteSendSummaryTo { get { return (string)this["NoteSendSummaryTo"]; } set { this["NoteSendSummaryTo"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteSubjectSummary { get { return (string)this["NoteSubjectSummary"]; } set { this["NoteSubjectSummary"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteSendReport { get { return (string)this["NoteSendReport"]; } set { this["NoteSendReport"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteSendReportTo { get { return (string)this["NoteSendReportTo"]; } set { this["NoteSendReportTo"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteSubjectReport { get { return (string)this["NoteSubjectReport"]; } set { this["NoteSubjectReport"] = value; } }

        /// <summary>
        /// This is kept as text even though it holds a size, so any conversion must cope with the
        /// empty default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string NoteMaxFileSize { get { return (string)this["NoteMaxFileSize"]; } set { this["NoteMaxFileSize"] = value; } }
    }
}
