/*
 * Builds and fills the string DataTables that hold permission report rows, and loads stored
 * reports either through DBExec or from a CSV file through FSExec. The TABLE_COL_* indexes pick
 * names out of TABLE_HEADER, so createTableColumns and the string addRow overload agree on column
 * order. An unnamed table gets a tenth Change column for delta results. loadResult and loadData
 * choose the store from the report name's ending and the report kind from whether a delta name is
 * given, and they pass failures back through an out message instead of throwing. For file reports,
 * getEntryCountFromFile reads the entry and error counts from the CSV's last line.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.DirectoryServices;
using System.Security.Principal;
using EPRLibrary;

namespace EPRLibrary
{
    public static class DataHandler
    {
        /*Constants*/
        public static int TABLE_MAX_COLS = 10;
        /// <summary>
        /// Column positions used both as indexes into TABLE_HEADER and as row indexes in tables
        /// made by createTableColumns, so changing one moves the header name and the place where
        /// addRow writes together.
        /// </summary>
        public static int TABLE_COL_PATH = 0;
        public static int TABLE_COL_USER = 1;
        public static int TABLE_COL_INHERIT = 2;
        public static int TABLE_COL_MEMBERPATH = 3;
        public static int TABLE_COL_ALLOW = 4;
        public static int TABLE_COL_PERMIT = 5;
        public static int TABLE_COL_MEMBEROF = 6;
        public static int TABLE_COL_TYP = 7;
        public static int TABLE_COL_PROPAGATION = 8;
        public static int TABLE_COL_CHANGE = 9;
        /// <summary>
        /// Header names in column order; Change, at index 9, is only added to unnamed tables.
        /// </summary>
        public static string[] TABLE_HEADER = new string[] { "Path", "ObjectName", "Inherited", "MembershipPath", "AllowDeny", "Permission", "MemberOf", "Typ", "Propagation", "Change" };

        public static System.Data.DataTable createTableColumns(string name)
        {
            // A null name marks a delta table; a named table is a plain report table.
            System.Data.DataTable table = (name == null) ? new System.Data.DataTable() : new System.Data.DataTable(name);
            try
            {
                // Columns are added in index order so each TABLE_COL_* value matches the column's
                // position; a named table stops at nine columns and an unnamed one gets Change as
                // the tenth.
                table.Columns.Add(TABLE_HEADER[TABLE_COL_PATH], typeof(System.String));
                table.Columns.Add(TABLE_HEADER[TABLE_COL_USER], typeof(System.String));
                table.Columns.Add(TABLE_HEADER[TABLE_COL_INHERIT], typeof(System.String));
                table.Columns.Add(TABLE_HEADER[TABLE_COL_MEMBERPATH], typeof(System.String));
                table.Columns.Add(TABLE_HEADER[TABLE_COL_ALLOW], typeof(System.String));
                table.Columns.Add(TABLE_HEADER[TABLE_COL_PERMIT], typeof(System.String));
                table.Columns.Add(TABLE_HEADER[TABLE_COL_MEMBEROF], typeof(System.String));
                table.Columns.Add(TABLE_HEADER[TABLE_COL_TYP], typeof(System.String));
                table.Columns.Add(TABLE_HEADER[TABLE_COL_PROPAGATION], typeof(System.String));
                /*Add delta column*/
                if (name == null)
                    table.Columns.Add(TABLE_HEADER[TABLE_COL_CHANGE], typeof(System.String));
            }
            catch (Exception ex)
            {
                // Any failure while adding columns makes the method return null rather than a
                // partial table.
                table = null;
            }
            return (table);
        }

        /// <summary>
        /// Appends one row from a ready value array, whose length and order must fit the table's
        /// columns. Locking the table keeps concurrent callers that share it from interleaving
        /// NewRow and Rows.Add. Failures are logged and swallowed, and the same table is returned
        /// either way.
        /// </summary>
        public static System.Data.DataTable addRow(System.Data.DataTable table, object[] ar)
        {
            try
            {
                System.Data.DataRow row;
                lock (table)
                {
                    row = table.NewRow();
                    row.ItemArray = ar;
                    table.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                EPRLibrary.ErrorLog.Exceptions(ex.Message + "traced at addRow()");
            }
            return (table);
        }

        /// <summary>
        /// Appends one row with each value written to its TABLE_COL_* position. Change is written
        /// only when it is given and the table has EPRConst.COL_COUNT_DELTA columns; otherwise it
        /// is left out of the row.
        /// </summary>
        public static System.Data.DataTable addRow(System.Data.DataTable table, string path, string user, string permission, string inherit, string groupInAcl, string membershipPath, string allow, string rowtype, string change = null, string propagation = "")
        {
            try
            {
                System.Data.DataRow row;
                lock (table)
                {
                    row = table.NewRow();
                    row[TABLE_COL_PATH] = path;
                    row[TABLE_COL_USER] = user;
                    row[TABLE_COL_INHERIT] = inherit;
                    row[TABLE_COL_MEMBERPATH] = membershipPath; ;
                    row[TABLE_COL_ALLOW] = allow;
                    row[TABLE_COL_PERMIT] = permission;
                    row[TABLE_COL_MEMBEROF] = groupInAcl;
                    row[TABLE_COL_TYP] = rowtype;
                    row[TABLE_COL_PROPAGATION] = propagation;
                    if (change != null && table.Columns.Count == EPRConst.COL_COUNT_DELTA)
                        row[TABLE_COL_CHANGE] = change;
                    table.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Unlike the array overload, this one logs a failure and then throws again,
                // carrying only the original message.
                EPRLibrary.ErrorLog.Exceptions(ex.Message + "traced at addRow()");
                throw new Exception(ex.Message);
            }
            return (table);
        }

        /// <summary>
        /// Copies every row of another collection into table with ImportRow, which keeps the row's
        /// values and state. Null arguments are logged through the catch, and the table is returned
        /// as given.
        /// </summary>
        public static System.Data.DataTable addRows(System.Data.DataTable table, System.Data.DataRowCollection rows)
        {
            try
            {
                if (table == null || rows == null)
                    throw new Exception("Parameters must not be null");
                foreach (DataRow row1 in rows)
                {
                    table.ImportRow(row1);
                }
            }
            catch (Exception ex)
            {
                EPRLibrary.ErrorLog.Exceptions(ex.Message + "traced at addRows()");
            }
            return (table);
        }

        /// <summary>
        /// Builds a display copy of t with a leading Num column that counts on from start: with
        /// start 100 the first row gets 101 and the second 102. The result has TABLE_MAX_COLS
        /// columns.
        /// </summary>
        public static System.Data.DataTable convert(System.Data.DataTable t, long start)
        {
            System.Data.DataTable r = new System.Data.DataTable();
            r.Columns.Add("Num");
            r.Columns.Add("Path");
            r.Columns.Add("ObjectName");
            r.Columns.Add("Inherited");
            r.Columns.Add("MembershipPath");
            r.Columns.Add("AllowDeny");
            r.Columns.Add("Permission");
            r.Columns.Add("MemberOf");
            r.Columns.Add("Typ");
            r.Columns.Add("Propagation");
            try
            {
                int rows = t.Rows.Count;
                long n = start;
                for (int i = 0; i < rows; i++)
                {
                    object[] localAr = new object[TABLE_MAX_COLS];
                    localAr[0] = ++n;
                    object[] a = t.Rows[i].ItemArray;
                    // Source values land in positions 1 onward, so a source row may have at most
                    // nine values. A longer one makes the copy throw, and the empty catch then
                    // returns only the rows converted before it.
                    System.Array.Copy(a, 0, localAr, 1, a.Length);
                    System.Data.DataRow newRow = r.NewRow();
                    newRow.ItemArray = localAr;
                    r.Rows.Add(newRow);
                }
            }
            catch (Exception) { }
            return (r);
        }

        /// <summary>
        /// Loads a report as a DataTable. A name ending in FILE_REPORT_DB, compared in upper case,
        /// goes to DBExec and any other name to FSExec; a non-empty deltaReportName makes it a
        /// DELTA load. On an exception the table is null and the message goes to exMessage, which
        /// the finally block assigns on every path.
        /// </summary>
        public static System.Data.DataTable loadResult(ClsXmlConfig config, string reportName, string resultPath, string deltaReportName, bool bLoadCompare, out string exMessage)
        {
            string exMsg = null;
            System.Data.DataTable table = null;
            try
            {
                StoreType type = reportName.ToUpper().EndsWith(EPRConst.FILE_REPORT_DB) ? StoreType.DATABASE : StoreType.FILE;
                ReportType reportType = string.IsNullOrEmpty(deltaReportName) ? ReportType.REPORT : ReportType.DELTA;

                string filePath = resultPath + "\\" + reportName;
                // The CSV for a file report sits in a folder named after the report, and the file
                // is named after the profile with its umlauts replaced.
                string filePathSink = resultPath + "\\" + reportName + "\\" + EPRHelper.replaceUmlaut(config.profileName) + EPRConst.FILE_SUFFIX_CSV;

                switch (type)
                {
                    case StoreType.DATABASE:
                        table = DBExec.loadResult(reportType, config, reportName, out exMsg, deltaReportName, bLoadCompare);
                        break;
                    case StoreType.FILE:
                        table = FSExec.loadResult(reportType, filePathSink, out exMsg);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                exMsg = ex.Message;
                table = null;
            }
            finally
            {
                exMessage = exMsg;
            }
            return (table);
        }

        /// <summary>
        /// Works like loadResult but fills and returns an existing ReportData instead of a bare
        /// table.
        /// </summary>
        public static ReportData loadData(ReportData data, ClsXmlConfig config, string resultPath, string deltaReportName, out string exMessage)
        {
            string exMsg = null;
            try
            {
                StoreType type = (data.getReportName().ToUpper().EndsWith(EPRConst.FILE_REPORT_DB)) ? StoreType.DATABASE : StoreType.FILE;
                ReportType reportType = string.IsNullOrEmpty(deltaReportName) ? ReportType.REPORT : ReportType.DELTA;

                string filePathSource = resultPath + "\\" + data.getReportName();
                string filePathSink = resultPath + "\\" + data.getReportName() + "\\" + EPRHelper.replaceUmlaut(config.profileName) + EPRConst.FILE_SUFFIX_CSV;

                switch (type)
                {
                    case StoreType.DATABASE:
                        data = DBExec.loadData(data, reportType, config, out exMsg, deltaReportName);
                        break;
                    case StoreType.FILE:
                        data = FSExec.loadData(data, reportType, filePathSink, out exMsg);
                        // For file reports the counts come from the CSV trailer. If it can't be
                        // read, getEntryCountFromFile returns null and the next line throws; the
                        // catch then reports the message while data keeps what FSExec loaded.
                        DataReport dataReport = getEntryCountFromFile(new System.IO.FileInfo(filePathSink));
                        data.setTableSize(dataReport.getAmount());
                        data.setAmountErrors(dataReport.getErrors());
                        break;
                }
            }
            catch (System.Exception ex)
            {
                exMsg = ex.Message;
            }
            finally
            {
                exMessage = exMsg;
            }
            return (data);
        }

        /// <summary>
        /// Splits one CSV line at every semicolon, with no special handling of quoted fields; an
        /// empty string yields one empty value.
        /// </summary>
        public static object[] splitDataRow(string row)
        {
            return row.Split(';');
        }

        /*Read last bytes of file to get the amount of entries and errors*/
        public static DataReport getEntryCountFromFile(System.IO.FileInfo fi)
        {
            // Returns a DataReport whose amount and error count are parsed from the text after the
            // file's last line break, with that text's first three characters skipped, in the form
            // "amount:errors". A missing file, a tail with no line break or unparsable numbers all
            // yield null.
            DataReport dataReport = null;
            FileStream stream = null;
            // Only the tail is read, so the last line and the line break before it must fit in 50
            // bytes.
            int sizeToRead = 50;
            try
            {
                stream = new FileStream(fi.FullName, FileMode.Open);

                int fileLength = (int)stream.Length;
                byte[] data = new byte[sizeToRead];
                // Positions the stream 50 bytes before the end; a shorter file, such as the lone
                // trailer of a delta without differences, is read whole.
                stream.Position = Math.Max(0, fileLength - sizeToRead);
                // The tail's start offset; zero means the whole file was read.
                long index = stream.Seek(0, SeekOrigin.Current);
                int bytesRead = stream.Read(data, 0, sizeToRead);
                StringBuilder sb = new StringBuilder();
                Encoding enc = Encoding.UTF8;
                string results = "";
                // Line breaks become "###" so the last break in the tail can be found with one
                // LastIndexOf call. A file read whole gets one in front of its first line, in
                // place of its byte order mark.
                results = ((index == 0 ? "\r\n" : "") + enc.GetString(data, 0, bytesRead).TrimStart('\uFEFF')).Replace("\r\n", "###");
                int iEnd = results.LastIndexOf("###");
                if (iEnd >= 0)
                {
                    // Starts three characters past the end of the marker: a tail ending
                    // "###abc42:3" gives "42:3".
                    string resultsFinal = results.Substring(iEnd + 3 + 3 /*###*/);
                    string[] countParts = resultsFinal.Split(':');
                    // With "42:3" this gives amount 42 and errors 3. Fewer than two parts or
                    // non-numeric text throws, and the empty catch turns that into a null result.
                    dataReport = new DataReport(0, fi.Name, long.Parse(countParts[0]), long.Parse(countParts[1]));
                }
            }
            catch (Exception) { }
            finally
            {
                // The stream is closed here even when reading or parsing has failed.
                if (stream != null)
                    stream.Close();
            }
            return (dataReport);
        }


    }
}
