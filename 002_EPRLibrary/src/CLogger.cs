/*
 * Appends timestamped entries to log.txt in a Logger folder next to the entry assembly, creating
 * the folder when it is missing. One overload records an exception's message, source and stack
 * trace, the other a free text, and each entry ends with a separator line. Any failure while
 * logging is swallowed, so callers never see an error from here.
 */
#region namespaces
using System;
using System.Text;
using System.IO;
using System.Reflection;
#endregion

namespace EPRLibrary
{
    public class CLogger
    {
        /// <summary>
        /// The three paths are computed once for the process and joined with backslash separators,
        /// so every call writes to the same file.
        /// </summary>
        private static string appPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        private static string logPath = appPath + "\\Logger";
        private static string filename = logPath + "\\log.txt";

        public static void Log(Exception ex)
        {
            try
            {
                string strPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                StringBuilder sb = new StringBuilder();

                if (!Directory.Exists(logPath))
                    Directory.CreateDirectory(logPath);

                // The writer opens in append mode with UTF-8, so entries pile up across runs. The
                // whole entry is built first and then written with WriteLine; because the builder
                // already ends with a newline, a blank line follows each separator.
                using (StreamWriter sw = new StreamWriter(filename, true, System.Text.Encoding.UTF8))
                {
                    sb.AppendLine("TimeStamp    : " + DateTime.Now.ToString());
                    sb.AppendLine("Error Message: " + ex.Message);
                    sb.AppendLine("Error Source : " + ex.Source);
                    sb.AppendLine("Traced       : " + ex.StackTrace);
                    sb.AppendLine("=======================================================================================================================");
                    sw.WriteLine(sb.ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the same layout as the exception overload, but puts the text under the message
        /// label and adds no source or trace lines.
        /// </summary>
        public static void Log(string strLog)
        {
            try
            {
                string strPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                StringBuilder sb = new StringBuilder();

                if (!Directory.Exists(logPath))
                    Directory.CreateDirectory(logPath);

                using (StreamWriter sw = new StreamWriter(filename, true, System.Text.Encoding.UTF8))
                {
                    sb.AppendLine("TimeStamp    : " + DateTime.Now.ToString());
                    sb.AppendLine("Error Message: " + strLog);
                    sb.AppendLine("========================================================================================================================");
                    sw.WriteLine(sb.ToString());
                }
            }
            catch { }
        }
    }
}
