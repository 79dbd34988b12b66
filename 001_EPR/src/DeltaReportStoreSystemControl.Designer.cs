namespace EPR
{
    partial class DeltaReportStoreSystemControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbCompareReport = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblCompareReportAge = new DevComponents.DotNetBar.LabelX();
            this.txtCompareReportAge = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCompareReport = new DevComponents.DotNetBar.LabelX();
            this.lblSelectReportAge = new DevComponents.DotNetBar.LabelX();
            this.txtSelectReportAge = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbSelectReport = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSelectReport = new DevComponents.DotNetBar.LabelX();
            this.grbBetweenStartEndWeek = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblSelectReportTT = new DevComponents.DotNetBar.LabelX();
            this.lblAgeOfReportTT = new DevComponents.DotNetBar.LabelX();
            this.lblReportAgeTT = new DevComponents.DotNetBar.LabelX();
            this.lblCompareReportTT = new DevComponents.DotNetBar.LabelX();
            this.sstDRSSC = new DevComponents.DotNetBar.SuperTooltip();
            this.grbBetweenStartEndWeek.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbCompareReport
            // 
            this.cmbCompareReport.DisplayMember = "Text";
            this.cmbCompareReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCompareReport.FormattingEnabled = true;
            this.cmbCompareReport.ItemHeight = 15;
            this.cmbCompareReport.Location = new System.Drawing.Point(197, 62);
            this.cmbCompareReport.Name = "cmbCompareReport";
            this.cmbCompareReport.Size = new System.Drawing.Size(295, 21);
            this.cmbCompareReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cmbCompareReport.TabIndex = 13;
            this.cmbCompareReport.SelectedIndexChanged += new System.EventHandler(this.cmbCompareReport_SelectedIndexChanged);
            this.cmbCompareReport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSelectReport_KeyDown);
            // 
            // lblCompareReportAge
            // 
            // 
            // 
            // 
            this.lblCompareReportAge.BackgroundStyle.Class = " ";
            this.lblCompareReportAge.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompareReportAge.Location = new System.Drawing.Point(3, 91);
            this.lblCompareReportAge.Name = "lblCompareReportAge";
            this.lblCompareReportAge.Size = new System.Drawing.Size(175, 23);
            this.lblCompareReportAge.TabIndex = 12;
            this.lblCompareReportAge.Text = "Compare Report Age(Days)";
            // 
            // txtCompareReportAge
            // 
            // 
            // 
            // 
            this.txtCompareReportAge.Border.Class = "TextBoxBorder";
            this.txtCompareReportAge.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCompareReportAge.Location = new System.Drawing.Point(197, 94);
            this.txtCompareReportAge.Name = "txtCompareReportAge";
            this.txtCompareReportAge.Size = new System.Drawing.Size(295, 21);
            this.txtCompareReportAge.TabIndex = 11;
            this.txtCompareReportAge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSelectReportAge_KeyPress);
            // 
            // lblCompareReport
            // 
            // 
            // 
            // 
            this.lblCompareReport.BackgroundStyle.Class = " ";
            this.lblCompareReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompareReport.Location = new System.Drawing.Point(3, 62);
            this.lblCompareReport.Name = "lblCompareReport";
            this.lblCompareReport.Size = new System.Drawing.Size(94, 23);
            this.lblCompareReport.TabIndex = 10;
            this.lblCompareReport.Text = "Compare Report";
            // 
            // lblSelectReportAge
            // 
            // 
            // 
            // 
            this.lblSelectReportAge.BackgroundStyle.Class = " ";
            this.lblSelectReportAge.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectReportAge.Location = new System.Drawing.Point(3, 32);
            this.lblSelectReportAge.Name = "lblSelectReportAge";
            this.lblSelectReportAge.Size = new System.Drawing.Size(116, 23);
            this.lblSelectReportAge.TabIndex = 8;
            this.lblSelectReportAge.Text = "Age of Report(Days)";
            // 
            // txtSelectReportAge
            // 
            // 
            // 
            // 
            this.txtSelectReportAge.Border.Class = "TextBoxBorder";
            this.txtSelectReportAge.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSelectReportAge.Location = new System.Drawing.Point(197, 35);
            this.txtSelectReportAge.Name = "txtSelectReportAge";
            this.txtSelectReportAge.Size = new System.Drawing.Size(295, 21);
            this.txtSelectReportAge.TabIndex = 7;
            this.txtSelectReportAge.TextChanged += new System.EventHandler(this.txtSelectReportAge_TextChanged);
            this.txtSelectReportAge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSelectReportAge_KeyPress);
            // 
            // cmbSelectReport
            // 
            this.cmbSelectReport.DisplayMember = "Text";
            this.cmbSelectReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSelectReport.FormattingEnabled = true;
            this.cmbSelectReport.ItemHeight = 15;
            this.cmbSelectReport.Location = new System.Drawing.Point(197, 5);
            this.cmbSelectReport.Name = "cmbSelectReport";
            this.cmbSelectReport.Size = new System.Drawing.Size(295, 21);
            this.cmbSelectReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cmbSelectReport.TabIndex = 6;
            this.cmbSelectReport.SelectedIndexChanged += new System.EventHandler(this.cmbSelectReportStartEnd_SelectedIndexChanged);
            this.cmbSelectReport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSelectReport_KeyDown);
            // 
            // lblSelectReport
            // 
            // 
            // 
            // 
            this.lblSelectReport.BackgroundStyle.Class = " ";
            this.lblSelectReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectReport.Location = new System.Drawing.Point(3, 3);
            this.lblSelectReport.Name = "lblSelectReport";
            this.lblSelectReport.Size = new System.Drawing.Size(75, 23);
            this.lblSelectReport.TabIndex = 5;
            this.lblSelectReport.Text = "Select Report";
            // 
            // grbBetweenStartEndWeek
            // 
            this.grbBetweenStartEndWeek.CanvasColor = System.Drawing.SystemColors.Control;
            this.grbBetweenStartEndWeek.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.grbBetweenStartEndWeek.Controls.Add(this.lblCompareReportTT);
            this.grbBetweenStartEndWeek.Controls.Add(this.lblReportAgeTT);
            this.grbBetweenStartEndWeek.Controls.Add(this.lblAgeOfReportTT);
            this.grbBetweenStartEndWeek.Controls.Add(this.lblSelectReportTT);
            this.grbBetweenStartEndWeek.Controls.Add(this.cmbCompareReport);
            this.grbBetweenStartEndWeek.Controls.Add(this.lblSelectReport);
            this.grbBetweenStartEndWeek.Controls.Add(this.lblCompareReportAge);
            this.grbBetweenStartEndWeek.Controls.Add(this.cmbSelectReport);
            this.grbBetweenStartEndWeek.Controls.Add(this.txtCompareReportAge);
            this.grbBetweenStartEndWeek.Controls.Add(this.txtSelectReportAge);
            this.grbBetweenStartEndWeek.Controls.Add(this.lblCompareReport);
            this.grbBetweenStartEndWeek.Controls.Add(this.lblSelectReportAge);
            this.grbBetweenStartEndWeek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbBetweenStartEndWeek.Location = new System.Drawing.Point(0, 0);
            this.grbBetweenStartEndWeek.Name = "grbBetweenStartEndWeek";
            this.grbBetweenStartEndWeek.Size = new System.Drawing.Size(536, 153);
            // 
            // 
            // 
            this.grbBetweenStartEndWeek.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground2;
            this.grbBetweenStartEndWeek.Style.BackColorGradientAngle = 90;
            this.grbBetweenStartEndWeek.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.grbBetweenStartEndWeek.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grbBetweenStartEndWeek.Style.BorderBottomWidth = 1;
            this.grbBetweenStartEndWeek.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.grbBetweenStartEndWeek.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grbBetweenStartEndWeek.Style.BorderLeftWidth = 1;
            this.grbBetweenStartEndWeek.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grbBetweenStartEndWeek.Style.BorderRightWidth = 1;
            this.grbBetweenStartEndWeek.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grbBetweenStartEndWeek.Style.BorderTopWidth = 1;
            this.grbBetweenStartEndWeek.Style.Class = "";
            this.grbBetweenStartEndWeek.Style.CornerDiameter = 4;
            this.grbBetweenStartEndWeek.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grbBetweenStartEndWeek.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grbBetweenStartEndWeek.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grbBetweenStartEndWeek.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grbBetweenStartEndWeek.StyleMouseDown.Class = "";
            this.grbBetweenStartEndWeek.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grbBetweenStartEndWeek.StyleMouseOver.Class = "";
            this.grbBetweenStartEndWeek.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grbBetweenStartEndWeek.TabIndex = 9;
            this.grbBetweenStartEndWeek.Text = "Select Reports to Compare";
            // 
            // lblSelectReportTT
            // 
            // 
            // 
            // 
            this.lblSelectReportTT.BackgroundStyle.Class = "";
            this.lblSelectReportTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectReportTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblSelectReportTT.Location = new System.Drawing.Point(498, 5);
            this.lblSelectReportTT.Name = "lblSelectReportTT";
            this.lblSelectReportTT.Size = new System.Drawing.Size(23, 23);
            this.lblSelectReportTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.sstDRSSC.SetSuperTooltip(this.lblSelectReportTT, new DevComponents.DotNetBar.SuperTooltipInfo("Report", "", "Select the Report which will be compared to", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblSelectReportTT.TabIndex = 14;
            // 
            // lblAgeOfReportTT
            // 
            // 
            // 
            // 
            this.lblAgeOfReportTT.BackgroundStyle.Class = "";
            this.lblAgeOfReportTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAgeOfReportTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblAgeOfReportTT.Location = new System.Drawing.Point(498, 33);
            this.lblAgeOfReportTT.Name = "lblAgeOfReportTT";
            this.lblAgeOfReportTT.Size = new System.Drawing.Size(23, 23);
            this.lblAgeOfReportTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.sstDRSSC.SetSuperTooltip(this.lblAgeOfReportTT, new DevComponents.DotNetBar.SuperTooltipInfo("Report Age", "", "If using a dynamic age you must enter how old the selected report should be", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblAgeOfReportTT.TabIndex = 15;
            // 
            // lblReportAgeTT
            // 
            // 
            // 
            // 
            this.lblReportAgeTT.BackgroundStyle.Class = "";
            this.lblReportAgeTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReportAgeTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblReportAgeTT.Location = new System.Drawing.Point(498, 94);
            this.lblReportAgeTT.Name = "lblReportAgeTT";
            this.lblReportAgeTT.Size = new System.Drawing.Size(23, 23);
            this.lblReportAgeTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.sstDRSSC.SetSuperTooltip(this.lblReportAgeTT, new DevComponents.DotNetBar.SuperTooltipInfo("Report Age", "", "If using a dynamic age you must enter how old the selected report should be", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblReportAgeTT.TabIndex = 16;
            // 
            // lblCompareReportTT
            // 
            // 
            // 
            // 
            this.lblCompareReportTT.BackgroundStyle.Class = "";
            this.lblCompareReportTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompareReportTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblCompareReportTT.Location = new System.Drawing.Point(498, 62);
            this.lblCompareReportTT.Name = "lblCompareReportTT";
            this.lblCompareReportTT.Size = new System.Drawing.Size(23, 23);
            this.lblCompareReportTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.sstDRSSC.SetSuperTooltip(this.lblCompareReportTT, new DevComponents.DotNetBar.SuperTooltipInfo("Compared Report", "", "Select the report which will be compared to the first.", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.lblCompareReportTT.TabIndex = 17;
            // 
            // sstDRSSC
            // 
            this.sstDRSSC.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // DeltaReportStoreSystemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grbBetweenStartEndWeek);
            this.Name = "DeltaReportStoreSystemControl";
            this.Size = new System.Drawing.Size(536, 153);
            this.grbBetweenStartEndWeek.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSelectReport;
        private DevComponents.DotNetBar.LabelX lblSelectReport;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSelectReportAge;
        private DevComponents.DotNetBar.LabelX lblSelectReportAge;
        private DevComponents.DotNetBar.LabelX lblCompareReport;
        private DevComponents.DotNetBar.LabelX lblCompareReportAge;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCompareReportAge;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCompareReport;
        private DevComponents.DotNetBar.Controls.GroupPanel grbBetweenStartEndWeek;
        private DevComponents.DotNetBar.LabelX lblCompareReportTT;
        private DevComponents.DotNetBar.LabelX lblReportAgeTT;
        private DevComponents.DotNetBar.LabelX lblAgeOfReportTT;
        private DevComponents.DotNetBar.LabelX lblSelectReportTT;
        private DevComponents.DotNetBar.SuperTooltip sstDRSSC;

    }
}
