/*
 * Shows a report definition's name, type and description in three text boxes and tracks whether
 * the user has changed them. Each box mirrors a string property. clearValues and fillValues write
 * the property first and the box second, so the TextChanged handlers find matching values and flag
 * no edit. The name and description handlers set the edit flag when the box text differs from the
 * stored value, then store the text. Callers read the flag through isEdited and clear it with
 * setUnEdit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace EPR
{
    public class GeneralTabControl :  System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtProfileDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtProfileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDescription = new DevComponents.DotNetBar.LabelX();
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDescriptionTT = new DevComponents.DotNetBar.LabelX();
            this.lblNameTT = new DevComponents.DotNetBar.LabelX();
            this.sttGeneral = new DevComponents.DotNetBar.SuperTooltip();
            this.lblType = new DevComponents.DotNetBar.LabelX();
            this.txtProfileType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // txtProfileDescription
            this.txtProfileDescription.Border.Class = "TextBoxBorder";
            this.txtProfileDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProfileDescription.Location = new System.Drawing.Point(107, 76);
            this.txtProfileDescription.Multiline = true;
            this.txtProfileDescription.Name = "txtProfileDescription";
            this.txtProfileDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProfileDescription.Size = new System.Drawing.Size(560, 193);
            this.txtProfileDescription.TabIndex = 8;
            this.txtProfileDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // txtProfileName
            this.txtProfileName.Border.Class = "TextBoxBorder";
            this.txtProfileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProfileName.Location = new System.Drawing.Point(107, 4);
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.Size = new System.Drawing.Size(560, 20);
            this.txtProfileName.TabIndex = 7;
            this.txtProfileName.TextChanged += new System.EventHandler(txtProfileName_TextChanged);
            // lblDescription
            this.lblDescription.BackgroundStyle.Class = "";
            this.lblDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDescription.Location = new System.Drawing.Point(7, 78);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(75, 23);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "Description";
            // lblName
            this.lblName.BackgroundStyle.Class = "";
            this.lblName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblName.Location = new System.Drawing.Point(7, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(75, 23);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Name";
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtProfileType);
            this.groupPanel1.Controls.Add(this.lblType);
            this.groupPanel1.Controls.Add(this.lblDescriptionTT);
            this.groupPanel1.Controls.Add(this.lblNameTT);
            this.groupPanel1.Controls.Add(this.lblName);
            this.groupPanel1.Controls.Add(this.lblDescription);
            this.groupPanel1.Controls.Add(this.txtProfileDescription);
            this.groupPanel1.Controls.Add(this.txtProfileName);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(706, 278);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 10;
            // lblDescriptionTT
            this.lblDescriptionTT.BackgroundStyle.Class = "";
            this.lblDescriptionTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDescriptionTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblDescriptionTT.Location = new System.Drawing.Point(672, 76);
            this.lblDescriptionTT.Name = "lblDescriptionTT";
            this.lblDescriptionTT.Size = new System.Drawing.Size(23, 23);
            this.lblDescriptionTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.sttGeneral.SetSuperTooltip(this.lblDescriptionTT, new DevComponents.DotNetBar.SuperTooltipInfo("Description", "", "The description should help other administrators identify this Report Definitio" +
                        "n.", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.lblDescriptionTT.TabIndex = 10;
            // lblNameTT
            this.lblNameTT.BackgroundStyle.Class = "";
            this.lblNameTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNameTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblNameTT.Location = new System.Drawing.Point(672, 3);
            this.lblNameTT.Name = "lblNameTT";
            this.lblNameTT.Size = new System.Drawing.Size(23, 23);
            this.lblNameTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.sttGeneral.SetSuperTooltip(this.lblNameTT, new DevComponents.DotNetBar.SuperTooltipInfo("Name", "", "Enter a Report Definition name, this should be discriptive enough to know wha" +
                        "t the Report Definition will analyze. ", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.lblNameTT.TabIndex = 9;
            // sttGeneral
            this.sttGeneral.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // lblType
            this.lblType.BackgroundStyle.Class = "";
            this.lblType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblType.Location = new System.Drawing.Point(7, 33);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(75, 23);
            this.lblType.TabIndex = 11;
            this.lblType.Text = "Type";
            // txtProfileType
            this.txtProfileType.Border.Class = "TextBoxBorder";
            this.txtProfileType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProfileType.Location = new System.Drawing.Point(107, 36);
            this.txtProfileType.Name = "txtProfileType";
            this.txtProfileType.Size = new System.Drawing.Size(560, 20);
            this.txtProfileType.TabIndex = 12;
            // GeneralTabControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupPanel1);
            this.Name = "GeneralTabControl";
            this.Size = new System.Drawing.Size(706, 278);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txtProfileDescription;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProfileName;
        private DevComponents.DotNetBar.LabelX lblDescription;
        private DevComponents.DotNetBar.LabelX lblName;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX lblDescriptionTT;
        private DevComponents.DotNetBar.LabelX lblNameTT;
        private DevComponents.DotNetBar.SuperTooltip sttGeneral;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProfileType;
        private DevComponents.DotNetBar.LabelX lblType;

        #region Private Members
        /// <summary>
        /// Only the name and description TextChanged handlers set this. The constructor, both
        /// fillValues overloads and setUnEdit clear it. The type box has no handler, so changing
        /// its text never sets the flag.
        /// </summary>
        private bool bEdited = false;
        #endregion

        #region Public Properties
        public string ProfileName
        {
            get { return profileName; }
            set { profileName = value; }
        }

        public string ProfileType
        {
            get { return profileType; }
            set { profileType = value; }
        }

        public string ProfileDescription
        {
            get { return description; }
            set { description = value; }
        }

        public bool ProfileScheduleStatus
        {
            get { return bScheduleStatus; }
            set { bScheduleStatus = value; }
        }

        public string IsSchedule
        {
            get { return _isSchedule; }
            set { _isSchedule = value; }
        }

      
        #endregion

        #region Constructor
        public GeneralTabControl()
        {
            // Must run before clearValues, because clearValues writes to the text boxes created
            // here.
            InitializeComponent();
            clearValues();
            bEdited = false;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// To clear all controls on tab with empty values
        /// </summary>
        public void clearValues()
        {
            // A chained assignment runs right to left, so the property is set before the box and
            // TextChanged sees equal values. clearValues itself leaves bEdited unchanged.
            txtProfileName.Text = ProfileName = string.Empty;
            txtProfileType.Text = ProfileType = string.Empty;
            txtProfileDescription.Text = ProfileDescription = string.Empty;
        }

        public void fillValues(ClsXmlConfig config)
        {
            txtProfileName.Text = ProfileName = config.profileName;
            txtProfileType.Text = ProfileType = config.profileType;
            txtProfileDescription.Text = ProfileDescription = config.description;
            // Covers a null field. If config.profileName is null, ProfileName becomes null but the
            // box shows "", so the handler finds them unequal and sets bEdited; this line clears
            // it again.
            bEdited = false;
        }

        public void fillValues(ClsXmlDeltaReport config)
        {
            txtProfileName.Text = ProfileName = config.deltaReportName;
            // This overload has no type value, so the type box and property are blanked.
            txtProfileType.Text = ProfileType = "";
            txtProfileDescription.Text = ProfileDescription = config.deltaDescription;
            bEdited = false;
        }

        public bool isEdited()
        {
            return bEdited;
        }

        /// <summary>
        /// To disable controls on tab
        /// </summary>
        public void enableFields(bool b)
        {
            txtProfileName.Enabled = b;
            // The type box is disabled whatever b is, and the description box is not touched.
            txtProfileType.Enabled = false;
        }

        public void setUnEdit()
        {
            bEdited = false;
        }
        #endregion

        #region Event Handlers
        private void txtProfileName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Compare before storing, so text that the code assigns with the same value never
                // counts as a user edit. A null ProfileName compares as unequal to the text.
                if (!string.Equals(ProfileName, txtProfileName.Text))
                    bEdited = true;

                // Stored after the comparison, so the next change is compared against this text.
                ProfileName = txtProfileName.Text;
            }
            catch (Exception ex)
            { }
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the name handler. Typing "a" into an empty description makes "" and
                // "a" differ, which sets bEdited.
                if (!string.Equals(ProfileDescription, txtProfileDescription.Text))
                    bEdited = true;

                ProfileDescription = txtProfileDescription.Text;
            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region Private Members
        private string profileName;
        private string profileType;
        private string description;
        private string _isSchedule;
        private bool bScheduleStatus;
        #endregion
    }
}
