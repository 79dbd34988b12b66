using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security;

namespace EPRLibrary
{
    /**
    * Handling of creating Delta results
    * Create objects for dynamically and preview
    * Create delta tables from both database objects
    */
    public class DeltaReportHandler
    {
        #region Constants
        /// <summary>
        /// Values of compareResult, read through getComapreResult. RESULT_NONE holds until a
        /// runDelta has finished.
        /// </summary>
        public const int RESULT_NONE = -1;
        public const int RESULT_NODIFFERENCE = 0;
        public const int RESULT_DIFFERENT = 1;
        public const int RESULT_ERROR = 2;
        #endregion
        #region Class variables
        int compareResult = RESULT_NONE;
        ClsXmlConfig profile = null;
        ClsXmlDeltaReport xmlDeltaReport = null;
        DataTable resultTable = null;
        EPRSender sender = new EPRSender();
        bool bIsAttached = false;
        string resultFolder = null;

        string msgException = null;
        bool bDeltaResult = false;
        bool bDeltaWriteResult = false;
        bool bException = false;
        int amountSelectReport = 0;

        /// <summary>
        /// Set from another thread through setInterrupted and polled between steps and inside the
        /// compare loops; volatile keeps each read current. Nothing here clears it, so once set,
        /// every later runDelta on this instance ends with the interrupt error.
        /// </summary>
        volatile bool bInterrupted = false;
        #endregion
        #region Init delta 
        /**
         * Constructor
         */
        public DeltaReportHandler()
        {
        }
        /**
         * Constructor with profile and source for run delta report
         */
        public DeltaReportHandler(ClsXmlConfig xmlConfig, ClsXmlDeltaReport xmlDeltaReport)
        {
            profile = xmlConfig;
            this.xmlDeltaReport = xmlDeltaReport;
            String configPath = EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(xmlConfig.profileName) + ".xml";
        }
        #endregion
        #region Observers
        public void setObserver(EPRObserver observer)
        {
            sender.attach(observer);
            bIsAttached = true;
        }
        public void removeObserver(EPRObserver observer)
        {
            sender.detach(observer);
            bIsAttached = false;
        }
        public EPRSender getSender()
        {
            return sender;
        }
        #endregion
        #region Setter, Getter
        public ClsXmlDeltaReport getDeltaReport()
        {
            return xmlDeltaReport;
        }

        public void setInterrupted()
        {
            bInterrupted = true;
        }
        public String getResultFolder()
        {
            return resultFolder;
        }

        /// <summary>
        /// Both middle fields of the message are always 0 here.
        /// </summary>
        public void sendMessage(int num, string text)
        {
            if (sender != null)
            {
                ObserverMessage msg = new ObserverMessage(num, 0, 0, text);
                sender.sendMessage(msg);
            }
        }
        #endregion
        #region Create reports
        /**
         * Get report name for base report in reference table - rows with execution flag between start "" and end "##"
         * The base will be the last report in the range
         * However main table is based on generated name, so prepare search string
         */
        private string getPastReportWithFlag(SortedList list, int flag, string search)
        {
            // Inserts search into the caller's list as a key, unless a report with that exact name
            // already exists, and leaves it there. A search shorter than 8 characters makes
            // Substring throw, which ends in the catch of createCompareObjects.
            string result = null;
            // EXEC_SIGN is indexed by flag, so a flag out of range throws here.
            String signFlag = EPRConst.EXEC_SIGN[flag];

            String searchDate = search.Substring(0, 8);
            if (!list.ContainsKey(search))
                list.Add(search, search);      // fake entry with search value to define start of range 
            int result_begin = -1;
            // result_begin is the highest-sorted key ending in "##", and only keys sorted before
            // it are candidates. With no such key the method returns null.
            int len = list.Count;

            // Seek backwards muss ends with ##
            for (int i = len - 1; i >= 0; i--)
            {
                string s = (string)list.GetByIndex(i);
                if (s.EndsWith("##"))     // muss be here, not grater than begining reference
                {
                    result_begin = i;   // remove end
                    break;
                }
            }
            // Go back up to first founded that has it
            if ( result_begin >= 0 )
            {
                // Walks down from just below that key and returns the first match, that is the
                // latest-sorted one, sharing the first 8 characters of search and carrying the
                // flag sign. A search starting "ABCDEFGH" accepts only keys starting "ABCDEFGH".
                for (int i = result_begin-1; i >= 0; i--)
                {
                    string s = (string)list.GetByIndex(i);
                if (s.StartsWith(searchDate) && s.Contains(signFlag))
                {
                    result = s;
                    break;
                }
            }
            }
            return result;
        }
        /**
         * Get nextlast execution flag with flag, start counting backwards
         */
        private string getNextlastReportWithFlag(SortedList list, int flag)
        {
            // Returns the second-latest key in list order that contains the flag sign, or null
            // when fewer than two do. List order is key order, not creation time.
            string result = null;
            String signFlag = EPRConst.EXEC_SIGN[flag];

            int count = 0;
            int len = list.Count;

            // Seek backwards
            for (int i = len - 1; i >= 0; i--)
            {
                String s = (String)list.GetByIndex(i);
                if (s.Contains(signFlag))
                {
                    count++;
                    if (count >= 2)
                    {
                        result = s;
                        break;
                    }
                }
            }

            return result;
        }
        /**
         * Get last execution flag with flag 
         */
        private string getLastReportWithFlag(SortedList list, int flag)
        {
            // Returns the latest key in list order that contains the flag sign, or null when none
            // does.
            string result = null;
            String signFlag = EPRConst.EXEC_SIGN[flag];
            int len = list.Count;

            // Seek backwards
            for (int i = len - 1; i >= 0; i--)
            {
                string s = (string)list.GetByIndex(i);
                if (s.Contains(signFlag))
                {
                    result = s;
                    break;
                }
            }

            return result;
        }
        /**
         * Create objects for compare from given xml files for profile and delta 
         */
        private object[] createCompareObjects(int execFlag, ClsXmlConfig conf, ClsXmlDeltaReport delta)
        {
            // Returns the first and second report objects. Any exception is swallowed and leaves
            // one or both slots null, which runDelta turns into its "not valid" error. In DYNAMIC,
            // if the past lookup throws, ret[0] is already set and ret[1] stays null.
            object[] ret = new object[2];
            List<object> list = new List<object>();
            SortedList slist = new SortedList();
            String listMessage = null;
            
            try
            {
                StoreType storeType = XMLHandler.getStoreType(conf);

                DeltaType tmp;
                // The parse ignores case. An unknown compareType throws and yields two nulls.
                tmp = (DeltaType)Enum.Parse(typeof(DeltaType), delta.compare.compareType, true);
                switch (tmp)
                {
                    case DeltaType.PRECISE:
                        ret[0] = new DeltaCompareObject(delta.compare.report1);
                        ret[1] = new DeltaCompareObject(delta.compare.report2);
                    break;
                    case DeltaType.RECENT:
                    case DeltaType.DYNAMIC:
                        // A store type other than DATABASE or FILE leaves the list empty, so the
                        // lookups find no names.
                        switch (storeType)
                        {
                            case StoreType.DATABASE:
                                DataList outList = DBMethods.getReportList(conf, ReportType.REPORT, out listMessage);
                                for (int index = 0; index < outList.Count; index++)
                                {
                                    DataReport sL = (DataReport)outList.getValue(index);
                                    list.Add(sL.getName());
                                }          
                            break;
                            case StoreType.FILE:
                                    // Is list because file has directories as results
                                DirectoryInfo dir = new DirectoryInfo(conf.resultPath);
                                DirectoryInfo[] subdirs = dir.GetDirectories();
                                foreach (DirectoryInfo di in subdirs)
                                {
                                    list.Add(di.Name);
                                }               
                            break;
                        }
                        foreach (String s in list)
                        {
                            // Keys must be unique; a duplicate name throws here, before ret[0] is
                            // set. A SortedList without a comparer orders keys by the default
                            // culture-aware string comparison.
                            slist.Add(s, s);
                        }
                    
                        string report1 = null, report2 = null;
                        report1 = getLastReportWithFlag(slist, execFlag);
                        ret[0] = new DeltaCompareObject(report1);

                        if (tmp == DeltaType.DYNAMIC)
                        {
                            // Age 2 is distance by
                            string base_name = EPRHelper.generateNameByDistance(report1, int.Parse(delta.compare.age2));
                            report2 = getPastReportWithFlag(slist, execFlag, base_name);
                            ret[1] = new DeltaCompareObject(report2);
                        }
                        else if (tmp == DeltaType.RECENT)
                        {
                            report2 = getNextlastReportWithFlag(slist, execFlag);
                            ret[1] = new DeltaCompareObject(report2);
                        }

                        break;
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }
        /**
         * Read routine, goes on thread as start of the colculation this is main process
         * First create object for delta and read results
         * After read, compare 
         * Result could be empty, or result could be compare2tables who return empty or path 1 and path 2
         * 
         * It is interruptable on every importan place
         */
        public void runDelta(object execFlag)
        {
            // execFlag is an object to fit ParameterizedThreadStart. It must hold a boxed int, or
            // the cast throws InvalidCastException inside the inner try and surfaces as the "not
            // valid" error. Every failure ends in the last catch, which sets bException,
            // msgException and RESULT_ERROR.
            bException = false;
            bDeltaResult = false;
            DeltaCompareObject backup = null;
            DeltaCompareObject last = null;
            ReportData fdata = null;
            ReportData sdata = null;

            DataTable backupTable = new DataTable();
            DataTable lastTable = new DataTable();
            DataTable firstTable = new DataTable();
            DataTable secondTable = new DataTable();
            string exMessage = null;
            object[] result;

            try
            {
                if (profile == null)
                    throw new Exception("XML configuartion is null");
                if (xmlDeltaReport == null)
                    throw new Exception("Delta report is null");

                // Target analysing
                result = null;
                try
                {
                    // from xml file load to database
                    result = createCompareObjects((int)execFlag, profile, xmlDeltaReport);
                    backup = (DeltaCompareObject)result[0];
                    last = (DeltaCompareObject)result[1];

                    if (backup == null || last == null)
                        throw new Exception("One or both reports to compare does not exists!");
                    if (string.IsNullOrEmpty(backup.getName()))
                        throw new Exception("First report does not exist!");
                    if (string.IsNullOrEmpty(last.getName()))
                        throw new Exception("Second report does not exist!");
                }
                catch (Exception e)
                {
                    throw new Exception("One or both reports to compare are not valid! \r\n" + e.Message);
                }

                // source file in array and sort by date time
                string ref1 = backup.getName();
                DateTime date1 = backup.getCreated();
                string ref2 = last.getName();
                DateTime date2 = last.getCreated();

                if (bInterrupted)
                    throw new Exception("Execution has been interrupted");

                // Only the names swap, so ref1 is the older report and ref2 the newer. date1 and
                // date2 keep their original owners. Equal dates keep the given order.
                if (date1 > date2)
                {
                    string buff = ref2;
                    ref2 = ref1;
                    ref1 = buff;
                }

                // Checkings and results
                if (string.IsNullOrEmpty(ref1) && string.IsNullOrEmpty(ref2))
                    throw new Exception("Report name is null or empty!");

                if (bInterrupted)
                    throw new Exception("Execution has been interrupted");

                // Observer steps: 1 and 2 announce each report before it loads, 0 carries a status
                // line, 3 comes before comparing and 4 after it.
                sendMessage(1, ref1);

                // Load first datatable - because of different checking who reports older, better to name firstTable and secondTable instead of Backup and Last
                backupTable = DataHandler.loadResult(profile, ref1, profile.resultPath, string.Empty, true, out exMessage);
                if (exMessage != null)
                    throw new Exception(exMessage);
                // Row count of the older report, returned by getAmountRowsObject.
                amountSelectReport = backupTable.Rows.Count;
                
                sendMessage(0, backupTable.Rows.Count.ToString()+" results - OK");

                if (bInterrupted)
                    throw new Exception("Execution has been interrupted");

                sendMessage(2, ref2);

                // Load second datatable
                lastTable = DataHandler.loadResult(profile, ref2, profile.resultPath, string.Empty, true, out exMessage);
                if (exMessage != null)
                    throw new Exception(exMessage);

                sendMessage(0, lastTable.Rows.Count.ToString()+" results - OK");
                
                if (bInterrupted)
                    throw new Exception("Execution has been interrupted");
                
                sendMessage(3, "");

                // Rows of the older report that are missing from the newer are marked "Removed",
                // and rows of the newer missing from the older are marked "Added". Both passes
                // match on whole-row equality.
                if (backupTable.Rows.Count > 0 && lastTable.Rows.Count > 0)
                {
                    firstTable = compareTables(backupTable, lastTable);
                    // The interrupt check comes before the null check because an interrupted
                    // compare also returns null. This order reports the interrupt instead of a
                    // compare failure.
                    if (bInterrupted)
                        throw new Exception("Execution has been interrupted");
                    if (firstTable == null)
                        throw new Exception("Compare of first table failed");

                    secondTable = compareTables(lastTable, backupTable);
                    if (bInterrupted)
                        throw new Exception("Execution has been interrupted");
                    if (secondTable == null)
                        throw new Exception("Compare of second table failed");

                    // A Change column already in the loaded data is dropped before a fresh one is
                    // added. Adding a column with a DefaultValue fills that value into every
                    // existing row, which marks all rows at once.
                    if (firstTable.Columns.Contains("Change")) firstTable.Columns.Remove("Change");
                    DataColumn c = new DataColumn();
                    c.ColumnName = "Change";
                    c.DefaultValue = "Removed";
                    firstTable.Columns.Add(c);

                    if (secondTable.Columns.Contains("Change")) secondTable.Columns.Remove("Change");
                    c = new DataColumn();
                    c.ColumnName = "Change";
                    c.DefaultValue = "Added";
                    secondTable.Columns.Add(c);

                    // Merge appends the Removed rows after the Added rows. Num restarts at 1 in
                    // each block, so 2 added and 3 removed rows give Num 1,2,1,2,3.
                    secondTable.Merge(firstTable);
                }
                else if (backupTable.Rows.Count > 0 && lastTable.Rows.Count == 0)
                {
                    // Here a numbered copy of the loaded table gets the Change column, with Num
                    // first as in the two-sided case. When both tables are empty, secondTable
                    // stays an empty table with no columns and is reported as no difference.
                    firstTable = DataHandler.convert(backupTable, 0);
                    if (firstTable.Columns.Contains("Change")) firstTable.Columns.Remove("Change");
                    DataColumn c = new DataColumn();
                    c.ColumnName = "Change";
                    c.DefaultValue = "Removed";
                    firstTable.Columns.Add(c);

                    secondTable = firstTable;
                }
                else if (backupTable.Rows.Count == 0 && lastTable.Rows.Count > 0)
                {
                    secondTable = DataHandler.convert(lastTable, 0);
                    if (secondTable.Columns.Contains("Change")) secondTable.Columns.Remove("Change");
                    DataColumn c = new DataColumn();
                    c.ColumnName = "Change";
                    c.DefaultValue = "Added";
                    secondTable.Columns.Add(c);
                }

                sendMessage(4, "");

                // resultTable is set in both outcomes; only a non-empty result sets bDeltaResult.
                if (secondTable.Rows.Count > 0)
                {
                    resultTable = secondTable;
                    bDeltaResult = true;
                    compareResult = RESULT_DIFFERENT;
                }
                else if ((secondTable.Rows.Count == 0))
                {
                    compareResult = RESULT_NODIFFERENCE;
                    resultTable = secondTable;
                }
            }
            catch (Exception e)
            {
                bException = true;
                msgException = e.Message;
                compareResult = RESULT_ERROR;
            }
        }
        /**
         * Write result to selected storage - to DB to file or both
         * After write to database as file results, write XLS if required else skip this step
         */
        public void writeDeltaResult( object execFlag )
        {
            // Errors are stored only in msgException. bException and compareResult stay as
            // runDelta left them, so write failures show only through getExceptionMessage and
            // isDeltaWriteResult.
            try
            {
                sendMessage(4, "");
                // Kept so getResultFolder returns the generated name after the write.
                resultFolder = EPRHelper.generateReportName((int)execFlag, XMLHandler.getStoreType(profile));
                ObjectWriter writer = new ObjectWriter(ReportType.DELTA, profile, resultTable, xmlDeltaReport.deltaReportPath, resultFolder);
                sendMessage(4, "");
                writer.run();
                sendMessage(4, "");
                bDeltaWriteResult = writer.getRunResult();
                string exMsg = writer.getLastError();
                if (!string.IsNullOrEmpty(exMsg))
                    throw new Exception(exMsg);
            }
            catch (Exception e)
            {
                msgException = e.Message;
            }
        }
        #endregion
        #region Compare & Getter
        /**
         * There are who state ok, no difference and different with compare's result
         * If there is no compare result, all are disabled
         */
        public bool isException()
        {
            return bException;
        }
        public String getExceptionMessage()
        {
            return msgException;
        }
        public int getAmountRowsObject()
        {
            return amountSelectReport;
        }
        public int getAmountRowsResult()
        {
            return resultTable != null ? resultTable.Rows.Count : 0;
        }
        public int getComapreResult()
        {
            return compareResult;
        }
        public bool isDeltaResult()
        {
            return bDeltaResult;
        }
        public bool isDeltaWriteResult()
        {
            return bDeltaWriteResult;
        }
        /**
         * Simple compare of tables 
         * But need to know their size! 
         * Nasty simple null - object table
         */
        private DataTable compareTables(DataTable first, DataTable second)
        {
            // The caller's tables are renamed because a DataSet rejects two tables with the same
            // name, and the copies keep these names. Any exception, including an interrupt, makes
            // this method return null.
            first.TableName = "FirstTable";
            second.TableName = "SecondTable";

            bool bFailed = false, bLoadingData = false;
            
            DataTable unmatchedRows = new DataTable("Change");
            try
            {
                using (DataSet dst = new DataSet())
                {
                    dst.Tables.AddRange(new DataTable[] { first.Copy(), second.Copy() });
                    // This could possibly be "slowish" but unsure on other ways, we need to find all rows where there is no match of Representative text in other table
                    DataColumn[] frst = new DataColumn[dst.Tables[0].Columns.Count];
                    for (int index = 0; index < frst.Length; index++)
                    { 
                        frst[index] = dst.Tables[0].Columns[index];
                        if (bInterrupted)
                            throw new Exception("Execution has been interrupted");
                    }

                    DataColumn[] scnd = new DataColumn[dst.Tables[1].Columns.Count];
                    for (int index = 0; index < scnd.Length; index++)
                    { 
                        scnd[index] = dst.Tables[1].Columns[index];
                        if (bInterrupted)
                            throw new Exception("Execution has been interrupted");
                    }

                    // The relation pairs every column by position, so both tables need the same
                    // column count and matching column types, or the constructor throws. With
                    // createConstraints false, the parent rows need not be unique, so duplicate
                    // rows are allowed.
                    DataRelation relation = new DataRelation("", frst, scnd, false);
                    dst.Relations.Add(relation);

                    DataColumn dc = new DataColumn();
                    // No DataType is set, so Num is a string column and the counter is stored as
                    // text.
                    dc.ColumnName = "Num";
                    unmatchedRows.Columns.Add(dc);
                    // add some columns needed to build, clone only structure for selected table input (SELECTED MIGHT BE COLUMN)
                    for (int index = 0; index < first.Columns.Count; index++)
                    {
                        unmatchedRows.Columns.Add(first.Columns[index].ColumnName, first.Columns[index].DataType);
                        if (bInterrupted)
                            throw new Exception("Execution has been interrupted");
                    }
                    // from now on much faster build
                    unmatchedRows.BeginLoadData();
                    bLoadingData = true;

                    DataRow[] rows;
                    object[] rowValues = null;
                    int count = 0;

                    // again, HAVING TO LOOP THRU IS NECESSARY
                    foreach (DataRow parentRow in dst.Tables[0].Rows)
                    {
                        // Compare result in second to result in first, less evil recursive stacks?
                        rows = parentRow.GetChildRows(relation);
                        // A row with no child row has no identical row in the second table. The
                        // copy shifts values one place right to leave slot 0 for Num. With 3
                        // source columns, unmatchedRows has 4 and the items land at 1 to 3.
                        if (rows == null || rows.Length == 0)
                        {
                            rowValues = new object[unmatchedRows.Columns.Count];

                            rowValues[0] = ++count;
                            Array.Copy(parentRow.ItemArray, 0, rowValues, 1, unmatchedRows.Columns.Count - 1);
                            // Passing true accepts each row, so the result rows are Unchanged.
                            unmatchedRows.LoadDataRow(rowValues, true);
                        }
                        if (bInterrupted)
                            throw new Exception("Execution has been interrupted");
                    }
                    // Cleared before EndLoadData so the finally block does not end the load a
                    // second time.
                    bLoadingData = false;
                    unmatchedRows.EndLoadData();
                }
            }
            catch (Exception)
            {
                bFailed = true;
            }
            finally
            {
                if (bLoadingData)
                    unmatchedRows.EndLoadData();
                if (bFailed)
                    unmatchedRows = null;
            }
            return unmatchedRows;
        }

        /**
         * Return result readonly without public accesing
         */
        public DataTable getResultTable()
        {
            return resultTable;
        }
        #endregion
    }
}
