/*
 * Holds the application's general settings: storage target, database connection, notification mail
 * options and the XML file age limit. They are kept in one lazily created shared instance. The
 * private constructor calls load, which copies every value from Properties.Settings.Default into
 * the fields and turns null strings into empty ones. read repeats that load, and write copies the
 * fields back and calls Save on the settings object. Callers change values through the properties
 * in between, and nothing is persisted until write succeeds.
 */
using System;
using EPRLibrary;

namespace EPR
{
    /// <summary>
    /// This class represents the general settings.
    /// </summary>
    public class EPRSettings
    {
        /// <summary>
        /// Created on the first getInstance call and returned unchanged afterwards, so load runs
        /// once at creation and again only through read.
        /// </summary>
        private static EPRSettings INSTANCE = null;

        // general
        private StoreType storeType               = EPRLibrary.StoreType.FILE;
        /// <summary>
        /// These initial values survive only for fields that load did not reach. load assigns in
        /// order and stops at the first exception, leaving every later field at its default.
        /// </summary>
        private string    storeServer             = ""; // server name
        private string    storeDatabase           = ""; // database name
        private bool      bWindowsAuth            = true; // authentication flag
        private string    storeUsername           = ""; // account name
        private string    storePassword           = ""; // account pw
        private string    storeFile               = ""; // file href

        // notification
        private string noteSendNotification;
        /// <summary>
        /// Unlike the storage fields, the notification strings have no initializer. Any that load
        /// does not reach stay null.
        /// </summary>
        private string noteSmtpServer;
        private string noteFrom;
        private string notePort;
        private string noteExternalSMTP;
        private string noteUsername;
        private string notePassword;
        private string noteSendSummary;
        private string noteSendSummaryTo;
        private string noteSubjectSummary;
        private string noteSendReport;
        private string noteSendReportTo;
        private string noteSubjectReport;
        private string noteMaxFileSize;

        // xmlstore
        private int fileMaxAge = 0;

#region Constructors

        /// <summary>
        /// The bool result of load is discarded, so a failed load still produces an instance
        /// holding the defaults.
        /// </summary>
        private EPRSettings() { load(); }

        /// <summary>
        /// Returns the singleton instance.
        /// </summary>
        public static EPRSettings getInstance()
        {
            // The check and assignment are not synchronised. The first call creates the instance,
            // and later calls return that same object.
            if (INSTANCE == null) 
            {
                INSTANCE = new EPRSettings();
            }

            return INSTANCE;
        }

#endregion

#region Input/Output

        private bool load() // read from file
        {
            bool bResult = false;
            try
            {
                string temp = null;
                bool tmpBool = false;
                int tmpInt = 0;

                // sql storage settings
                Array values = Enum.GetValues(typeof(EPRLibrary.StoreType));
                // The stored number is used as an index into the sorted value array from
                // Enum.GetValues, so 0 gives the lowest StoreType value. save writes the numeric
                // value itself, which maps back to the same member only while the values run 0, 1,
                // 2 and so on. An index out of range throws and ends the load.
                Storage = (StoreType)values.GetValue(Properties.Settings.Default.StoreType);
                
                temp = Properties.Settings.Default.StoreServer;
                // Each string setting is turned from null into "", so after a complete load none
                // of the string properties is null.
                StoreServer = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.StoreDatabase;
                StoreDatabase = (temp == null ? "" : temp);

                tmpBool = Properties.Settings.Default.WindowsAuth;
                WindowsAuthentication = tmpBool;

                temp = Properties.Settings.Default.StoreUsername;
                StoreUsername = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.StorePassword;
                StorePassword = (temp == null ? "" : temp);

                // xml storage settings
                temp = Properties.Settings.Default.StoreFile;
                StoreFile = (temp == null ? "" : temp);

                // notification
                temp = Properties.Settings.Default.NoteSendNotification;
                NoteSendNotification = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteSmtpServer;
                NoteSmtpServer = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteFrom;
                NoteFrom = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NotePort;
                NotePort = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteExternalSMTP;
                NoteExternalSMTP = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteUsername;
                NoteUsername = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NotePassword;
                NotePassword = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteSendSummary;
                NoteSendSummary = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteSendSummaryTo;
                NoteSendSummaryTo = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteSubjectSummary;
                NoteSubjectSummary = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteSendReport;
                NoteSendReport = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteSendReportTo;
                NoteSendReportTo = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteSubjectReport;
                NoteSubjectReport = (temp == null ? "" : temp);

                temp = Properties.Settings.Default.NoteMaxFileSize;
                noteMaxFileSize = (temp == null ? "" : temp);


                // FileMaxAge is the only integer setting and is copied without a range check.
                tmpInt = Properties.Settings.Default.FileMaxAge;
                FileMaxAge = tmpInt;

                bResult = true;
            }
            catch (Exception) {}

            return bResult;
        }

        private bool save(out string message) // write to file
        {
            bool bResult = false;
            message = null;

            try
            {
                // sql storage settings
                Properties.Settings.Default.StoreType = (int)Storage;
                Properties.Settings.Default.StoreServer = StoreServer;
                Properties.Settings.Default.StoreDatabase = StoreDatabase;
                Properties.Settings.Default.WindowsAuth = WindowsAuthentication;
                Properties.Settings.Default.StoreUsername = StoreUsername;
                Properties.Settings.Default.StorePassword = StorePassword;

                // xml storage settings
                Properties.Settings.Default.StoreFile = StoreFile;
                Properties.Settings.Default.NoteSmtpServer = NoteUsername;
                Properties.Settings.Default.FileMaxAge = FileMaxAge;

                // notification
                Properties.Settings.Default.NoteSendNotification = NoteSendNotification;
                Properties.Settings.Default.NoteSmtpServer = NoteSmtpServer;
                Properties.Settings.Default.NoteFrom = NoteFrom;
                Properties.Settings.Default.NotePort = NotePort;
                Properties.Settings.Default.NoteExternalSMTP = NoteExternalSMTP; 
                Properties.Settings.Default.NoteUsername = NoteUsername;
                Properties.Settings.Default.NotePassword = NotePassword;
                Properties.Settings.Default.NoteSendSummary = NoteSendSummary;
                Properties.Settings.Default.NoteSendSummaryTo = NoteSendSummaryTo;
                Properties.Settings.Default.NoteSubjectSummary = NoteSubjectSummary;
                Properties.Settings.Default.NoteSendReport = NoteSendReport;
                Properties.Settings.Default.NoteSendReportTo = NoteSendReportTo;
                Properties.Settings.Default.NoteSubjectReport = NoteSubjectReport;
                Properties.Settings.Default.NoteMaxFileSize = noteMaxFileSize;

                // update values
                Properties.Settings.Default.Save();

                bResult = true;
            }
            catch (Exception e) { message = e.Message; }

            return bResult;
        }

        /// <summary>
        /// Reads the settings for EPR, that are stored in file.
        /// </summary>
        /// <returns> True if file reading and values update has been successful. </returns>
        public bool read()
        {
            // Reloads from the settings object, overwriting any property changes that have not
            // been written.
            return load();
        }

        /// <summary>
        /// Writes the current settings of EPR to file.
        /// </summary>
        /// <returns> True if file writing successful </returns>
        public bool write(out string message)
        {
            bool bResult = false;
            message = null;

            // message is null on success and holds the exception text when save fails.
            bResult = save(out message);
            return bResult;
        }

#endregion

#region Public accessors

        // sql storage settings

        public StoreType Storage
        {
            get { return storeType; }
            set { storeType = value; }
        }

        public string StoreServer
        {
            get { return storeServer; }
            set { storeServer = value; }
        }

        public string StoreDatabase
        {
            get { return storeDatabase; }
            set { storeDatabase = value; }
        }

        /// <summary>
        /// Stored as the WindowsAuth setting. The username and password are saved alongside it
        /// whatever this flag holds.
        /// </summary>
        public bool WindowsAuthentication
        {
            get { return bWindowsAuth; }
            set { bWindowsAuth = value; }
        }

        public string StoreUsername
        {
            get { return storeUsername; }
            set { storeUsername = value; }
        }

        public string StorePassword
        {
            get { return storePassword; }
            set { storePassword = value; }
        }

        // xml storage settings

        public string StoreFile
        {
            get { return storeFile; }
            set { storeFile = value; }
        }

        public int FileMaxAge
        {
            get { return fileMaxAge; }
            set { fileMaxAge = value; }
        }

        // notification settings

        public string NoteSendNotification
        {
            get { return noteSendNotification; }
            set { noteSendNotification = value; }
        }

        public string NoteSmtpServer
        {
            get { return noteSmtpServer; }
            set { noteSmtpServer = value; }
        }

        public string NoteFrom
        {
            get { return noteFrom; }
            set { noteFrom = value; }
        }

        public string NotePort
        {
            get { return notePort; }
            set { notePort = value; }
        }

        public string NoteExternalSMTP
        {
            get { return noteExternalSMTP; }
            set { noteExternalSMTP = value; }
        }

        public string NoteUsername
        {
            get { return noteUsername; }
            set { noteUsername = value; }
        }

        public string NotePassword
        {
            get { return notePassword; }
            set { notePassword = value; }
        }

        public string NoteSendSummary
        {
            get { return noteSendSummary; }
            set { noteSendSummary = value; }
        }

        public string NoteSendSummaryTo
        {
            get { return noteSendSummaryTo; }
            set { noteSendSummaryTo = value; }
        }

        public string NoteSubjectSummary
        {
            get { return noteSubjectSummary; }
            set { noteSubjectSummary = value; }
        }

        public string NoteSendReport
        {
            get { return noteSendReport; }
            set { noteSendReport = value; }
        }

        public string NoteSendReportTo
        {
            get { return noteSendReportTo; }
            set { noteSendReportTo = value; }
        }

        public string NoteSubjectReport
        {
            get { return noteSubjectReport; }
            set { noteSubjectReport = value; }
        }

        public string NoteMaxFileSize
        {
            get { return noteMaxFileSize; }
            set { noteMaxFileSize = value; }
        }

#endregion
    }
}
