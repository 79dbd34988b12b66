/*
 * Shows permission report rows held in a ReportData object in a virtual-mode list view, loading
 * pages from a database or file store through DataHandler.loadData as the list view asks for them.
 * A caller first runs setCurrentSelection to bind the profile, result path and store type, then
 * setReport to install data; setReport runs initialize to rebuild the columns and showReport to
 * size the list, both on the list view's thread through Invoke. RetrieveVirtualItem builds each
 * visible row with buildViewItem, and CacheVirtualItems reloads the page when the requested range
 * leaves the cached window. Filtering, sorting and the well-known SID switch rewrite the filter or
 * sort state in the shared data object and reload from record 0, and they are only enabled for the
 * database store. The flags bNewReport and bReportLoaded record whether old data must be discarded
 * and whether a valid table is present.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using EPRLibrary;
using System.Threading;

namespace EPR
{
    public partial class ReportViewMenuBarControl : UserControl
    {
        /// <summary>
        /// Lower bound in pixels that lv_ReportView_ColumnWidthChanged enforces on every column.
        /// </summary>
        private const byte   MIN_COLUMN_SIZE    = 50;
        private const ushort FileExceedLimit    = 20000;

        /// <summary>
        /// Signature used to run initialize on the list view's thread through Invoke, from
        /// setReport and resetView.
        /// </summary>
        public delegate void initializeCallback(EPRNodeTag tag);
        /// <summary>
        /// Signature used by setReport to run showReport on the list view's thread through Invoke.
        /// </summary>
        private delegate void showReportCallback(EPRNodeTag tag);

        /// <summary>
        /// Set by setCurrentSelection; passed to every DataHandler.loadData call and used to pick
        /// the store type and result path.
        /// </summary>
        private ClsXmlConfig profile        = null;
        /// <summary>
        /// Serialises setReport so two calls cannot interleave their data swap and view rebuild.
        /// </summary>
        private object       bindLock       = new object();
        /// <summary>
        /// Shared paging state: table page, start record, page size, filter and sort. Each loadData
        /// call replaces this reference with the object it returns.
        /// </summary>
        private ReportData   data           = null;
        /// <summary>
        /// For REPORT it is the profile's result path; for DELTA it is a path under
        /// EPRConst.ResultsDelta built from the profile and delta profile names.
        /// </summary>
        private string       resultPath     = "";
        private bool         isWellKnownSid = false;
        /// <summary>
        /// Current tree selection; its ReportViewType decides the columns and row layout, and its
        /// ReportType decides the result path.
        /// </summary>
        private EPRNodeTag   tag            = null;

        // control flags
        private bool bNewReport     = false;
        /// <summary>
        /// True only after setReport or setReportData has installed a data object whose table is
        /// valid; clearReportView(true) and resetView clear it.
        /// </summary>
        private bool bReportLoaded  = false;

        // work vars
        private int idxVirtualSelection = -1;

        //**********************************************************
        // public area 
        //**********************************************************
        public ReportViewMenuBarControl()
        {
            InitializeComponent();

            // Gives data a non-null value before setReport or setReportData installs a loaded one.
            data = new ReportData();

            this.btnSaveAs.Enabled = true;

            // Virtual-Listview
            this.lv_ReportView.VirtualMode = true;
            // In virtual mode the list view holds no items of its own; rows are built on demand in
            // lv_ReportView_RetrieveVirtualItem from the current data page.
            this.lv_ReportView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lv_ReportView_RetrieveVirtualItem);
        }
        /// <summary>
        /// With b true, the next initialize discards the loaded table and resets the popup menu,
        /// and the report counts as not loaded. With b false, the report counts as loaded and
        /// nothing is discarded.
        /// </summary>
        public void clearReportView(bool b)
        {
            bNewReport = b;
            bReportLoaded = !b;
        }
        public bool isReportLoaded()
        {
            return bReportLoaded;
        }
        /// <summary>
        /// Rebuilds the list view for the given tag. It disables the list, clears columns and
        /// items, and refills the column combo; when bNewReport is set it first throws away the old
        /// table. It then sets the columns for the report and view type and sizes the virtual list
        /// to the current table. Errors are only written to the console.
        /// </summary>
        public void initialize(EPRNodeTag tag)
        {
            this.tag = tag;
            try
            {
                // settings
                this.lv_ReportView.SelectedIndices.Clear();
                // SubItems[1] is the Filter submenu; its entries 4 and 5 are the group-in-ACL and
                // membership-path filters, whose columns only exist in views other than
                // SystemManagerView (see buildViewItem).
                bool bMemberSpecial = (tag.ReportViewType != ReportViewType.SystemManagerView) ? true : false;
                this.btnPop.SubItems[1].SubItems[4].Enabled = bMemberSpecial;
                this.btnPop.SubItems[1].SubItems[5].Enabled = bMemberSpecial;

                // first init table
                this.lv_ReportView.Enabled = false;
                // Clear removes columns as well as items, so setViewColumns below must rebuild
                // them.
                this.lv_ReportView.Clear();
                DataViews.addComboxItems(this.cmbFilter, tag.ReportViewType);
                
                // changed report -> now delete loaded data
                if (bNewReport)
                {
                    // reset pop up
                    this.btnPop = DataViews.resetPopupButton(this.btnPop, tag.ReportViewType);

                    this.lv_ReportView.Visible = false;
                    // Lets the hidden list repaint before the table is cleared.
                    Application.DoEvents();

                    // clear the old data
                    if (null != this.data)
                        this.data.clearTable();
                    // Forces a collection after the old table is dropped, then blocks the UI
                    // thread for one second.
                    System.GC.Collect();
                    System.Threading.Thread.Sleep(1000);      // wait a second -> the garbage collector may work ...
                }

                // determine the correct list view, based on parameter treeViewIndex
                string[] cols = DataViews.getColumnsManagerView(tag.ReportType, tag.ReportViewType);
                // setViewColumns returns the list view it configured, and the result is stored
                // back into the field.
                this.lv_ReportView = DataViews.setViewColumns(this.lv_ReportView, cols); // Set report view columns

                // set table size
                this.setVirtualListSize();
                this.lv_ReportView.Invalidate();
                Application.DoEvents();
            }
            catch (Exception ex) { System.Console.WriteLine("Manager.initialize: " + ex.Message); }
            finally
            {
                // Runs in finally, so an exception during the rebuild never leaves the view
                // disabled.
                this.lv_ReportView.Enabled = true;
                Application.DoEvents();
            }
        }
        public ClsXmlConfig getProfile()
        {
            return this.profile;
        }
        public EPRNodeTag getTag()
        {
            return this.tag;
        }
        /// <summary>
        /// Binds the control to a profile and tree selection before any data arrives. It clears the
        /// search inputs, records the profile and report names in data, picks resultPath and sets
        /// the store type. Any ReportType other than REPORT or DELTA leaves resultPath as the
        /// previous selection set it. The filter controls are enabled only for the DATABASE store.
        /// </summary>
        public void setCurrentSelection(ClsXmlConfig config, EPRNodeTag tag, string reportName)
        {
            this.profile = config;
            this.tag = tag;
            this.txtSearch.Text = "";
            this.cmbFilter.SelectedIndex = -1;
            data.setProfileName(config.profileName);
            data.setReportName(reportName);

            // determine search values
            switch (tag.ReportType)
            {
                case ReportType.REPORT:
                {
                    this.resultPath = this.profile.resultPath;
                    break;
                }
                case ReportType.DELTA:
                {
                    // Example: profile "A" with delta profile "B" gives ResultsDelta + "\A\B".
                    this.resultPath = EPRConst.ResultsDelta + @"\" + profile.profileName + @"\" + tag.DeltaProfileName;
                    break;
                }
            }

            // now enable/disable search
            StoreType store = XMLHandler.getStoreType(profile);
            data.setStoreType(store);
            bool bState = (StoreType.DATABASE == store) ? true : false;
            this.chkWellKnownSID.Enabled = bState;
            this.cmbFilter.Enabled = bState;
            this.txtSearch.Enabled = bState;
            this.btnStartFilter.Enabled = bState;
            this.btnClearFilter.Enabled = bState;
        }

        //**********************************************************
        // privates area 
        //**********************************************************
        private void setVirtualListSize()
        {
            // The list length is taken from the row count of data's table; getTableSize is only
            // logged beside it.
            int sizeTable = data.getTable().Rows.Count;

            // only reset the virtual list size if not yet done
            if (this.lv_ReportView.VirtualListSize != sizeTable)
            {
                // VirtualMode is set again here because lv_ReportView_RetrieveVirtualItem switches
                // it off after a retrieve error.
                this.lv_ReportView.VirtualMode = true;
                this.lv_ReportView.VirtualListSize = sizeTable;
            }
            System.Console.WriteLine("Table size: " + data.getTableSize() + ", " + sizeTable);
        }
        /// <summary>
        /// Toggles visibility only; data and columns are untouched.
        /// </summary>
        public void showReportView()
        {
            this.lv_ReportView.Visible = true;
        }
        public void hideReportView()
        {
            this.lv_ReportView.Visible = false;
        }
        /// <summary>
        /// Reloads the page that contains index. For index 0 it also rebuilds the condition filter
        /// from the combo and search text, and after loading it reinstalls the data and resizes the
        /// list. For any other index only the cached page moves. Exceptions are swallowed.
        /// </summary>
        private void reloadData(int index, bool bAdditiv)
        {
            string sqlError = null;
            try
            {
                // set the filter
                if (0 == index)
                {
                    string filter0 = data.getConditionFilter();
                    string filter1 = DataViews.makeFilter(filter0, this.cmbFilter, this.txtSearch.Text, bAdditiv, tag.ReportViewType);
                    // A null result from makeFilter means no new condition, so the previous filter
                    // stays.
                    data.setConditionFilter((null == filter1) ? filter0 : filter1);
                }

                // determine the cached area to be loaded
                data.setRequiredRecord(index);

                // reload
                data = DataHandler.loadData(data, profile, resultPath, this.tag.DeltaProfileName, out sqlError);

                // dataset changed -> update virtual listview
                if (0 == index)
                {
                    this.setReportData(this.data);
                    this.setVirtualListSize();
                }
            }
            catch (Exception) { }
            finally
            {
                // The search inputs are cleared whether the load succeeded or not.
                this.txtSearch.Text = "";
                this.cmbFilter.SelectedIndex = -1;
                this.lv_ReportView.Invalidate();
            }
        }
        /// <summary>
        /// Shows a modal dialog with the report's identifiers, both row counts, error count, page
        /// size and SQL command; any failure is ignored.
        /// </summary>
        private void showInfoData()
        {
            try
            {
                TableInfo ti = new TableInfo(this.data.getReportName(),
                                             this.data.getReportType(),
                                             this.data.getStoreType(),
                                             this.data.getProfileID(),
                                             this.data.getDeltaProfileID(),
                                             this.data.getReportID(),
                                             this.data.getTableSize(), 
                                             this.data.getTable().Rows.Count,
                                             this.data.getAmountErrors(),
                                             this.data.getPageSize(),
                                             this.data.getSqlCommand());
                frmTableInfo window = new frmTableInfo(ti);
                window.ShowDialog(this);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Shared path for filter, sort and well-known SID changes. It combines the current
        /// condition with the combo and search input, resets to record 0, reloads through
        /// DataHandler, then reinstalls data and resizes the list. It returns at once for the FILE
        /// store. bAdditiv is passed to makeFilter. An SQL error from loadData is shown only after
        /// the cursor and inputs are reset.
        /// </summary>
        private void applyFilter(bool bAdditiv)
        {
            string sqlError = null;
            try
            {
                // for the moment only the database store can be filtered!
                if (StoreType.FILE == this.data.getStoreType())
                    return;

                Cursor.Current = Cursors.WaitCursor;

                // set the filter
                string filter0 = data.getConditionFilter();
                string filter1 = DataViews.makeFilter(filter0, this.cmbFilter, this.txtSearch.Text, bAdditiv, tag.ReportViewType);
                data.setConditionFilter( (null == filter1) ? filter0 : filter1 );
                // Record 0 because a new filter or sort changes the row set and order, so an
                // earlier page offset would no longer match.
                data.setRequiredRecord(0);

                // reload the with the filter
                data = DataHandler.loadData(data, profile, resultPath, this.tag.DeltaProfileName, out sqlError);

                // dataset changed -> update virtual listview
                this.setReportData(this.data);
                this.setVirtualListSize();
            }
            catch (Exception) { }
            finally
            {
                this.txtSearch.Text = "";
                this.cmbFilter.SelectedIndex = -1;
                this.lv_ReportView.Invalidate();
                Cursor.Current = Cursors.Default;

                // sqlError stays null if an exception occurs before loadData sets it, so no box
                // appears then.
                if (null != sqlError)
                    MessageBoxEx.Show(this, sqlError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Re-enables every column entry in the Filter submenu that setFilterItem disabled, wipes
        /// the sort and condition, then reloads through applyFilter.
        /// </summary>
        private void clearFilter()
        {
            try
            {
                this.cmbFilter.SelectedIndex = -1;
                this.txtSearch.Text = String.Empty;
                SubItemsCollection subItems = this.btnShowFilter.SubItems;
                foreach (ButtonItem sub in subItems)
                    sub.Enabled = true;
                data.setSorting("");
                data.setConditionFilter("");
                // Non-additive with empty inputs; if makeFilter returns null, the empty condition
                // just set is kept.
                applyFilter(false);
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in ClearFilter(), ReportViewMenuBarControl.cs" + ex.Message);
            }
        }
        /// <summary>
        /// Forces a full rebuild with the current tag: setting the flags makes initialize, run on
        /// the list view's thread, discard the loaded table.
        /// </summary>
        public void resetView()
        {
            bNewReport = true;
            bReportLoaded = false;
            this.lv_ReportView.Invoke(new initializeCallback(initialize), tag);
        }
        /// <summary>
        /// Installs data without touching the view; bReportLoaded follows the table's validity, and
        /// bNewReport is cleared so the next initialize keeps this table.
        /// </summary>
        public void setReportData(ReportData data)
        {
            this.data = data;
            bReportLoaded = ((null != data) && (true == data.isTableValid())) ? true : false;
            bNewReport = false;
        }
        public ReportData getReportData()
        {
            return this.data;
        }
        /// <summary>
        /// Installs a newly loaded report under bindLock, with each UI step marshalled through
        /// Invoke on lv_ReportView. Null or invalid data leaves the previous this.data in place and
        /// only shows it again. On any exception the control falls back to an unloaded state, and
        /// initialize runs with bNewReport set, which clears the table.
        /// </summary>
        public void setReport(EPRNodeTag tag, ReportData data)
        {
            lock (bindLock)
            {
                // changed report -> now refresh and load data
                this.lv_ReportView.Invoke(new MethodInvoker(delegate { this.chkWellKnownSID.Checked = false; }));
                try
                {
                    // data is available
                    if ((null != data) && (true == data.isTableValid()))
                    {
                        this.data = data;
                        bNewReport = false;
                        // An empty table is reset through resetTable before initialize sizes the
                        // list.
                        if (0 >= data.getTable().Rows.Count)
                            data.resetTable();
                        // bNewReport is false here, so initialize keeps this table instead of
                        // clearing it.
                        this.lv_ReportView.Invoke(new initializeCallback(initialize), tag);
                    }

                    bReportLoaded = ((null != this.data) && (true == this.data.isTableValid())) ? true : false;
                    this.lv_ReportView.Invoke(new showReportCallback(showReport), tag);
                }
                catch (Exception ex)
                {
                    CLogger.Log("Error occurred in setReport(), ReportViewMenuBarControl.cs, " + ex.Message);
                    // Forces initialize to clear whatever table is loaded.
                    bNewReport = true; 
                    bReportLoaded = false;
                    this.lv_ReportView.Invoke(new initializeCallback( initialize ), tag);
                }
            }
        }
        /// <summary>
        /// Sizes the virtual list and makes it visible. It then widens the view by one pixel and
        /// back, with DoEvents in between, to force a layout pass. The resize sits in finally, so
        /// it runs even if setVirtualListSize throws.
        /// </summary>
        private void showReport(EPRNodeTag tag)
        {
            try
            {
                setVirtualListSize();
            }
            catch (Exception) { }
            finally
            {
                this.lv_ReportView.Visible = true;
                this.lv_ReportView.Invalidate();
                this.lv_ReportView.Refresh();

                // build column
                Size initialSize = new Size();
                initialSize.Height = this.lv_ReportView.Size.Height;
                // Example: a 727-pixel-wide view becomes 728, then returns to 727.
                initialSize.Width = this.lv_ReportView.Size.Width + 1;
                this.lv_ReportView.Size = initialSize;
                Application.DoEvents();
                initialSize.Width = this.lv_ReportView.Size.Width - 1;
                this.lv_ReportView.Size = initialSize;
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Maps row idx of data's table onto the column order set by initialize. The order is path,
        /// user, permission, inherited; then member-of and member-path for the functional and
        /// technical views; then allow/deny, type and propagation; and last the change column for
        /// delta reports. Throws when the row is missing, so the retrieve handler reports it.
        /// </summary>
        private ListViewItem buildViewItem(int idx)
        {
            ListViewItem lvi = null;
            // Subitem index of the allow column: 4 after the four common columns, or 6 when the
            // two membership columns come before it.
            int idxColorAllow = 4;
            object[] row = data.getRow(idx);
            // A null row means idx is not among the loaded rows. The message gives idx one-based,
            // beside getTableSize and the SQL command.
            if (null == row)
                throw new Exception("The requested data does not exist in the actual retrieved data. Please review your database-connection or file access. Requested index = " + (idx + 1).ToString() + ". Actual rows: " + data.getTableSize().ToString() + ".\r\n" + data.getSqlCommand());

            // build item and common again
            lvi = new ListViewItem(row[DataViews.VIEW_COL_PATH].ToString());
            lvi.SubItems.Add(row[DataViews.VIEW_COL_USER].ToString());
            // Only the text before the first '(' is shown, so "Modify (x)" appears as "Modify ".
            lvi.SubItems.Add(row[DataViews.VIEW_COL_PERMIT].ToString().Split(new char[] { '(' })[0]);
            lvi.SubItems.Add(row[DataViews.VIEW_COL_INHERIT].ToString());
            switch (tag.ReportViewType)
            {
                case ReportViewType.SystemManagerView:
                {
                    break;
                }
                case ReportViewType.FunctionalManagerView:
                case ReportViewType.TechnicalManagerView:
                {
                    lvi.SubItems.Add(row[DataViews.VIEW_COL_MEMBEROF].ToString());
                    lvi.SubItems.Add(row[DataViews.VIEW_COL_MEMBERPATH].ToString());
                    idxColorAllow = 6;
                    break;
                }
            }

            // common fields
            string allow = row[DataViews.VIEW_COL_ALLOW].ToString();
            lvi.SubItems.Add(allow);
            // Any value other than exactly "Allow" is coloured red.
            lvi.SubItems[idxColorAllow].BackColor = allow.Equals("Allow") ? Color.White : Color.Red;
            lvi.SubItems.Add(row[DataViews.VIEW_COL_TYP].ToString());
            lvi.SubItems.Add(row[DataViews.VIEW_COL_PROPAGATION].ToString());

            // delta
            if (ReportType.DELTA == data.getReportType())
            {
                // The change column sits three after allow (allow, type, propagation, change):
                // index 7 in the system view and 9 in the membership views.
                idxColorAllow += 3;
                string change = row[DataViews.VIEW_COL_CHANGE].ToString();
                lvi.SubItems.Add(change);
                // Any value other than exactly "Added" is coloured red.
                lvi.SubItems[idxColorAllow].BackColor = change.Equals("Added") ? Color.Green : Color.Red;
            }
            return lvi;
        }
        
        //**********************************************************
        // buttons event-handler implementation
        //**********************************************************
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            clearFilter();
        }
        /// <summary>
        /// Saves the loaded table as CSV. It refuses when VirtualListSize exceeds the page size,
        /// because then the table does not hold every listed row; for example, 5000 list rows with
        /// a page size of 1000 shows the information box.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // determine table size
                int size = this.lv_ReportView.VirtualListSize;

                // reset file because NOT all data is in the report-view
                if (size > this.data.getPageSize())
                {
                    string msg = "Because the size of the report exceeds the amount of items in the view,\r\nyou should first filter the report before you can save it as a CSV file!\r\nCurrently only reports which are stored into a database can be filtered!";
                    MessageBoxEx.Show(this, msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // OK, this allows access to save the data
                string errorMsg = null;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = data.getReportName() + EPRConst.FILE_SUFFIX_CSV;
                if (DialogResult.OK == saveFileDialog.ShowDialog())
                {
                    // if the file exists - it is also no error !!!
                    string saveFileName = saveFileDialog.FileName;
                    // Deletes any existing file first; SaveFileDialog asks before overwriting by
                    // default.
                    if (File.Exists(saveFileName))
                        File.Delete(saveFileName);

                    // save table as csv
                    if (false == FSExec.writeCSV(this.tag.ReportType, saveFileName, this.data.getTable(), 0, true, out errorMsg))
                    {
                        // writeCSV may fail without a message, so a null errorMsg becomes an empty
                        // suffix.
                        string msgTmp = (null != errorMsg) ? errorMsg : "";
                        throw new Exception("The data could not be saved! " + msgTmp);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The list view calls this with the range it is about to request. When that range falls
        /// outside the cached page, data is repositioned at e.StartIndex and reloaded, so later
        /// RetrieveVirtualItem calls find their rows. Example: with start record 0 and page size
        /// 1000, the range 990 to 1010 triggers a reload starting at 990.
        /// </summary>
        private void lv_ReportView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // within the cache: the page holds the start record and the page size - 1 rows after it
            if ((e.StartIndex >= data.getStartRecord()) && (e.EndIndex < (data.getStartRecord() + data.getPageSize())))
                return;

            // reload the new batch
            try
            {
                string sqlError = null;
                this.Cursor = Cursors.WaitCursor;

                // determine the cached area to be loaded
                data.setRequiredRecord(e.StartIndex);

                // reload
                data = DataHandler.loadData(data, profile, resultPath, this.tag.DeltaProfileName, out sqlError);
                System.Console.WriteLine("New Cache = " + e.StartIndex + ". First = " + data.getStartRecord() + ", last = " + data.getEndRecord());
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Ex. cachevi: " + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Supplies each row the list view draws by building it from the current page. On any
        /// failure virtual mode is switched off and a warning is shown; setVirtualListSize turns it
        /// back on at the next initialize, showReport or filter.
        /// </summary>
        private void lv_ReportView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // where to get it from ...
                int idxItem = e.ItemIndex;
                // A pending selection index is cleared by the retrieve of its own row. Every
                // retrieve builds the row at e.ItemIndex.
                if (this.idxVirtualSelection == idxItem)
                    this.idxVirtualSelection = -1;

                // build the itemview
                ListViewItem lvi = buildViewItem(idxItem);
                if (null == lvi)
                    throw new Exception("Data retrieve Error, please check data connection or file access!");
                e.Item = lvi;
            }
            catch (Exception ex)
            {
                this.lv_ReportView.VirtualMode = false;
                MessageBox.Show("Data retrieve Error: " + ex.Message, "EPR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Console.WriteLine("VirtualItem Exception, ex = " + ex.Message);
            }
        }
        /// <summary>
        /// Sorts on the server side, only for the database store and only when the whole (filtered)
        /// result fits in one page. The clicked column is mapped to a table column name, and
        /// applyFilter(true) reloads with the new sort.
        /// </summary>
        private void lv_ReportView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                if (StoreType.FILE == this.data.getStoreType())
                {
                    MessageBox.Show("Sorting is only available when Store is SQL", "EPR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (data.getTableSize() > data.getPageSize())
                {
                    MessageBox.Show("Sorting is only available if the current (filtered) view contains less or equal then " + data.getPageSize() + " elements. Your current view consists of " + data.getTableSize() + " elements. Please filter your view.", "EPR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                
                // determine clicked sorting column
                int index = e.Column;
                int colCount = this.lv_ReportView.Columns.Count;
                // With 5 to 7 columns, a click on the last column is shifted by two before the
                // lookup, so column 6 of 7 becomes 8; other columns, and other column counts, pass
                // through unchanged.
                switch (colCount)
                {
                    case 5:
                    case 6:
                    case 7:
                    {
                        index = e.Column;
                        if (index == (colCount - 1)) index += 2;
                        break;
                    }
                }
                string columnNam = DataViews.getTableColumnName(index);

                // set sorting and apply the filter
                data.setSorting(columnNam);
                applyFilter(true);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CLogger.Log("Error occurred in lv_ReportView_ColumnClick(), ReportViewMenuBarControl.cs" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.lv_ReportView.Invalidate();
            }
        }
        private void btnStartFilter_Click(object sender, EventArgs e)
        {
            // With no column selected in the combo there is nothing to filter on.
            if (this.cmbFilter.SelectedIndex < 0)
                return;
            applyFilter(false);
        }
        /// <summary>
        /// Stores the checkbox state in data and reloads from record 0 through applyFilter; for the
        /// FILE store applyFilter returns at once.
        /// </summary>
        private void chkWellKnownSID_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                this.isWellKnownSid = (true == this.chkWellKnownSID.Checked) ? true : false;
                data.setWkSidFilter(this.isWellKnownSid);
                applyFilter(false);
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in chkWellKnownSID_CheckedChanged(), ReportViewMenuBarControl.cs" + ex.Message);
            }
        }
        /// <summary>
        /// Filters by the context-menu column, using the value in the selected row. It selects the
        /// combo item matching the menu entry's text and copies that column's cell into the search
        /// box; the cell index is the combo's SelectedIndex, so the combo order must match the
        /// column order. It then disables the entry so the same column is not added twice and
        /// applies the filter additively. Failures, such as no selected row, are ignored.
        /// </summary>
        private void setFilterItem(object sender)
        {
            try
            {
                // reset column filter
                this.cmbFilter.SelectedItem = (null != sender) ? sender.ToString() : String.Empty;

                // set filter text from column
                this.txtSearch.Text = this.lv_ReportView.Items[this.lv_ReportView.SelectedIndices[0]].SubItems[this.cmbFilter.SelectedIndex].Text;

                // Disable corresponding menu item
                SubItemsCollection subItems = this.btnShowFilter.SubItems;
                foreach (ButtonItem it in subItems)
                {
                    if (sender.ToString().Equals(it.Text))
                    {
                        it.Enabled = false;
                        break;
                    }
                }
                // Additive, so this column's condition is combined with those already set.
                applyFilter(true);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// All eight column entries share setFilterItem; the sender's text selects the column.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e) { setFilterItem(sender); }
        private void btnUser_Click(object sender, EventArgs e) { setFilterItem(sender); }
        private void btnAccess_Click(object sender, EventArgs e) { setFilterItem(sender); }
        private void btnInherited_Click(object sender, EventArgs e) { setFilterItem(sender); }
        private void btnACL_Click(object sender, EventArgs e) { setFilterItem(sender); }
        private void btnMembership_Click(object sender, EventArgs e) { setFilterItem(sender); }
        private void btnAllowDeny_Click(object sender, EventArgs e) { setFilterItem(sender); }
        private void btnType_Click(object sender, EventArgs e) { setFilterItem(sender); }
        /// <summary>
        /// Opens Explorer on the selected row's path: the folder itself, or a file's parent folder.
        /// When nothing is selected, or the path is gone, dir stays empty and Explorer starts
        /// without a path.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            string dir = "";
            if (this.lv_ReportView.SelectedIndices.Count > 0)
            {
                string filename = this.lv_ReportView.Items[this.lv_ReportView.SelectedIndices[0]].SubItems[0].Text;

                // is it a directory ?
                if (Directory.Exists(filename))
                {
                    dir = new DirectoryInfo(filename).FullName;
                }
                // should be a file
                else if (File.Exists(filename))
                {
                    dir = Directory.GetParent(filename).FullName;
                }
                else
                {
                    MessageBoxEx.Show(this, "The file or folder '" + filename + "' does not longer exists!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            Process.Start("explorer.exe", dir);
        }
        private void lv_ReportView_MouseClick(object sender, MouseEventArgs e)
        {
            string but = e.Button.ToString();
            switch (but)
            {
                case "Right":
                {
                    if (this.lv_ReportView.SelectedIndices.Count > 0)
                    {
                        // Matches the filter controls set in setCurrentSelection: the Filter
                        // submenu is enabled only for the database store.
                        this.btnShowFilter.Enabled = (StoreType.DATABASE == this.data.getStoreType()) ? true : false;
                    }
                    break;
                }
            }
        }
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // btnStartFilter_Click reads neither argument, so passing nulls is fine.
                if (e.KeyCode == Keys.Return)
                    btnStartFilter_Click(null, null);
            }
            catch (Exception) { }
        }
        private void lv_ReportView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (this.lv_ReportView.Columns.Count > 0)
            {
                for (int i = 0; i < this.lv_ReportView.Columns.Count; i++)
                {
                    // A column narrowed below the minimum is widened back; that raises this event
                    // again, but then no column is below the minimum, so the handler does nothing
                    // more.
                    if (this.lv_ReportView.Columns[i].Width < MIN_COLUMN_SIZE)
                        this.lv_ReportView.Columns[i].Width = MIN_COLUMN_SIZE;
                }
            }
        }
        private void lv_ReportView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first selected index is kept as a pending index until its row is retrieved. It
            // is reset to -1 when nothing is selected.
            this.idxVirtualSelection = -1;
            if (this.lv_ReportView.SelectedIndices.Count > 0)
            {
                // MultiSelect is off, so only one index can be selected.
                this.idxVirtualSelection = this.lv_ReportView.SelectedIndices[0];
            }
        }
        private void btnTableInfo_Click(object sender, EventArgs e)
        {
            this.showInfoData();
        }

        private void chkWellKnownSID_Click(object sender, EventArgs e)
        { }
    }//end class

}
