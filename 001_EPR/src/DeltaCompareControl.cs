/*
 * Lets the user choose how two stored reports are compared: two named reports, the two most
 * recent, or the latest against one a set number of days back. init loads report names into a
 * sorted list and then copies them into both combo boxes. The names come from the database or from
 * subfolder names under the result path, depending on the store type. fillValues calls init and
 * then restores a saved comparison, while getCompareInfo, validate and getPreciseFileSelection
 * read the radio buttons and selections back out. The radio buttons' CheckedChanged handlers call
 * enablePanels so that only the chosen mode's group is enabled and its info icons shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections;
using EPRLibrary;

namespace EPR {
    public partial class DeltaCompareControl : UserControl {

        /// <summary>
        /// Set by init and passed to the database query in retrieveReports.
        /// </summary>
        private ClsXmlConfig config = null;
        /// <summary>
        /// Stays DATABASE until init reads the store type from the configuration.
        /// </summary>
        private StoreType type = StoreType.DATABASE;
        private string resultPath = "";
        /// <summary>
        /// Report names keyed by themselves, so the SortedList keeps them in key order and skips
        /// duplicates; retrieveReports fills it, fillPreciseSelection copies it and validate reads
        /// its count.
        /// </summary>
        private SortedList sortedList = new SortedList();
        private bool bEdited = false;

        #region constructor
        /// <summary>
        /// Builds the controls only; the combo boxes stay empty until init is called.
        /// </summary>
        public DeltaCompareControl() {
            InitializeComponent();
        }

        public DeltaCompareControl(ClsXmlConfig config) {
            InitializeComponent();
            init(config);

        }

        /// <summary>
        /// Clears the name list and both combo boxes before reloading, so calling init again, as
        /// fillValues does, does not pile up old names or keep a stale selection.
        /// </summary>
        public void init(ClsXmlConfig config) {
            this.config = config;
            this.type = XMLHandler.getStoreType(config);
            this.resultPath = config.resultPath;

            sortedList.Clear();
            cmbPreciseReport1.SelectedItem = "";
            cmbPreciseReport2.SelectedItem = "";
            cmbPreciseReport1.Text = "";
            cmbPreciseReport2.Text = "";
            cmbPreciseReport1.Items.Clear();
            cmbPreciseReport2.Items.Clear();

            // This order is required because fillPreciseSelection copies whatever sortedList holds
            // when it runs.
            retrieveReports();
            fillPreciseSelection();

            // Lets pending window messages run so that the refilled combo boxes repaint before the
            // caller continues.
            Application.DoEvents();
        }

       

        #endregion

        public bool isEdited() {
            return bEdited;
        }

        public void setUnEdit() {
            bEdited = false;
        }

        #region public methods
        /// <summary>
        /// compareType holds the enum name, e.g. "PRECISE". If a specific comparison has an empty
        /// combo, SelectedItem is null, ToString throws and the catch returns info with compareType
        /// set but the report fields left as ClsXmlCompare created them. For DYNAMIC with
        /// intDynamic at 7 the result is age1 "0", age2 "7".
        /// </summary>
        public ClsXmlCompare getCompareInfo() {
            ClsXmlCompare info = new ClsXmlCompare();

            try {
                info.compareType = getCompareType().ToString();

                switch (getCompareType()) {
                    case DeltaType.PRECISE:
                        info.report1 = cmbPreciseReport1.SelectedItem.ToString();
                        info.report2 = cmbPreciseReport2.SelectedItem.ToString();
                        info.age1 = "0";
                        info.age2 = "0";
                        break;
                    case DeltaType.RECENT:
                        info.report1 = "";
                        info.report2 = "";
                        info.age1 = "0";
                        info.age2 = "0";
                        break;
                    case DeltaType.DYNAMIC:
                        info.report1 = "";
                        info.report2 = "";
                        info.age1 = "0";
                        info.age2 = intDynamic.Value.ToString();
                        break;
                }
            } catch (Exception ex) { }
            return info;
        }

        /// <summary>
        /// A null delta still reloads the lists and leaves the radio buttons as they were. The type
        /// name is parsed ignoring case, so "dynamic" selects DYNAMIC; an unknown name throws and
        /// the catch skips the rest, including intDynamic.
        /// </summary>
        public void fillValues(ClsXmlConfig config, ClsXmlDeltaReport delta) {
            try {
                init(config);

                if (delta == null) return;

                ClsXmlCompare compare = delta.compare;

                switch ((DeltaType)Enum.Parse(typeof(DeltaType), compare.compareType, true)) {
                    case DeltaType.PRECISE:
                        chkPrecise.Checked = true;
                        enablePanels(true, false, false);
                        cmbPreciseReport1.SelectedItem = compare.report1;
                        cmbPreciseReport2.SelectedItem = compare.report2;
                        break;
                    case DeltaType.RECENT:
                        chkRecent.Checked = true;
                        enablePanels(false, true, false);
                        break;
                    case DeltaType.DYNAMIC:
                        chkDynamic.Checked = true;
                        enablePanels(false, false, true);
                        break;
                }
                // age2 is parsed for every type, not only DYNAMIC; a value that is not a number
                // throws and is caught, leaving the field unchanged.
                intDynamic.Value = int.Parse(compare.age2);
            } catch (Exception ex) {
            }
        }
        #endregion public methods


        #region private methods

        /// <summary>
        /// For FILE, each subdirectory of resultPath counts as one report, and a missing folder
        /// simply yields no names. Errors are shown in a message box instead of being passed to the
        /// caller.
        /// </summary>
        private void retrieveReports() {
            string error = null;
            DataList list = new DataList();
            try {
                switch (type) {
                    case StoreType.DATABASE:
                        list = DBMethods.getReportList(config, ReportType.REPORT, out error);

                        for (int i = 0; i < list.Count; i++) {
                            DataReport report = (DataReport)list.getValue(i);
                            string name = report.getName();

                            if (!sortedList.ContainsKey(name)) {
                                sortedList.Add(name, name);
                            }
                        }
                        break;
                    case StoreType.FILE:

                        DirectoryInfo info = new DirectoryInfo(resultPath);
                        if (info.Exists) {
                            foreach (DirectoryInfo f in info.GetDirectories()) {
                                if (!sortedList.ContainsKey(f.Name)) {
                                    sortedList.Add(f.Name, f.Name);
                                }
                            }
                        }
                        break;
                }
                // A database error comes back through the out parameter and is raised only after
                // the loop, so names already returned are kept.
                if (error != null) throw new Exception(error);
            } catch (Exception ex) {
                MessageBoxEx.Show(ex.Message);
            }
        }

       
        /// <summary>
        /// Combobox auffüllen
        /// </summary>
        private void fillPreciseSelection() {
            // Checking only the first combo for duplicates is enough because both combos always
            // get the same items added together, in sortedList's key order.
            try {
                for (int i = 0; i < sortedList.Count; i++) {
                    string value = (string)sortedList.GetByIndex(i);
                    if (!cmbPreciseReport1.Items.Contains(value)) {
                        cmbPreciseReport1.Items.Add(value);
                        cmbPreciseReport2.Items.Add(value);
                    }
                }
            } catch (Exception ex) {
                MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// For a specific comparison, two distinct non-empty names must be chosen, but only when at
        /// least two reports exist. With reports A, B and C, choosing A and A fails and A and C
        /// passes; with one report, any selection passes.
        /// </summary>
        public bool validate() {
            bool flag = true;
            try {
                switch (getCompareType()) {
                    case DeltaType.PRECISE:
                        if (sortedList.Count >= 2) {
                            if (cmbPreciseReport1.SelectedItem == null || cmbPreciseReport2.SelectedItem == null
                                || string.IsNullOrEmpty(cmbPreciseReport1.SelectedItem.ToString())
                                || string.IsNullOrEmpty(cmbPreciseReport2.SelectedItem.ToString())
                                || cmbPreciseReport1.SelectedItem.ToString().Equals(cmbPreciseReport2.SelectedItem.ToString())) flag = false;
                        }
                        break;
                    case DeltaType.RECENT:
                    case DeltaType.DYNAMIC:
                        flag = true;
                        break;
                }
            } catch (Exception ex) { } 
            return flag;
        }

        /// <summary>
        /// Disabling a group also disables its child controls. The info icons are hidden separately
        /// so that only the active mode shows them.
        /// </summary>
        public void enablePanels(bool bPrecise, bool bRecent, bool bDynamic)
        {
            grpDeltaSettingsPrecise.Enabled = bPrecise;
            lblInfoPR1.Visible = bPrecise;
            lblInfoPR2.Visible = bPrecise;
            grpDeltaSettingsRecent.Enabled = bRecent;
            lblInfoRR.Visible = bRecent;
            grpDeltaSettingsDynamic.Enabled = bDynamic;
            lblInfoDR.Visible = bDynamic;
        }

        public DeltaType getCompareType() {
            // Checked boxes are tested in the order Specific, Recent, Dynamic. If none is checked,
            // the result is PRECISE.
            DeltaType type = DeltaType.PRECISE;

            if (chkPrecise.Checked) type = DeltaType.PRECISE; 
            else if (chkRecent.Checked) type = DeltaType.RECENT; 
            else if (chkDynamic.Checked) type = DeltaType.DYNAMIC;
           
            return type;
        }

        /// <summary>
        /// Always returns two entries; a combo with nothing selected gives null in its slot.
        /// </summary>
        public string[] getPreciseFileSelection() {
            string[] selection = new string[2];
            try {
                selection[0] = (string)cmbPreciseReport1.SelectedItem;
                selection[1] = (string)cmbPreciseReport2.SelectedItem;
            } catch (Exception ex) { }
            return selection;
        }

        #endregion private methods

        
        #region event methods
        #region checked methods


        /// <summary>
        /// Each of these handlers also runs when its box is cleared and does not test Checked, so
        /// the final panel state comes from whichever handler runs last while the selection moves
        /// between boxes.
        /// </summary>
        private void chkPrecise_CheckedChanged(object sender, EventArgs e)
        {
            enablePanels(true, false, false);   
        }

        private void chkRecent_CheckedChanged(object sender, EventArgs e)
        {
            enablePanels(false, true, false);   
        }

        private void chkDynamic_CheckedChanged(object sender, EventArgs e)
        {
            enablePanels(false, false, true);
        }

        #endregion checked methods

        #region search methods

        private void cmbPreciseReport1_SelectedIndexChanged(object sender, EventArgs e) {
            
        }

        private void cmbPreciseReport2_SelectedIndexChanged(object sender, EventArgs e) {
            
        }
        #endregion search methods

        #endregion event methods
    }
}
