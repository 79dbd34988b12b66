namespace EPR {
    partial class DeltaCompareControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.compareControl = new DevComponents.DotNetBar.PanelEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chkDynamic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkRecent = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPrecise = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpDeltaSettingsDynamic = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblInfoDR = new DevComponents.DotNetBar.LabelX();
            this.lblDynamic2 = new DevComponents.DotNetBar.LabelX();
            this.intDynamic = new DevComponents.Editors.IntegerInput();
            this.lblDynamic1 = new DevComponents.DotNetBar.LabelX();
            this.grpDeltaSettingsRecent = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblRecent = new DevComponents.DotNetBar.LabelX();
            this.lblInfoRR = new DevComponents.DotNetBar.LabelX();
            this.grpDeltaSettingsPrecise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblInfoPR2 = new DevComponents.DotNetBar.LabelX();
            this.lblInfoPR1 = new DevComponents.DotNetBar.LabelX();
            this.cmbPreciseReport2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbPreciseReport1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblPreciseReport2 = new DevComponents.DotNetBar.LabelX();
            this.lblPreciseReport1 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.compareControl.SuspendLayout();
            this.grpDeltaSettingsDynamic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intDynamic)).BeginInit();
            this.grpDeltaSettingsRecent.SuspendLayout();
            this.grpDeltaSettingsPrecise.SuspendLayout();
            this.SuspendLayout();
            // 
            // compareControl
            // 
            this.compareControl.AutoScroll = true;
            this.compareControl.CanvasColor = System.Drawing.Color.Transparent;
            this.compareControl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.compareControl.Controls.Add(this.labelX3);
            this.compareControl.Controls.Add(this.labelX2);
            this.compareControl.Controls.Add(this.labelX1);
            this.compareControl.Controls.Add(this.chkDynamic);
            this.compareControl.Controls.Add(this.chkRecent);
            this.compareControl.Controls.Add(this.chkPrecise);
            this.compareControl.Controls.Add(this.grpDeltaSettingsDynamic);
            this.compareControl.Controls.Add(this.grpDeltaSettingsRecent);
            this.compareControl.Controls.Add(this.grpDeltaSettingsPrecise);
            this.compareControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compareControl.Location = new System.Drawing.Point(0, 0);
            this.compareControl.Name = "compareControl";
            this.compareControl.Size = new System.Drawing.Size(562, 505);
            this.compareControl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.compareControl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.compareControl.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.compareControl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.compareControl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.compareControl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.compareControl.Style.GradientAngle = 90;
            this.compareControl.TabIndex = 68;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Image = global::EPR.Properties.Resources.information2_16x16;
            this.labelX3.Location = new System.Drawing.Point(446, 20);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(28, 23);
            this.superTooltip1.SetSuperTooltip(this.labelX3, new DevComponents.DotNetBar.SuperTooltipInfo("Dynamic Reports", "", "The most recent report (last generated) will be compared to the most recent report" +
                        " of a day that is x days in the past.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.labelX3.TabIndex = 74;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Image = global::EPR.Properties.Resources.information2_16x16;
            this.labelX2.Location = new System.Drawing.Point(268, 20);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(28, 23);
            this.superTooltip1.SetSuperTooltip(this.labelX2, new DevComponents.DotNetBar.SuperTooltipInfo("Recent Reports", "", "EPR will analyze the delta between the two most recent reports.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.labelX2.TabIndex = 73;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = global::EPR.Properties.Resources.information2_16x16;
            this.labelX1.Location = new System.Drawing.Point(115, 20);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(28, 23);
            this.superTooltip1.SetSuperTooltip(this.labelX1, new DevComponents.DotNetBar.SuperTooltipInfo("Specific Reports", "", "You select two specific (existing) reports to let EPR determine the delta betwee" +
                        "n them.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.labelX1.TabIndex = 72;
            // 
            // chkDynamic
            // 
            // 
            // 
            // 
            this.chkDynamic.BackgroundStyle.Class = "";
            this.chkDynamic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDynamic.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDynamic.Location = new System.Drawing.Point(331, 20);
            this.chkDynamic.Name = "chkDynamic";
            this.chkDynamic.Size = new System.Drawing.Size(128, 23);
            this.chkDynamic.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDynamic.TabIndex = 71;
            this.chkDynamic.Text = "Dynamic Reports";
            this.chkDynamic.CheckedChanged += new System.EventHandler(this.chkDynamic_CheckedChanged);
            // 
            // chkRecent
            // 
            // 
            // 
            // 
            this.chkRecent.BackgroundStyle.Class = "";
            this.chkRecent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkRecent.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkRecent.Location = new System.Drawing.Point(159, 20);
            this.chkRecent.Name = "chkRecent";
            this.chkRecent.Size = new System.Drawing.Size(128, 23);
            this.chkRecent.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkRecent.TabIndex = 70;
            this.chkRecent.Text = "Recent Reports";
            this.chkRecent.CheckedChanged += new System.EventHandler(this.chkRecent_CheckedChanged);
            // 
            // chkPrecise
            // 
            // 
            // 
            // 
            this.chkPrecise.BackgroundStyle.Class = "";
            this.chkPrecise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPrecise.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkPrecise.Checked = true;
            this.chkPrecise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrecise.CheckValue = "Y";
            this.chkPrecise.Location = new System.Drawing.Point(4, 20);
            this.chkPrecise.Name = "chkPrecise";
            this.chkPrecise.Size = new System.Drawing.Size(115, 23);
            this.chkPrecise.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkPrecise.TabIndex = 69;
            this.chkPrecise.Text = "Specific Reports";
            this.chkPrecise.CheckedChanged += new System.EventHandler(this.chkPrecise_CheckedChanged);
            // 
            // grpDeltaSettingsDynamic
            // 
            this.grpDeltaSettingsDynamic.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDeltaSettingsDynamic.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDeltaSettingsDynamic.Controls.Add(this.lblInfoDR);
            this.grpDeltaSettingsDynamic.Controls.Add(this.lblDynamic2);
            this.grpDeltaSettingsDynamic.Controls.Add(this.intDynamic);
            this.grpDeltaSettingsDynamic.Controls.Add(this.lblDynamic1);
            this.grpDeltaSettingsDynamic.Location = new System.Drawing.Point(4, 268);
            this.grpDeltaSettingsDynamic.Name = "grpDeltaSettingsDynamic";
            this.grpDeltaSettingsDynamic.Size = new System.Drawing.Size(489, 101);
            // 
            // 
            // 
            this.grpDeltaSettingsDynamic.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpDeltaSettingsDynamic.Style.BackColorGradientAngle = 90;
            this.grpDeltaSettingsDynamic.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpDeltaSettingsDynamic.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsDynamic.Style.BorderBottomWidth = 1;
            this.grpDeltaSettingsDynamic.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDeltaSettingsDynamic.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsDynamic.Style.BorderLeftWidth = 1;
            this.grpDeltaSettingsDynamic.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsDynamic.Style.BorderRightWidth = 1;
            this.grpDeltaSettingsDynamic.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsDynamic.Style.BorderTopWidth = 1;
            this.grpDeltaSettingsDynamic.Style.Class = "";
            this.grpDeltaSettingsDynamic.Style.CornerDiameter = 4;
            this.grpDeltaSettingsDynamic.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDeltaSettingsDynamic.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpDeltaSettingsDynamic.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDeltaSettingsDynamic.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpDeltaSettingsDynamic.StyleMouseDown.Class = "";
            this.grpDeltaSettingsDynamic.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpDeltaSettingsDynamic.StyleMouseOver.Class = "";
            this.grpDeltaSettingsDynamic.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeltaSettingsDynamic.TabIndex = 68;
            this.grpDeltaSettingsDynamic.Text = "Select Dynamic Reports to Compare";
            // 
            // lblInfoDR
            // 
            // 
            // 
            // 
            this.lblInfoDR.BackgroundStyle.Class = "";
            this.lblInfoDR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInfoDR.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblInfoDR.Location = new System.Drawing.Point(439, 15);
            this.lblInfoDR.Name = "lblInfoDR";
            this.lblInfoDR.Size = new System.Drawing.Size(28, 23);
            this.superTooltip1.SetSuperTooltip(this.lblInfoDR, new DevComponents.DotNetBar.SuperTooltipInfo("Dynamic Reports", "", "The most recent report (last generated) will be compared to the most recent report" +
                        " of a day that is x days in the past.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblInfoDR.TabIndex = 3;
            // 
            // lblDynamic2
            // 
            // 
            // 
            // 
            this.lblDynamic2.BackgroundStyle.Class = "";
            this.lblDynamic2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDynamic2.Location = new System.Drawing.Point(71, 45);
            this.lblDynamic2.Name = "lblDynamic2";
            this.lblDynamic2.Size = new System.Drawing.Size(294, 23);
            this.lblDynamic2.TabIndex = 2;
            this.lblDynamic2.Text = "days in the past.";
            // 
            // intDynamic
            // 
            this.intDynamic.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intDynamic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intDynamic.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intDynamic.Location = new System.Drawing.Point(13, 45);
            this.intDynamic.MinValue = 1;
            this.intDynamic.Name = "intDynamic";
            this.intDynamic.ShowUpDown = true;
            this.intDynamic.Size = new System.Drawing.Size(51, 20);
            this.intDynamic.TabIndex = 1;
            this.intDynamic.Value = 1;
            // 
            // lblDynamic1
            // 
            // 
            // 
            // 
            this.lblDynamic1.BackgroundStyle.Class = "";
            this.lblDynamic1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDynamic1.Location = new System.Drawing.Point(13, 15);
            this.lblDynamic1.Name = "lblDynamic1";
            this.lblDynamic1.Size = new System.Drawing.Size(419, 23);
            this.lblDynamic1.TabIndex = 0;
            this.lblDynamic1.Text = "The last report will be used to be compared with a report that dates back ";
            // 
            // grpDeltaSettingsRecent
            // 
            this.grpDeltaSettingsRecent.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDeltaSettingsRecent.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDeltaSettingsRecent.Controls.Add(this.lblRecent);
            this.grpDeltaSettingsRecent.Controls.Add(this.lblInfoRR);
            this.grpDeltaSettingsRecent.Location = new System.Drawing.Point(4, 176);
            this.grpDeltaSettingsRecent.Name = "grpDeltaSettingsRecent";
            this.grpDeltaSettingsRecent.Size = new System.Drawing.Size(489, 69);
            // 
            // 
            // 
            this.grpDeltaSettingsRecent.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpDeltaSettingsRecent.Style.BackColorGradientAngle = 90;
            this.grpDeltaSettingsRecent.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpDeltaSettingsRecent.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsRecent.Style.BorderBottomWidth = 1;
            this.grpDeltaSettingsRecent.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDeltaSettingsRecent.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsRecent.Style.BorderLeftWidth = 1;
            this.grpDeltaSettingsRecent.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsRecent.Style.BorderRightWidth = 1;
            this.grpDeltaSettingsRecent.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsRecent.Style.BorderTopWidth = 1;
            this.grpDeltaSettingsRecent.Style.Class = "";
            this.grpDeltaSettingsRecent.Style.CornerDiameter = 4;
            this.grpDeltaSettingsRecent.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDeltaSettingsRecent.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpDeltaSettingsRecent.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDeltaSettingsRecent.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpDeltaSettingsRecent.StyleMouseDown.Class = "";
            this.grpDeltaSettingsRecent.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpDeltaSettingsRecent.StyleMouseOver.Class = "";
            this.grpDeltaSettingsRecent.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeltaSettingsRecent.TabIndex = 1;
            this.grpDeltaSettingsRecent.Text = "Select Recent Reports to Compare";
            // 
            // lblRecent
            // 
            // 
            // 
            // 
            this.lblRecent.BackgroundStyle.Class = "";
            this.lblRecent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecent.Location = new System.Drawing.Point(13, 17);
            this.lblRecent.Name = "lblRecent";
            this.lblRecent.Size = new System.Drawing.Size(419, 23);
            this.lblRecent.TabIndex = 5;
            this.lblRecent.Text = "The 2 most recent reports will be used for comparison";
            // 
            // lblInfoRR
            // 
            // 
            // 
            // 
            this.lblInfoRR.BackgroundStyle.Class = "";
            this.lblInfoRR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInfoRR.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblInfoRR.Location = new System.Drawing.Point(439, 17);
            this.lblInfoRR.Name = "lblInfoRR";
            this.lblInfoRR.Size = new System.Drawing.Size(28, 23);
            this.superTooltip1.SetSuperTooltip(this.lblInfoRR, new DevComponents.DotNetBar.SuperTooltipInfo("Recent Reports", "", "EPR will analyze the delta between the two most recent reports.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblInfoRR.TabIndex = 4;
            // 
            // grpDeltaSettingsPrecise
            // 
            this.grpDeltaSettingsPrecise.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDeltaSettingsPrecise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDeltaSettingsPrecise.Controls.Add(this.lblInfoPR2);
            this.grpDeltaSettingsPrecise.Controls.Add(this.lblInfoPR1);
            this.grpDeltaSettingsPrecise.Controls.Add(this.cmbPreciseReport2);
            this.grpDeltaSettingsPrecise.Controls.Add(this.cmbPreciseReport1);
            this.grpDeltaSettingsPrecise.Controls.Add(this.lblPreciseReport2);
            this.grpDeltaSettingsPrecise.Controls.Add(this.lblPreciseReport1);
            this.grpDeltaSettingsPrecise.Location = new System.Drawing.Point(3, 59);
            this.grpDeltaSettingsPrecise.Name = "grpDeltaSettingsPrecise";
            this.grpDeltaSettingsPrecise.Size = new System.Drawing.Size(490, 100);
            // 
            // 
            // 
            this.grpDeltaSettingsPrecise.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpDeltaSettingsPrecise.Style.BackColorGradientAngle = 90;
            this.grpDeltaSettingsPrecise.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpDeltaSettingsPrecise.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsPrecise.Style.BorderBottomWidth = 1;
            this.grpDeltaSettingsPrecise.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDeltaSettingsPrecise.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsPrecise.Style.BorderLeftWidth = 1;
            this.grpDeltaSettingsPrecise.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsPrecise.Style.BorderRightWidth = 1;
            this.grpDeltaSettingsPrecise.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDeltaSettingsPrecise.Style.BorderTopWidth = 1;
            this.grpDeltaSettingsPrecise.Style.Class = "";
            this.grpDeltaSettingsPrecise.Style.CornerDiameter = 4;
            this.grpDeltaSettingsPrecise.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDeltaSettingsPrecise.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpDeltaSettingsPrecise.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDeltaSettingsPrecise.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpDeltaSettingsPrecise.StyleMouseDown.Class = "";
            this.grpDeltaSettingsPrecise.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpDeltaSettingsPrecise.StyleMouseOver.Class = "";
            this.grpDeltaSettingsPrecise.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDeltaSettingsPrecise.TabIndex = 0;
            this.grpDeltaSettingsPrecise.Text = "Select Specific Reports to Compare";
            // 
            // lblInfoPR2
            // 
            // 
            // 
            // 
            this.lblInfoPR2.BackgroundStyle.Class = "";
            this.lblInfoPR2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInfoPR2.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblInfoPR2.Location = new System.Drawing.Point(440, 45);
            this.lblInfoPR2.Name = "lblInfoPR2";
            this.lblInfoPR2.Size = new System.Drawing.Size(28, 23);
            this.superTooltip1.SetSuperTooltip(this.lblInfoPR2, new DevComponents.DotNetBar.SuperTooltipInfo("Report 2", "", "The second (compare, newer) report.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblInfoPR2.TabIndex = 5;
            // 
            // lblInfoPR1
            // 
            // 
            // 
            // 
            this.lblInfoPR1.BackgroundStyle.Class = "";
            this.lblInfoPR1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInfoPR1.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblInfoPR1.Location = new System.Drawing.Point(440, 15);
            this.lblInfoPR1.Name = "lblInfoPR1";
            this.lblInfoPR1.Size = new System.Drawing.Size(28, 23);
            this.superTooltip1.SetSuperTooltip(this.lblInfoPR1, new DevComponents.DotNetBar.SuperTooltipInfo("Report 1", "", "The first Report.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblInfoPR1.TabIndex = 4;
            // 
            // cmbPreciseReport2
            // 
            this.cmbPreciseReport2.DisplayMember = "Text";
            this.cmbPreciseReport2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPreciseReport2.FormattingEnabled = true;
            this.cmbPreciseReport2.ItemHeight = 14;
            this.cmbPreciseReport2.Location = new System.Drawing.Point(153, 45);
            this.cmbPreciseReport2.Name = "cmbPreciseReport2";
            this.cmbPreciseReport2.Size = new System.Drawing.Size(280, 20);
            this.cmbPreciseReport2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbPreciseReport2.TabIndex = 3;
            this.cmbPreciseReport2.SelectedIndexChanged += new System.EventHandler(this.cmbPreciseReport2_SelectedIndexChanged);
            // 
            // cmbPreciseReport1
            // 
            this.cmbPreciseReport1.DisplayMember = "Text";
            this.cmbPreciseReport1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPreciseReport1.FormattingEnabled = true;
            this.cmbPreciseReport1.ItemHeight = 14;
            this.cmbPreciseReport1.Location = new System.Drawing.Point(153, 15);
            this.cmbPreciseReport1.Name = "cmbPreciseReport1";
            this.cmbPreciseReport1.Size = new System.Drawing.Size(280, 20);
            this.cmbPreciseReport1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbPreciseReport1.TabIndex = 2;
            this.cmbPreciseReport1.SelectedIndexChanged += new System.EventHandler(this.cmbPreciseReport1_SelectedIndexChanged);
            // 
            // lblPreciseReport2
            // 
            // 
            // 
            // 
            this.lblPreciseReport2.BackgroundStyle.Class = "";
            this.lblPreciseReport2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPreciseReport2.Location = new System.Drawing.Point(14, 45);
            this.lblPreciseReport2.Name = "lblPreciseReport2";
            this.lblPreciseReport2.Size = new System.Drawing.Size(99, 23);
            this.lblPreciseReport2.TabIndex = 1;
            this.lblPreciseReport2.Text = "Select Report 2";
            // 
            // lblPreciseReport1
            // 
            // 
            // 
            // 
            this.lblPreciseReport1.BackgroundStyle.Class = "";
            this.lblPreciseReport1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPreciseReport1.Location = new System.Drawing.Point(14, 15);
            this.lblPreciseReport1.Name = "lblPreciseReport1";
            this.lblPreciseReport1.Size = new System.Drawing.Size(113, 23);
            this.lblPreciseReport1.TabIndex = 0;
            this.lblPreciseReport1.Text = "Select Report 1";
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // DeltaCompareControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.compareControl);
            this.Name = "DeltaCompareControl";
            this.Size = new System.Drawing.Size(562, 505);
            this.compareControl.ResumeLayout(false);
            this.grpDeltaSettingsDynamic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intDynamic)).EndInit();
            this.grpDeltaSettingsRecent.ResumeLayout(false);
            this.grpDeltaSettingsPrecise.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx compareControl;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDynamic;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkRecent;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPrecise;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDeltaSettingsDynamic;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDeltaSettingsRecent;
        private DevComponents.DotNetBar.LabelX lblInfoRR;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDeltaSettingsPrecise;
        private DevComponents.DotNetBar.LabelX lblInfoPR2;
        private DevComponents.DotNetBar.LabelX lblInfoPR1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPreciseReport2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPreciseReport1;
        private DevComponents.DotNetBar.LabelX lblPreciseReport2;
        private DevComponents.DotNetBar.LabelX lblPreciseReport1;
        private DevComponents.DotNetBar.LabelX lblInfoDR;
        private DevComponents.DotNetBar.LabelX lblDynamic2;
        private DevComponents.Editors.IntegerInput intDynamic;
        private DevComponents.DotNetBar.LabelX lblDynamic1;
        private DevComponents.DotNetBar.LabelX lblRecent;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    }
}
