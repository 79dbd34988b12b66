/*
 * Static SQL Server access for profiles, delta profiles, reports and their result rows, all run
 * through the single object returned by DBConnector.getInstance. Each public method builds a
 * DBProfile from the XML configuration with makeProfileFromConfig, opens the shared connector,
 * resolves names to IDs through DBParts (profile, then delta profile, then report), runs text SQL
 * from DBSql with %n placeholders or a stored procedure with EPRSqlParameter values, and closes
 * the connector in its finally block. Because the connector is shared, its last-exception text is
 * read after some calls to catch failures that did not throw. Most failures come back as false,
 * null, -1 or 0 plus an out message, and deletes report through a DBResult.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Threading;
using DevComponents.DotNetBar;

namespace EPRLibrary
{
    /// <summary>
    /// Holds no state of its own. All connection state lives in the DBConnector instance, so every
    /// method here opens it at the start and closes it in finally before the next one runs.
    /// </summary>
    public class DBMethods
    {
        /// <summary>Creates a profile from the configuration file</summary>
        public static DBProfile makeProfileFromConfig(ClsXmlConfig config)
        {
            // Stays null for an authentication type other than the two handled below, and when any
            // exception is thrown, since the catch below discards it.
            DBProfile profil = null;
            try
            {
                // Thrown only to reach the empty catch, so missing SQL data gives a null profile
                // rather than an exception for the caller.
                if (config.storeSystem.sqlData == null) throw new Exception("No SQL connect data available");
                string authentication = config.storeSystem.sqlData.authentication.type;
                string server = config.storeSystem.sqlData.serverName;
                string database = config.storeSystem.sqlData.database;

                // The comparison is exact and case-sensitive. Windows authentication passes true
                // for both winAuth and security with no credentials. "SQL Authentication" passes
                // false for both, plus the user name and password from the config.
                if (authentication == "WindowsAuthentication")
                    profil = new DBProfile(true, server, database, true);
                else if (authentication == "SQL Authentication")
                {
                    string user = config.storeSystem.sqlData.authentication.username;
                    string password = config.storeSystem.sqlData.authentication.password;

                    profil = new DBProfile(false, server, database, false, user, password);
                }
            }
            catch (System.Exception)
            {
            }
            return profil;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string literal. For
        /// example, a'b becomes a''b. Null passes through as null, and Replace on a text template
        /// then removes the %n marker entirely.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a throwaway DBProfile and lets the shared connector test it. bMaster is handed on
        /// unchanged to DBConnector.testConnection.
        /// </summary>
        public static bool testConnection( bool winAuth, string source, string catalog, bool security, string user, string password, bool bMaster, out string exMessage )
        {
            bool bSuccess = false;
            try
            {
                exMessage = null;
                DBProfile profile = new DBProfile(winAuth, source, catalog, security, user, password);
                bSuccess = DBConnector.getInstance().testConnection(profile, bMaster);
            }
            catch (Exception e)
            {
                exMessage = e.Message;
            }
            finally
            {
                // On any failure, including an exception caught above, the connector's last
                // exception text replaces whatever the catch stored, so exMessage ends as the
                // connector's view of the error.
                if (!bSuccess)
                    exMessage = DBConnector.getInstance().getLastException();
            }
            return bSuccess;
        }

        /// <summary>
        /// Opens a plain SqlConnection from the given string. It does not use the shared connector,
        /// and it reports errors in a message box instead of returning them.
        /// </summary>
        public static bool testConnection(string connString)
        {
            bool bSuccess = false;
            string error = "";
            SqlConnection conn = null;
            try
            {                
                conn = new SqlConnection(connString);                
                conn.Open();            
                bSuccess = true;
            }
            catch (SqlException ex)
            {
                error = ex.Message;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                // Close runs in its own try so a failing close only appends its message and still
                // lets the message box below be shown.
                try
                {
                    conn.Close();
                }
                catch (Exception ex)
                {
                    error += ex.Message;
                }

                // Error text from the open and from the close is joined. Any non-empty result is
                // shown to the user, even when the open succeeded.
                if (error.Length > 0)
                {
                    MessageBoxEx.Show(error, "SQL Error");
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Returns true when the query for the named database yields at least one row. Connection
        /// errors and SQL errors go to message and leave the result false.
        /// </summary>
        public static bool checkDatabaseExist(DBProfile profile, string database, out string message)
        {
            bool bSuccess = false;
            SqlDataReader rd = null;
            message = null;
            try
            {
                if (!DBConnector.getInstance().open(profile))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }
                // The existence query runs in the master database, whatever catalog the profile
                // names.
                DBConnector.getInstance().changeDatabase("master");
                string sql = DBSql.SQL_SELECT_EXISTDATABASE;

                // The database name goes into a string literal in the query text, so only quotes
                // need doubling here.
                sql = sql.Replace("%1", escapeSql(database));

                rd = DBConnector.getInstance().executeQuery(sql);
                bSuccess = rd.HasRows;
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                // The reader must be closed before the connector is closed. A reader left open
                // would keep the shared connection busy.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                if (!DBConnector.getInstance().close())
                { }
            }
            return bSuccess;
        }

        /// <summary>
        /// Makes sure the profile's database exists. If testDatabase reports it missing, the method
        /// creates it from master and runs the schema script. If the script fails with a non-SQL
        /// exception, it drops the half-built database again. Returns true when the database
        /// already existed or was just built.
        /// </summary>
        public static bool checkCreateDatabase(DBProfile profile, string database, out string message)
        {
            bool bSuccess = false;
            string sql = null;
            message = null;
            try
            {
                // The second argument asks the connector to test against master, since the target
                // database may not exist yet.
                if (!DBConnector.getInstance().testConnection(profile, true))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                // A true result here skips creation entirely and is the method's result.
                bSuccess = DBConnector.getInstance().testDatabase(profile);
                if (!bSuccess)
                {
                    try
                    {
                        // When openMaster returns false, nothing is created and bSuccess stays
                        // false with message still null.
                        if (DBConnector.getInstance().openMaster(profile))
                        {
                            DBConnector.getInstance().changeDatabase("master");

                            sql = DBSql.SQL_UPDATE_CREATEDATABASE;
                            // The name is an identifier, so it goes in brackets, each ] doubled.
                            sql = sql.Replace("%1", "[" + database.Replace("]", "]]") + "]");
                            
                            int ret = DBConnector.getInstance().executeUpdate(sql);
                            // Scripts run inside the new database, so the connection is switched
                            // to it before any block executes.
                            DBConnector.getInstance().changeDatabase(database);
                            
                            // The script path is fixed relative to the application base directory.
                            // A missing file throws here and takes the drop path below.
                            StreamReader srEPR = new StreamReader(AppDomain.CurrentDomain.BaseDirectory + "\\SQL Queries\\EPRScripts.sql");

                            // Regex.Split cuts the script at each occurrence of the text GO 1.
                            // Each non-empty piece is trimmed and sent as its own update, in file
                            // order.
                            string[] sqlQueryBolcks = Regex.Split(srEPR.ReadToEnd().ToString(), "GO 1");

                            foreach (string s in sqlQueryBolcks) {
                                if (!string.IsNullOrEmpty(s))
                                {
                                    sql = s.Trim();
                                    int n = DBConnector.getInstance().executeUpdate(sql);
                                }
                            }
                            bSuccess = true;
                            Thread.Sleep(2000);
                        }
                    }
                    catch (SqlException slEx)
                    {                        
                        // This new exception is not caught by the sibling catch below. It goes to
                        // the outer catch(Exception), so a SqlException during creation sets
                        // message but skips the drop step.
                        throw new Exception(slEx.Message);
                    }
                    catch (Exception ex)
                    {
                        // Reached for non-SQL failures such as a missing script file. The new
                        // database is dropped from master, and the result is forced to false.
                        message = ex.Message;

                        DBConnector.getInstance().changeDatabase("master");
                        sql = DBSql.SQL_UPDATE_DROPDATABASE;

                        // One pass, so a name holding %1 or %2 is not replaced again: quotes doubled
                        // in the string literal, ] doubled in the bracketed name.
                        sql = Regex.Replace(sql, "%[12]", m => m.Value == "%1" ? database.Replace("'", "''") : database.Replace("]", "]]"));

                        int ret = DBConnector.getInstance().executeUpdate(sql);
                        bSuccess = false;
                    }
                }
            }
            catch (SqlException slEx)
            {                
                // A SqlException from the connection test or testDatabase is rethrown as a plain
                // Exception and leaves this method after the finally block closes the connector.
                throw new Exception(slEx.Message);
            }
            catch (Exception ex)
            {
                message = ex.Message;                    
            }
            finally
            {
                // The close result is only read, never reported. A failing close leaves message as
                // it was.
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                }
            }
            return bSuccess;
        }        

        /// <summary>Renames a profile in the database</summary>
        /// <param name="profil">user profile to connect database</param>
        /// <param name="profileName">profile name</param>
        /// <param name="changedName">changed profile name</param>
        public static bool renameProfile(DBProfile profil, string profileName, string profilePath, string changedName, string profileType, out string message)
        {
            bool bSuccess = false;
            string sql = null;
            message = null;
            try
            {
                // A failed open throws with the connector's message, so the catch below stores
                // that text in message and the method returns false.
                if (!DBConnector.getInstance().open(profil))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }
                int ret;

                // The rename step runs only when both names are non-empty and differ.
                // createProfile and updateProfile pass null as changedName, so for them only the
                // stored procedure below runs.
                if (!string.IsNullOrEmpty(profileName) && !string.IsNullOrEmpty(changedName) && profileName != changedName)
                {
                    sql = DBSql.SQL_UPDATE_PROFILE;
                    sql = sql.Replace("%1", escapeSql(changedName));
                    sql = sql.Replace("%2", escapeSql(profilePath));
                    sql = sql.Replace("%3", escapeSql(profileName));

                    // From here on the stored procedure uses the new name, so it updates the
                    // renamed row instead of inserting a new one under the old name.
                    ret = DBConnector.getInstance().executeUpdate(sql);

                    // set the new profilename
                    profileName = changedName;
                }

                // Inserts or updates the profile row by name with its path and type. Any non-zero
                // return counts as success and zero as failure.
                sql = DBSql.SQL_SP_INSERTUPDATEPROFILE;

                EPRSqlParameter[] param = new EPRSqlParameter[3];
                param[0] = new EPRSqlParameter("@ReportDefinitionName", SqlDbType.NVarChar, profileName);
                param[1] = new EPRSqlParameter("@ReportDefinitionPath", SqlDbType.NVarChar, profilePath);
                param[2] = new EPRSqlParameter("@ReportDefinitionType", SqlDbType.NVarChar, profileType);

                int retValue = DBConnector.getInstance().executeStoredProcedure(sql, param);
                bSuccess = retValue == 0 ? false : true;
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                { }
            }

            return bSuccess;
        }

        /// <summary>
        /// Stores a result table under a report of the configured profile. The report row is
        /// created first when no report of that name exists, then the rows go in through
        /// addFinalResultToDatabase.
        /// </summary>
        public static bool addResult(DataTable dtresult, ClsXmlConfig config, string reportName, out string message)
        {
            bool bSuccess = false;
            int profileID = 0;
            int reportID = 0;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                // A profile name that is not found yields an ID that the following lookups and
                // inserts receive unchanged. No check on it is made here.
                profileID = DBParts.getProfileID(config.profileName);
                reportID = DBParts.getReportID(profileID, reportName);
                
                bool bRes;
                // A report ID of zero or less means the name is new. The insert records the row
                // count of the table and 0 errors.
                if (!(reportID > 0))
                    bRes = DBParts.insertReport(profileID, reportName, dtresult.Rows.Count, 0);

                // The ID is read again so a freshly inserted report also has its real key before
                // results are written.
                reportID = DBParts.getReportID(profileID, reportName);                                
                
                int iResult = addFinalResultToDatabase(reportID, dtresult, ReportType.REPORT);
                // Only a return of exactly -1 from the stored procedure call counts as success.
                // Zero or any positive count leaves bSuccess false with message still null.
                bSuccess = iResult == -1 ? true : false;
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                {
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Sends the whole DataTable in one stored procedure call as a structured (table-valued)
        /// parameter. Text left in the connector's last exception is turned into an exception, so
        /// the caller sees failures the connector swallowed.
        /// </summary>
        private static int addFinalResultToDatabase(int reportID, DataTable dtresult, ReportType type)
        {
            string sql = null;
            int affectedRows = 0;
            try
            {
                // Delta results and normal results use different procedures and different
                // parameter names. The type chooses both together, so they always match.
                sql = type == ReportType.DELTA ? DBSql.SQL_SP_INSERTDELTARESULTS : DBSql.SQL_SP_INSERTRESULTS;

                EPRSqlParameter[] param = new EPRSqlParameter[2];
                param[0] = new EPRSqlParameter("@ReportID", SqlDbType.Int, reportID);
                param[1] = new EPRSqlParameter(type == ReportType.DELTA ? "@DeltaReportResultItems" : "@ReportReultItems", SqlDbType.Structured, dtresult);

                affectedRows = DBConnector.getInstance().executeStoredProcedure(sql, param);

                // Checked after the call, because executeStoredProcedure may record an error and
                // return without throwing.
                string conErrors = DBConnector.getInstance().getLastException();
                if (!string.IsNullOrEmpty(conErrors))
                    throw new Exception(conErrors);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the caller's catch sets its message.
                throw;
            }
            return affectedRows;
        }

        /// <summary>
        /// Stores a delta result table. Unlike addResult, the delta report row is inserted on every
        /// call without checking for an existing one, then looked up by name to get the ID for the
        /// results.
        /// </summary>
        public static bool addDeltaResult(DataTable dtresult, ClsXmlConfig config, string reportName, string deltaName, out string message)
        {
            bool bSuccess = false;
            int profileID = 0, deltaprofileID = 0, deltareportID = 0;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);
                // Uses openConnector and openConnection as two steps instead of open, each with
                // its own error prefix. The matching closeConnection in finally is used instead of
                // close.
                if (!DBConnector.getInstance().openConnector(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception("Error on user profile\r\n" + message);
                }

                if (!DBConnector.getInstance().openConnection())
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception("Error open connection\r\n" + message);
                }

                profileID = DBParts.getProfileID(config.profileName);
                deltaprofileID = DBParts.getDeltaProfileID(profileID, deltaName);                
                // The insert result is not checked. If the insert fails, the lookup below still
                // runs, and any failure shows up when the results are written.
                bool bRes = DBParts.insertDeltaReport(deltaprofileID, reportName, dtresult.Rows.Count, 0);
                deltareportID = DBParts.getDeltaReportID(deltaprofileID, reportName);
                int iResult = addFinalResultToDatabase(deltareportID, dtresult, ReportType.DELTA);
                bSuccess = iResult == -1 ? true : false;
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().closeConnection())
                { }
            }
            return bSuccess;
        }

        /// <summary>Updates the database entry from the report</summary>
        /// <param name="profile">user profile</param>
        /// <param name="config">user configuration file</param>
        /// <param name="data">report information</param>
        /// <param name="message">error message</param>
        public static bool updateReport(DBProfile profile, ClsXmlConfig config, DataReport data, out string message)
        {
            bool bSuccess = false;
            message = null;
            int profileID = 0, reportID = 0;
            try
            {
                if (!DBConnector.getInstance().open(profile))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                // Updates the stored result and error counts of an existing report, found by
                // profile name and report name. A false result from DBParts becomes an exception
                // so the message explains which update failed.
                profileID = DBParts.getProfileID(config.profileName);
                reportID = DBParts.getReportID(profileID, data.getName());
                bool b = DBParts.updateReport(reportID, data.getAmount(), data.getErrors());
                if (!b) throw new Exception("Report table could not be updated with numbers of results and errors");
                bSuccess = true;
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                // This method closes with closeConnection, while it opened with open.
                if (!DBConnector.getInstance().closeConnection())
                { }
            }

            return bSuccess;
        }

        public static bool updateDeltaReport(DBProfile profile, ClsXmlConfig config, string deltaName, DataReport data, out string message)
        {
            bool bSuccess = false;
            message = null;
            int profileID = 0, deltaProfileID = 0, deltareportID = 0;
            try
            {
                if (!DBConnector.getInstance().open(profile))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                // Same as updateReport, with one more lookup level: profile, then delta profile
                // under it, then delta report by name.
                profileID = DBParts.getProfileID(config.profileName);
                deltaProfileID = DBParts.getDeltaProfileID(profileID, deltaName);
                deltareportID = DBParts.getDeltaReportID(deltaProfileID, data.getName());
                bool b = DBParts.updateDeltaReport(deltareportID, data.getAmount(), data.getErrors());
                if (!b) throw new Exception("Report table could not be updated with numbers of results and errors");
                bSuccess = true;
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().closeConnection())
                { }
            }

            return bSuccess;
        }

        public static void cloneProfile(ClsXmlConfig config, string oldProfileName)
        {
            string sql = null;
            string message = null;
            EPRSqlParameter[] param = null;
            try
            {
                // Clones the report definition named oldProfileName under the configured profile
                // name and result path. When the configuration has any delta reports, it also
                // clones the delta definitions. Errors are caught here, and the caller gets no
                // result.
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                sql = DBSql.SQL_SP_CLONEREPORTDEFINITION;

                param = new EPRSqlParameter[3];
                param[0] = new EPRSqlParameter("@OldReportDefinitionName", SqlDbType.NVarChar, oldProfileName);
                param[1] = new EPRSqlParameter("@NewReportDefinitionName", SqlDbType.NVarChar, config.profileName);
                param[2] = new EPRSqlParameter("@ReportDefinitionPath", SqlDbType.NVarChar, config.resultPath);

                int ret = DBConnector.getInstance().executeStoredProcedure(sql, param);

                // The delta clone runs after the main clone, so the new definition name already
                // exists when its deltas are copied.
                if (config.deltaReports.Count > 0)
                {
                    sql = DBSql.SQL_SP_CLONEDELTADEFINITION;

                    param = new EPRSqlParameter[2];
                    param[0] = new EPRSqlParameter("@oldreportdefinitionname", SqlDbType.NVarChar, oldProfileName);
                    param[1] = new EPRSqlParameter("@newreportdefinitionname", SqlDbType.NVarChar, config.profileName);

                    int dret = DBConnector.getInstance().executeStoredProcedure(sql, param);
                }
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                {
                    message = DBConnector.getInstance().getLastException();
                }
            }
        }

        /// <summary>
        /// Adds a delta definition under an existing profile through the insert stored procedure.
        /// When the profile name is not found, nothing is inserted and the method returns false
        /// with message null.
        /// </summary>
        public static bool updateDeltaProfile(DBProfile profile, string profileName, string deltaName, string deltaPath, string profileType, out string message)
        {
            bool bSuccess = false;
            int profileId = 0;
            message = null;
            try
            {
                if (!DBConnector.getInstance().open(profile))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                profileId = DBParts.getProfileID(profileName);
                if (profileId > 0)
                {                
                    string sql = DBSql.SQL_SP_INSERTDELTA;

                    EPRSqlParameter[] param = new EPRSqlParameter[4];
                    param[0] = new EPRSqlParameter("@DeltaName", SqlDbType.NVarChar, deltaName);
                    param[1] = new EPRSqlParameter("@ReportDefinitionID", SqlDbType.Int, profileId);
                    param[2] = new EPRSqlParameter("@DeltaPath", SqlDbType.NVarChar, deltaPath);
                    param[3] = new EPRSqlParameter("@DeltaType", SqlDbType.NVarChar, profileType);

                    int retValue = DBConnector.getInstance().executeStoredProcedure(sql, param);
                    // Any non-zero return from the procedure counts as success.
                    bSuccess = retValue == 0 ? false : true;
                }
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                { }
            }

            return bSuccess;
        }

        /// <summary>Query if database entry for profile exists</summary>
        /// <param name="dbp">user profile to connect database</param>
        /// <param name="profileName">user profile name in the database</param>
        /// <param name="message">error message</param>
        /// <returns>True = Entry exists (false otherwise)</returns>
        public static bool existProfile(DBProfile dbp, string profileName, out string message)
        {
            bool bSuccess = false;
            SqlDataReader rd = null;
            message = null;
            try
            {
                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }
                // On success message stays null, so a false result with null message means "not
                // found". createProfile in DBExec depends on that to tell a missing profile from a
                // failed query.
                string sql = DBSql.SQL_SELECT_EXISTPROFILE;

                sql = sql.Replace("%1", escapeSql(profileName));

                rd = DBConnector.getInstance().executeQuery(sql);
                // Existence is decided only by whether the query returns a row, whatever the row
                // holds.
                bSuccess = rd.HasRows;

                rd.Close();
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                }
            }
            return bSuccess;
        }
        
        public static bool existDeltaProfile(DBProfile dbp, string profileName, string deltaName, out string message)
        {
            bool bSuccess = false;
            SqlDataReader rd = null;
            message = null;
            int profileID = 0;
            try
            {
                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                profileID = DBParts.getProfileID(profileName);

                string sql = DBSql.SQL_SELECT_EXISTDELTAPROFILE;

                // The profile ID is a number and is put into the text without quotes. Only the
                // delta name is escaped as a string literal.
                sql = sql.Replace("%1", profileID.ToString());
                sql = sql.Replace("%2", escapeSql(deltaName));

                rd = DBConnector.getInstance().executeQuery(sql);
                                
                // Reads the first column of each row as a count or ID. When there are several rows
                // the last one decides, and no rows leaves the result false.
                while (rd.Read())
                {
                    bSuccess =  rd.GetInt32(0) > 0;
                }
                rd.Close();
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                if (!DBConnector.getInstance().close())
                { }
            }
            return bSuccess;
        }

        /// <summary>Get a list of all report entries in the database</summary>
        /// <param name="config">user profile configuration file</param>
        /// <param name="message">error message</param>
        /// <returns>List containing report entries in the database</returns>
        public static DataList getReportList(ClsXmlConfig config, ReportType type, out string message)
        {
            // Returns an empty DataList, not null, when connecting or querying fails, with the
            // reason in message. The type argument is not used to pick the query.
            DataList dataList = new DataList();
            int profileID = 0;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception();
                }

                profileID = DBParts.getProfileID(config.profileName);
                // A null name asks DBParts for every report of the profile.
                dataList = DBParts.getReportList(profileID, null);
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                { }
            }
            return dataList;
        }

        public static DataList getDeltaReportList(ClsXmlConfig config, ReportType type, string deltaName, out string message)
        {
            // Same as getReportList, but for the delta reports of the named delta profile under
            // the configured profile.
            DataList dataList = new DataList();
            int profileID = 0, deltaProfileID = 0;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception();
                }

                profileID = DBParts.getProfileID(config.profileName);
                deltaProfileID = DBParts.getDeltaProfileID(profileID, deltaName);
                dataList = DBParts.getDeltaReportList(deltaProfileID, null);                
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                { }
            }
            return dataList;
        }
               
        public static long getAmountReports(ClsXmlConfig config, string deltaName, out string message)
        {
            // Stays -1 when the connection or profile lookup fails before a count is read. DBExec
            // passes null as deltaName, and the value is not read here.
            long amount = -1;
            int profileID = 0;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception();
                }

                profileID = DBParts.getProfileID(config.profileName);
                amount = DBParts.getAmountReports(profileID);
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                { }
            }
            return amount;
        }

        /// <summary>Removes report entries from the database</summary>
        /// <param name="config">user profile</param>
        /// <param name="reportName">report name to remove (if bAll is true, this param is not used)</param>
        /// <param name="bAll">True = remove all entries, false = remove just on entry</param>
        /// <returns>A string with the transaction error message</returns>
        public static DBResult deleteReport(ClsXmlConfig config, string reportName, bool bAll)
        {
            // Deletes report results and report rows inside one named transaction, so that either
            // all chosen reports go or none do. Errors are reported through the returned DBResult:
            // Error carries the RET_ code, Exception the message text and SqlError any
            // SqlException text.
            DBResult ret = new DBResult();
            string sql = null;
            int ret_value = 0;
            DataList list = null;
            string message = null;
                       
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    // The connection failure is recorded before the bare exception is thrown. The
                    // outer catch then appends an empty message, so the code and text set here
                    // stay in the result.
                    ret.Error = DBResult.RET_NOT_CONNECTED;
                    ret.Exception = message;
                    throw new Exception();
                }

                int profileID = DBParts.getProfileID(config.profileName);
                // The list is built before the transaction opens, and reportName is handed on as
                // the filter. The loop below still checks names itself.
                list = DBParts.getReportList(profileID, reportName);

                // When the transaction or its command cannot be opened, nothing is deleted and
                // Error keeps its initial RET_UNDEFINED.
                if (DBConnector.getInstance().openTransaction("DeleteReport"))
                {
                    if (DBConnector.getInstance().openTransactionCommand())
                    {
                        bool bCommit = false;
                        try
                        {
                            ret_value = 0;

                            // Trace with list A, B, C. With reportName B and bAll false, A is
                            // skipped, B is deleted, and the loop breaks before C. With reportName
                            // null and bAll true, all three are deleted. With reportName B and
                            // bAll true, A and B are deleted, then it breaks.
                            for (int i = 0; i < list.Count; i++)
                            {
                                DataReport rep = (DataReport)list.getValue(i);

                                // With bAll false, a null reportName makes Equals throw on the
                                // first entry. The catch then marks RET_NOT_DELETED and nothing is
                                // committed.
                                if (bAll || reportName.Equals(rep.getName()))
                                {
                                    // For each report its result rows are removed first, then the
                                    // report row, both within the same transaction.
                                    sql = DBSql.SQL_DELETE_REPORTRESULT;
                                    sql = sql.Replace("%1", rep.getId().ToString());
                                    ret_value = DBConnector.getInstance().executeTransaction(sql);
                                    // Only a negative return counts as failure. Deleting zero rows
                                    // is accepted, so a report with no results still passes.
                                    if (ret_value < 0)
                                        throw new Exception("Could not delete result of report '" + rep.getName() + "'");

                                    sql = DBSql.SQL_DELETE_REPORT;
                                    sql = sql.Replace("%1", rep.getId().ToString());
                                    ret_value = DBConnector.getInstance().executeTransaction(sql);
                                    if (ret_value < 0)
                                        throw new Exception("Could not delete report '" + rep.getName() + "'");
                                }

                                if (reportName != null && reportName.Equals(rep.getName()))
                                    break;
                            }
                            // Reached only when every delete in the loop returned a non-negative
                            // count. That is the only path where the transaction is committed.
                            bCommit = true;
                            ret.Error = DBResult.RET_OK;
                        }
                        catch (Exception ex)
                        {
                            ret.Exception = ex.Message;
                            ret.Error = DBResult.RET_NOT_DELETED;
                        }
                        finally
                        {
                            // Called in finally so the transaction always ends, with true on full
                            // success and false after any failed delete.
                            DBConnector.getInstance().commitTransaction(bCommit);
                        }
                    }
                    DBConnector.getInstance().closeTransactionCommand();
                }
                DBConnector.getInstance().closeTransaction();
            }
            catch (SqlException slEx)
            {
                ret.SqlError = slEx.Message;
            }
            catch (Exception ex)
            {
                ret.Exception = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                } 
                // Any error the connector recorded, for example during commit or close, is added
                // to the text already in Exception.
                if (DBConnector.getInstance().isException())
                    ret.Exception += DBConnector.getInstance().getLastException();
            }
            return ret;
        }

        /// <summary>Removes a profile entry from the database with associated results, vehicles, characteristics, ...</summary>
        /// <param name="config">user profile configuration file which holds the database connect data</param>
        /// <returns>A string with the transaction error message</returns>
        public static DBResult deleteProfile(ClsXmlConfig config)
        {
            // Deletes a profile, with the data the stored procedure removes, by name. A missing
            // profile gives RET_NO_PROFILE, and the empty catch then swallows the exception used
            // to get there.
            DBResult ret = new DBResult();
            string sql = null;
            int ret_value = 0;        
            string message = null;
            int profileID = 0;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    ret.Error = DBResult.RET_NOT_CONNECTED;
                    ret.Exception = message;
                    throw new Exception();
                }

                profileID = DBParts.getProfileID(config.profileName);
                if (!(profileID > 0))
                {
                    ret.Error = DBResult.RET_NO_PROFILE;
                    throw new Exception();
                }

                sql = DBSql.SQL_SP_DELETEPROFILEBYNAME;

                EPRSqlParameter[] param = new EPRSqlParameter[1];
                param[0] = new EPRSqlParameter("@ReportDefinitionName", SqlDbType.NVarChar, config.profileName);

                // runStoredProcedure opens and closes the connector itself and returns 0 on any
                // failure. The close in this method's finally then runs on the already closed
                // connector.
                ret_value = runStoredProcedure(config, sql, param, null, out message);
                // A non-zero procedure return is RET_OK and zero is RET_NOT_DELETED. Either way
                // the setter updates the failure flag to match.
                ret.Error = ret_value != 0 ? DBResult.RET_OK : DBResult.RET_NOT_DELETED;    
                ret.Exception = message;
            }
            catch (SqlException slEx)
            {
                ret.SqlError = slEx.Message;
            }
            catch (Exception)
            {                
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                { }
            }
            return ret;
        }

        public static DBResult deleteDeltaProfile(ClsXmlConfig config, string deltaName)
        {
            // Deletes one delta profile by name through its stored procedure. The IDs are looked
            // up only to check that it exists, and a missing one gives RET_NO_DELTAPROFILE.
            DBResult ret = new DBResult();
            string sql = null;
            int ret_value = 0;
            string message = null;
            int profileID = 0, deltaProfileID = 0;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    ret.Error = DBResult.RET_NOT_CONNECTED;
                    ret.Exception = message;
                    throw new Exception();
                }

                profileID = DBParts.getProfileID(config.profileName);
                deltaProfileID = DBParts.getDeltaProfileID(profileID, deltaName);

                if (!(deltaProfileID > 0))
                {
                    ret.Error = DBResult.RET_NO_DELTAPROFILE;
                    throw new Exception();
                }

                sql = DBSql.SQL_SP_DELETEDELTABYNAME;

                EPRSqlParameter[] param = new EPRSqlParameter[1];
                // The procedure is given only the delta name, not the profile ID found above.
                param[0] = new EPRSqlParameter("@DeltaName", SqlDbType.NVarChar, deltaName);

                ret_value = runStoredProcedure(config, sql, param, null, out message);
                ret.Error = ret_value != 0 ? DBResult.RET_OK : DBResult.RET_NOT_DELETED;
                ret.Exception = message;
            }
            catch (SqlException slEx)
            {
                ret.SqlError = slEx.Message;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                { }
            }
            return ret;
        }

        /// <summary>
        /// Mirrors deleteReport for delta reports. It removes delta result rows then the delta
        /// report row per match in one named transaction, and commits only when every delete
        /// succeeded.
        /// </summary>
        public static DBResult deleteDeltaReport(ClsXmlConfig config, string deltaName, string reportName, bool bAll)
        {
            DBResult ret = new DBResult();
            string sql = null;
            string message = null;
            int ret_value = 0;
            int profileID = 0;
            int deltaProfileID = 0;
            DataList list = new DataList();
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    ret.Error = DBResult.RET_NOT_CONNECTED;
                    ret.Exception = message;
                    throw new Exception();
                }

                profileID = DBParts.getProfileID(config.profileName);
                deltaProfileID = DBParts.getDeltaProfileID(profileID, deltaName);
                // The list comes from the delta profile under the configured profile, filtered by
                // reportName as in deleteReport.
                list = DBParts.getDeltaReportList(deltaProfileID, reportName);

                if (DBConnector.getInstance().openTransaction("DeleteDeltaReport"))
                {
                    if (DBConnector.getInstance().openTransactionCommand())
                    {
                        bool bCommit = false;
                        try
                        {
                            ret_value = 0;

                            for (int i = 0; i < list.Count; i++)
                            {
                                DataReport rep = (DataReport)list.getValue(i);

                                // The same bAll and reportName rules as in deleteReport apply,
                                // including the break after the first exact name match below.
                                if (bAll || reportName.Equals(rep.getName()))
                                {
                                    sql = DBSql.SQL_DELETE_DELTAREPORTRESULT;
                                    sql = sql.Replace("%1", rep.getId().ToString());
                                    ret_value = DBConnector.getInstance().executeTransaction(sql);
                                    if (ret_value < 0)
                                        throw new Exception("Could not delete result of delta report '" + rep.getName() + "'");

                                    sql = DBSql.SQL_DELETE_DELTAREPORT;
                                    sql = sql.Replace("%1", rep.getId().ToString());
                                    ret_value = DBConnector.getInstance().executeTransaction(sql);
                                    if (ret_value < 0)
                                        throw new Exception("Could not delete delta report '" + rep.getName() + "'");
                                }

                                if (reportName != null && reportName.Equals(rep.getName()))
                                    break;
                            }
                            bCommit = true;
                            ret.Error = DBResult.RET_OK;
                        }
                        catch (Exception ex)
                        {
                            ret.Exception = ex.Message;
                            ret.Error = DBResult.RET_NOT_DELETED;
                        }
                        finally
                        {
                            DBConnector.getInstance().commitTransaction(bCommit);
                        }
                    }
                    DBConnector.getInstance().closeTransactionCommand();
                }
                DBConnector.getInstance().closeTransaction();
            }
            catch (SqlException slEx)
            {
                ret.SqlError = slEx.Message;
            }
            catch (Exception ex)
            {
                ret.Exception = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                }
                if (DBConnector.getInstance().isException())
                    ret.Exception += DBConnector.getInstance().getLastException();
            }
            return ret;
        }       

        /// <summary>
        /// Fills the given ReportData with profile and report IDs, then loads its rows through the
        /// connector when the stored report has results. The same object is returned with whatever
        /// could be set before any error.
        /// </summary>
        public static ReportData loadData(ReportData data, ClsXmlConfig config, out string message)
        {
            int profileID = 0;
            DataReport report = null;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                profileID = DBParts.getProfileID(config.profileName);               
                report = DBParts.getReport(profileID, data.getReportName());

                // IDs are set on data before loading, because executeLoadReport takes only data
                // and so reads them from it.
                data.setProfileID(profileID);
                data.setReportID(report.getId());
                
                // A stored amount of 0 skips the row load. The IDs and counts are still set, so
                // callers see an empty report instead of an error.
                if (report.getAmount() > 0)
                    DBConnector.getInstance().executeLoadReport(data);
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                // The size and error counts are copied in finally, so they are set even when the
                // load above threw, as long as the report itself was found.
                if (report != null)
                {
                    data.setTableSize(report.getAmount());
                    data.setAmountErrors(report.getErrors());
                }
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                }
            }
            return data;
        }

        /// <summary>
        /// Delta form of loadData. It also records the delta profile ID on data before loading.
        /// </summary>
        public static ReportData loadDeltaData(ReportData data, ClsXmlConfig config, out string message, string deltaName )
        {
            int profileID = 0, deltaID = 0;
            DataReport report = null;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                profileID = DBParts.getProfileID(config.profileName);
                deltaID = DBParts.getDeltaProfileID(profileID, deltaName);
                report = DBParts.getDeltaReport(deltaID, data.getReportName());
                
                data.setProfileID(profileID);                
                data.setDeltaProfileID(deltaID);
                data.setReportID(report.getId());
                                
                if (report.getAmount() > 0)
                    DBConnector.getInstance().executeLoadReport(data);
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (report != null)
                {
                    data.setTableSize(report.getAmount());
                    data.setAmountErrors(report.getErrors());
                }
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                }
            }
            return data;
        }

        /// <summary>
        /// Loads the result rows of a report into a new DataTable. bLoadCompare picks between two
        /// select texts. Any failure, including errors the connector recorded without throwing,
        /// returns null with the reason in message.
        /// </summary>
        public static DataTable loadResult(ClsXmlConfig config, string reportName, bool bLoadCompare, out string message)
        {
            DataTable dt = new DataTable();
            int profileID = 0;
            DataReport report = null;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                profileID = DBParts.getProfileID(config.profileName);
                report = DBParts.getReport(profileID, reportName);

                string sql = bLoadCompare ? DBSql.SQL_SELECT_GETRESULTCOMPARE : DBSql.SQL_SELECT_GETRESULT;

                // The report ID is an integer, so it goes into the SQL text without quoting or
                // escaping.
                sql = sql.Replace("%1", report.getId().ToString());

                int iRet = DBConnector.getInstance().executeQuery(sql, dt);
                string conErrors = DBConnector.getInstance().getLastException();
                if (!string.IsNullOrEmpty(conErrors))
                    throw new Exception(conErrors);
            }
            catch (Exception ex)
            {
                // Null instead of an empty table, so a caller cannot take a failed load for a
                // report without results.
                dt = null;
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                }
            }
            return dt;
        }

        /// <summary>
        /// Loads delta results through a stored procedure using the delta profile ID and delta
        /// report ID. Unlike loadResult, a failure leaves dt as the table created above, not null,
        /// and message explains why.
        /// </summary>
        public static DataTable loadDeltaResult(ClsXmlConfig config, string reportName, string deltaName, out string message)
        {
            DataTable dt = new DataTable();
            DataReport report = null;
            int profileID = 0;
            int deltaprofileID = 0;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    message = DBConnector.getInstance().getLastException();
                    throw new Exception(message);
                }

                profileID = DBParts.getProfileID(config.profileName);
                deltaprofileID = DBParts.getDeltaProfileID(profileID, deltaName);
                report = DBParts.getDeltaReport(deltaprofileID, reportName);

                string sql = DBSql.SQL_SP_GETDELTARESULTS;
                
                EPRSqlParameter[] param = new EPRSqlParameter[2];
                param[0] = new EPRSqlParameter("@DeltaID", System.Data.SqlDbType.Int, deltaprofileID);
                param[1] = new EPRSqlParameter("@ReportID", System.Data.SqlDbType.Int, report.getId());

                // The connector's last exception is not checked after this call, so only thrown
                // errors reach message.
                int iRet = DBConnector.getInstance().executeStoredProcedure(sql, param, dt);                
            }
            catch (SqlException slEx)
            {
                message = slEx.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                }
            }
            return dt;
        }

        /// <summary>Run a stored procedure.</summary>
        /// <param name="config">user profile configuration file which holds the database connect data</param>
        /// <param name="spName">stored procedure name</param>
        /// <param name="param">list with SQL parameter values</param>
        /// <returns>return value of the stored procedure call</returns>
        private static int runStoredProcedure(ClsXmlConfig config, string spName, EPRSqlParameter[] param, DataTable table, out string message)
        {
            // Opens the connector, runs the procedure, and closes again in finally. Every
            // exception is swallowed, and the return value is the only signal: 0 when opening or
            // the call failed.
            int ret = 0;            
            string connectError = null;
            message = null;
            try
            {
                DBProfile dbp = makeProfileFromConfig(config);

                if (!DBConnector.getInstance().open(dbp))
                {
                    connectError = DBConnector.getInstance().getLastException();
                    throw new Exception(connectError);
                }

                // table may be null, as in both delete callers. It is passed through unchanged to
                // the connector.
                ret = DBConnector.getInstance().executeStoredProcedure(spName, param, table);
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                if (!DBConnector.getInstance().close())
                {
                    DBConnector.getInstance().getLastException();
                }
            }
            return ret;
        }        
    }
}
