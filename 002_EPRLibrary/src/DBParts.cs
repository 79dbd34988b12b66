/*
 * Runs the report queries and updates for profiles, delta profiles and their reports through the
 * shared DBConnector instance. Each method takes a SQL template from DBSql, replaces its numbered
 * placeholders (%1 to %4) with the arguments, and then either reads rows or counts affected rows.
 * All methods handle errors the same way. Any exception is reduced to its message, and an error
 * recorded by DBConnector takes precedence over it. The reader is closed, and a new plain
 * Exception with that message is thrown from finally. Lookups that find no row return 0 or null
 * instead of failing.
 */
using System;
using System.Data.SqlClient;

namespace EPRLibrary
{
    public class DBParts
    {
        /// <summary>
        /// Doubles every single quote so that a text argument placed inside a quoted SQL literal
        /// keeps its quotes paired; for example, O'Brien becomes O''Brien. A null value passes
        /// through as null.
        /// </summary>
        private static string escapeSql(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the ReportDefinitionId of the profile with this name, or 0 when no row comes
        /// back. If several rows match, the loop overwrites id each time, so the last row read
        /// wins.
        /// </summary>
        public static int getProfileID(string name)
        {
            int id = 0;
            string sql = null;
            SqlDataReader dataReader = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_SELECT_PROFILE;
                sql = sql.Replace("%1", escapeSql(name));

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                {
                    // The cast requires an int column; a database null here throws
                    // InvalidCastException, which is rethrown as a plain Exception.
                    id = (int)dataReader["ReportDefinitionId"];
                }
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                // This check runs after the catch so that an error which DBConnector recorded
                // without throwing still reaches the caller; its message replaces any caught one.
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                // Because this is thrown from finally, the caller gets a generic Exception
                // carrying only the message, without the original exception type or stack trace.
                if (exception != null)
                    throw new Exception(exception);
            }

            return id;
        }

        /// <summary>
        /// Same pattern as getProfileID, with %1 taking the delta name and %2 the profile ID.
        /// Returns the DeltaId, or 0 when no row matches.
        /// </summary>
        public static int getDeltaProfileID(int profileID, string deltaName)
        {
            int id = 0;
            string sql = null;
            SqlDataReader dataReader = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_SELECT_DELTAPROFILE;
                sql = sql.Replace("%1", escapeSql(deltaName));
                sql = sql.Replace("%2", profileID.ToString());

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                {
                    id = (int)dataReader["DeltaId"];
                }
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                if (exception != null)
                    throw new Exception(exception);
            }

            return id;
        }

        /// <summary>
        /// Reads the first column of each row as a 32-bit integer and widens it to long. With
        /// several rows the last one wins; with none the result is 0.
        /// </summary>
        public static long getAmountReports(int profileID)
        {
            long amount = 0;
            string sql = null;
            SqlDataReader dataReader = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_SELECT_AMOUNTREPORT;
                sql = sql.Replace("%1", profileID.ToString());

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                {
                    amount = dataReader.GetInt32(0);
                }
                // Closed here on success; the finally block closes it again to cover the paths
                // where an exception skipped this line.
                dataReader.Close();
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                if (exception != null)
                    throw new Exception(exception);
            }
            return amount;
        }

        /// <summary>
        /// Builds a DataList keyed by ReportId from every returned row. A null reportName selects
        /// the listing query, which uses only the profile ID; any other value selects the
        /// single-report query, which also puts the escaped name into %2.
        /// </summary>
        public static DataList getReportList(int profileID, string reportName)
        {
            DataList reportList = new DataList();
            string sql = null;
            SqlDataReader dataReader = null;
            string exception = null;

            try
            {
                if (reportName == null)
                {
                    sql = DBSql.SQL_SELECT_LISTREPORT;
                    sql = sql.Replace("%1", profileID.ToString());
                }
                else
                {
                    sql = DBSql.SQL_SELECT_REPORT;
                    sql = sql.Replace("%1", profileID.ToString());
                    sql = sql.Replace("%2", escapeSql(reportName));
                }

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                {
                    int id = (int)dataReader["ReportId"];
                    string name = (string)dataReader["ReportName"];
                    // These casts require Results and Errors to arrive as 64-bit values and
                    // ReportName as non-null text; a mismatch throws InvalidCastException, which
                    // reaches the caller as a plain Exception.
                    long results = (long)dataReader["Results"];
                    long errors = (long)dataReader["Errors"];

                    DataReport dataReport = new DataReport(id, name, results, errors);

                    // Dictionary.Add throws on a duplicate ReportId, which ends the read and
                    // surfaces as an exception to the caller.
                    reportList.Add(id, dataReport);
                }
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                if (exception != null)
                    throw new Exception(exception);
            }

            return reportList;
        }

        /// <summary>
        /// Delta counterpart of getReportList. It maps rows the same way but takes deltaID in place
        /// of the profile ID and uses the delta queries from DBSql.
        /// </summary>
        public static DataList getDeltaReportList(int deltaID, string reportName)
        {
            DataList reportList = new DataList();
            string sql = null;
            SqlDataReader dataReader = null;
            string exception = null;

            try
            {
                if (reportName == null)
                {
                    sql = DBSql.SQL_SELECT_LISTDELTAREPORT;
                    sql = sql.Replace("%1", deltaID.ToString());
                }
                else
                {
                    sql = DBSql.SQL_SELECT_DELTAREPORT;
                    sql = sql.Replace("%1", deltaID.ToString());
                    sql = sql.Replace("%2", escapeSql(reportName));
                }

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                {
                    int id = (int)dataReader["ReportId"];
                    string name = (string)dataReader["ReportName"];
                    long results = (long)dataReader["Results"];
                    long errors = (long)dataReader["Errors"];

                    DataReport dataReport = new DataReport(id, name, results, errors);

                    reportList.Add(id, dataReport);
                }
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                if (exception != null)
                    throw new Exception(exception);
            }

            return reportList;
        }

        /// <summary>
        /// Returns only the ID of the named report in this profile, or 0 when the query returns no
        /// row; with several rows the last one wins.
        /// </summary>
        public static int getReportID(int profileID, string reportName)
        {
            int id = 0;

            string sql = null;
            SqlDataReader dataReader = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_SELECT_REPORT;
                sql = sql.Replace("%1", profileID.ToString());
                sql = sql.Replace("%2", escapeSql(reportName));

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                    id = (int)dataReader["ReportID"];

                dataReader.Close();
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                if (exception != null)
                    throw new Exception(exception);
            }

            return id;
        }

        /// <summary>
        /// Delta counterpart of getReportID; it reads the same column from the delta report query.
        /// </summary>
        public static int getDeltaReportID(int deltaID, string reportName)
        {
            int id = 0;

            string sql = null;
            SqlDataReader dataReader = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_SELECT_DELTAREPORT;
                sql = sql.Replace("%1", deltaID.ToString());
                sql = sql.Replace("%2", escapeSql(reportName));

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                    id = (int)dataReader["ReportID"];

                dataReader.Close();
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                if (exception != null)
                    throw new Exception(exception);
            }

            return id;
        }

        /// <summary>
        /// Inserts a report row. The placeholder order differs from the select queries: %1 is the
        /// report name, %2 the profile ID, %3 the results and %4 the errors. No reader is opened,
        /// so finally only performs the error check.
        /// </summary>
        public static bool insertReport(int profileID, string reportName, long results, long errors)
        {
            bool bRet = false;

            string sql = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_INSERT_REPORT;
                sql = sql.Replace("%1", escapeSql(reportName));
                sql = sql.Replace("%2", profileID.ToString());
                sql = sql.Replace("%3", results.ToString());
                sql = sql.Replace("%4", errors.ToString());

                int affectRows = DBConnector.getInstance().executeUpdate(sql);
                // Any non-zero count, including more than one row, counts as success.
                bRet = (affectRows == 0) ? false : true;
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (exception != null)
                    throw new Exception(exception);
            }

            return bRet;
        }

        /// <summary>
        /// Delta counterpart of insertReport, with deltaID in %2.
        /// </summary>
        public static bool insertDeltaReport(int deltaID, string reportName, long results, long errors)
        {
            bool bRet = false;

            string sql = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_INSERT_DELTAREPORT;
                sql = sql.Replace("%1", escapeSql(reportName));
                sql = sql.Replace("%2", deltaID.ToString());
                sql = sql.Replace("%3", results.ToString());
                sql = sql.Replace("%4", errors.ToString());

                int affectRows = DBConnector.getInstance().executeUpdate(sql);
                bRet = (affectRows == 0) ? false : true;
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (exception != null)
                    throw new Exception(exception);
            }

            return bRet;
        }

        /// <summary>
        /// Sets results (%1) and errors (%2) on the report with this ID (%3). Returns false when no
        /// row matched that ID.
        /// </summary>
        public static bool updateReport(int reportID, long results, long errors)
        {
            bool bRet = false;

            string sql = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_UPDATE_REPORT;
                sql = sql.Replace("%1", results.ToString());
                sql = sql.Replace("%2", errors.ToString());
                sql = sql.Replace("%3", reportID.ToString());

                int affectRows = DBConnector.getInstance().executeUpdate(sql);
                bRet = (affectRows == 0) ? false : true;
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (exception != null)
                    throw new Exception(exception);
            }

            return bRet;
        }

        /// <summary>
        /// Delta counterpart of updateReport; here reportID is the ID of a delta report.
        /// </summary>
        public static bool updateDeltaReport(int reportID, long results, long errors)
        {
            bool bRet = false;

            string sql = null;
            string exception = null;

            try
            {
                sql = DBSql.SQL_UPDATE_DELTAREPORT;
                sql = sql.Replace("%1", results.ToString());
                sql = sql.Replace("%2", errors.ToString());
                sql = sql.Replace("%3", reportID.ToString());

                int affectRows = DBConnector.getInstance().executeUpdate(sql);
                bRet = (affectRows == 0) ? false : true;
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (exception != null)
                    throw new Exception(exception);
            }

            return bRet;
        }

        /// <summary>
        /// Returns the named report as a DataReport, or null when no row matches; as in the ID
        /// lookups, a result with several rows keeps the last one.
        /// </summary>
        public static DataReport getReport(int profileID, string reportName)
        {
            DataReport dataReport = null;

            string exception = null;
            string sql = null;

            SqlDataReader dataReader = null;

            try
            {
                sql = DBSql.SQL_SELECT_REPORT;
                sql = sql.Replace("%1", profileID.ToString());
                sql = sql.Replace("%2", escapeSql(reportName));

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                {
                    int id = (int)dataReader["ReportID"];
                    string name = (string)dataReader["ReportName"];
                    long results = (long)dataReader["Results"];
                    long errors = (long)dataReader["Errors"];

                    dataReport = new DataReport(id, name, results, errors);
                }
                dataReader.Close();
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                if (exception != null)
                    throw new Exception(exception);
            }
            return dataReport;
        }

        /// <summary>
        /// Delta counterpart of getReport, using the delta report query with deltaID in %1.
        /// </summary>
        public static DataReport getDeltaReport(int deltaID, string reportName)
        {
            DataReport dataReport = null;

            string exception = null;
            string sql = null;

            SqlDataReader dataReader = null;

            try
            {
                sql = DBSql.SQL_SELECT_DELTAREPORT;
                sql = sql.Replace("%1", deltaID.ToString());
                sql = sql.Replace("%2", escapeSql(reportName));

                dataReader = DBConnector.getInstance().executeQuery(sql);

                while (dataReader.Read())
                {
                    int id = (int)dataReader["ReportID"];
                    string name = (string)dataReader["ReportName"];
                    long results = (long)dataReader["Results"];
                    long errors = (long)dataReader["Errors"];

                    dataReport = new DataReport(id, name, results, errors);
                }
                dataReader.Close();
            }
            catch (Exception e)
            {
                exception = e.Message;
            }
            finally
            {
                if (DBConnector.getInstance().isException())
                    exception = DBConnector.getInstance().getLastException();

                if (dataReader != null)
                    dataReader.Close();

                if (exception != null)
                    throw new Exception(exception);
            }
            return dataReport;
        }
    }
}
