/*
 * Shared constants: folder paths under the application's startup folder, file name parts and
 * separators, size and count limits, user-control indexes and execution signs.
 */
using System.Windows.Forms;

namespace EPRLibrary
{
    public static class EPRConst
    {
        public const int EXEC_FLAG_MAN = 1;
        public const int EXEC_FLAG_SCH = 2;

        /// <summary>
        /// These paths are computed once, when the type is initialized, from
        /// Application.StartupPath, so they keep the folder seen when this class is first used.
        /// </summary>
        public static string Profiles = Application.StartupPath.ToString() + @"\Profiles";
        public static string Results = Application.StartupPath.ToString() + @"\Results";
        public static string Audit = Application.StartupPath.ToString() + @"\Audit";
        public static string Auditing = Application.StartupPath.ToString() + @"\Auditing";
        /// <summary>
        /// AuditFS and AuditAD are subfolders of the Audit path above.
        /// </summary>
        public static string AuditFS = Application.StartupPath.ToString() + @"\Audit\FileSystem Audit";
        public static string AuditAD = Application.StartupPath.ToString() + @"\Audit\Active Directory Audit";
        public static string ResultsDelta = Application.StartupPath.ToString() + @"\DeltaResults";
        public static string ProfilesDelta = Application.StartupPath.ToString() + @"\DeltaProfiles";
        public static int MAX_FILE_COUNT = 500;

        public static string FILE_REPORT_DB = "DB";
        public static string FILE_REPORT_FS = "FS";
        public static string FILE_SUFFIX_XML = ".xml";
        public static string FILE_SUFFIX_CSV = ".csv";
        public static string FILE_RESULT_NAME = "www";
        public static string CRLF = "\r\n";
        /// <summary>
        /// CSV output uses a semicolon as its field separator, not a comma.
        /// </summary>
        public static char FILE_SEP_CSV = ';';

        public static int MAX_MAIL_SIZE_KB = 20480000;

        /// <summary>
        /// The CTRL_ values below are indexes 0 to 7, one for each of the 8 counted by
        /// MAX_USER_CONTROLS.
        /// </summary>
        public static int MAX_USER_CONTROLS = 8;
        public static int CTRL_SETTINGS = 0;
        public static int CTRL_GENERAL = 1;
        public static int CTRL_STORAGE = 2;
        public static int CTRL_ANALYZE = 3;
        public static int CTRL_NOTIFY = 4;
        public static int CTRL_SCHEDULE = 5;
        public static int CTRL_REPORTVIEWENTRY = 6;
        public static int CTRL_COMPARE = 7;

        public static string SORT_ASC = "ASC";
        public static string SORT_DESC = "DESC";

        public static int COL_COUNT_REPORT = 8;
        public static int COL_COUNT_DELTA = 9;

        public static string EXEC_SIGN_MAN = "M";
        public static string EXEC_SIGN_SCH = "X";

        /// <summary>
        /// Indexed by execution flag: EXEC_SIGN[EXEC_FLAG_MAN] is "M", EXEC_SIGN[EXEC_FLAG_SCH] is
        /// "X", and index 0 holds an empty sign.
        /// </summary>
        public static string[] EXEC_SIGN = { "", EXEC_SIGN_MAN, EXEC_SIGN_SCH };
    }
}
