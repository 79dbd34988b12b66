using System;
using System.Linq;

using System.Data;
using System.Data.SqlClient;

namespace EPRLibrary
{
    /// <summary>
    /// Hält die Reportdaten in einem Dataset. Bei Berichten mit vielen Eintragen
    /// wird nur die Anzahl Records geladen, welche vom User gefordert wird.
    /// </summary>
    public class ReportData
    {
        /// <summary>
        /// Wie viele Records werden in einem Block geladen 
        /// </summary>
        private const int PAGE_SIZE = 50000;

        /// <summary>
        /// SQL Filter für WKSID Accounts
        /// </summary>
        private const String SQL_FILTER_WKSID = " and Typ <> 'WKSID'";

        /// <summary>
        /// Type of report: can be REPORT (Normal) or DELTA
        /// </summary>
        private ReportType reportType = ReportType.REPORT;

        /// <summary>
        /// Store the data on filesystem or database.
        /// </summary>
        private StoreType storeType = StoreType.DATABASE;
       
        /// <summary>
        /// Der Name der View/Table für einen normal Report
        /// </summary>
        private String SQL_TYPE_REPORT = "Result";

        /// <summary>
        /// Der Name von der View/Table für einen Delta-Report
        /// </summary>
        private String SQL_TYPE_DELTA = "DeltaResult";

        /// <summary>
        /// Welcher Sorting-Art soll verwendet werden.
        /// </summary>
        private Boolean bSortAsc = true;

        /// <summary>
        /// Sortierung aufsteigen. Als Parameter wird der Spaltenname eingefügt
        /// </summary>
        private String SQL_SORT_ASC = " order by %1 asc";
            
        /// <summary>
        /// Sortierung absteigen. Als Parameter wird der Spaltenname eingefügt
        /// </summary>
        private String SQL_SORT_DESC = " order by %1 desc";

        /// <summary>
        /// Restricion bei den lesen von records 
        /// </summary>
        private String SQL_ROW_NUM = " and Num > %1 ";

        /// <summary>
        /// maxRecords is the total row count. startRecord and endRecord bound the block currently
        /// loaded into the table.
        /// </summary>
        private long maxRecords = 0;
        private long startRecord = 0;
        private long endRecord = 0;

        private String profileName = "";
        private String deltaProfileName = "";
        private String reportName = "";

        private int profileID = 0;
        private int deltaProfileID = 0;
        private int reportID = 0;

        private String sorting = "";
        private String wksidFilter = "";
        private String viewFilter = "";

        /// <summary>
        /// Filter in a SQL Select des Reports
        /// </summary>
        private String conditionFilter = "";

        /// <summary>
        /// Der Name der Datenbank.
        /// </summary>
        private String dbName = "EPR";

        /// <summary>
        /// Das Dataset von dem gelesenen Rows der SQL
        /// </summary>
        private DataTable table = null;

        /// <summary>
        /// Anzahl Fehler
        /// </summary>
        private long amountErrors = 0;

        /// <summary>
        /// Select for all fields
        /// </summary>
        private String sqlSelectAll = "select Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation, Change ";

        /// <summary>
        /// Select ohne Change 
        /// </summary>
        private String sqlSelect = "select top %1 Path, ObjectName, Inherited, MembershipPath, AllowDeny, Permission, MemberOf, Typ, Propagation ";
        /// <summary>
        /// %1 database name, %2 table or view, %3 report ID.
        /// </summary>
        private String sqlType = "from %1.dbo.%2 where reportid = %3 ";
        /// <summary>
        /// The fragments go in this order: row window, WKSID filter, view filter, condition,
        /// sorting. The ORDER BY must come last. Each fragment is either empty or brings its own
        /// leading text.
        /// </summary>
        private String sqlParams = "%1 %2 %3 %4 %5";


        public static String TABLE_NAME = "Report";


        public ReportData()
        {
            // init resets IDs and names to zero and empty, so it has to run before the constructor
            // assigns them.
            init();
        }

        public ReportData(String name, int profileID, int reportID)
        {
            init();
            dbName = name;
            this.profileID = profileID;
            this.reportID = reportID;
        }

        public int getPageSize()
        {
            return PAGE_SIZE;
        }

        public void setReportType(ReportType type)
        {
            this.reportType = type;
        }

        public ReportType getReportType()
        {
            return reportType;
        }

        public void setStoreType(StoreType type)
        {
            this.storeType = type;
        }

        public StoreType getStoreType()
        {
            return storeType;
        }

        public void setProfileName(String name)
        {
            profileName = name;
        }

        public String getProfileName()
        {
            return profileName;
        }

        public void setDeltaProfileName(String name)
        {
            deltaProfileName = name;
        }

        public String getDeltaProfileName()
        {
            return deltaProfileName;
        }

        public void setReportName(String name)
        {
            reportName = name;
        }

        public String getReportName()
        {
            return reportName;
        }

        public void setProfileID(int id)
        {
            profileID = id;
        }

        public int getProfileID()
        {
            return profileID;
        }

        public void setDeltaProfileID(int id)
        {
            deltaProfileID = id;
        }

        public int getDeltaProfileID()
        {
            return deltaProfileID;
        }

        public void setReportID(int id)
        {
            reportID = id;
        }

        public int getReportID()
        {
            return reportID;
        }

        public void setAmountErrors(long num)
        {
            amountErrors = num;
        }

        public long getAmountErrors()
        {
            return amountErrors;
        }

        private void init()
        {
            table = new DataTable();
            maxRecords = 0;
            startRecord = 0;
            endRecord = 0;
            profileID = 0;
            deltaProfileID = 0;
            reportID = 0;
            profileName = "";
            deltaProfileName = "";
            reportName = "";
            sorting = "";
            wksidFilter = "";
            viewFilter = "";
            conditionFilter = "";
            amountErrors = 0;
        }

        /// <summary>
        /// Setzt das Sorting bei der SQL Command Ausführung. 
        /// Bei jedem Aufruf wird die Sortierrichtung gewechselt.
        /// </summary>
        /// <param name="s">Name des Spalten für das Sorting</param>
        public void setSorting(String s)
        {
            // The direction flips on every call, even when s is empty. Two calls with "Path" give
            // "order by Path asc" and then "order by Path desc".
            String sort = (bSortAsc) ? SQL_SORT_ASC : SQL_SORT_DESC;
            sorting = (!String.IsNullOrEmpty(s)) ?
                sort.Replace("%1", s) : "";
            bSortAsc = !bSortAsc;
        }

        /// <summary>
        /// Soll der Report die WKSIDs rausfiltern
        /// </summary>
        /// <param name="b">Status</param>
        public void setWkSidFilter(Boolean b)
        {
            wksidFilter = (b) ? SQL_FILTER_WKSID : "";
        }

        public void setViewFilter(String filter)
        {
            // Prefixed here with " and ". conditionFilter, by contrast, is inserted verbatim and
            // must bring its own " and ".
            viewFilter = (!String.IsNullOrEmpty(filter)) ? " and " + filter : "";
        }

        /// <summary>
        /// Called by the GUI, when stored it.
        /// </summary>
        /// <param name="filter"></param>
        public void setConditionFilter(String filter)
        {
            conditionFilter = (!String.IsNullOrEmpty(filter)) ? filter : "";
        }

        public String getConditionFilter()
        {
            return conditionFilter;
        }

        /// <summary>
        /// Clear alle Werte, auch die Tabelle.
        /// </summary>
        public void resetTable()
        {
            // Unlike init, this keeps viewFilter, the IDs, the names and the current sort
            // direction.
            table = new DataTable();            
            maxRecords = 0;
            startRecord = 0;
            endRecord = 0;
            sorting = "";
            wksidFilter = "";
            conditionFilter = "";
        }

        /// <summary>
        /// Holt den Inhalt der Tabelle vom  report.
        /// Ein Table kann mehrere Rows beinhalten.
        /// Mehrere Records können in einem Row liegen.
        /// Ein Report kann mehrere Tables beinhalten.
        /// </summary>
        /// <returns></returns>
        public DataTable getTable()
        {
            return table;
        }

        public void setTable(DataTable table)
        {
            this.table = table;
        }

        public void clearTable()
        {
            if (table != null)
            {
                table.Rows.Clear();
            }
        }

        public void setTableSize(long size)
        {
            maxRecords = size;
            // endRecord is clamped to the total only while a condition filter is set.
            if (!String.IsNullOrEmpty(conditionFilter))
            {
                if (endRecord > maxRecords) endRecord = maxRecords;
            }
        }

        public long getTableSize()
        {
            // Reports 0 when no table exists, whatever maxRecords holds.
            return (table != null) ? maxRecords : 0;
        }

        /// <summary>
        /// Prüft, ob der Datensatz vorhanden ist.
        /// </summary>
        /// <returns></returns>
        public Boolean isTableValid()
        {
            Boolean valid = (table == null) ? false : true;
            return valid;
        }

        public long getStartRecord()
        {
            return startRecord;
        }

        public long getEndRecord()
        {
            return endRecord;
        }

        public void setRequiredRecord(long idx)
        {
            startRecord = idx;
            // The window is always one PAGE_SIZE wide. idx 50000 gives end 100000.
            endRecord = startRecord + PAGE_SIZE;
        }

        /// <summary>
        /// Der Indew entspricht den Index der gesamt Record.
        /// Der Index wird auf den aktuellen Block der im Memory 
        /// geladen worden ist, gemappt. 
        /// 
        /// Index = aktueller Record
        /// Start = wie viele wurden vorher gelesen
        /// Ende = nur die Blocksize
        /// 
        /// Also : von 50 002 index, mit einem Blocksize von 50 000 Records.
        /// Lade Start bei 50 000 und Ende bei 100 000. Rückgabe ist 2.
        /// </summary>
        /// <param name="idx">aktuelle Record</param>
        /// <returns></returns>
        private long getScaledIndex(long idx)
        {
            long index = 0;
            // Maps a global index into the loaded block. With start 50000 and end 100000, idx
            // 50002 gives 2. Any idx outside the open window gives 0, the block's first row.
            if (idx > startRecord && idx < endRecord) index = idx - startRecord;
            return index;
        }

        public object[] getRow(int idx)
        {
            object[] objs = null;
            int i = -1;
            try
            {
                // An index past the loaded rows throws here. The catch logs it and returns null.
                i = (int)getScaledIndex(idx);
                objs = table.Rows[i].ItemArray;
            }
            catch (Exception e)
            {
                objs = null;
                Console.WriteLine("Content = "+table.Rows.Count+", idx = " + idx + ", scaled = " + i + ", Ex: " + e.Message);
            }
            return objs;
        }

        private String getSqlParameters(Boolean b)
        {
            String retVal = "";
            try
            {
                String sType = sqlType;
                sType = sType.Replace("%1", dbName);
                String type = (reportType == ReportType.DELTA)
                    ? SQL_TYPE_DELTA : SQL_TYPE_REPORT;
                sType = sType.Replace("%2", type);
                sType = sType.Replace("%3", reportID.ToString());

                // With b set, rows are limited to Num > startRecord and the sorting is appended.
                // Without b, neither is added.
                String rowNum = (b) ? SQL_ROW_NUM.Replace("%1", startRecord.ToString()) : "";

                String sParam = sqlParams;
                sParam = sParam.Replace("%1", rowNum);
                sParam = sParam.Replace("%2", wksidFilter);
                sParam = sParam.Replace("%3", viewFilter);
                sParam = sParam.Replace("%4", conditionFilter);
                sParam = sParam.Replace("%5", (b) ? sorting : "");

                retVal = sType + sParam;
            }
            catch (Exception)
            {
                // Any failure yields an empty string rather than a partial query.
                retVal = "";
            }
            return retVal;
        }

        public String getSqlCommand()
        {
            String sqlCommand = String.Empty;
            try
            {
                String s = sqlSelectAll;
                // Only REPORT is limited to PAGE_SIZE rows and leaves out Change. Other types
                // select every row, including Change. Example: "select top 50000 Path, ... from
                // EPR.dbo.Result where reportid = 7  and Num > 50000 ..."
                if (reportType == ReportType.REPORT)
                {
                    s = sqlSelect;
                    s = s.Replace("%1", PAGE_SIZE.ToString());
                }

                sqlCommand = s + getSqlParameters(true);
            }
            catch (Exception)
            {
                sqlCommand = "";
            }
            Console.WriteLine("SQL select: " + sqlCommand);
            return sqlCommand;
        }

    }
}
