using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EPRLibrary
{
    /**
     * Class DBResult defines all error messages which come from some EPRDatabase method.
     * It is container, and all given values are manipulated over EPRDatabase statices
     */
    public class DBResult
    {
        #region Constants and variables
        // Sucessfull is 0
        public static int RET_UNDEFINED = -1;
        /// <summary>
        /// Codes 1 to 4 have texts in ERR_TEXT; codes from 10 up do not.
        /// </summary>
        public static int RET_OK = 0;

        // Does this profile exists (for sure not, if destination is NULL then source, cause is associated)
        public static int RET_NO_PROFILE = 1;
        // Does this report exists (for sure not, if destination is NULL then source, cause is associated)
        public static int RET_NO_REPORT = 2;
        public static int RET_NO_DELTAPROFILE = 3;
        public static int RET_NO_DELTAREPORT = 4;

        // Has been connected
        public static int RET_NOT_CONNECTED = 10;
        // Has been selected
        public static int RET_NOT_SELECTED = 11;
        // Has been created
        public static int RET_NOT_CREATED = 12;
        // Has been Inserted
        public static int RET_NOT_UPDATED = 13;
        // Has been Deleted
        public static int RET_NOT_DELETED = 14;
        // Has been cloned
        public static int RET_NOT_CLONED = 15;

        // Error text
        string[] ERR_TEXT = { "", "Profile not exist", "Report not exist", "Delta Profile not exist", "Delta Report not exist" };

        /// <summary>
        /// Starts at RET_UNDEFINED, so a DBResult built without a code is not RET_OK, yet hasFailed
        /// reports false.
        /// </summary>
        int error = RET_UNDEFINED;
        string sqlerror = null;
        string message = null;
        string exception = null;
        bool isError = false;
        bool isException = false;
        // Everything could be returned in this object - usable e.g for DataList as Object Q&D
        object content = null;
        #endregion
        #region Constructors
        public DBResult()
        {
        }
        /// <summary>
        /// The constructors set the code and exception through the property setters, so hasFailed
        /// and hasException follow the values given here. Only the Error and Exception setters
        /// update those flags.
        /// </summary>
        public DBResult(int err)
        {
            Error = err;
        }
        public DBResult(int err, string msg)
        {
            Error = err;
            message = msg;
        }
        public DBResult(int err, string msg, string except)
        {
            Error = err;
            message = msg;
            Exception = except;
        }
        #endregion
        #region Setter, Getter
        public object Content 
        {
            get { return content; }
            set { content = value; }
        }
        /**
         * Type of error - possible types are over RET_ constants NOTOK starts with 10
         */
        public int Error
        {
            get { return error; }
            // Any value other than RET_OK, including RET_UNDEFINED, counts as failed.
            set { error = value; isError = (error == RET_OK ? false : true); }
        }
        /**
         * Message
         */
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        /**
         * Exception
         */
        public string Exception
        {
            get { return exception; }
            // Setting null clears the exception flag, while an empty string still sets it.
            set { exception = value; isException = (exception == null ? false : true); }
        }
        /**
         * SqlError message
         */
        public string SqlError
        {
            get { return sqlerror; }
            set { sqlerror = value; }
        }
        public bool hasException()
        {
            return isException;
        }
        public bool hasFailed()
        {
            return isError;
        }
        /**
         * Message for Exception and Error use this everytime in GUI to dsiplay exact issue, if the is something
         */
        public String getMessage()
        {
            // Empty for RET_OK. Otherwise three lines, with " " for any missing part, and codes
            // outside 1 to 4 get a blank error text. Error 2 with no exception or message gives
            // "\r\n - Error: Report not exist\r\n - Exception:  \r\n - Message:  ".
            String retv = "";
            if (Error != RET_OK)
            {
                retv += "\r\n - Error: " + (Error > 0 && Error < ERR_TEXT.Length ? ERR_TEXT[Error] : " ") + "\r\n - Exception: " + (Exception != null ? Exception : " ") + "\r\n - Message: " + (Message != null ? Message : " ");
            }
            return retv;
        }
        #endregion
    }
    /**
     * Class to execute generqally some DB methods static available
     */
    public static class DBExec
    {
        public static bool existProfile( ClsXmlConfig config, ReportType type, string server, string database, string profileName, string deltaName, out string message )
        {
            bool bResult = false;
            message = null;
            DBProfile dbprofile = DBMethods.makeProfileFromConfig( config );

            // A failed lookup returns false with the exception text in message. A type other than
            // REPORT or DELTA returns false with no message.
            try
            {
                switch (type)
                {
                    case ReportType.REPORT:
                        bResult = DBMethods.existProfile(dbprofile, profileName, out message);
                        break;
                    case ReportType.DELTA:
                        bResult = DBMethods.existDeltaProfile(dbprofile, profileName, deltaName, out message);
                        break;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            return bResult;
        }
        /**
         * Create new profile in Database or add new delta profile
         */
        public static bool createProfile(ClsXmlConfig config, ReportType type, string server, string database, string profileName, string profilePath, string deltaName, string deltaPath, out string message)
        {
            bool bResult = false;
            message = null;
            DBProfile dbprofile = DBMethods.makeProfileFromConfig(config);

            // The database is created if needed and then checked again. Either failure returns
            // false with that call's message.
            if (!DBMethods.checkCreateDatabase(dbprofile, database, out message))
                return bResult;
            if (!DBMethods.checkDatabaseExist(dbprofile, database, out message))
                return bResult;

            switch (type)
            {
                case ReportType.REPORT:
                    // A null message separates "profile not found" from a failed lookup, so
                    // creation runs only on a clean "not found". An existing profile returns
                    // false.
                    if (!DBMethods.existProfile(dbprofile, profileName, out message) && message == null)
                    {
                        bResult = DBMethods.renameProfile(dbprofile, profileName, profilePath, null, config.profileType, out message);
                    }
                    break;
                case ReportType.DELTA:
                    // A delta profile is added only under an existing profile and only when the
                    // delta name is absent. If the profile is missing, false returns with whatever
                    // message existProfile set.
                    if (DBMethods.existProfile(dbprofile, profileName, out message))
                    {
                        if (!DBMethods.existDeltaProfile(dbprofile, profileName, deltaName, out message) && message == null)
                        {
                            bResult = DBMethods.updateDeltaProfile(dbprofile, profileName, deltaName, deltaPath, config.profileType, out message);
                        }
                    }
                    break;
            }
            return bResult;
        }
        /**
         * Update profile in Database or delta in Database
         */
        public static bool updateProfile( ClsXmlConfig config, ReportType type, string server, string database, string profileName, string profilePath, string deltaName, string deltaPath, out string message )
        {
            bool bResult = false;
            message = null;
            DBProfile dbprofile = DBMethods.makeProfileFromConfig(config);

            // The update runs without any existence check.
            switch (type)
            {
                case ReportType.REPORT:
                    bResult = DBMethods.renameProfile(dbprofile, profileName, profilePath, null, config.profileType, out message);
                    break;
                case ReportType.DELTA:
                    bResult = DBMethods.updateDeltaProfile(dbprofile, profileName, deltaName, deltaPath, config.profileType, out message);
                    break;
            }
            return bResult;
        }
        /**
         * Update Report, Report Type defines type, for delta there is extra delta name
         */
        public static bool updateReport(ClsXmlConfig config, ReportType type, DataReport data, string deltaName, out string message)
        {
            bool bResult = false;
            message = null;
            DBProfile dbprofile = DBMethods.makeProfileFromConfig(config);

            switch (type)
            {
                case ReportType.REPORT:
                    bResult = DBMethods.updateReport(dbprofile, config, data, out message);
                    break;
                case ReportType.DELTA:
                    bResult = DBMethods.updateDeltaReport(dbprofile, config, deltaName, data, out message);
                    break;
            }
            return bResult;
        }
        /**
         * Write result to DB, defined is type and name for delta report additional by delta name
         */
        public static bool writeResult(ReportType type, ClsXmlConfig config, string resultName, DataTable table, string deltaName, out string message)
        {
            bool bResult = false;
            message = null;

            switch (type)
            {
                case ReportType.REPORT:
                    bResult = DBMethods.addResult(table, config, resultName, out message);
                    break;
                case ReportType.DELTA:
                    bResult = DBMethods.addDeltaResult(table, config, resultName, deltaName, out message);
                    break;
            }
            return bResult;
        }
        /**
         * Load result from DB, defined is type and the name for delta report additional by delta name
         */
        public static DataTable loadResult(ReportType type, ClsXmlConfig config, string resultName, out string exMessage, string deltaName, bool bLoadCompare)
        {
            // Any other type returns this empty table. bLoadCompare only reaches the REPORT load.
            DataTable outData = new DataTable();
            string message = null;
            exMessage = null;

            switch (type)
            {
                case ReportType.REPORT:
                    outData = DBMethods.loadResult(config, resultName, bLoadCompare, out message);
                    break;
                case ReportType.DELTA:
                    outData = DBMethods.loadDeltaResult(config, resultName, deltaName, out message);
                    break;
            }

            if (message != null)
                exMessage = message;

            return outData;
        }
        /**
         * Load report content from DB, defined is type and the name for delta report additional by delta name
         */
        public static ReportData loadData(ReportData data, ReportType type, ClsXmlConfig config, out string exMessage, string deltaName)
        {
            // For any other type, the passed data comes back unchanged.
            string message = null;
            exMessage = null;

            switch (type)
            {
                case ReportType.REPORT:
                    data = DBMethods.loadData(data, config, out message);
                    break;
                case ReportType.DELTA:
                    data = DBMethods.loadDeltaData(data, config, out message, deltaName);
                    break;
            }

            if (message != null)
                exMessage = message;

            return data;
        }
        /**
         * Delete Report or DeltaReport, defined is type, the name for delta report additional by delta name
         */
        public static DBResult deleteReport(ClsXmlConfig config, string reportName, ReportType type, string deltaName, bool bAll)
        {
            DBResult result = null;
            switch (type)
            {
                case ReportType.REPORT:
                    result = DBMethods.deleteReport(config, reportName, bAll);
                    break;
                case ReportType.DELTA:
                    // The delta name goes before the report name in this call, the reverse of this
                    // method's parameters. Any other type returns null.
                    result = DBMethods.deleteDeltaReport(config, deltaName, reportName, bAll);
                    break;
            }
            return result;
        }
        /**
         * Delete Profile or DeltaProfile, defined is type, the name for delta profile additional by delta name
         */
        public static DBResult deleteProfile(ClsXmlConfig config, ReportType type, string deltaName)
        {
            // Any other type returns null.
            DBResult result = null;

            switch (type)
            {
                case ReportType.REPORT:
                    result = DBMethods.deleteProfile(config);
                    break;
                case ReportType.DELTA:
                    result = DBMethods.deleteDeltaProfile(config, deltaName);
                    break;
            }
            return result;
        }
        /**
         * Clone profile
         */
        public static void CloneSqlserver(ClsXmlConfig config, string oldProfileName)
        {
            DBMethods.cloneProfile(config, oldProfileName);
        }
        /**
         * Get report list with name and created 
         */
        public static DataList getReportList(ClsXmlConfig config, ReportType type, string deltaName, out string message )
        {
            DataList lReport = null;
            message = null;
            switch (type)
            {
                case ReportType.REPORT:
                    lReport = DBMethods.getReportList(config, type, out message);
                    break;
                case ReportType.DELTA:
                    lReport = DBMethods.getDeltaReportList(config, type, deltaName, out message);
                    break;
            }
            return lReport;
        }
        /**
         * Get count of reports in Report table
         */
        public static long getAmountReports(ClsXmlConfig config, ReportType type, string deltaName, out string message)
        {
            long amount = 0;
            message = null;
            // DELTA is not counted and returns 0 with a null message.
            switch (type)
            {
                case ReportType.REPORT:
                    amount = DBMethods.getAmountReports(config, null, out message);
                    break;
                case ReportType.DELTA:
                    break;
            }
            return amount;
        }
        // Enumerate all servers on the network
        public static List<string> EnumerateServers()
        {
            List<string> instances = new List<string>();
            try
            {
                // Returns an empty list when nothing answers and null when the enumeration throws,
                // so callers must handle both.
                System.Data.DataTable dataTable = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
                if (dataTable == null || dataTable.Rows.Count < 1)
                    return instances;

                foreach (System.Data.DataRow row in dataTable.Rows)
                {
                    var serverName = row["ServerName"].ToString();
                    var instanceName = row["InstanceName"].ToString();
                    // A default instance has an empty InstanceName and is listed by server name
                    // alone, while a named one is listed as "HOST\INST".
                    instances.Add(string.IsNullOrEmpty(instanceName) ? serverName : string.Format("{0}\\{1}", serverName, instanceName));
                }
            }
            catch (Exception)
            {
                instances = null;
            }
            return instances;
        }
    }
}
