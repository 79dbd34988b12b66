/*
 * Holds one process-wide SQL Server session: a connection string built from a DBProfile, one
 * SqlConnection, an optional local transaction with its command, and an accumulated error text.
 * Callers normally call open (openConnector then openConnection), run queries, updates, stored
 * procedures or report loads against the shared connection, and finish with close. openMaster
 * instead connects to the master catalog, while testConnection and testDatabase each use a
 * throwaway connection that they close themselves. Most public methods catch their failures and
 * return false, null or 0 after appending the message, which getLastException hands over once and
 * then clears.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace EPRLibrary
{   
    /// <summary>
    /// A singleton, so all callers share the flags and connection fields below; only getInstance
    /// takes a lock.
    /// </summary>
    public class DBConnector
    {
        /// <summary>
        /// Separator placed before every message that setException appends, so a non-empty error
        /// text always begins with CR LF.
        /// </summary>
        private const String LF = "\r\n";
        /// <summary>
        /// Catalog put in the connection string when buildConnectionString is asked for the master
        /// database.
        /// </summary>
        private const String MASTER = "master";
        /// <summary>
        /// Connect timeout in seconds written into every built connection string.
        /// </summary>
        private const int TIMEOUT = 2;
        /// <summary>
        /// volatile so that a thread reading it outside the lock in getInstance sees a fully
        /// constructed instance.
        /// </summary>
        private static volatile DBConnector INSTANCE = null;
        private static object m_lock = new object();
        private int timeout = TIMEOUT;
#pragma warning disable IDE1006 // Benennungsstile
        /// <summary>
        /// Set once a connection string is stored by openConnector or openMaster; cleared only by a
        /// successful closeConnector.
        /// </summary>
        private bool isOpenConnector = false;
#pragma warning restore IDE1006 // Benennungsstile
#pragma warning disable IDE1006 // Benennungsstile
        /// <summary>
        /// Connection string used by openConnection; it points at the profile catalog after
        /// openConnector or at master after openMaster.
        /// </summary>
        private String connString = null;
#pragma warning restore IDE1006 // Benennungsstile
#pragma warning disable IDE1006 // Benennungsstile
        /// <summary>
        /// Command bound to the current transaction; created by openTransactionCommand and reused
        /// for every executeTransaction call.
        /// </summary>
        private SqlCommand sqlCmd = null;
#pragma warning restore IDE1006 // Benennungsstile
#pragma warning disable IDE1006 // Benennungsstile
        /// <summary>
        /// The shared connection; every query, update and transaction method requires it to be
        /// non-null.
        /// </summary>
        private SqlConnection conn = null;
#pragma warning restore IDE1006 // Benennungsstile
#pragma warning disable IDE1006 // Benennungsstile
        /// <summary>
        /// Local transaction started by openTransaction; committed or rolled back by
        /// commitTransaction.
        /// </summary>
        private SqlTransaction transAction = null;
#pragma warning restore IDE1006 // Benennungsstile
#pragma warning disable IDE1006 // Benennungsstile
        /// <summary>
        /// True between a successful Open in openConnection or openMaster and the next
        /// closeConnection.
        /// </summary>
        private bool isOpenConnection = false;
#pragma warning restore IDE1006 // Benennungsstile
#pragma warning disable IDE1006 // Benennungsstile
        private bool isTransAction = false;
#pragma warning restore IDE1006 // Benennungsstile
#pragma warning disable IDE1006 // Benennungsstile
        /// <summary>
        /// Accumulated error messages, each prefixed with LF; an empty string means no recorded
        /// failure.
        /// </summary>
        private String lastException = "";
#pragma warning restore IDE1006 // Benennungsstile

        //
        // current db profile
        //
        private DBProfile currentProfile = null;

        /// <summary>
        /// Private so that instances come only from getInstance.
        /// </summary>
        private DBConnector()
        {
        }

        //
        // get the singleton instance of DBConnector
        //
        public static DBConnector getInstance()
        {
            // The unlocked check avoids taking the lock once the instance exists; the second check
            // inside the lock stops two threads that both saw null from creating two instances.
            if (INSTANCE == null)
            {
                lock (m_lock)
                {
                    if (INSTANCE == null)
                        INSTANCE = new DBConnector();
                }
            }

            return INSTANCE;
        }

        //
        // build a valid db connection string
        //
        public String buildConnectionString(DBProfile profile, bool bMaster)
        {
            // Local variable, distinct from the connString field, so building a string does not
            // change the connector's stored one; it stays null if the builder throws.
            String connString = null;

            try
            {
                // Both User and Password must be non-null for SQL Server authentication; if either
                // is null the string uses integrated security, independent of IsWindowsAuth, which
                // only controls MultipleActiveResultSets.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

                //
                // for windows authentification only
                //
                if (profile.IsWindowsAuth)
                {
                    // MultipleActiveResultSets doesnt work for SQL Server Auth => see SQL Server 2008 R2 doku for permission to "dbo.aspnetdb.aspnet_Profile_GetProperties"
                    builder.MultipleActiveResultSets = true;
                }

                //
                // add db type source
                //
                builder.DataSource = profile.Source;

                //
                // target database
                //
                builder.InitialCatalog = bMaster ? MASTER : profile.Catalog;

                //
                // but check for sql server authentification
                //
                if ((profile.User != null) && (profile.Password != null))
                {
                    builder.UserID = profile.User;
                    builder.Password = profile.Password;
                }
                else
                {
                    //
                    // else use windows authentification
                    //
                    builder.IntegratedSecurity = true;
                }

                //
                // set connection timeout
                //
                builder.ConnectTimeout = TIMEOUT;

                connString = builder.ConnectionString;
            }
            catch (Exception e)
            {
                // On a builder error the message is recorded and null is returned; openConnector
                // and openMaster turn that null into their own failure.
                setException(e.Message);
            }

            return connString;
        }

        //
        // test if the db profile is valid 
        //
        public bool testConnection(DBProfile profile, bool bMaster)
        {
            // bOk becomes true on a successful Open and is reset to false if the version check
            // fails, so true means both reachable and version 10 or above.
            bool bOk = false;

            SqlConnection sqlConn = null;

            try{
                clearException();

                // A null profile is reported through the error text and a false result rather than
                // thrown to the caller.
                if (profile == null)
                    throw new Exception("User profile must not be null!");

                // bMaster selects the master catalog, which lets a server be tested before its
                // target database exists.
                String connString = buildConnectionString(profile, bMaster);

                sqlConn = new SqlConnection(connString);
                if (sqlConn != null)
                {
                    sqlConn.Open();
                    bOk = true;

                    //
                    // check sql server version
                    //
                    try{
                        // ServerVersion is text like "10.50.1600"; the part before the first dot
                        // is the major version, so this gives 10 and passes, while "9.00.5000"
                        // gives 9 and fails.
                        int mainVersion = Convert.ToInt32(sqlConn.ServerVersion.Split('.')[0].ToString());
                        if (mainVersion < 10)
                        {
                            setException("EPR does only support SQL Version 10 and higher (2008 up)");
                            bOk = false;
                        }
                    }
                    catch (Exception exVersion)
                    {
                        // A version string that does not parse also makes the test fail, although
                        // the connection itself opened.
                        setException("Error determining SQL Version: " + exVersion.Message);
                        bOk = false;
                    }
                }
            }
            catch (SqlException se)
            {
                setException(se.Message);
            }
            catch (Exception e)
            {
                setException(e.Message);
            }
            finally
            {
                //
                // close db connection
                //
                if (sqlConn != null)
                {
                    try
                    {
                        // Closing in finally releases the throwaway connection whether the open or
                        // the version check failed.
                        sqlConn.Close();
                    }
                    catch (SqlException se)
                    {
                        setException(se.Message);
                        sqlConn = null;
                    }
                }
            }

            return bOk;
        }

        //
        // test if the EPR database profile is valid (existense of a target db)
        //
        public bool testDatabase(DBProfile profile)
        {
            bool bOk = false;

            SqlConnection sqlConn = null;

            try
            {
                clearException();

                if (profile == null)
                    throw new Exception("User profile must not be null!");

                // Connects to master, because sys.databases lists every database on the server and
                // the target one may not exist yet.
                String connString = buildConnectionString(profile, true);

                sqlConn = new SqlConnection(connString);
                if (sqlConn != null)
                {
                    sqlConn.Open();

                    //
                    // check if the database EPR db is already created
                    //
                    SqlCommand cmd = new SqlCommand("select name from sys.databases", sqlConn);
                    cmd.CommandType = CommandType.Text;

                    // Each name is upper-cased and compared with DBSql.DB_NAME_EPR; any matching
                    // row makes the result true, and rows after a match are still read.
                    SqlDataReader rd = cmd.ExecuteReader();
                    String dbName = "";

                    while (rd.Read())
                    {
                        dbName = (String)rd[0];
                        if (!String.IsNullOrEmpty(dbName) && dbName.ToUpper().Equals(DBSql.DB_NAME_EPR))
                            bOk = true;
                    }
                }
            }
            catch (SqlException se)
            {
                setException(se.Message);
            }
            catch (Exception e)
            {
                setException(e.Message);
            }
            finally
            {
                //
                // close db connection
                //
                if (sqlConn != null)
                {
                    try
                    {
                        sqlConn.Close();
                    }
                    catch (SqlException se)
                    {
                        setException(se.Message);
                        sqlConn = null;
                    }
                }
            }

            return bOk;
        }

        //
        // open db connector and connection
        //
        public bool open(DBProfile profile)
        {
            bool bOk = false;

            // openConnector only stores the connection string; openConnection, which opens the
            // actual SqlConnection, is tried only if that succeeded.
            bOk = openConnector(profile);

            if (bOk)
                bOk = openConnection();

            return bOk;
        }

        //
        // close db connector and connection
        //
        public bool close()
        {
            // Closes the connection and forgets the profile and connection string; an open
            // transaction is not touched here.
            bool bOk = closeConnector();

            return bOk;
        }

        //
        // open db connector for master database
        //
        public bool openMaster(DBProfile profile)
        {
            // Does not call clearException, so messages from earlier calls stay in the error text.
            bool bOk = false;

            try
            {
                // No profile is recorded here, so the next openConnector sees currentProfile as
                // null and, because isOpenConnector is true, closes this master connection first.
                connString = buildConnectionString(profile, true);

                if (connString == null)
                    throw new Exception("The connection string should not be null!");

                // Set before the connection opens, so a failed Open still leaves the connector
                // marked open and the next openConnector closes it.
                isOpenConnector = true;

                conn = new SqlConnection(connString);

                if (conn == null)
                    throw new Exception("No database connection could be get!");

                conn.Open();
                isOpenConnection = true;

                bOk = true;
            }
            catch (Exception e)
            {
                setException(e.Message);
            }

            return bOk;
        }

        //
        // open db connector
        //
        public bool openConnector(DBProfile profile)
        {
            bool bOk = false;

            try
            {
                clearException();

                if (profile == null)
                    throw new Exception("The user profile should not be null!");

                // A connector that is open without a profile, as left by openMaster, is closed
                // before the new profile is used.
                if (currentProfile == null)
                {
                    if (isOpenConnector)
                        if (!closeConnector())
                            throw new Exception("A previous opened connector is already open and could not be closed!");
                }

                // A different profile closes the old connector and connection before being
                // adopted; an equal profile, per isEqual, keeps the existing connection and only
                // the connection string is rebuilt.
                if ((currentProfile == null) || (!currentProfile.isEqual(profile)))
                {
                    if (isOpenConnector)
                    {
                        if (!closeConnector())
                            throw new Exception("A previous opened connector is already open and could not be closed!");
                    }

                    currentProfile = profile;
                }

                // Always built for the profile's own catalog, not master; openConnection must
                // still be called to connect.
                connString = buildConnectionString(currentProfile, false);

                if (connString == null)
                    throw new Exception("The connection string should not be null!");

                isOpenConnector = true;

                bOk = true;
            }
            catch (Exception e)
            {
                setException(e.Message);
            }

            return bOk;
        }

        //
        // close db connector
        //
        public bool closeConnector()
        {
            bool bOk = false;

            try
            {
                // Profile, connection string and flag are reset only when closing the connection
                // succeeded; otherwise the connector stays marked open and false is returned.
                if (closeConnection())
                {
                    connString = null;
                    currentProfile = null;

                    isOpenConnector = false;
                    bOk = true;
                }
            }
            catch (Exception e)
            {
                setException(e.Message);
            }

            return bOk;
        }

        //
        // check if db connector is open
        //
        public bool isConnectorOpen()
        {
            return isOpenConnector;
        }

        //
        // get db connection
        //
        public SqlConnection getConnection()
        {
            // Returns the shared connection itself, or null before openConnection or after
            // closeConnection; closing it directly does not update isOpenConnection.
            return conn;
        }

        //
        // open db connection
        //
        public bool openConnection()
        {
            bool bOk = false;

            try
            {
                clearException();

                // An already open connection is closed first, so calling this again replaces it
                // with a fresh one built from the current connString.
                if (isOpenConnection)
                {
                    if (!closeConnection())
                        throw new Exception("There is a general error to get a connection!");
                }

                conn = new SqlConnection(connString);

                if (conn == null)
                    throw new Exception("No database connection could be get!");

                conn.Open();
                isOpenConnection = true;

                bOk = true;
            }
            catch (SqlException se)
            {
                // Only SqlException is caught here; other exceptions propagate to the caller.
                setException(se.Message);
            }

            return bOk;
        }

        //
        // close db connection
        //
        public bool closeConnection()
        {
            bool bOk = false;

            try
            {
                // Clears the error text, so a close run from openConnector or closeConnector
                // starts with an empty error text.
                clearException();

                // With no connection the flag is still reset and true is returned.
                if (conn != null)
                {
                    conn.Close();
                }

                conn = null;
                isOpenConnection = false;

                bOk = true;
            }
            catch (SqlException se)
            {
                setException(se.Message);
            }

            return bOk;
        }

        //
        // get db sql command
        //
        public SqlCommand getCommand(String sql)
        {
            // Stays null when the connection is missing or the text is null, with the reason
            // recorded.
            SqlCommand cmd = null;

            try{
                if (conn == null)
                    throw new Exception("No connection available!");

                if (sql == null)
                    throw new Exception("The sql query must not be empty!");

                // The command uses the shared connection but no transaction; while a transaction
                // is open, use openTransactionCommand and executeTransaction instead.
                cmd = new SqlCommand(sql, conn);
            }
            catch (Exception ex)
            {
                setException(ex.Message);
            }

            return cmd;
        }

        //
        // change database
        //
        public bool changeDatabase(String dbName)
        {
            bool bOk = false;

            try
            {

                if (conn == null)
                    throw new Exception("No connection available!");

                if (dbName == null)
                    throw new Exception("The database name must not be empty!");

                // Switches the catalog of the open shared connection, for example from master
                // after openMaster to the target database.
                conn.ChangeDatabase(dbName);

                bOk = true;
            }
            catch (SqlException se)
            {
                setException(se.Message);
            }
            catch (Exception e) {
                setException(e.Message);
            }

            return bOk;
        }

        //
        // input: String sql
        // output: SqlDataReader
        //
        public SqlDataReader executeQuery(String sql)
        {
            // Stays null when the connection is missing, the text is null or the server rejects
            // the statement.
            SqlDataReader reader = null;

            try
            {
                if (conn == null)
                    throw new Exception("No connection available!");

                if (sql == null)
                    throw new Exception("The sql statement must not be empty!");

                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;

                // The reader is returned open and the caller must close it; without
                // MultipleActiveResultSets, which buildConnectionString sets only for
                // Windows-authenticated profiles, no other command can run on the connection until
                // then.
                reader = cmd.ExecuteReader();
            }
            catch (SqlException se)
            {
                setException(se.Message);
                Console.WriteLine("SQL Ex. from query: " + se.Message);
            }
            catch (Exception e)
            {
                setException(e.Message);
                Console.WriteLine("Ex. from query: " + e.Message);
            }

            return reader;
        }

        //
        // input: String sql, DataTable table
        // output: int size
        //
        public int executeQuery(String sql, DataTable table)
        {
            int size = 0;

            try
            {
                if (conn == null)
                    throw new Exception("No connection available!");

                if (sql == null)
                    throw new Exception("The sql statement must not be empty!");

                // Only text beginning with SELECT, in any letter case, is accepted; leading spaces
                // or a WITH clause make it fail before reaching the server.
                if (!sql.ToUpper().StartsWith("SELECT"))
                    throw new Exception("Not a sql SELECT statement");

                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;

                // With a null table the statement is never executed and 0 is returned.
                if (table != null)
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    // Fill returns the number of rows added, which becomes the method's result.
                    size = adapter.Fill(table);
                }
            }
            catch (SqlException se)
            {
                setException(se.Message);
                Console.WriteLine("SQL Ex. from query: " + se.Message);
            }
            catch (Exception e)
            {
                setException(e.Message);
                Console.WriteLine("Ex. from query: " + e.Message);
            }

            return size;
        }

        //
        // input: String sql
        // output: int status
        //
        public int executeUpdate(String sql)
        {
            int status = 0;

            try
            {
                if (conn == null)
                    throw new Exception("No connection available!");

                if (sql == null)
                    throw new Exception("The sql statement must not be empty!");

                // The statement type is checked by prefix after upper-casing: INSERT, UPDATE,
                // DELETE, SET or CREATE run; anything else is rejected with a recorded message and
                // result 0.
                if (sql.ToUpper().StartsWith("INSERT") || sql.ToUpper().StartsWith("UPDATE") || sql.ToUpper().StartsWith("DELETE")
                    || sql.ToUpper().StartsWith("SET") || sql.ToUpper().StartsWith("CREATE"))
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = CommandType.Text;
                    // ExecuteNonQuery returns rows affected for INSERT, UPDATE and DELETE and -1
                    // for other statements, so 0 can mean no rows matched or a failure;
                    // isException tells them apart.
                    status = cmd.ExecuteNonQuery();
                }
                else
                    throw new Exception("Not a sql insert, update, delete or set statement");
            }
            catch (SqlException se)
            {
                setException(se.Message);
            }
            catch (Exception e)
            {
                setException(e.Message);
            }

            return status;
        }

        //
        // input: name, EPRSqlParameter[], optional DataTable
        // output: int
        //
        public int executeStoredProcedure(String name, EPRSqlParameter[] arParam, DataTable table = null)
        {
            int size = 0;

            try
            {
                if (conn == null)
                    throw new Exception("No connection available!");

                if (name == null)
                    throw new Exception("The name of the stored procedure must not be empty!");

                SqlCommand cmd = new SqlCommand(name, conn);
                cmd.CommandType = CommandType.StoredProcedure;

                //
                // set parameters to be passed
                //
                if (arParam != null)
                {
                    for (int i = 0; i < arParam.Length; i++)
                    {
                        EPRSqlParameter sqlPar = arParam[i];
                        // Each parameter is added with its name and declared type and given its
                        // Content as value, in array order.
                        cmd.Parameters.Add(sqlPar.Name, sqlPar.Type).Value = sqlPar.Content;
                    }
                }

                // Without a table the procedure runs as a non-query and its affected-row count is
                // returned; with a table its result set is filled in and the number of rows added
                // is returned.
                if (table == null)
                {
                    size = cmd.ExecuteNonQuery();
                }
                else
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    size = adapter.Fill(table);
                }
            }
            catch (Exception ex)
            {
                // Every exception type is logged to the console and recorded; size keeps whatever
                // value it had when the failure happened.
                Console.WriteLine("SQL ex: " + ex.Message + ", " + size);
                setException(ex.Message);
            }

            Console.WriteLine("SQL result = " + size);

            return size;
        }

        //
        // input: ReportData
        // output: int
        //
        public int executeLoadReport(ReportData data)
        {
            int size = 0;

            try
            {
                if (conn == null)
                    throw new Exception("No connection available!");

                if (data == null)
                    throw new Exception("Parameter data must not be null!");

                // The report object supplies its own SQL text.
                String sql = data.getSqlCommand();

                SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);

                // The old table is cleared before the fill, so after a failed fill the report
                // holds no previous data.
                data.clearTable();

                DataSet dataSet = new DataSet();
                // The DataSet holds just this one named table, so Tables[0] below is the table
                // that Fill wrote into.
                dataSet.Tables.Add(ReportData.TABLE_NAME);
                size = adapter.Fill(dataSet, ReportData.TABLE_NAME);

                data.setTable(dataSet.Tables[0]);
            }
            catch (Exception ex)
            {
                Console.WriteLine("SQL ex: " + ex.Message + ", " + size);
                setException(ex.Message);
            }

            return size;
        }

        //
        // open a db transaction
        //
        public bool openTransaction(string text)
        {
            bool bOk = false;

            try
            {
                if (conn == null)
                    throw new Exception("No connection available");

                clearException();

                // The flag is set before BeginTransaction and reset in the catch, so a failed
                // start leaves no transaction marked.
                isTransAction = true;
                // text is the transaction name passed to BeginTransaction.
                transAction = conn.BeginTransaction(text);

                bOk = true;
            }
            catch (Exception ex)
            {
                isTransAction = false;
                transAction = null;

                setException(ex.Message);
            }

            return bOk;
        }

        //
        // open db transaction command
        //
        public bool openTransactionCommand()
        {
            bool bOk = false;

            try
            {
                if (conn == null)
                    throw new Exception("No connection available");

                if (!isTransAction)
                    throw new Exception("No transaction initialized");

                if (sqlCmd != null)
                    sqlCmd = null;

                // Binding the command to transAction is needed because SqlClient rejects commands
                // on a connection with a pending local transaction unless the command carries that
                // transaction.
                sqlCmd = conn.CreateCommand();
                sqlCmd.Connection = conn;
                sqlCmd.Transaction = transAction;

                bOk = true;
            }
            catch (Exception ex)
            {
                setException(ex.Message);
            }

            return bOk;
        }

        //
        // execute a sql command in transaction mode
        //
        public int executeTransaction(String sql)
        {
            // Returns rows affected, or 0 with a recorded message on failure.
            int iResult = 0;

            try
            {
                if (conn == null)
                    throw new Exception("No connection available");

                if (!isTransAction)
                    throw new Exception("No transaction initialized");

                if (sqlCmd == null)
                    throw new Exception("No sql command initialized");

                // The same command object is reused with only its text replaced for each
                // statement; unlike executeUpdate, no prefix check is made.
                sqlCmd.CommandText = sql;
                iResult = sqlCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setException(ex.Message);
            }

            return iResult;
        }

        //
        // save a db transaction
        //
        public bool commitTransaction(bool bSave)
        {
            bool bOk = false;

            try
            {
                // bSave true commits and false rolls back; with no open transaction nothing
                // happens and false is returned.
                if (isTransAction && (transAction != null))
                {
                    if (bSave)
                        transAction.Commit();
                    else
                        transAction.Rollback();

                    // The transaction and flag stay set after commit or rollback until
                    // closeTransaction clears them.
                    bOk = true;
                }
            }
            catch (Exception ex)
            {
                setException(ex.Message);
            }

            return bOk;
        }

        //
        // close sql command in transaction mode
        //
        public bool closeTransactionCommand()
        {
            bool bOk = false;

            try
            {
                // Only drops the reference; the command is not disposed here.
                sqlCmd = null;

                bOk = true;
            }
            catch (Exception ex)
            {
                setException(ex.Message);
            }

            return bOk;
        }

        //
        // close db transaction
        //
        public bool closeTransaction()
        {
            bool bOk = false;

            try
            {
                // Only forgets the transaction without committing or rolling back, so
                // commitTransaction comes first: openTransaction, openTransactionCommand,
                // executeTransaction per statement, commitTransaction, closeTransactionCommand,
                // closeTransaction.
                transAction = null;
                isTransAction = false;

                // Also clears the error text, so read getLastException before calling this.
                clearException();

                bOk = true;
            }
            catch (Exception ex)
            {
                setException(ex.Message);
            }

            return bOk;
        }

        //
        // clear latest db exception
        //
        private void clearException()
        {
            lastException = "";
        }

        //
        // set db exception
        //
        private void setException(String s)
        {
            // Messages accumulate until cleared: after clearException, setException("A") then
            // setException("B") leave "\r\nA\r\nB".
            lastException = lastException + LF + s;
        }

        //
        // get the recent db exception
        //
        public String getLastException()
        {
            // Reading the error text also clears it, so a second call returns an empty string.
            String exception = lastException;
            clearException();

            return exception;
        }

        //
        // check if a db exception occured
        //
        public bool isException()
        {
            // True once any message has been appended since the last clear; each append adds at
            // least LF, so even an empty message counts.
            return (lastException.Length > 0) ? true : false;
        }

        //
        // check if a db connection is open
        //
        public bool isConnectionOpen()
        {
            // Reflects this class's own flag, not the connection's State property.
            return isOpenConnection;
        }
    }
}
