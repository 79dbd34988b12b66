/*
 * A user control for choosing two reports to compare, each being a listed report name, "Most
 * Current", or "Dynamic" with an age in days. Callers fill both lists with fillComboBox, read the
 * choices through the get methods, and call validate before using them. Choosing "Dynamic" in a
 * list enables that list's age box. The age boxes accept only digits and control keys, and the
 * combo boxes reject typing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EPR
{
    public partial class DeltaReportStoreSystemControl : UserControl
    {
        /// <summary>
        /// Edit flag that isEdited returns and setUnEdit resets.
        /// </summary>
        private bool bEdited = false;

        public DeltaReportStoreSystemControl()
        {
            InitializeComponent();

            // Both age boxes start disabled; a selection handler enables one only when its combo
            // shows "Dynamic".
            txtSelectReportAge.Enabled = txtCompareReportAge.Enabled = false;
        }

        public bool isEdited()
        {
            return this.bEdited;
        }
        public void setUnEdit()
        {
            this.bEdited = false;
        }
        /// <summary>
        /// The text is "" until an item is picked, and validate treats that as no selection.
        /// </summary>
        public string getFirstReport()
        {
            return this.cmbSelectReport.Text;
        }

        public string getSecondReport()
        {
            return this.cmbCompareReport.Text;
        }

        public string getFirstReportAge()
        {
            return this.txtSelectReportAge.Text;
        }

        public string getSecondReportAge()
        {
            return this.txtCompareReportAge.Text;
        }

        /// <summary>
        /// Only the two combo boxes are toggled; each age box keeps the enabled state its selection
        /// handler last set.
        /// </summary>
        public void enableComboBox(bool b)
        {
            this.cmbSelectReport.Enabled = b;
            this.cmbCompareReport.Enabled = b;
        }

        /// <summary>
        /// Clearing first keeps repeated calls from stacking duplicate items. Both lists then get
        /// the same order: "Dynamic", "Most Current", then reportNames in order. For {"A","B"} each
        /// combo holds four items, and a null list leaves only the two fixed entries.
        /// </summary>
        public void fillComboBox(List<string> reportNames)
        {
            clearValues();

            this.cmbSelectReport.Items.Add("Dynamic");
            this.cmbSelectReport.Items.Add("Most Current");

            this.cmbCompareReport.Items.Add("Dynamic");
            this.cmbCompareReport.Items.Add("Most Current");

            if (reportNames != null)
            {
                for (int i = 0; i < reportNames.Count; i++)
                {
                    this.cmbSelectReport.Items.Add(reportNames[i]);
                    this.cmbCompareReport.Items.Add(reportNames[i]);
                }
            }
        }

        /// <summary>
        /// Builds the same lists from the names of resultPath's immediate subfolders, without
        /// clearing first. A missing folder adds nothing, and any exception is shown in a message
        /// box instead of propagating.
        /// </summary>
        private void fillComboBoxes(string resultPath)
        {
            try
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(resultPath);
                if (dir.Exists)
                {
                    cmbSelectReport.Items.Add("Dynamic");
                    cmbSelectReport.Items.Add("Most Current");

                    cmbCompareReport.Items.Add("Dynamic");
                    cmbCompareReport.Items.Add("Most Current");

                    foreach (System.IO.DirectoryInfo subDir in dir.GetDirectories())
                    {
                        cmbSelectReport.Items.Add(subDir.Name);
                        cmbCompareReport.Items.Add(subDir.Name);
                    }
                }
            }
            catch (Exception ep)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(ep.Message);
            }
        }

        /// <summary>
        /// Empties both item lists and both age texts; the enabled state of the age boxes is left
        /// as it was.
        /// </summary>
        public void clearValues()
        {
            try
            {
                cmbSelectReport.Items.Clear();
                cmbCompareReport.Items.Clear();
                txtSelectReportAge.Text = "";
                txtCompareReportAge.Text = "";
            }
            catch (Exception ep)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(ep.Message);
            }
        }

        /// <summary>
        /// A null config only clears; a non-null one also blanks the texts and makes the group
        /// panel visible.
        /// </summary>
        public void fillvalues(ClsXmlDeltaReport deltaConfig)
        {
            try
            {
                clearValues();

                if (deltaConfig != null)
                {
                    cmbSelectReport.Text = "";
                    txtSelectReportAge.Text = "";

                    cmbCompareReport.Text = "";
                    txtCompareReportAge.Text = "";

                    grbBetweenStartEndWeek.Visible = true;
                }
            }
            catch (Exception ep)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(ep.Message);
            }
        }
        /// <summary>
        /// Checks run in order and the first failure wins. The failing control gets focus, the
        /// thrown message is caught here and shown in a message box, and the method returns false.
        /// It returns true only when every check passes.
        /// </summary>
        public bool validate()
        {
            bool b = false;
            try
            {

                if (string.IsNullOrEmpty(getFirstReport()))
                {
                    cmbSelectReport.Focus();
                    throw new Exception("Select reports to compare");
                }

                if (string.IsNullOrEmpty(getSecondReport()))
                {
                    cmbCompareReport.Focus();
                    throw new Exception("Select reports to compare");
                }

                if (getFirstReport().Equals("Dynamic") && string.IsNullOrEmpty(getFirstReportAge()))
                {
                    txtSelectReportAge.Focus();
                    throw new Exception("Enter Age of report(Days)");
                }

                if (getSecondReport().Equals("Dynamic") && string.IsNullOrEmpty(getSecondReportAge()))
                {
                    txtCompareReportAge.Focus();
                    throw new Exception("Enter Compare report age(Days)");
                }

                // Two "Dynamic" picks count as the same report when their ages match as strings,
                // so "7" against "7" fails but "7" against "07" passes.
                if (getFirstReport().Equals("Dynamic") && getSecondReport().Equals("Dynamic"))
                {
                    if (getFirstReportAge().Equals(getSecondReportAge()))
                    {
                        cmbCompareReport.Focus();
                        throw new Exception("Select two different reports");
                    }
                }

                // "Dynamic" is excluded here because whether two dynamic picks match depends on
                // their ages, which is checked above.
                if (!getFirstReport().Equals("Dynamic") && getFirstReport().Equals(getSecondReport()))
                {
                    txtCompareReportAge.Focus();
                    throw new Exception("Comparision of two similar reports is not possible");
                }

                b = true;
            }
            catch (Exception ep)
            {
                b = false;
                DevComponents.DotNetBar.MessageBoxEx.Show(ep.Message);
            }

            return b;
        }

        private void cmbSelectReportStartEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(cmbSelectReport.Text))
                {
                    // Empty text leaves the age box's enabled state unchanged.
                    txtSelectReportAge.Enabled = cmbSelectReport.Text.Equals("Dynamic") ? true : false;
                }
            }
            catch (Exception ep)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(ep.Message);
            }
        }

        private void cmbCompareReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(cmbCompareReport.Text))
                {
                    txtCompareReportAge.Enabled = cmbCompareReport.Text.Equals("Dynamic") ? true : false;
                }
            }
            catch (Exception ep)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(ep.Message);
            }
        }

        /// <summary>
        /// Suppressing every key stops typing into either combo, so its Text can only be one of the
        /// listed items.
        /// </summary>
        private void cmbSelectReport_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        private void txtSelectReportAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys such as Backspace pass through, and other characters are
            // dropped before reaching the box.
            e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
        }

        private void txtSelectReportAge_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
