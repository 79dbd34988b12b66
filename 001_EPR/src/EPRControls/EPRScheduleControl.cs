/*
 * Lets a user edit one report schedule made of daily, weekly and monthly parts, and converts it to
 * and from a ClsXmlSchedule. fillValues copies a schedule into the controls, getValues builds a
 * new schedule from them, and clearValues resets everything to a disabled, empty state. The seven
 * daily rows are reached through the dailyCTRL table. Its row order matches arListOfDays, so index
 * i means the same weekday in the controls and in the schedule arrays. Checkbox handlers keep the
 * group panels enabled to match their checkboxes and set the edited flag. The load and reset paths
 * clear that flag after their own programmatic changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;


// EPR imports
using EPRLibrary;

namespace EPR.EPRControls
{
	/// <summary>
	/// Summary description for EPRScheduleControl.
	/// </summary>
	public class EPRScheduleControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;

		private DevComponents.DotNetBar.Controls.GroupPanel grpReportSchedule;
		private DevComponents.DotNetBar.Controls.GroupPanel grpReportDaily;
		private DevComponents.DotNetBar.LabelX lblAtSunday;
		private DevComponents.DotNetBar.LabelX lblAtSaturday;
		private DevComponents.DotNetBar.LabelX lblAtFriday;
		private DevComponents.DotNetBar.LabelX lblAtThursday;
		private DevComponents.DotNetBar.LabelX lblAtWednesday;
		private DevComponents.DotNetBar.LabelX lblAtTuesday;
		private DevComponents.DotNetBar.LabelX lblAtMonday;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDailySunday;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDailySaturday;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDailyFriday;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDailyThursday;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDailyWednesday;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDailyTuesday;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDailyMonday;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkMonthly;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkWeekly;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDaily;
		private DevComponents.Editors.IntegerInput intMondayHour;
		private DevComponents.Editors.IntegerInput intMondayMinute;
		private DevComponents.DotNetBar.LabelX lblTimeMonday;
		private DevComponents.Editors.IntegerInput intTuesdayMinute;
		private DevComponents.DotNetBar.LabelX lblTimeTuesday;
		private DevComponents.Editors.IntegerInput intTuesdayHour;
		private DevComponents.DotNetBar.Controls.GroupPanel grpReportWeekly;
		private DevComponents.Editors.IntegerInput intSundayMinute;
		private DevComponents.DotNetBar.LabelX lblTimeSunday;
		private DevComponents.Editors.IntegerInput intSundayHour;
		private DevComponents.Editors.IntegerInput intSaturdayMinute;
		private DevComponents.DotNetBar.LabelX lblTimeSaturday;
		private DevComponents.Editors.IntegerInput intSaturdayHour;
		private DevComponents.Editors.IntegerInput intFridayMinute;
		private DevComponents.DotNetBar.LabelX lblTimeFriday;
		private DevComponents.Editors.IntegerInput intFridayHour;
		private DevComponents.Editors.IntegerInput intThursdayMinute;
		private DevComponents.DotNetBar.LabelX lblTimeThursday;
		private DevComponents.Editors.IntegerInput intThursdayHour;
		private DevComponents.Editors.IntegerInput intWednesdayMinute;
		private DevComponents.DotNetBar.LabelX lblTimeWednesday;
		private DevComponents.Editors.IntegerInput intWednesdayHour;
		private DevComponents.DotNetBar.Controls.GroupPanel grpReportMonthly;
		private DevComponents.Editors.IntegerInput intMonthlyMinute;
		private DevComponents.DotNetBar.LabelX lblTimeMonthly;
		private DevComponents.Editors.IntegerInput intMonthlyHour;
		private DevComponents.DotNetBar.LabelX lblAtMonthly;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cbbMonthlyDay;
		private DevComponents.Editors.IntegerInput intWeeklyMinute;
		private DevComponents.DotNetBar.LabelX lblTimeWeekly;
		private DevComponents.Editors.IntegerInput intWeeklyHour;
		private DevComponents.DotNetBar.LabelX lblAtWeekly;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cbbWeeklyDay;
		private DevComponents.DotNetBar.LabelX lblWeeklyDay;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDisable;
		private DevComponents.Editors.IntegerInput intMonthlyDate;
		private DevComponents.DotNetBar.LabelX lblMonthlyDate;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkMonthlyDate;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkMonthlyDay;
		private DevComponents.DotNetBar.PanelEx panelMonthlyOnDaySelect;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkLast;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkFirst;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private DevComponents.DotNetBar.LabelX lblDaily;
		private DevComponents.DotNetBar.LabelX lblMonthly;
		private DevComponents.DotNetBar.LabelX lblWeekly;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.PanelEx panelScheduling;

		/// <summary>
		/// Weekday order used everywhere an index stands for a day: 0 is Monday and 6 is Sunday. It
		/// matches the rows of dailyCTRL and the DailyDay, DailyExecute and DailyTime arrays.
		/// </summary>
		private string[] arListOfDays = new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
		/// <summary>
		/// Appended after the seven weekdays in the monthly combo, giving it eight items.
		/// </summary>
		private string[] arListOfSelect = new string[]{"day"};
		/// <summary>
		/// A 7x3 table filled by init: column 0 is the day's checkbox, column 1 the hour input and
		/// column 2 the minute input. Callers cast each cell back to its control type.
		/// </summary>
		private object[,] dailyCTRL = null;

		private const string VERSION = "3.0";

		private const int MAX_MODE = 2;
		public const int MODE_REPORT = 1;
		public const int MODE_DELTA = 2;
		private int mode = MODE_REPORT;
		/// <summary>
		/// Kept in step with mode by the Mode setter; getValues writes its name into ScheduleType.
		/// </summary>
		private EPRLibrary.ReportType modeType = EPRLibrary.ReportType.REPORT;

		/// <summary>
		/// Set by every checkbox handler, including when code rather than the user changes a
		/// Checked value.
		/// </summary>
		private bool bEdited = false;

		public EPRScheduleControl()
		{
			// Must run before init, because init puts the created controls into dailyCTRL and
			// fills their combo boxes.
			InitializeComponent();
			init();
		}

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
		/// Limits the hour inputs to 0–23, the minute inputs to 0–59 and the monthly date to 1–31,
		/// so values read back in getValues stay in those ranges.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpReportSchedule = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.lblMonthly = new DevComponents.DotNetBar.LabelX();
			this.lblWeekly = new DevComponents.DotNetBar.LabelX();
			this.lblDaily = new DevComponents.DotNetBar.LabelX();
			this.chkDisable = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.grpReportMonthly = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.panelMonthlyOnDaySelect = new DevComponents.DotNetBar.PanelEx();
			this.chkLast = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkFirst = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.intMonthlyDate = new DevComponents.Editors.IntegerInput();
			this.lblMonthlyDate = new DevComponents.DotNetBar.LabelX();
			this.chkMonthlyDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkMonthlyDay = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.intMonthlyMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeMonthly = new DevComponents.DotNetBar.LabelX();
			this.intMonthlyHour = new DevComponents.Editors.IntegerInput();
			this.lblAtMonthly = new DevComponents.DotNetBar.LabelX();
			this.cbbMonthlyDay = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.grpReportWeekly = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.intWeeklyMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeWeekly = new DevComponents.DotNetBar.LabelX();
			this.intWeeklyHour = new DevComponents.Editors.IntegerInput();
			this.lblAtWeekly = new DevComponents.DotNetBar.LabelX();
			this.cbbWeeklyDay = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblWeeklyDay = new DevComponents.DotNetBar.LabelX();
			this.grpReportDaily = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.intSundayMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeSunday = new DevComponents.DotNetBar.LabelX();
			this.intSundayHour = new DevComponents.Editors.IntegerInput();
			this.intSaturdayMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeSaturday = new DevComponents.DotNetBar.LabelX();
			this.intSaturdayHour = new DevComponents.Editors.IntegerInput();
			this.intFridayMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeFriday = new DevComponents.DotNetBar.LabelX();
			this.intFridayHour = new DevComponents.Editors.IntegerInput();
			this.intThursdayMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeThursday = new DevComponents.DotNetBar.LabelX();
			this.intThursdayHour = new DevComponents.Editors.IntegerInput();
			this.intWednesdayMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeWednesday = new DevComponents.DotNetBar.LabelX();
			this.intWednesdayHour = new DevComponents.Editors.IntegerInput();
			this.intTuesdayMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeTuesday = new DevComponents.DotNetBar.LabelX();
			this.intTuesdayHour = new DevComponents.Editors.IntegerInput();
			this.intMondayMinute = new DevComponents.Editors.IntegerInput();
			this.lblTimeMonday = new DevComponents.DotNetBar.LabelX();
			this.intMondayHour = new DevComponents.Editors.IntegerInput();
			this.lblAtSunday = new DevComponents.DotNetBar.LabelX();
			this.lblAtSaturday = new DevComponents.DotNetBar.LabelX();
			this.lblAtFriday = new DevComponents.DotNetBar.LabelX();
			this.lblAtThursday = new DevComponents.DotNetBar.LabelX();
			this.lblAtWednesday = new DevComponents.DotNetBar.LabelX();
			this.lblAtTuesday = new DevComponents.DotNetBar.LabelX();
			this.lblAtMonday = new DevComponents.DotNetBar.LabelX();
			this.chkDailySunday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDailySaturday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDailyFriday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDailyThursday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDailyWednesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDailyTuesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDailyMonday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkMonthly = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkWeekly = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDaily = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.panelScheduling = new DevComponents.DotNetBar.PanelEx();
			this.grpReportSchedule.SuspendLayout();
			this.grpReportMonthly.SuspendLayout();
			this.panelMonthlyOnDaySelect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intMonthlyDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intMonthlyMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intMonthlyHour)).BeginInit();
			this.grpReportWeekly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intWeeklyMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intWeeklyHour)).BeginInit();
			this.grpReportDaily.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intSundayMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intSundayHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intSaturdayMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intSaturdayHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intFridayMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intFridayHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intThursdayMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intThursdayHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intWednesdayMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intWednesdayHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intTuesdayMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intTuesdayHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intMondayMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intMondayHour)).BeginInit();
			this.panelScheduling.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpReportSchedule
			// 
			this.grpReportSchedule.BackColor = System.Drawing.Color.Transparent;
			this.grpReportSchedule.CanvasColor = System.Drawing.Color.Transparent;
			this.grpReportSchedule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.grpReportSchedule.Controls.Add(this.labelX1);
			this.grpReportSchedule.Controls.Add(this.lblMonthly);
			this.grpReportSchedule.Controls.Add(this.lblWeekly);
			this.grpReportSchedule.Controls.Add(this.lblDaily);
			this.grpReportSchedule.Controls.Add(this.chkDisable);
			this.grpReportSchedule.Controls.Add(this.grpReportMonthly);
			this.grpReportSchedule.Controls.Add(this.grpReportWeekly);
			this.grpReportSchedule.Controls.Add(this.grpReportDaily);
			this.grpReportSchedule.Controls.Add(this.chkMonthly);
			this.grpReportSchedule.Controls.Add(this.chkWeekly);
			this.grpReportSchedule.Controls.Add(this.chkDaily);
			this.grpReportSchedule.Location = new System.Drawing.Point(3, 20);
			this.grpReportSchedule.Name = "grpReportSchedule";
			this.grpReportSchedule.Size = new System.Drawing.Size(523, 530);
			this.grpReportSchedule.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpReportSchedule.Style.BackColorGradientAngle = 90;
			this.grpReportSchedule.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpReportSchedule.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportSchedule.Style.BorderBottomWidth = 1;
			this.grpReportSchedule.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpReportSchedule.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportSchedule.Style.BorderLeftWidth = 1;
			this.grpReportSchedule.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportSchedule.Style.BorderRightWidth = 1;
			this.grpReportSchedule.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportSchedule.Style.BorderTopWidth = 1;
			this.grpReportSchedule.Style.Class = "";
			this.grpReportSchedule.Style.CornerDiameter = 4;
			this.grpReportSchedule.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpReportSchedule.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpReportSchedule.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpReportSchedule.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpReportSchedule.StyleMouseDown.Class = "";
			this.grpReportSchedule.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpReportSchedule.StyleMouseOver.Class = "";
			this.grpReportSchedule.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpReportSchedule.TabIndex = 0;
			this.grpReportSchedule.Text = "Scheduling";
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Image = global::EPR.Properties.Resources.information2_16x16;
			this.labelX1.Location = new System.Drawing.Point(471, 14);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(27, 23);
			this.superTooltip1.SetSuperTooltip(this.labelX1, new DevComponents.DotNetBar.SuperTooltipInfo("Disable Scheduling", "", "This will completly disable the scheduling of this profile.", global::EPR.Properties.Resources.information2_32x32, null, (DevComponents.DotNetBar.eTooltipColor)18));
			this.labelX1.TabIndex = 36;
			// 
			// lblMonthly
			// 
			this.lblMonthly.BackColor = System.Drawing.Color.Transparent;
			this.lblMonthly.BackgroundStyle.Class = "";
			this.lblMonthly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblMonthly.Image = global::EPR.Properties.Resources.information2_16x16;
			this.lblMonthly.Location = new System.Drawing.Point(285, 14);
			this.lblMonthly.Name = "lblMonthly";
			this.lblMonthly.Size = new System.Drawing.Size(27, 23);
			this.superTooltip1.SetSuperTooltip(this.lblMonthly, new DevComponents.DotNetBar.SuperTooltipInfo("Monthly Scheduling", "", "Monthly execution:\r\n- On day: Either the first or the last day or weekday of the month\r\n- On date: Selected day date of month \r\n\r\non the choosen time", global::EPR.Properties.Resources.information2_32x32, null, (DevComponents.DotNetBar.eTooltipColor)18));
			this.lblMonthly.TabIndex = 35;
			// 
			// lblWeekly
			// 
			this.lblWeekly.BackColor = System.Drawing.Color.Transparent;
			this.lblWeekly.BackgroundStyle.Class = "";
			this.lblWeekly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblWeekly.Image = global::EPR.Properties.Resources.information2_16x16;
			this.lblWeekly.Location = new System.Drawing.Point(173, 14);
			this.lblWeekly.Name = "lblWeekly";
			this.lblWeekly.Size = new System.Drawing.Size(25, 23);
			this.superTooltip1.SetSuperTooltip(this.lblWeekly, new DevComponents.DotNetBar.SuperTooltipInfo("Weekly Scheduling", "", "Weekly execution on the selected day and choosen time", global::EPR.Properties.Resources.information2_32x32, null, (DevComponents.DotNetBar.eTooltipColor)18));
			this.lblWeekly.TabIndex = 35;
			// 
			// lblDaily
			// 
			this.lblDaily.BackColor = System.Drawing.Color.Transparent;
			this.lblDaily.BackgroundStyle.Class = "";
			this.lblDaily.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDaily.Image = global::EPR.Properties.Resources.information2_16x16;
			this.lblDaily.Location = new System.Drawing.Point(58, 14);
			this.lblDaily.Name = "lblDaily";
			this.lblDaily.Size = new System.Drawing.Size(25, 23);
			this.superTooltip1.SetSuperTooltip(this.lblDaily, new DevComponents.DotNetBar.SuperTooltipInfo("Daily Scheduling", "", "Daily execution at the selected day on the choosen time", global::EPR.Properties.Resources.information2_32x32, null, (DevComponents.DotNetBar.eTooltipColor)18));
			this.lblDaily.TabIndex = 35;
			// 
			// chkDisable
			// 
			this.chkDisable.BackColor = System.Drawing.Color.Transparent;
			this.chkDisable.BackgroundStyle.Class = "";
			this.chkDisable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDisable.Location = new System.Drawing.Point(396, 13);
			this.chkDisable.Name = "chkDisable";
			this.chkDisable.Size = new System.Drawing.Size(68, 23);
			this.chkDisable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDisable.TabIndex = 6;
			this.chkDisable.Text = "Disable";
			this.chkDisable.CheckedChanged += new System.EventHandler(this.chkDisable_CheckedChanged);
			// 
			// grpReportMonthly
			// 
			this.grpReportMonthly.BackColor = System.Drawing.Color.Transparent;
			this.grpReportMonthly.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpReportMonthly.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpReportMonthly.Controls.Add(this.panelMonthlyOnDaySelect);
			this.grpReportMonthly.Controls.Add(this.intMonthlyDate);
			this.grpReportMonthly.Controls.Add(this.lblMonthlyDate);
			this.grpReportMonthly.Controls.Add(this.chkMonthlyDate);
			this.grpReportMonthly.Controls.Add(this.chkMonthlyDay);
			this.grpReportMonthly.Controls.Add(this.intMonthlyMinute);
			this.grpReportMonthly.Controls.Add(this.lblTimeMonthly);
			this.grpReportMonthly.Controls.Add(this.intMonthlyHour);
			this.grpReportMonthly.Controls.Add(this.lblAtMonthly);
			this.grpReportMonthly.Controls.Add(this.cbbMonthlyDay);
			this.grpReportMonthly.Location = new System.Drawing.Point(4, 390);
			this.grpReportMonthly.Name = "grpReportMonthly";
			this.grpReportMonthly.Size = new System.Drawing.Size(494, 109);
			this.grpReportMonthly.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpReportMonthly.Style.BackColorGradientAngle = 90;
			this.grpReportMonthly.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpReportMonthly.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportMonthly.Style.BorderBottomWidth = 1;
			this.grpReportMonthly.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpReportMonthly.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportMonthly.Style.BorderLeftWidth = 1;
			this.grpReportMonthly.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportMonthly.Style.BorderRightWidth = 1;
			this.grpReportMonthly.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportMonthly.Style.BorderTopWidth = 1;
			this.grpReportMonthly.Style.Class = "";
			this.grpReportMonthly.Style.CornerDiameter = 4;
			this.grpReportMonthly.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpReportMonthly.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpReportMonthly.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpReportMonthly.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpReportMonthly.StyleMouseDown.Class = "";
			this.grpReportMonthly.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpReportMonthly.StyleMouseOver.Class = "";
			this.grpReportMonthly.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpReportMonthly.TabIndex = 5;
			this.grpReportMonthly.Text = "Monthly";
			// 
			// panelMonthlyOnDaySelect
			// 
			this.panelMonthlyOnDaySelect.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelMonthlyOnDaySelect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelMonthlyOnDaySelect.Controls.Add(this.chkLast);
			this.panelMonthlyOnDaySelect.Controls.Add(this.chkFirst);
			this.panelMonthlyOnDaySelect.Location = new System.Drawing.Point(82, 3);
			this.panelMonthlyOnDaySelect.Name = "panelMonthlyOnDaySelect";
			this.panelMonthlyOnDaySelect.Size = new System.Drawing.Size(109, 40);
			this.panelMonthlyOnDaySelect.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelMonthlyOnDaySelect.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelMonthlyOnDaySelect.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelMonthlyOnDaySelect.Style.GradientAngle = 90;
			this.panelMonthlyOnDaySelect.TabIndex = 52;
			// 
			// chkLast
			// 
			this.chkLast.BackgroundStyle.Class = "";
			this.chkLast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkLast.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkLast.Location = new System.Drawing.Point(54, 8);
			this.chkLast.Name = "chkLast";
			this.chkLast.Size = new System.Drawing.Size(52, 23);
			this.chkLast.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkLast.TabIndex = 1;
			this.chkLast.Text = "last";
			// 
			// chkFirst
			// 
			this.chkFirst.BackgroundStyle.Class = "";
			this.chkFirst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkFirst.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkFirst.Location = new System.Drawing.Point(3, 8);
			this.chkFirst.Name = "chkFirst";
			this.chkFirst.Size = new System.Drawing.Size(44, 23);
			this.chkFirst.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkFirst.TabIndex = 0;
			this.chkFirst.Text = "first";
			// 
			// intMonthlyDate
			// 
			this.intMonthlyDate.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intMonthlyDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intMonthlyDate.ButtonFreeText.Checked = true;
			this.intMonthlyDate.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intMonthlyDate.FreeTextEntryMode = true;
			this.intMonthlyDate.Location = new System.Drawing.Point(82, 56);
			this.intMonthlyDate.MaxValue = 31;
			this.intMonthlyDate.MinValue = 1;
			this.intMonthlyDate.Name = "intMonthlyDate";
			this.intMonthlyDate.ShowUpDown = true;
			this.intMonthlyDate.Size = new System.Drawing.Size(47, 20);
			this.intMonthlyDate.TabIndex = 51;
			this.intMonthlyDate.Value = 1;
			// 
			// lblMonthlyDate
			// 
			this.lblMonthlyDate.BackgroundStyle.Class = "";
			this.lblMonthlyDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblMonthlyDate.Location = new System.Drawing.Point(135, 56);
			this.lblMonthlyDate.Name = "lblMonthlyDate";
			this.lblMonthlyDate.Size = new System.Drawing.Size(69, 23);
			this.lblMonthlyDate.TabIndex = 50;
			this.lblMonthlyDate.Text = "of month";
			// 
			// chkMonthlyDate
			// 
			this.chkMonthlyDate.BackgroundStyle.Class = "";
			this.chkMonthlyDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkMonthlyDate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkMonthlyDate.Location = new System.Drawing.Point(4, 56);
			this.chkMonthlyDate.Name = "chkMonthlyDate";
			this.chkMonthlyDate.Size = new System.Drawing.Size(72, 23);
			this.chkMonthlyDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkMonthlyDate.TabIndex = 49;
			this.chkMonthlyDate.Text = "On date";
			this.chkMonthlyDate.CheckedChanged += new System.EventHandler(this.chkMonthlyDate_CheckedChanged);
			// 
			// chkMonthlyDay
			// 
			this.chkMonthlyDay.BackgroundStyle.Class = "";
			this.chkMonthlyDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkMonthlyDay.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkMonthlyDay.Location = new System.Drawing.Point(4, 11);
			this.chkMonthlyDay.Name = "chkMonthlyDay";
			this.chkMonthlyDay.Size = new System.Drawing.Size(72, 23);
			this.chkMonthlyDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkMonthlyDay.TabIndex = 48;
			this.chkMonthlyDay.Text = "On day";
			this.chkMonthlyDay.CheckedChanged += new System.EventHandler(this.chkMonthlyDay_CheckedChanged);
			// 
			// intMonthlyMinute
			// 
			this.intMonthlyMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intMonthlyMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intMonthlyMinute.ButtonFreeText.Checked = true;
			this.intMonthlyMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intMonthlyMinute.FreeTextEntryMode = true;
			this.intMonthlyMinute.Location = new System.Drawing.Point(383, 56);
			this.intMonthlyMinute.MaxValue = 59;
			this.intMonthlyMinute.MinValue = 0;
			this.intMonthlyMinute.Name = "intMonthlyMinute";
			this.intMonthlyMinute.ShowUpDown = true;
			this.intMonthlyMinute.Size = new System.Drawing.Size(52, 20);
			this.intMonthlyMinute.TabIndex = 44;
			// 
			// lblTimeMonthly
			// 
			this.lblTimeMonthly.BackgroundStyle.Class = "";
			this.lblTimeMonthly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeMonthly.Location = new System.Drawing.Point(361, 56);
			this.lblTimeMonthly.Name = "lblTimeMonthly";
			this.lblTimeMonthly.Size = new System.Drawing.Size(16, 23);
			this.lblTimeMonthly.TabIndex = 43;
			this.lblTimeMonthly.Text = " :";
			// 
			// intMonthlyHour
			// 
			this.intMonthlyHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intMonthlyHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intMonthlyHour.ButtonFreeText.Checked = true;
			this.intMonthlyHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intMonthlyHour.FreeTextEntryMode = true;
			this.intMonthlyHour.Location = new System.Drawing.Point(302, 56);
			this.intMonthlyHour.MaxValue = 23;
			this.intMonthlyHour.MinValue = 0;
			this.intMonthlyHour.Name = "intMonthlyHour";
			this.intMonthlyHour.ShowUpDown = true;
			this.intMonthlyHour.Size = new System.Drawing.Size(52, 20);
			this.intMonthlyHour.TabIndex = 42;
			// 
			// lblAtMonthly
			// 
			this.lblAtMonthly.BackgroundStyle.Class = "";
			this.lblAtMonthly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtMonthly.Location = new System.Drawing.Point(213, 53);
			this.lblAtMonthly.Name = "lblAtMonthly";
			this.lblAtMonthly.Size = new System.Drawing.Size(83, 23);
			this.lblAtMonthly.TabIndex = 41;
			this.lblAtMonthly.Text = "at (hour : min)";
			// 
			// cbbMonthlyDay
			// 
			this.cbbMonthlyDay.DisplayMember = "Text";
			this.cbbMonthlyDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbMonthlyDay.FormattingEnabled = true;
			this.cbbMonthlyDay.ItemHeight = 14;
			this.cbbMonthlyDay.Location = new System.Drawing.Point(197, 11);
			this.cbbMonthlyDay.Name = "cbbMonthlyDay";
			this.cbbMonthlyDay.Size = new System.Drawing.Size(121, 20);
			this.cbbMonthlyDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbbMonthlyDay.TabIndex = 40;
			// 
			// grpReportWeekly
			// 
			this.grpReportWeekly.BackColor = System.Drawing.Color.Transparent;
			this.grpReportWeekly.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpReportWeekly.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpReportWeekly.Controls.Add(this.intWeeklyMinute);
			this.grpReportWeekly.Controls.Add(this.lblTimeWeekly);
			this.grpReportWeekly.Controls.Add(this.intWeeklyHour);
			this.grpReportWeekly.Controls.Add(this.lblAtWeekly);
			this.grpReportWeekly.Controls.Add(this.cbbWeeklyDay);
			this.grpReportWeekly.Controls.Add(this.lblWeeklyDay);
			this.grpReportWeekly.Location = new System.Drawing.Point(4, 305);
			this.grpReportWeekly.Name = "grpReportWeekly";
			this.grpReportWeekly.Size = new System.Drawing.Size(494, 67);
			this.grpReportWeekly.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpReportWeekly.Style.BackColorGradientAngle = 90;
			this.grpReportWeekly.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpReportWeekly.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportWeekly.Style.BorderBottomWidth = 1;
			this.grpReportWeekly.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpReportWeekly.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportWeekly.Style.BorderLeftWidth = 1;
			this.grpReportWeekly.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportWeekly.Style.BorderRightWidth = 1;
			this.grpReportWeekly.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportWeekly.Style.BorderTopWidth = 1;
			this.grpReportWeekly.Style.Class = "";
			this.grpReportWeekly.Style.CornerDiameter = 4;
			this.grpReportWeekly.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpReportWeekly.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpReportWeekly.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpReportWeekly.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpReportWeekly.StyleMouseDown.Class = "";
			this.grpReportWeekly.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpReportWeekly.StyleMouseOver.Class = "";
			this.grpReportWeekly.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpReportWeekly.TabIndex = 4;
			this.grpReportWeekly.Text = "Weekly";
			// 
			// intWeeklyMinute
			// 
			this.intWeeklyMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intWeeklyMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intWeeklyMinute.ButtonFreeText.Checked = true;
			this.intWeeklyMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intWeeklyMinute.FreeTextEntryMode = true;
			this.intWeeklyMinute.Location = new System.Drawing.Point(383, 12);
			this.intWeeklyMinute.MaxValue = 59;
			this.intWeeklyMinute.MinValue = 0;
			this.intWeeklyMinute.Name = "intWeeklyMinute";
			this.intWeeklyMinute.ShowUpDown = true;
			this.intWeeklyMinute.Size = new System.Drawing.Size(52, 20);
			this.intWeeklyMinute.TabIndex = 38;
			// 
			// lblTimeWeekly
			// 
			this.lblTimeWeekly.BackgroundStyle.Class = "";
			this.lblTimeWeekly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeWeekly.Location = new System.Drawing.Point(361, 12);
			this.lblTimeWeekly.Name = "lblTimeWeekly";
			this.lblTimeWeekly.Size = new System.Drawing.Size(16, 23);
			this.lblTimeWeekly.TabIndex = 37;
			this.lblTimeWeekly.Text = " :";
			// 
			// intWeeklyHour
			// 
			this.intWeeklyHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intWeeklyHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intWeeklyHour.ButtonFreeText.Checked = true;
			this.intWeeklyHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intWeeklyHour.FreeTextEntryMode = true;
			this.intWeeklyHour.Location = new System.Drawing.Point(302, 12);
			this.intWeeklyHour.MaxValue = 23;
			this.intWeeklyHour.MinValue = 0;
			this.intWeeklyHour.Name = "intWeeklyHour";
			this.intWeeklyHour.ShowUpDown = true;
			this.intWeeklyHour.Size = new System.Drawing.Size(52, 20);
			this.intWeeklyHour.TabIndex = 36;
			// 
			// lblAtWeekly
			// 
			this.lblAtWeekly.BackgroundStyle.Class = "";
			this.lblAtWeekly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtWeekly.Location = new System.Drawing.Point(213, 12);
			this.lblAtWeekly.Name = "lblAtWeekly";
			this.lblAtWeekly.Size = new System.Drawing.Size(83, 23);
			this.lblAtWeekly.TabIndex = 35;
			this.lblAtWeekly.Text = "at (hour : min)";
			// 
			// cbbWeeklyDay
			// 
			this.cbbWeeklyDay.DisplayMember = "Text";
			this.cbbWeeklyDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbbWeeklyDay.FormattingEnabled = true;
			this.cbbWeeklyDay.ItemHeight = 14;
			this.cbbWeeklyDay.Location = new System.Drawing.Point(82, 12);
			this.cbbWeeklyDay.Name = "cbbWeeklyDay";
			this.cbbWeeklyDay.Size = new System.Drawing.Size(121, 20);
			this.cbbWeeklyDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbbWeeklyDay.TabIndex = 1;
			// 
			// lblWeeklyDay
			// 
			this.lblWeeklyDay.BackgroundStyle.Class = "";
			this.lblWeeklyDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblWeeklyDay.Location = new System.Drawing.Point(4, 12);
			this.lblWeeklyDay.Name = "lblWeeklyDay";
			this.lblWeeklyDay.Size = new System.Drawing.Size(59, 23);
			this.lblWeeklyDay.TabIndex = 0;
			this.lblWeeklyDay.Text = "On day";
			// 
			// grpReportDaily
			// 
			this.grpReportDaily.BackColor = System.Drawing.Color.Transparent;
			this.grpReportDaily.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpReportDaily.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpReportDaily.Controls.Add(this.intSundayMinute);
			this.grpReportDaily.Controls.Add(this.lblTimeSunday);
			this.grpReportDaily.Controls.Add(this.intSundayHour);
			this.grpReportDaily.Controls.Add(this.intSaturdayMinute);
			this.grpReportDaily.Controls.Add(this.lblTimeSaturday);
			this.grpReportDaily.Controls.Add(this.intSaturdayHour);
			this.grpReportDaily.Controls.Add(this.intFridayMinute);
			this.grpReportDaily.Controls.Add(this.lblTimeFriday);
			this.grpReportDaily.Controls.Add(this.intFridayHour);
			this.grpReportDaily.Controls.Add(this.intThursdayMinute);
			this.grpReportDaily.Controls.Add(this.lblTimeThursday);
			this.grpReportDaily.Controls.Add(this.intThursdayHour);
			this.grpReportDaily.Controls.Add(this.intWednesdayMinute);
			this.grpReportDaily.Controls.Add(this.lblTimeWednesday);
			this.grpReportDaily.Controls.Add(this.intWednesdayHour);
			this.grpReportDaily.Controls.Add(this.intTuesdayMinute);
			this.grpReportDaily.Controls.Add(this.lblTimeTuesday);
			this.grpReportDaily.Controls.Add(this.intTuesdayHour);
			this.grpReportDaily.Controls.Add(this.intMondayMinute);
			this.grpReportDaily.Controls.Add(this.lblTimeMonday);
			this.grpReportDaily.Controls.Add(this.intMondayHour);
			this.grpReportDaily.Controls.Add(this.lblAtSunday);
			this.grpReportDaily.Controls.Add(this.lblAtSaturday);
			this.grpReportDaily.Controls.Add(this.lblAtFriday);
			this.grpReportDaily.Controls.Add(this.lblAtThursday);
			this.grpReportDaily.Controls.Add(this.lblAtWednesday);
			this.grpReportDaily.Controls.Add(this.lblAtTuesday);
			this.grpReportDaily.Controls.Add(this.lblAtMonday);
			this.grpReportDaily.Controls.Add(this.chkDailySunday);
			this.grpReportDaily.Controls.Add(this.chkDailySaturday);
			this.grpReportDaily.Controls.Add(this.chkDailyFriday);
			this.grpReportDaily.Controls.Add(this.chkDailyThursday);
			this.grpReportDaily.Controls.Add(this.chkDailyWednesday);
			this.grpReportDaily.Controls.Add(this.chkDailyTuesday);
			this.grpReportDaily.Controls.Add(this.chkDailyMonday);
			this.grpReportDaily.Location = new System.Drawing.Point(4, 43);
			this.grpReportDaily.Name = "grpReportDaily";
			this.grpReportDaily.Size = new System.Drawing.Size(494, 247);
			this.grpReportDaily.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpReportDaily.Style.BackColorGradientAngle = 90;
			this.grpReportDaily.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpReportDaily.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportDaily.Style.BorderBottomWidth = 1;
			this.grpReportDaily.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpReportDaily.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportDaily.Style.BorderLeftWidth = 1;
			this.grpReportDaily.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportDaily.Style.BorderRightWidth = 1;
			this.grpReportDaily.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpReportDaily.Style.BorderTopWidth = 1;
			this.grpReportDaily.Style.Class = "";
			this.grpReportDaily.Style.CornerDiameter = 4;
			this.grpReportDaily.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpReportDaily.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpReportDaily.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpReportDaily.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpReportDaily.StyleMouseDown.Class = "";
			this.grpReportDaily.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpReportDaily.StyleMouseOver.Class = "";
			this.grpReportDaily.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpReportDaily.TabIndex = 3;
			this.grpReportDaily.Text = "Daily";
			// 
			// intSundayMinute
			// 
			this.intSundayMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intSundayMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intSundayMinute.ButtonFreeText.Checked = true;
			this.intSundayMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intSundayMinute.FreeTextEntryMode = true;
			this.intSundayMinute.Location = new System.Drawing.Point(278, 184);
			this.intSundayMinute.MaxValue = 59;
			this.intSundayMinute.MinValue = 0;
			this.intSundayMinute.Name = "intSundayMinute";
			this.intSundayMinute.ShowUpDown = true;
			this.intSundayMinute.Size = new System.Drawing.Size(52, 20);
			this.intSundayMinute.TabIndex = 34;
			// 
			// lblTimeSunday
			// 
			this.lblTimeSunday.BackgroundStyle.Class = "";
			this.lblTimeSunday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeSunday.Location = new System.Drawing.Point(256, 184);
			this.lblTimeSunday.Name = "lblTimeSunday";
			this.lblTimeSunday.Size = new System.Drawing.Size(16, 23);
			this.lblTimeSunday.TabIndex = 33;
			this.lblTimeSunday.Text = " :";
			// 
			// intSundayHour
			// 
			this.intSundayHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intSundayHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intSundayHour.ButtonFreeText.Checked = true;
			this.intSundayHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intSundayHour.FreeTextEntryMode = true;
			this.intSundayHour.Location = new System.Drawing.Point(197, 184);
			this.intSundayHour.MaxValue = 23;
			this.intSundayHour.MinValue = 0;
			this.intSundayHour.Name = "intSundayHour";
			this.intSundayHour.ShowUpDown = true;
			this.intSundayHour.Size = new System.Drawing.Size(52, 20);
			this.intSundayHour.TabIndex = 32;
			// 
			// intSaturdayMinute
			// 
			this.intSaturdayMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intSaturdayMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intSaturdayMinute.ButtonFreeText.Checked = true;
			this.intSaturdayMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intSaturdayMinute.FreeTextEntryMode = true;
			this.intSaturdayMinute.Location = new System.Drawing.Point(278, 154);
			this.intSaturdayMinute.MaxValue = 59;
			this.intSaturdayMinute.MinValue = 0;
			this.intSaturdayMinute.Name = "intSaturdayMinute";
			this.intSaturdayMinute.ShowUpDown = true;
			this.intSaturdayMinute.Size = new System.Drawing.Size(52, 20);
			this.intSaturdayMinute.TabIndex = 31;
			// 
			// lblTimeSaturday
			// 
			this.lblTimeSaturday.BackgroundStyle.Class = "";
			this.lblTimeSaturday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeSaturday.Location = new System.Drawing.Point(256, 154);
			this.lblTimeSaturday.Name = "lblTimeSaturday";
			this.lblTimeSaturday.Size = new System.Drawing.Size(16, 23);
			this.lblTimeSaturday.TabIndex = 30;
			this.lblTimeSaturday.Text = " :";
			// 
			// intSaturdayHour
			// 
			this.intSaturdayHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intSaturdayHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intSaturdayHour.ButtonFreeText.Checked = true;
			this.intSaturdayHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intSaturdayHour.FreeTextEntryMode = true;
			this.intSaturdayHour.Location = new System.Drawing.Point(197, 154);
			this.intSaturdayHour.MaxValue = 23;
			this.intSaturdayHour.MinValue = 0;
			this.intSaturdayHour.Name = "intSaturdayHour";
			this.intSaturdayHour.ShowUpDown = true;
			this.intSaturdayHour.Size = new System.Drawing.Size(52, 20);
			this.intSaturdayHour.TabIndex = 29;
			// 
			// intFridayMinute
			// 
			this.intFridayMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intFridayMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intFridayMinute.ButtonFreeText.Checked = true;
			this.intFridayMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intFridayMinute.FreeTextEntryMode = true;
			this.intFridayMinute.Location = new System.Drawing.Point(278, 123);
			this.intFridayMinute.MaxValue = 59;
			this.intFridayMinute.MinValue = 0;
			this.intFridayMinute.Name = "intFridayMinute";
			this.intFridayMinute.ShowUpDown = true;
			this.intFridayMinute.Size = new System.Drawing.Size(52, 20);
			this.intFridayMinute.TabIndex = 28;
			// 
			// lblTimeFriday
			// 
			this.lblTimeFriday.BackgroundStyle.Class = "";
			this.lblTimeFriday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeFriday.Location = new System.Drawing.Point(256, 123);
			this.lblTimeFriday.Name = "lblTimeFriday";
			this.lblTimeFriday.Size = new System.Drawing.Size(16, 23);
			this.lblTimeFriday.TabIndex = 27;
			this.lblTimeFriday.Text = " :";
			// 
			// intFridayHour
			// 
			this.intFridayHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intFridayHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intFridayHour.ButtonFreeText.Checked = true;
			this.intFridayHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intFridayHour.FreeTextEntryMode = true;
			this.intFridayHour.Location = new System.Drawing.Point(197, 123);
			this.intFridayHour.MaxValue = 23;
			this.intFridayHour.MinValue = 0;
			this.intFridayHour.Name = "intFridayHour";
			this.intFridayHour.ShowUpDown = true;
			this.intFridayHour.Size = new System.Drawing.Size(52, 20);
			this.intFridayHour.TabIndex = 26;
			// 
			// intThursdayMinute
			// 
			this.intThursdayMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intThursdayMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intThursdayMinute.ButtonFreeText.Checked = true;
			this.intThursdayMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intThursdayMinute.FreeTextEntryMode = true;
			this.intThursdayMinute.Location = new System.Drawing.Point(278, 94);
			this.intThursdayMinute.MaxValue = 59;
			this.intThursdayMinute.MinValue = 0;
			this.intThursdayMinute.Name = "intThursdayMinute";
			this.intThursdayMinute.ShowUpDown = true;
			this.intThursdayMinute.Size = new System.Drawing.Size(52, 20);
			this.intThursdayMinute.TabIndex = 25;
			// 
			// lblTimeThursday
			// 
			this.lblTimeThursday.BackgroundStyle.Class = "";
			this.lblTimeThursday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeThursday.Location = new System.Drawing.Point(256, 94);
			this.lblTimeThursday.Name = "lblTimeThursday";
			this.lblTimeThursday.Size = new System.Drawing.Size(16, 23);
			this.lblTimeThursday.TabIndex = 24;
			this.lblTimeThursday.Text = " :";
			// 
			// intThursdayHour
			// 
			this.intThursdayHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intThursdayHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intThursdayHour.ButtonFreeText.Checked = true;
			this.intThursdayHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intThursdayHour.FreeTextEntryMode = true;
			this.intThursdayHour.Location = new System.Drawing.Point(197, 94);
			this.intThursdayHour.MaxValue = 23;
			this.intThursdayHour.MinValue = 0;
			this.intThursdayHour.Name = "intThursdayHour";
			this.intThursdayHour.ShowUpDown = true;
			this.intThursdayHour.Size = new System.Drawing.Size(52, 20);
			this.intThursdayHour.TabIndex = 23;
			// 
			// intWednesdayMinute
			// 
			this.intWednesdayMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intWednesdayMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intWednesdayMinute.ButtonFreeText.Checked = true;
			this.intWednesdayMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intWednesdayMinute.FreeTextEntryMode = true;
			this.intWednesdayMinute.Location = new System.Drawing.Point(278, 64);
			this.intWednesdayMinute.MaxValue = 59;
			this.intWednesdayMinute.MinValue = 0;
			this.intWednesdayMinute.Name = "intWednesdayMinute";
			this.intWednesdayMinute.ShowUpDown = true;
			this.intWednesdayMinute.Size = new System.Drawing.Size(52, 20);
			this.intWednesdayMinute.TabIndex = 22;
			// 
			// lblTimeWednesday
			// 
			this.lblTimeWednesday.BackgroundStyle.Class = "";
			this.lblTimeWednesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeWednesday.Location = new System.Drawing.Point(256, 64);
			this.lblTimeWednesday.Name = "lblTimeWednesday";
			this.lblTimeWednesday.Size = new System.Drawing.Size(16, 23);
			this.lblTimeWednesday.TabIndex = 21;
			this.lblTimeWednesday.Text = " :";
			// 
			// intWednesdayHour
			// 
			this.intWednesdayHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intWednesdayHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intWednesdayHour.ButtonFreeText.Checked = true;
			this.intWednesdayHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intWednesdayHour.FreeTextEntryMode = true;
			this.intWednesdayHour.Location = new System.Drawing.Point(197, 64);
			this.intWednesdayHour.MaxValue = 23;
			this.intWednesdayHour.MinValue = 0;
			this.intWednesdayHour.Name = "intWednesdayHour";
			this.intWednesdayHour.ShowUpDown = true;
			this.intWednesdayHour.Size = new System.Drawing.Size(52, 20);
			this.intWednesdayHour.TabIndex = 20;
			// 
			// intTuesdayMinute
			// 
			this.intTuesdayMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intTuesdayMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intTuesdayMinute.ButtonFreeText.Checked = true;
			this.intTuesdayMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intTuesdayMinute.FreeTextEntryMode = true;
			this.intTuesdayMinute.Location = new System.Drawing.Point(278, 34);
			this.intTuesdayMinute.MaxValue = 59;
			this.intTuesdayMinute.MinValue = 0;
			this.intTuesdayMinute.Name = "intTuesdayMinute";
			this.intTuesdayMinute.ShowUpDown = true;
			this.intTuesdayMinute.Size = new System.Drawing.Size(52, 20);
			this.intTuesdayMinute.TabIndex = 19;
			// 
			// lblTimeTuesday
			// 
			this.lblTimeTuesday.BackgroundStyle.Class = "";
			this.lblTimeTuesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeTuesday.Location = new System.Drawing.Point(256, 34);
			this.lblTimeTuesday.Name = "lblTimeTuesday";
			this.lblTimeTuesday.Size = new System.Drawing.Size(16, 23);
			this.lblTimeTuesday.TabIndex = 18;
			this.lblTimeTuesday.Text = " :";
			// 
			// intTuesdayHour
			// 
			this.intTuesdayHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intTuesdayHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intTuesdayHour.ButtonFreeText.Checked = true;
			this.intTuesdayHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intTuesdayHour.FreeTextEntryMode = true;
			this.intTuesdayHour.Location = new System.Drawing.Point(197, 34);
			this.intTuesdayHour.MaxValue = 23;
			this.intTuesdayHour.MinValue = 0;
			this.intTuesdayHour.Name = "intTuesdayHour";
			this.intTuesdayHour.ShowUpDown = true;
			this.intTuesdayHour.Size = new System.Drawing.Size(52, 20);
			this.intTuesdayHour.TabIndex = 17;
			// 
			// intMondayMinute
			// 
			this.intMondayMinute.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intMondayMinute.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intMondayMinute.ButtonFreeText.Checked = true;
			this.intMondayMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intMondayMinute.FreeTextEntryMode = true;
			this.intMondayMinute.Location = new System.Drawing.Point(278, 4);
			this.intMondayMinute.MaxValue = 59;
			this.intMondayMinute.MinValue = 0;
			this.intMondayMinute.Name = "intMondayMinute";
			this.intMondayMinute.ShowUpDown = true;
			this.intMondayMinute.Size = new System.Drawing.Size(52, 20);
			this.intMondayMinute.TabIndex = 16;
			// 
			// lblTimeMonday
			// 
			this.lblTimeMonday.BackgroundStyle.Class = "";
			this.lblTimeMonday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTimeMonday.Location = new System.Drawing.Point(256, 4);
			this.lblTimeMonday.Name = "lblTimeMonday";
			this.lblTimeMonday.Size = new System.Drawing.Size(16, 23);
			this.lblTimeMonday.TabIndex = 15;
			this.lblTimeMonday.Text = " :";
			// 
			// intMondayHour
			// 
			this.intMondayHour.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intMondayHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intMondayHour.ButtonFreeText.Checked = true;
			this.intMondayHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intMondayHour.FreeTextEntryMode = true;
			this.intMondayHour.Location = new System.Drawing.Point(197, 4);
			this.intMondayHour.MaxValue = 23;
			this.intMondayHour.MinValue = 0;
			this.intMondayHour.Name = "intMondayHour";
			this.intMondayHour.ShowUpDown = true;
			this.intMondayHour.Size = new System.Drawing.Size(52, 20);
			this.intMondayHour.TabIndex = 14;
			// 
			// lblAtSunday
			// 
			this.lblAtSunday.BackgroundStyle.Class = "";
			this.lblAtSunday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtSunday.Location = new System.Drawing.Point(110, 184);
			this.lblAtSunday.Name = "lblAtSunday";
			this.lblAtSunday.Size = new System.Drawing.Size(81, 23);
			this.lblAtSunday.TabIndex = 13;
			this.lblAtSunday.Text = "at (hour : min)";
			// 
			// lblAtSaturday
			// 
			this.lblAtSaturday.BackgroundStyle.Class = "";
			this.lblAtSaturday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtSaturday.Location = new System.Drawing.Point(110, 152);
			this.lblAtSaturday.Name = "lblAtSaturday";
			this.lblAtSaturday.Size = new System.Drawing.Size(81, 23);
			this.lblAtSaturday.TabIndex = 12;
			this.lblAtSaturday.Text = "at (hour : min)";
			// 
			// lblAtFriday
			// 
			this.lblAtFriday.BackgroundStyle.Class = "";
			this.lblAtFriday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtFriday.Location = new System.Drawing.Point(111, 123);
			this.lblAtFriday.Name = "lblAtFriday";
			this.lblAtFriday.Size = new System.Drawing.Size(80, 23);
			this.lblAtFriday.TabIndex = 11;
			this.lblAtFriday.Text = "at (hour : min)";
			// 
			// lblAtThursday
			// 
			this.lblAtThursday.BackgroundStyle.Class = "";
			this.lblAtThursday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtThursday.Location = new System.Drawing.Point(111, 94);
			this.lblAtThursday.Name = "lblAtThursday";
			this.lblAtThursday.Size = new System.Drawing.Size(80, 23);
			this.lblAtThursday.TabIndex = 10;
			this.lblAtThursday.Text = "at (hour : min)";
			// 
			// lblAtWednesday
			// 
			this.lblAtWednesday.BackgroundStyle.Class = "";
			this.lblAtWednesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtWednesday.Location = new System.Drawing.Point(111, 64);
			this.lblAtWednesday.Name = "lblAtWednesday";
			this.lblAtWednesday.Size = new System.Drawing.Size(80, 23);
			this.lblAtWednesday.TabIndex = 9;
			this.lblAtWednesday.Text = "at (hour : min)";
			// 
			// lblAtTuesday
			// 
			this.lblAtTuesday.BackgroundStyle.Class = "";
			this.lblAtTuesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtTuesday.Location = new System.Drawing.Point(111, 34);
			this.lblAtTuesday.Name = "lblAtTuesday";
			this.lblAtTuesday.Size = new System.Drawing.Size(80, 23);
			this.lblAtTuesday.TabIndex = 8;
			this.lblAtTuesday.Text = "at (hour : min)";
			// 
			// lblAtMonday
			// 
			this.lblAtMonday.BackgroundStyle.Class = "";
			this.lblAtMonday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAtMonday.Location = new System.Drawing.Point(111, 4);
			this.lblAtMonday.Name = "lblAtMonday";
			this.lblAtMonday.Size = new System.Drawing.Size(80, 23);
			this.lblAtMonday.TabIndex = 7;
			this.lblAtMonday.Text = "at (hour : min)";
			// 
			// chkDailySunday
			// 
			this.chkDailySunday.BackgroundStyle.Class = "";
			this.chkDailySunday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDailySunday.Location = new System.Drawing.Point(4, 184);
			this.chkDailySunday.Name = "chkDailySunday";
			this.chkDailySunday.Size = new System.Drawing.Size(100, 23);
			this.chkDailySunday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDailySunday.TabIndex = 6;
			this.chkDailySunday.Text = "Sunday";
			// 
			// chkDailySaturday
			// 
			this.chkDailySaturday.BackgroundStyle.Class = "";
			this.chkDailySaturday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDailySaturday.Location = new System.Drawing.Point(4, 154);
			this.chkDailySaturday.Name = "chkDailySaturday";
			this.chkDailySaturday.Size = new System.Drawing.Size(100, 23);
			this.chkDailySaturday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDailySaturday.TabIndex = 5;
			this.chkDailySaturday.Text = "Saturday";
			// 
			// chkDailyFriday
			// 
			this.chkDailyFriday.BackgroundStyle.Class = "";
			this.chkDailyFriday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDailyFriday.Location = new System.Drawing.Point(4, 124);
			this.chkDailyFriday.Name = "chkDailyFriday";
			this.chkDailyFriday.Size = new System.Drawing.Size(100, 23);
			this.chkDailyFriday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDailyFriday.TabIndex = 4;
			this.chkDailyFriday.Text = "Friday";
			// 
			// chkDailyThursday
			// 
			this.chkDailyThursday.BackgroundStyle.Class = "";
			this.chkDailyThursday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDailyThursday.Location = new System.Drawing.Point(4, 94);
			this.chkDailyThursday.Name = "chkDailyThursday";
			this.chkDailyThursday.Size = new System.Drawing.Size(100, 23);
			this.chkDailyThursday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDailyThursday.TabIndex = 3;
			this.chkDailyThursday.Text = "Thursday";
			// 
			// chkDailyWednesday
			// 
			this.chkDailyWednesday.BackgroundStyle.Class = "";
			this.chkDailyWednesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDailyWednesday.Location = new System.Drawing.Point(4, 64);
			this.chkDailyWednesday.Name = "chkDailyWednesday";
			this.chkDailyWednesday.Size = new System.Drawing.Size(100, 23);
			this.chkDailyWednesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDailyWednesday.TabIndex = 2;
			this.chkDailyWednesday.Text = "Wednesday";
			// 
			// chkDailyTuesday
			// 
			this.chkDailyTuesday.BackgroundStyle.Class = "";
			this.chkDailyTuesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDailyTuesday.Location = new System.Drawing.Point(4, 34);
			this.chkDailyTuesday.Name = "chkDailyTuesday";
			this.chkDailyTuesday.Size = new System.Drawing.Size(100, 23);
			this.chkDailyTuesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDailyTuesday.TabIndex = 1;
			this.chkDailyTuesday.Text = "Tuesday";
			// 
			// chkDailyMonday
			// 
			this.chkDailyMonday.BackgroundStyle.Class = "";
			this.chkDailyMonday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDailyMonday.Location = new System.Drawing.Point(4, 4);
			this.chkDailyMonday.Name = "chkDailyMonday";
			this.chkDailyMonday.Size = new System.Drawing.Size(100, 23);
			this.chkDailyMonday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDailyMonday.TabIndex = 0;
			this.chkDailyMonday.Text = "Monday";
			// 
			// chkMonthly
			// 
			this.chkMonthly.BackColor = System.Drawing.Color.Transparent;
			this.chkMonthly.BackgroundStyle.Class = "";
			this.chkMonthly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkMonthly.Location = new System.Drawing.Point(218, 13);
			this.chkMonthly.Name = "chkMonthly";
			this.chkMonthly.Size = new System.Drawing.Size(100, 23);
			this.chkMonthly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkMonthly.TabIndex = 2;
			this.chkMonthly.Text = "Monthly";
			this.chkMonthly.CheckedChanged += new System.EventHandler(this.chkMonthly_CheckedChanged);
			// 
			// chkWeekly
			// 
			this.chkWeekly.BackColor = System.Drawing.Color.Transparent;
			this.chkWeekly.BackgroundStyle.Class = "";
			this.chkWeekly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkWeekly.Location = new System.Drawing.Point(111, 13);
			this.chkWeekly.Name = "chkWeekly";
			this.chkWeekly.Size = new System.Drawing.Size(100, 23);
			this.chkWeekly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkWeekly.TabIndex = 1;
			this.chkWeekly.Text = "Weekly";
			this.chkWeekly.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
			// 
			// chkDaily
			// 
			this.chkDaily.BackColor = System.Drawing.Color.Transparent;
			this.chkDaily.BackgroundStyle.Class = "";
			this.chkDaily.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDaily.Location = new System.Drawing.Point(4, 13);
			this.chkDaily.Name = "chkDaily";
			this.chkDaily.Size = new System.Drawing.Size(100, 23);
			this.chkDaily.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDaily.TabIndex = 0;
			this.chkDaily.Text = "Daily";
			this.chkDaily.CheckedChanged += new System.EventHandler(this.chkDaily_CheckedChanged);
			// 
			// superTooltip1
			// 
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// panelScheduling
			// 
			this.panelScheduling.AutoScroll = true;
			this.panelScheduling.CanvasColor = System.Drawing.Color.Transparent;
			this.panelScheduling.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelScheduling.Controls.Add(this.grpReportSchedule);
			this.panelScheduling.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelScheduling.Location = new System.Drawing.Point(0, 0);
			this.panelScheduling.Name = "panelScheduling";
			this.panelScheduling.Size = new System.Drawing.Size(552, 646);
			this.panelScheduling.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelScheduling.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelScheduling.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelScheduling.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelScheduling.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelScheduling.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelScheduling.Style.GradientAngle = 90;
			this.panelScheduling.TabIndex = 1;
			// 
			// EPRScheduleControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.panelScheduling);
			this.Name = "EPRScheduleControl";
			this.Size = new System.Drawing.Size(552, 646);
			this.grpReportSchedule.ResumeLayout(false);
			this.grpReportMonthly.ResumeLayout(false);
			this.panelMonthlyOnDaySelect.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intMonthlyDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intMonthlyMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intMonthlyHour)).EndInit();
			this.grpReportWeekly.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intWeeklyMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intWeeklyHour)).EndInit();
			this.grpReportDaily.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intSundayMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intSundayHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intSaturdayMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intSaturdayHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intFridayMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intFridayHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intThursdayMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intThursdayHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intWednesdayMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intWednesdayHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intTuesdayMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intTuesdayHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intMondayMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intMondayHour)).EndInit();
			this.panelScheduling.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void init()
		{
            dailyCTRL = new object[7, 3] {
								{chkDailyMonday, 	intMondayHour,		intMondayMinute		},
								{chkDailyTuesday, 	intTuesdayHour,		intTuesdayMinute	},
								{chkDailyWednesday, intWednesdayHour,	intWednesdayMinute	},
								{chkDailyThursday, 	intThursdayHour,	intThursdayMinute	},
								{chkDailyFriday, 	intFridayHour,		intFridayMinute		},
								{chkDailySaturday, 	intSaturdayHour,	intSaturdayMinute	},
								{chkDailySunday, 	intSundayHour,		intSundayMinute		} };

			cbbWeeklyDay.Items.AddRange(arListOfDays);
			// Selects Monday, the first weekday.
			cbbWeeklyDay.SelectedItem = cbbWeeklyDay.Items[0];

			cbbMonthlyDay.Items.AddRange(arListOfDays);
			cbbMonthlyDay.Items.AddRange(arListOfSelect);
			chkMonthlyDay.Checked = true;
			chkFirst.Checked = true;
			// Selects the trailing "day" item, but the clearValues call below sets the selection
			// back to Items[0].
			cbbMonthlyDay.SelectedItem = cbbMonthlyDay.Items[cbbMonthlyDay.Items.Count - 1];
			
			clearValues();
			// Redundant after clearValues, which already ends by clearing the flag.
			setUnEdit();
		}

		// ----------------------------------------
		// Controls for edited values
		// ----------------------------------------
		public bool isEdited()
		{
			// True once any handled checkbox has changed since the last setUnEdit.
			return bEdited;
		}
		public void setUnEdit()
		{
			bEdited = false;
		}

		// ----------------------------------------
		// Report Mode (1 = Report, 2 = Delta)
		// ----------------------------------------
		public int Mode
		{
			get {return this.mode;}
			// Any value other than MODE_REPORT or MODE_DELTA leaves mode and modeType unchanged.
			// The three top checkboxes still get the plain checkbox style in that case, because
			// style starts as CheckBox.
			set
			{
				DevComponents.DotNetBar.eCheckBoxStyle style = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
				switch(value)
				{
					case MODE_REPORT: {
										mode = value;
										this.modeType = EPRLibrary.ReportType.REPORT;
										style = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox; 
										break;
									  }
					case MODE_DELTA:  {
										mode = value; 
										this.modeType = EPRLibrary.ReportType.DELTA; 
										// Delta mode shows Daily, Weekly and Monthly as
										// radio-button style boxes instead of checkboxes.
										style = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
										break;
									  }
				}
				chkDaily.CheckBoxStyle = style;
				chkWeekly.CheckBoxStyle = style;
				chkMonthly.CheckBoxStyle= style;
			}
		}

		public void clearValues()
		{
			chkDaily.Checked = false;
			chkWeekly.Checked = false;
			chkMonthly.Checked = false;
			// Checking Disable fires its handler when the value changes, which disables the Daily,
			// Weekly and Monthly checkboxes.
			chkDisable.Checked = true;
			for(int i=0; i<7; i++)
			{
				((DevComponents.DotNetBar.Controls.CheckBoxX)dailyCTRL[i, 0]).Checked = false;
				((DevComponents.Editors.IntegerInput)dailyCTRL[i, 1]).Value = 0;
				((DevComponents.Editors.IntegerInput)dailyCTRL[i, 2]).Value = 0;
			}
			cbbWeeklyDay.SelectedItem = cbbWeeklyDay.Items[0];
			intWeeklyHour.Value = 0;
			intWeeklyMinute.Value = 0;
			chkMonthlyDay.Checked = true;
            chkMonthlyDate.Checked = false;
            chkFirst.Checked = true;
            chkLast.Checked = false;
			cbbMonthlyDay.SelectedItem = cbbMonthlyDay.Items[0];
			intMonthlyDate.Value = 1;
			intMonthlyHour.Value = 0;
			intMonthlyMinute.Value = 0;

			// Disables all three groups regardless of their checkboxes, matching the disabled
			// state set above.
			enableGroups(false);
			// The Checked changes above fire handlers that set bEdited, so the flag is cleared
			// last.
			setUnEdit();
		}

		public void fillValues(ClsXmlSchedule sched)
		{
			try
			{
				// Each enabled flag is a "True"/"False" string; a value that bool.Parse rejects
				// jumps to the outer catch and skips the rest of the load.
				chkDaily.Checked = bool.Parse(sched.DailyEnabled);
				chkWeekly.Checked = bool.Parse(sched.WeeklyEnabled);
				chkMonthly.Checked = bool.Parse(sched.MonthlyEnabled);

                string[] arTemp = null;
				for(int i=0; i<7; i++) 
				{
					// Each day has its own try, so a missing or malformed entry leaves that row as
					// it was and the loop goes on to the next day.
					try 
					{
						((DevComponents.DotNetBar.Controls.CheckBoxX)dailyCTRL[i, 0]).Checked = bool.Parse(sched.DailyExecute[i]);
                        // Times are stored as "hour:minute" without padding. For example, "7:5"
                        // splits into "7" and "5" and loads as hour 7, minute 5.
                        arTemp = sched.DailyTime[i].Split(":".ToCharArray());
						((DevComponents.Editors.IntegerInput)dailyCTRL[i, 1]).Value = int.Parse(arTemp[0]);
						((DevComponents.Editors.IntegerInput)dailyCTRL[i, 2]).Value = int.Parse(arTemp[1]);
					}
					catch(Exception ex) {}
				}

                cbbWeeklyDay.SelectedItem = sched.WeeklyDay;
				
                string[] arWeeklyTemp = sched.WeeklyTime.Split(":".ToCharArray());
				try 
				{
					intWeeklyHour.Value		= int.Parse(arWeeklyTemp[0]);
					intWeeklyMinute.Value	= int.Parse(arWeeklyTemp[1]);
				}
				catch(Exception ex) {}

				string strMonthly = sched.MonthlyType;
				// If MonthlyType names neither OnDay nor OnDate, both radio buttons end up
				// unchecked.
				chkMonthlyDay.Checked = strMonthly.Equals(ClsXmlSchedule.MonthType.OnDay.ToString()) == true;
				chkMonthlyDate.Checked = strMonthly.Equals(ClsXmlSchedule.MonthType.OnDate.ToString()) == true;
				try 
				{
                    bool bCheckFirst = bool.Parse(sched.MonthlyFirst);
					chkFirst.Checked = bCheckFirst;
					// Only MonthlyFirst is read; last is set as its opposite, so exactly one of
					// first and last ends up checked.
					chkLast.Checked = !bCheckFirst;
					
					// MonthlyDay holds a combo item text in on-day mode and a day number such as
					// "15" in on-date mode.
					if(chkMonthlyDay.Checked)
                        cbbMonthlyDay.SelectedItem = sched.MonthlyDay;
					else if(chkMonthlyDate.Checked)
						intMonthlyDate.Value = int.Parse(sched.MonthlyDay);
                    string[] arMonthlyTemp = sched.MonthlyTime.Split(":".ToCharArray());
					intMonthlyHour.Value	= int.Parse(arMonthlyTemp[0]);
					intMonthlyMinute.Value	= int.Parse(arMonthlyTemp[1]);

				}
				catch(Exception ex) {}
			}
			catch(Exception ex) {}
			finally
			{  
				// Runs even when loading failed part way, so the disable state is always applied.
				bool bEnable = bool.Parse(sched.ScheduleEnabled);
				chkDisable.Checked = !bEnable;
				// Called directly because setting Checked to the value it already has raises no
				// event. The enabled state of the checkboxes and groups would otherwise not match
				// the loaded schedule.
				chkDisable_CheckedChanged(null, null);
				// Clears the edit flag set by the handlers fired during loading.
				setUnEdit();
			}
		}
		public ClsXmlSchedule getValues()
		{
            // Built fresh on each call; if any step below throws, the partly filled object is
            // still returned.
            ClsXmlSchedule sched = new ClsXmlSchedule();
			try
			{
				sched.Version = VERSION;
				// The UI shows a Disable box, so the stored enabled flag is its negation.
				sched.ScheduleEnabled = (!chkDisable.Checked).ToString();
				sched.ScheduleType = this.modeType.ToString();
				sched.DailyEnabled = chkDaily.Checked.ToString();
				sched.DailyDay = new string[7];
				sched.DailyTime = new string[7];
				for(int i=0; i<7; i++)
				{
					sched.DailyExecute[i] = ((DevComponents.DotNetBar.Controls.CheckBoxX)dailyCTRL[i, 0]).Checked.ToString();
					sched.DailyDay[i] = arListOfDays[i];
					// Written as unpadded "hour:minute", for example hour 9 and minute 0 give
					// "9:0", which fillValues splits on ':'.
					sched.DailyTime[i] = ((DevComponents.Editors.IntegerInput)dailyCTRL[i, 1]).Value.ToString() + ":" + ((DevComponents.Editors.IntegerInput)dailyCTRL[i, 2]).Value.ToString();
				}
				sched.WeeklyEnabled = chkWeekly.Checked.ToString();
				sched.WeeklyDay = cbbWeeklyDay.SelectedItem.ToString();
				sched.WeeklyTime = this.intWeeklyHour.Value.ToString() + ":" + intWeeklyMinute.Value.ToString();
				sched.MonthlyEnabled = chkMonthly.Checked.ToString();
				// Any state other than on-day, including neither radio checked, is saved as
				// OnDate.
				sched.MonthlyType = (chkMonthlyDay.Checked == true) ? ClsXmlSchedule.MonthType.OnDay.ToString() : ClsXmlSchedule.MonthType.OnDate.ToString();
				sched.MonthlyFirst = chkFirst.Checked.ToString();
				// Stored alongside MonthlyFirst, although fillValues derives last from first
				// alone.
				sched.MonthlyLast = chkLast.Checked.ToString();
				// Stores the combo text in on-day mode and the date number as a string otherwise,
				// mirroring how fillValues reads it back.
				sched.MonthlyDay = (chkMonthlyDay.Checked == true) ? cbbMonthlyDay.SelectedItem.ToString() : intMonthlyDate.Value.ToString();
				sched.MonthlyTime = intMonthlyHour.Value.ToString() + ":" + intMonthlyMinute.Value.ToString();
			}
			catch(Exception ex) {}
			return sched;
		}

		public bool isValid()
		{
			bool bOK = false;
			try
			{
				bOK = true;
			}
			catch(Exception ex)
			{

			}
			return bOK;
		}

		private void disableGroups(bool b)
		{
			grpReportDaily.Enabled = !b;
			grpReportWeekly.Enabled = !b;
			grpReportMonthly.Enabled = !b;
		}
		/// <summary>
		/// When enabling, each group follows its own checkbox, so an unchecked Weekly keeps its
		/// group disabled even though scheduling is on.
		/// </summary>
		private void enableGroups(bool bEnable)
		{
			if(bEnable)
			{
				grpReportDaily.Enabled = ((bEnable==true) ? this.chkDaily.Checked : false);
				grpReportWeekly.Enabled = ((bEnable==true) ? this.chkWeekly.Checked : false);
				grpReportMonthly.Enabled = ((bEnable==true) ? this.chkMonthly.Checked : false);
			}
			else
			{
				grpReportDaily.Enabled = false;
				grpReportWeekly.Enabled = false;
				grpReportMonthly.Enabled = false;
			}
		}
		/// <summary>
		/// On-day mode enables the first/last panel and the day combo; on-date mode enables only
		/// the date input and its label.
		/// </summary>
		private void enableMonthly()
		{
			panelMonthlyOnDaySelect.Enabled = chkMonthlyDay.Checked;
			cbbMonthlyDay.Enabled = chkMonthlyDay.Checked;
			intMonthlyDate.Enabled = !chkMonthlyDay.Checked;
			lblMonthlyDate.Enabled = !chkMonthlyDay.Checked;
		}


		private void chkDaily_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the group follows the checkbox here; the Disable state is applied separately
			// through chkDisable_CheckedChanged.
			grpReportDaily.Enabled = chkDaily.Checked; bEdited = true;
		}

		private void chkWeekly_CheckedChanged(object sender, System.EventArgs e)
		{
			grpReportWeekly.Enabled = chkWeekly.Checked; bEdited = true;
		}

		private void chkMonthly_CheckedChanged(object sender, System.EventArgs e)
		{
			grpReportMonthly.Enabled = chkMonthly.Checked; bEdited = true;
		}

		private void chkDisable_CheckedChanged(object sender, System.EventArgs e)
		{
			// A checked Disable greys out the three top checkboxes as well as the groups, so none
			// can be toggled until scheduling is enabled again.
			chkMonthly.Enabled = chkWeekly.Enabled = chkDaily.Enabled = !chkDisable.Checked;
			enableGroups(!chkDisable.Checked);
			bEdited = true;
		}

		private void chkMonthlyDay_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio handlers share enableMonthly, since a change to either one can alter
			// which monthly inputs apply.
			enableMonthly();
			bEdited = true;
		}

		private void chkMonthlyDate_CheckedChanged(object sender, System.EventArgs e)
		{
			enableMonthly();
			bEdited = true;
		}

  
	}
}
