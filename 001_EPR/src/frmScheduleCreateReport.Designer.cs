namespace EPR
{
    partial class frmScheduleCreateReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new DevComponents.DotNetBar.LabelX();
            this.txtDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblExecutionDay = new DevComponents.DotNetBar.LabelX();
            this.cmbExecutionDay = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblExecutionTime = new DevComponents.DotNetBar.LabelX();
            this.intHour = new DevComponents.Editors.IntegerInput();
            this.lblSep = new DevComponents.DotNetBar.LabelX();
            this.intMin = new DevComponents.Editors.IntegerInput();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblProfilename = new DevComponents.DotNetBar.LabelX();
            this.cmbProfilename = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblRecurrence = new DevComponents.DotNetBar.LabelX();
            this.chkNone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkWeekly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonthly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.intHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intMin)).BeginInit();
            this.SuspendLayout();
            // lblDescription
            this.lblDescription.BackgroundStyle.Class = "";
            this.lblDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDescription.Location = new System.Drawing.Point(12, 56);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(75, 23);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // txtDescription
            this.txtDescription.Border.Class = "TextBoxBorder";
            this.txtDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDescription.Location = new System.Drawing.Point(109, 57);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(383, 20);
            this.txtDescription.TabIndex = 1;
            // lblExecutionDay
            this.lblExecutionDay.BackgroundStyle.Class = "";
            this.lblExecutionDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExecutionDay.Location = new System.Drawing.Point(12, 98);
            this.lblExecutionDay.Name = "lblExecutionDay";
            this.lblExecutionDay.Size = new System.Drawing.Size(75, 23);
            this.lblExecutionDay.TabIndex = 2;
            this.lblExecutionDay.Text = "Execution Day:";
            // cmbExecutionDay
            this.cmbExecutionDay.DisplayMember = "Text";
            this.cmbExecutionDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExecutionDay.FormattingEnabled = true;
            this.cmbExecutionDay.ItemHeight = 14;
            this.cmbExecutionDay.Location = new System.Drawing.Point(109, 98);
            this.cmbExecutionDay.Name = "cmbExecutionDay";
            this.cmbExecutionDay.Size = new System.Drawing.Size(133, 20);
            this.cmbExecutionDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbExecutionDay.TabIndex = 3;
            // lblExecutionTime
            this.lblExecutionTime.BackgroundStyle.Class = "";
            this.lblExecutionTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExecutionTime.Location = new System.Drawing.Point(326, 98);
            this.lblExecutionTime.Name = "lblExecutionTime";
            this.lblExecutionTime.Size = new System.Drawing.Size(75, 23);
            this.lblExecutionTime.TabIndex = 4;
            this.lblExecutionTime.Text = "Time:";
            // intHour
            this.intHour.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intHour.Location = new System.Drawing.Point(365, 98);
            this.intHour.MaxValue = 23;
            this.intHour.MinValue = 0;
            this.intHour.Name = "intHour";
            this.intHour.ShowUpDown = true;
            this.intHour.Size = new System.Drawing.Size(52, 20);
            this.intHour.TabIndex = 5;
            // lblSep
            this.lblSep.BackgroundStyle.Class = "";
            this.lblSep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSep.Location = new System.Drawing.Point(424, 98);
            this.lblSep.Name = "lblSep";
            this.lblSep.Size = new System.Drawing.Size(10, 23);
            this.lblSep.TabIndex = 6;
            this.lblSep.Text = " : ";
            // intMin
            this.intMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intMin.Location = new System.Drawing.Point(440, 98);
            this.intMin.MaxValue = 59;
            this.intMin.MinValue = 0;
            this.intMin.Name = "intMin";
            this.intMin.ShowUpDown = true;
            this.intMin.Size = new System.Drawing.Size(52, 20);
            this.intMin.TabIndex = 7;
            // btnOK
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(137, 237);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(236, 237);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // lblProfilename
            this.lblProfilename.BackgroundStyle.Class = "";
            this.lblProfilename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProfilename.Location = new System.Drawing.Point(13, 140);
            this.lblProfilename.Name = "lblProfilename";
            this.lblProfilename.Size = new System.Drawing.Size(75, 23);
            this.lblProfilename.TabIndex = 10;
            this.lblProfilename.Text = "Profile:";
            // cmbProfilename
            this.cmbProfilename.DisplayMember = "Text";
            this.cmbProfilename.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbProfilename.FormattingEnabled = true;
            this.cmbProfilename.ItemHeight = 14;
            this.cmbProfilename.Location = new System.Drawing.Point(109, 140);
            this.cmbProfilename.Name = "cmbProfilename";
            this.cmbProfilename.Size = new System.Drawing.Size(133, 20);
            this.cmbProfilename.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbProfilename.TabIndex = 11;
            // lblRecurrence
            this.lblRecurrence.BackgroundStyle.Class = "";
            this.lblRecurrence.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecurrence.Location = new System.Drawing.Point(12, 181);
            this.lblRecurrence.Name = "lblRecurrence";
            this.lblRecurrence.Size = new System.Drawing.Size(75, 23);
            this.lblRecurrence.TabIndex = 12;
            this.lblRecurrence.Text = "Recurrence:";
            // chkNone
            this.chkNone.BackgroundStyle.Class = "";
            this.chkNone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNone.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkNone.Location = new System.Drawing.Point(109, 181);
            this.chkNone.Name = "chkNone";
            this.chkNone.Size = new System.Drawing.Size(100, 23);
            this.chkNone.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNone.TabIndex = 13;
            this.chkNone.Text = "None";
            // chkWeekly
            this.chkWeekly.BackgroundStyle.Class = "";
            this.chkWeekly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWeekly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkWeekly.Location = new System.Drawing.Point(216, 181);
            this.chkWeekly.Name = "chkWeekly";
            this.chkWeekly.Size = new System.Drawing.Size(100, 23);
            this.chkWeekly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWeekly.TabIndex = 14;
            this.chkWeekly.Text = "Weekly";
            // chkMonthly
            this.chkMonthly.BackgroundStyle.Class = "";
            this.chkMonthly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonthly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkMonthly.Location = new System.Drawing.Point(323, 181);
            this.chkMonthly.Name = "chkMonthly";
            this.chkMonthly.Size = new System.Drawing.Size(100, 23);
            this.chkMonthly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonthly.TabIndex = 15;
            this.chkMonthly.Text = "Monthly";
            // chkEnable
            this.chkEnable.BackgroundStyle.Class = "";
            this.chkEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnable.Location = new System.Drawing.Point(13, 13);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(229, 23);
            this.chkEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEnable.TabIndex = 16;
            this.chkEnable.Text = "Enable this scheduling";
            // frmScheduleCreateReport
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 272);
            this.ControlBox = false;
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.chkMonthly);
            this.Controls.Add(this.chkWeekly);
            this.Controls.Add(this.chkNone);
            this.Controls.Add(this.lblRecurrence);
            this.Controls.Add(this.cmbProfilename);
            this.Controls.Add(this.lblProfilename);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.intMin);
            this.Controls.Add(this.lblSep);
            this.Controls.Add(this.intHour);
            this.Controls.Add(this.lblExecutionTime);
            this.Controls.Add(this.cmbExecutionDay);
            this.Controls.Add(this.lblExecutionDay);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScheduleCreateReport";
            this.Text = "Report Scheduling";
            ((System.ComponentModel.ISupportInitialize)(this.intHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intMin)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblDescription;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDescription;
        private DevComponents.DotNetBar.LabelX lblExecutionDay;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbExecutionDay;
        private DevComponents.DotNetBar.LabelX lblExecutionTime;
        private DevComponents.Editors.IntegerInput intHour;
        private DevComponents.DotNetBar.LabelX lblSep;
        private DevComponents.Editors.IntegerInput intMin;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblProfilename;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbProfilename;
        private DevComponents.DotNetBar.LabelX lblRecurrence;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkNone;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkWeekly;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonthly;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnable;
    }
}
