/*
 * Configures the list views, filter combo boxes and popup menus that show profiles, reports and
 * permission entries, using fixed tables of column captions and widths. A caller picks a column
 * set: profile, report, or one of three manager views, where each manager view has a delta variant
 * ending in a Difference column. It passes that set to setViewColumns, which looks up each
 * caption's width in OBJ_HEADER, and then appends rows through addListValues. Row-filter text is
 * built from a combo box selection by mapping the selected entry's position through
 * VIEW_TABLE_MAPPING to a table column name. The order of the caption arrays and of that mapping
 * must therefore stay aligned.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace EPRLibrary
{
    public static class DataViews
    {
        /// <summary>
        /// Captions used as column headers; TXT_USER and TXT_NAME share the text "Name", so both
        /// match the same OBJ_HEADER entries.
        /// </summary>
        private const string TXT_PROFILE = "Profile";
        private const string TXT_DELTAPROFILE = "Delta Profile";
        private const string TXT_PATH = "Path";
        private const string TXT_PERMIT = "Permission";
        private const string TXT_INHERIT = "Inherited";
        private const string TXT_ALLOWDENY = "Allow/Deny";
        private const string TXT_USER = "Name";
        private const string TXT_TYPE = "Type";
        private const string TXT_NAME = "Name";
        private const string TXT_GROUPINACL = "Group in ACL";
        private const string TXT_MEMBERPATH = "Membership Path";
        private const string TXT_REPORTPATH = "Report Path";
        private const string TXT_REPORTNAME = "Report Name";
        private const string TXT_STORETYPE = "Store Type";
        private const string TXT_REPORTTYPE = "Report Type";
        private const string TXT_NUMENTRIES = "Number of entries";
        private const string TXT_NUMERRORS = "Number of errors";
        private const string TXT_PROPAGATION = "Propagation";
        private const string TXT_CHANGE = "Difference";

        /// <summary>
        /// Row filters take the form Column = 'value'; an empty string filters nothing.
        /// </summary>
        private const string VIEW_FILTER_EMPTY = "";
        private const string VIEW_FILTER_ADUSER = "Typ = 'ADUser'";
        /// <summary>
        /// The system manager default filter compares MembershipPath against this same text, so the
        /// two must change together.
        /// </summary>
        public const string DirectPermission = "Direct Permission";
        private const string VIEW_MANAGERSYSTEM_FILTERDEFAULT = "MembershipPath = 'Direct Permission'";
        private const string VIEW_MANAGERFUNCTIONAL_FILTERDEFAULT = "Typ = 'ADUser'";
        private const string VIEW_MANAGERTECHNICAL_FILTERDEFAULT = "";

        /// <summary>
        /// Positions inside each OBJ_HEADER row: caption, pixel width, filter.
        /// </summary>
        private const int OBJ_COL_NAME = 0;
        private const int OBJ_COL_WIDTH = 1;
        private const int OBJ_COL_FILTER = 2;


        public static int VIEW_COL_PATH = 0;
        public static int VIEW_COL_USER = 1;
        public static int VIEW_COL_INHERIT = 2;
        public static int VIEW_COL_MEMBERPATH = 3;
        public static int VIEW_COL_ALLOW = 4;
        public static int VIEW_COL_PERMIT = 5;
        public static int VIEW_COL_MEMBEROF = 6;
        public static int VIEW_COL_TYP = 7;
        public static int VIEW_COL_PROPAGATION = 8;
        public static int VIEW_COL_CHANGE = 9;

        public enum RowType { Local, ADUser, ADGroup, WKSID, Warning }

        static ResourceManager rmEPR = new ResourceManager("EPR.Resources.EPR", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Width table searched by caption in setViewColumns; a caption absent here gets no column.
        /// "Name" appears twice with equal widths, and since the lookup keeps the last match, a
        /// differing second width would win.
        /// </summary>
        private static object[][] OBJ_HEADER = 
        {                       
            new object[]{TXT_PROFILE, 200, string.Empty},
            new object[]{TXT_DELTAPROFILE, 200, string.Empty},
            new object[]{TXT_STORETYPE, 100, string.Empty},
            new object[]{TXT_PATH, 200, string.Empty},
            new object[]{TXT_NAME, 200, string.Empty},            
            new object[]{TXT_PERMIT, 150, string.Empty},
            new object[]{TXT_INHERIT, 50, string.Empty},
            new object[]{TXT_ALLOWDENY, 80, string.Empty},
            new object[]{TXT_TYPE, 80, string.Empty},
            new object[]{TXT_CHANGE, 80, string.Empty},
            new object[]{TXT_GROUPINACL, 170, string.Empty},
            new object[]{TXT_MEMBERPATH, 100, string.Empty},
            new object[]{TXT_NAME, 200, string.Empty},            
            new object[]{TXT_REPORTPATH, 400, string.Empty},
            new object[]{TXT_REPORTNAME, 300, string.Empty},
            new object[]{TXT_REPORTTYPE, 150, string.Empty},
            new object[]{TXT_NUMENTRIES, 100, string.Empty},            
            new object[]{TXT_PROPAGATION, 100, string.Empty},            
            new object[]{TXT_NUMERRORS, 100, string.Empty}
        };

        /// <summary>
        /// Translates a position in the full manager column order (Path, Name, Permission, ...,
        /// Difference) into the table column name taken from DataHandler; an index outside 0 to 9
        /// throws IndexOutOfRangeException.
        /// </summary>
        static public string getTableColumnName(int idx)
        {
            return VIEW_TABLE_MAPPING[idx][1];
        }

        /// <summary>
        /// Column sets; the non-delta manager arrays also fill the filter combo, so their order
        /// fixes the indexes makeFilter maps.
        /// </summary>
        static string[] LV_COLS_PROFILE = { TXT_PROFILE, TXT_STORETYPE, TXT_PATH };
        static string[] LV_COLS_REPORT = { TXT_REPORTNAME, TXT_STORETYPE, TXT_NUMENTRIES, TXT_NUMERRORS };
        public static string[] LV_COLS_MANAGERSYSTEM = { TXT_PATH, TXT_NAME, TXT_PERMIT, TXT_INHERIT, TXT_ALLOWDENY, TXT_TYPE, TXT_PROPAGATION };
        public static string[] LV_COLS_MANAGERFUNCTIONAL = { TXT_PATH, TXT_NAME, TXT_PERMIT, TXT_INHERIT, TXT_GROUPINACL, TXT_MEMBERPATH, TXT_ALLOWDENY, TXT_TYPE, TXT_PROPAGATION };
        public static string[] LV_COLS_MANAGERTECHNICAL = { TXT_PATH, TXT_NAME, TXT_PERMIT, TXT_INHERIT, TXT_GROUPINACL, TXT_MEMBERPATH, TXT_ALLOWDENY, TXT_TYPE, TXT_PROPAGATION };
        public static string[] LV_COLS_MANAGERSYSTEMDELTA = { TXT_PATH, TXT_NAME, TXT_PERMIT, TXT_INHERIT, TXT_ALLOWDENY, TXT_TYPE, TXT_PROPAGATION, TXT_CHANGE };
        public static string[] LV_COLS_MANAGERFUNCTIONALDELTA = { TXT_PATH, TXT_NAME, TXT_PERMIT, TXT_INHERIT, TXT_GROUPINACL, TXT_MEMBERPATH, TXT_ALLOWDENY, TXT_TYPE, TXT_PROPAGATION, TXT_CHANGE };
        public static string[] LV_COLS_MANAGERTECHNICALDELTA = { TXT_PATH, TXT_NAME, TXT_PERMIT, TXT_INHERIT, TXT_GROUPINACL, TXT_MEMBERPATH, TXT_ALLOWDENY, TXT_TYPE, TXT_PROPAGATION, TXT_CHANGE };

        /// <summary>
        /// Pairs each manager caption with its table column name, in the same order as the
        /// functional and technical column sets, so a combo index from those views maps directly.
        /// The system view lacks the group and membership columns, which makeFilter adjusts for.
        /// </summary>
        public static string[][] VIEW_TABLE_MAPPING =
        {
            new string[]{TXT_PATH, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_PATH]},
            new string[]{TXT_NAME, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_USER]},
            new string[]{TXT_PERMIT, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_PERMIT]},   
            new string[]{TXT_INHERIT, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_INHERIT]},
            new string[]{TXT_GROUPINACL, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_MEMBEROF]},
            new string[]{TXT_MEMBERPATH, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_MEMBERPATH]},
            new string[]{TXT_ALLOWDENY, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_ALLOW]},   
            new string[]{TXT_TYPE, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_TYP]},
            new string[]{TXT_PROPAGATION, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_PROPAGATION]},
            new string[]{TXT_CHANGE, DataHandler.TABLE_HEADER[DataHandler.TABLE_COL_CHANGE]}            
        };

        /// <summary>
        /// Display text for a row kind; Warning, like any value without a case, gives an empty
        /// string.
        /// </summary>
        public static string getRowType(RowType rowtype)
        {
            string strRowType = "";
            switch (rowtype)
            {
                case RowType.Local: strRowType = "Computer Local";
                    break;
                case RowType.ADUser: strRowType = "AD User";
                    break;
                case RowType.ADGroup: strRowType = "AD Group";
                    break;
                case RowType.WKSID: strRowType = "WKSID";
                    break;
            }
            return strRowType;
        }

        /// <summary>
        /// Returns the captions for a report or delta report in the given manager view, or null
        /// when the type or view has no case.
        /// </summary>
        public static string[] getColumnsManagerView(ReportType type, ReportViewType view)
        {
            string[] arCols = null;
            switch (type)
            {
                case ReportType.REPORT: arCols = columnsViewReportManager(view);
                    break;
                case ReportType.DELTA: arCols = columnsViewDeltaManager(view);
                    break;
            }

            return arCols;
        }

        private static string[] columnsViewReportManager(ReportViewType view)
        {
            string[] arCols = null;
            switch (view)
            {
                case ReportViewType.SystemManagerView: arCols = LV_COLS_MANAGERSYSTEM;
                    break;
                case ReportViewType.FunctionalManagerView: arCols = LV_COLS_MANAGERFUNCTIONAL;
                    break;
                case ReportViewType.TechnicalManagerView: arCols = LV_COLS_MANAGERTECHNICAL;
                    break;
            }

            return arCols;
        }

        private static string[] columnsViewDeltaManager(ReportViewType type)
        {
            string[] arCols = null;
            switch (type)
            {
                case ReportViewType.SystemManagerView: arCols = LV_COLS_MANAGERSYSTEMDELTA;
                    break;
                case ReportViewType.FunctionalManagerView: arCols = LV_COLS_MANAGERFUNCTIONALDELTA;
                    break;
                case ReportViewType.TechnicalManagerView: arCols = LV_COLS_MANAGERTECHNICALDELTA;
                    break;
            }

            return arCols;
        }

        /// <summary>
        /// Replaces the combo entries with the non-delta captions of the view; any other view
        /// leaves it empty. On an exception it shows the message and returns null instead of the
        /// combo.
        /// </summary>
        public static ComboBoxItem addComboxItems(ComboBoxItem cmbFilter, ReportViewType reportViewType)
        {
            try
            {
                cmbFilter.Items.Clear();
                switch (reportViewType)
                {
                    case ReportViewType.SystemManagerView: cmbFilter.Items.AddRange(LV_COLS_MANAGERSYSTEM);
                        break;
                    case ReportViewType.FunctionalManagerView: cmbFilter.Items.AddRange(LV_COLS_MANAGERFUNCTIONAL);
                        break;
                    case ReportViewType.TechnicalManagerView: cmbFilter.Items.AddRange(LV_COLS_MANAGERTECHNICAL);
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return null;
            }

            return cmbFilter;
        }

        /// <summary>
        /// Builds a row filter by appending " and Column = 'search'" for the selected combo entry
        /// to oldFilter. With no old filter the result still begins with " and ". With no selection
        /// the old filter comes back unchanged, or empty if both are empty. Any exception turns the
        /// result into null.
        /// </summary>
        public static string makeFilter(string oldFilter, ComboBoxItem combo, string search, bool bAdditiv, ReportViewType viewType)
        {
            string strFilter = "";
            string strFilterItem = "";
            try
            {                
                if (combo.SelectedIndex >= 0)
                {
                    string strColName = VIEW_TABLE_MAPPING[combo.SelectedIndex][1];
                    if (viewType == ReportViewType.SystemManagerView)
                    {
                        // The system view combo omits Group in ACL and Membership Path, so entries
                        // after Inherited sit two places earlier than in VIEW_TABLE_MAPPING: index
                        // 4 (Allow/Deny) becomes 6, and index 6 (Propagation) becomes 8.
                        int colIdx = combo.SelectedIndex > 3 ? combo.SelectedIndex + 2 : combo.SelectedIndex;
                        strColName = VIEW_TABLE_MAPPING[colIdx][1];
                    }
                    // Doubling single quotes keeps a value from ending the quoted literal early:
                    // it's becomes 'it''s'. A null search compares against an empty string.
                    string strSearch = (search ?? "").Replace("'", "''");
                    strFilterItem = combo.SelectedIndex == combo.Items.Count ? VIEW_FILTER_EMPTY : strColName + " = '" + strSearch + "'";
                    strFilter = " and " + strFilterItem;
                }

                if (!string.IsNullOrEmpty(oldFilter))
                    strFilter = oldFilter + (string.IsNullOrEmpty(strFilter) ? VIEW_FILTER_EMPTY : strFilter);
            }
            catch (Exception ex)
            {
                strFilter = null;
            }

            return strFilter;
        }

        /// <summary>
        /// Default row filter per manager view: the system view shows only direct permissions, the
        /// functional view only AD user rows, and the technical view everything. An unmatched view
        /// also gets an empty filter.
        /// </summary>
        public static string getManagerDefaultView(ReportViewType viewType)
        {
            string strRowFilter = "";
            try
            {
                switch (viewType)
                {
                    case ReportViewType.FunctionalManagerView: strRowFilter = VIEW_MANAGERFUNCTIONAL_FILTERDEFAULT;
                        break;
                    case ReportViewType.SystemManagerView: strRowFilter = VIEW_MANAGERSYSTEM_FILTERDEFAULT;
                        break;
                    case ReportViewType.TechnicalManagerView: strRowFilter = VIEW_MANAGERTECHNICAL_FILTERDEFAULT;
                        break;
                }
            }
            catch (Exception ex)
            {
            }
            return strRowFilter;
        }

        /// <summary>
        /// Re-enables every entry of the button's second sub-menu, then for the system view
        /// disables entries 4 and 5, the group and membership path items that view has no columns
        /// for. Exceptions, such as a menu with too few entries, are swallowed and the button is
        /// returned as modified so far.
        /// </summary>
        public static ButtonItem resetPopupButton(ButtonItem btn, ReportViewType viewType)
        {
            try
            {
                int len = btn.SubItems[1].SubItems.Count;
                for (int i = 0; i < len; i++)
                {
                    btn.SubItems[1].SubItems[i].Enabled = true;
                }

                if (viewType == ReportViewType.SystemManagerView)
                {
                    btn.SubItems[1].SubItems[4].Enabled = false; // GroupInACL
                    btn.SubItems[1].SubItems[5].Enabled = false; // Members Path
                }
            }
            catch (Exception ex)
            {
            }
            return btn;
        }

        /// <summary>
        /// Rebuilds the columns from the given captions, taking each width from OBJ_HEADER and
        /// skipping captions not found there. Existing rows are removed as well, so rows must be
        /// added after this call.
        /// </summary>
        public static ListViewEx setViewColumns(ListViewEx listview, string[] arText)
        {
            try
            {
                listview.Items.Clear();
                listview.Columns.Clear();
                listview.Clear();

                foreach (string txt in arText)
                {
                    int width = -1;
                    int len = OBJ_HEADER.Length;
                    // There is no break, so when a caption occurs more than once the last entry's
                    // width is used.
                    for (int i = 0; i < len; i++)
                    {
                        if (((string)(OBJ_HEADER[i])[OBJ_COL_NAME]).Equals(txt))
                            width = (int)OBJ_HEADER[i][OBJ_COL_WIDTH];
                    }

                    if (width >= 0)
                    {
                        listview.Columns.Add(txt, width);
                    }
                }
                // The overall width is fixed whatever columns were added; the seven system manager
                // columns, for example, sum to 200+200+150+50+80+80+100 = 860 pixels.
                listview.Width = 1400;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
            return listview;
        }

        /// <summary>
        /// Adds the item once, colours it orange when locked and white otherwise, and switches to
        /// Details view so the columns show. Errors go to a message box rather than to the caller.
        /// </summary>
        static ListViewEx addListItem(ListViewEx list, ListViewItem item, bool bLocked)
        {
            try
            {
                list.FullRowSelect = true;
                // Contains tests for this same item object, so passing an item that is already
                // listed only updates its colour.
                if (!list.Items.Contains(item))
                    list.Items.Add(item);

                if (list.Items.Contains(item))
                    item.BackColor = bLocked ? Color.Orange : Color.White;

                list.View = View.Details;
                list.Refresh();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Adds an unlocked row of four values to the given group; the values fill the columns left
        /// to right by position.
        /// </summary>
        public static void addListValues(ListViewEx list, string name, string path, string report, string errors, ListViewGroup group)
        {
            ListViewItem item = new ListViewItem(new string[]{name, path, report, errors}, group);
            list = addListItem(list, item, false);            
        }

        /// <summary>
        /// Three values, matching the Profile, Store Type and Path columns of the profile layout.
        /// </summary>
        public static ListViewEx addListValues(ListViewEx list, string name, string type, string entries, bool bLocked)
        {
            ListViewItem item = new ListViewItem(new string[] { name, type, entries });            
            list = addListItem(list, item, bLocked);            
            return list;
        }

        /// <summary>
        /// Resets the list to profile columns and adds one row per loaded profile, skipping null
        /// entries. A null profile list throws. A locked value other than "True" or "False"
        /// (case-insensitive, surrounding whitespace allowed) makes Boolean.Parse throw, and
        /// neither error is caught here.
        /// </summary>
        public static ListViewEx getListProfiles(ListViewEx list)
        {
            list = initProfileListView(list);            
            List<ClsXmlConfig> lProfiles = EPRHelper.getProfileList(EPRConst.Profiles);
            if (lProfiles == null)
                throw new Exception("List of XML configuration is null");
            foreach (ClsXmlConfig profile in lProfiles)
            {
                if (profile != null)
                    list = addListValues(list, profile.profileName, profile.storeSystem.configType, profile.resultPath, Boolean.Parse(profile.locked));
            }
            return list;
        }

        /// <summary>
        /// Resets to profile columns and lists each delta report of the config: its name with
        /// umlauts replaced, the parent config's store type, and its path. These rows are never
        /// shown as locked.
        /// </summary>
        public static ListViewEx getListDeltaProfiles(ListViewEx list, ClsXmlConfig config)
        {
            list = initProfileListView(list);
            foreach (ClsXmlDeltaReport delta in config.deltaReports)
            {
                list = addListValues(list, EPRHelper.replaceUmlaut(delta.deltaReportName), config.storeSystem.configType, delta.deltaReportPath, false);    
            }
            return list;
        }

        public static ListViewEx initProfileListView(ListViewEx list)
        {
            list = setViewColumns(list, LV_COLS_PROFILE);
            return list;
        }

        public static ListViewEx initReportListView(ListViewEx list)
        {
            list = setViewColumns(list, LV_COLS_REPORT);
            return list;
        }


        /// <summary>
        /// Applies the column set for the view, using the delta variant when type is DELTA; for any
        /// other view the list keeps its current columns.
        /// </summary>
        public static ListViewEx initManagerListView(ListViewEx list, ReportType type, ReportViewType view)
        {
        switch (view)
            {
                case ReportViewType.SystemManagerView: list = type == ReportType.DELTA ?
                                                              setViewColumns(list, LV_COLS_MANAGERSYSTEMDELTA) :
                                                              setViewColumns(list, LV_COLS_MANAGERSYSTEM);
                    break;
                case ReportViewType.FunctionalManagerView: list = type == ReportType.DELTA ?
                                                                  setViewColumns(list, LV_COLS_MANAGERFUNCTIONALDELTA) :
                                                                  setViewColumns(list, LV_COLS_MANAGERFUNCTIONAL);

                    break;
                case ReportViewType.TechnicalManagerView: list = type == ReportType.DELTA ?
                                                                  setViewColumns(list, LV_COLS_MANAGERTECHNICALDELTA) :
                                                                  setViewColumns(list, LV_COLS_MANAGERTECHNICAL);
                    break;
            }
            return list;
        }
    }
}
