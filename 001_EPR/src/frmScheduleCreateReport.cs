/*
 * A dialog for editing one schedule entry: an enabled flag, a description, a profile, a weekday,
 * an hour and minute, and a recurrence. init fills the day and profile lists. setValues copies an
 * existing entry into the controls, and getValues builds a new entry from them. btnOK_Click keeps
 * the dialog open until a profile and a day are both selected, so getValues after an OK result
 * reads non-null selections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using EPRLibrary;

namespace EPR
{
    public partial class frmScheduleCreateReport : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Added to the day list as plain strings, so setValues selects a day by matching its
        /// string value.
        /// </summary>
        private string[] DAYS = {"Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday"};
        public frmScheduleCreateReport()
        {
            InitializeComponent();
            this.init();
        }

        public frmScheduleCreateReport(AbstractScheduleObject obj)
        {
            InitializeComponent();
            this.init();
        }

        private void init()
        {
            this.cmbExecutionDay.Items.AddRange(DAYS);
            this.intHour.Value = 0;
            this.intMin.Value = 0;
            this.chkEnable.Checked = false;
            this.chkNone.Checked = true;

            // Offers the profile names from the profile list, so a saved profile can only be
            // selected if it appears here.
            List<ClsXmlConfig> list = EPRHelper.getProfileList(EPRConst.Profiles);
            foreach (ClsXmlConfig xp in list)
            {
                this.cmbProfilename.Items.Add(xp.profileName);
            }
        }

        public void setValues(AbstractScheduleObject obj)
        {
            try
            {
                // The assignments below run in order and any exception is swallowed, so a failure
                // leaves all later controls at their current values.
                if (obj == null) return;

                this.chkEnable.Checked = obj.getEnabled();
                this.txtDescription.Text = obj.getDescription();
                this.cmbProfilename.SelectedItem = obj.getProfilename();
                this.cmbExecutionDay.SelectedItem = obj.getDay();
                this.intHour.Value = obj.getHour();
                this.intMin.Value = obj.getMinute();
                // Unknown types fall back to None, as in the default case.
                switch (obj.getScheduleType())
                {
                    case ScheduleType.NONE:
                        this.chkNone.Checked = true;
                        break;
                    case ScheduleType.WEEKLY:
                        this.chkWeekly.Checked = true;
                        break;
                    case ScheduleType.MONTHLY:
                        this.chkMonthly.Checked = true;
                        break;
                    default:
                        this.chkNone.Checked = true;
                        break;
                }
            }
            catch (Exception)
            {
                // Do Nothing
            }
        }

        public AbstractScheduleObject getValues()
        {
            AbstractScheduleObject obj = new AbstractScheduleObject();
            try
            {
                obj.setEnabled(this.chkEnable.Checked);
                // A missing profile or day selection throws here, and the catch returns an entry
                // with only the fields set before the failure.
                obj.setProfilename(this.cmbProfilename.SelectedItem.ToString());
                obj.setDescription(this.txtDescription.Text);
                obj.setDay(this.cmbExecutionDay.SelectedItem.ToString());
                // The hour input is limited to 0–23 and the minute input to 0–59.
                obj.setHour(this.intHour.Value);
                obj.setMinute(this.intMin.Value);
                ScheduleType type = ScheduleType.NONE;
                // Weekly is checked before Monthly, and None is used when neither is checked.
                if (this.chkWeekly.Checked) type = ScheduleType.WEEKLY;
                else if (this.chkMonthly.Checked) type = ScheduleType.MONTHLY;
                obj.setScheduleType(type);
            }
            catch (Exception)
            {
                // Do Nothing
            }
            return obj;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.cmbProfilename.SelectedItem == null || this.cmbExecutionDay.SelectedItem == null)
            {
                MessageBox.Show("Please select a profile and an execution day.");
                // Setting None keeps the modal dialog open so the user can correct the selection.
                this.DialogResult = DialogResult.None;
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
