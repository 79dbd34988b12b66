/*
 * Drives a four-page wizard that builds a delta report profile from an existing profile's
 * configuration. The pages are name, compare settings, notification and schedule. Each page's Next
 * handler validates its page and sets e.Cancel on failure, which keeps the wizard on that page and
 * shows the error. Four side labels show step progress through bullet images: yellow for the
 * current step, green for a finished step, grey for a pending one. The Back handlers reverse these
 * colours. Finish checks the schedule, then passes xmlConfig, the name text and the three controls
 * to EPRProfile.createProfileDelta. kill() closes the dialog from outside through the same path as
 * Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using EPRLibrary;
using EPR.EPRControls;

namespace EPR
{
    //**********************************************************************
    /// <summary>
    /// Form to create a delta report profile that compares two report versions.
    /// </summary>
    public class frmCreateDeltaReportDefinition : Office2007Form
    {
        #region Variables / Eventhandler

        /// <summary>
        /// Shown by the cancel handler only when bExtern is true, which kill() sets before closing.
        /// </summary>
        private const string TXT_KILL = "This dialog will be closed automatically because the scheduler started a session.";

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Replaced by the constructor's config. Its profileName names the parent folder under
        /// EPRConst.ResultsDelta used for the name checks, and the whole object goes to
        /// createProfileDelta on Finish.
        /// </summary>
        private ClsXmlConfig xmlConfig = new ClsXmlConfig();

        /// <summary>
        /// False for a user cancel. kill() sets it to true so the cancel handler tells the user why
        /// the dialog is closing.
        /// </summary>
        bool bExtern = false;

        private frmMainPage app;

        #endregion


        #region Construktor / Destruktor

        //**********************************************************************
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="app">reference to the main form</param>
        /// <param name="config">xml with all information about the profile</param>
        public frmCreateDeltaReportDefinition(frmMainPage app, ClsXmlConfig config, List<string> reportList)
        {
            // Must run first, because the following lines use compareControl, scheduleControl and
            // notificationControl, which are created there.
            InitializeComponent();

            this.app = app;
            this.xmlConfig = config;

            // The compare control reads its starting values from the source profile's
            // configuration.
            this.compareControl.init(config);
            // Only the first of the three panel flags is enabled at start.
            this.compareControl.enablePanels(true, false, false);
            // Overrides the Mode = 1 that InitializeComponent assigns, so this value is the one in
            // effect.
            this.scheduleControl.Mode = 2;

            try
            {
                // The comparison ignores case, so "True" or "TRUE" also count. Any other text,
                // including an empty string, falls through to loadEPRSettings. A null value or a
                // null notification object throws here and is caught below.
                bool useNotification = (config.notification.SendNotification.ToLower() == "true") ? true : false;

                if (useNotification)
                    notificationControl.fillValues(config.notification);
                else
                    notificationControl.loadEPRSettings();
            }
            catch (Exception e) { 
               
                // The error is only shown and the constructor still returns, so the dialog opens
                // with the controls as far as they were filled.
                MessageBoxEx.Show(this, e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**********************************************************************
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

        //**********************************************************************
        /// <summary>
        /// close dialog
        /// </summary>
        public void kill()
        {
            // The flag must be set before the call so the message appears. The handler reads
            // neither argument, so passing nulls works.
            bExtern = true;
            wizardConfiguration_CancelButtonClick(null, null);
        }

        //**********************************************************************
        /// <summary>
        /// Returns the profile name of the delta report
        /// </summary>
        public string getDeltaProfileName()
        {
            // Returns the raw text box contents. After the first page's Next succeeds, this is the
            // trimmed name returned by checkDeltaReportName.
            return this.txtDeltaReportName.Text;
        }

        //**********************************************************************
        /// <summary>
        /// Checks the name of the delta report, if it already exists.
        /// (adds a number to the file name)
        /// </summary>
        private static string checkDeltaReportName(string profileName, string deltaReportName)
        {
            // Stays null if building the path or probing the directory throws, and the caller then
            // writes that null into the name box.
            string reportName = null;

            try
            {
                string subDir = EPRConst.ResultsDelta + "\\" + profileName + "\\" + deltaReportName;

                reportName = deltaReportName;
                // Counts from 1. If folder "Weekly" exists it tries "Weekly1", then "Weekly2", and
                // stops at the first name with no folder.
                int number = 1;

                while (System.IO.Directory.Exists(subDir))
                {
                    reportName = deltaReportName  + number;

                    // The path is rebuilt from the unsuffixed base name on every pass, so suffixes
                    // replace each other instead of stacking (never "Weekly12" from "Weekly1" +
                    // 2).
                    subDir = EPRConst.ResultsDelta + "\\" + profileName + "\\" + deltaReportName + number;

                    number++;
                }
            }
            catch (Exception) { reportName = null; }

            // Returns the input unchanged when no folder with that name exists.
            return reportName;
        }

        #endregion


        #region Windows Form Designer generated code

        //**********************************************************************
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateDeltaReportDefinition));
            this.wizardConfiguration = new DevComponents.DotNetBar.Wizard();
            this.wizardPageNewProfile = new DevComponents.DotNetBar.WizardPage();
            this.lblSelectReportTT = new DevComponents.DotNetBar.LabelX();
            this.lblDeltaReportName = new DevComponents.DotNetBar.LabelX();
            this.txtDeltaReportName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.WizardDeltaReportSettings = new DevComponents.DotNetBar.WizardPage();
            this.lblTitleDeltaReportSettings = new DevComponents.DotNetBar.LabelX();
            this.WizardNotificationControl = new DevComponents.DotNetBar.WizardPage();
            this.lblSummary = new DevComponents.DotNetBar.LabelX();
            this.WizardScheduleControl = new DevComponents.DotNetBar.WizardPage();
            this.lblScheduleService = new DevComponents.DotNetBar.LabelX();
            this.lblCompareSettings = new DevComponents.DotNetBar.LabelX();
            this.lblCreateNewProfile = new DevComponents.DotNetBar.LabelX();
            this.lblScheduleServices = new DevComponents.DotNetBar.LabelX();
            this.lblStatusEmailNotification = new DevComponents.DotNetBar.LabelX();
            this.lblReportDefinition = new DevComponents.DotNetBar.LabelX();
            this.sstCreateDeltaReportDef = new DevComponents.DotNetBar.SuperTooltip();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.compareControl = new DeltaCompareControl();
            this.notificationControl = new NotificationControl();
            this.scheduleControl = new EPR.EPRControls.EPRScheduleControl();
            this.wizardConfiguration.SuspendLayout();
            this.wizardPageNewProfile.SuspendLayout();
            this.WizardDeltaReportSettings.SuspendLayout();
            this.WizardNotificationControl.SuspendLayout();
            this.WizardScheduleControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardConfiguration
            // 
            this.wizardConfiguration.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.wizardConfiguration.ButtonFocusCuesEnabled = false;
            this.wizardConfiguration.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
            this.wizardConfiguration.CancelButtonTabStop = false;
            this.wizardConfiguration.CancelButtonText = "Cancel";
            this.wizardConfiguration.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizardConfiguration.FinishButtonTabIndex = 3;
            this.wizardConfiguration.FooterStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizardConfiguration.FooterStyle.BackColorGradientAngle = 90;
            this.wizardConfiguration.FooterStyle.BorderBottomWidth = 1;
            this.wizardConfiguration.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardConfiguration.FooterStyle.BorderLeftWidth = 1;
            this.wizardConfiguration.FooterStyle.BorderRightWidth = 1;
            this.wizardConfiguration.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardConfiguration.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizardConfiguration.FooterStyle.BorderTopWidth = 1;
            this.wizardConfiguration.FooterStyle.Class = "";
            this.wizardConfiguration.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardConfiguration.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardConfiguration.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardConfiguration.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizardConfiguration.HeaderHeight = 0;
            this.wizardConfiguration.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.wizardConfiguration.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardConfiguration.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardConfiguration.HeaderStyle.BorderBottomWidth = 1;
            this.wizardConfiguration.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardConfiguration.HeaderStyle.BorderLeftWidth = 1;
            this.wizardConfiguration.HeaderStyle.BorderRightWidth = 1;
            this.wizardConfiguration.HeaderStyle.BorderTopWidth = 1;
            this.wizardConfiguration.HeaderStyle.Class = "";
            this.wizardConfiguration.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardConfiguration.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardConfiguration.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardConfiguration.HelpButtonVisible = false;
            this.wizardConfiguration.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizardConfiguration.Location = new System.Drawing.Point(239, 0);
            this.wizardConfiguration.Name = "wizardConfiguration";
            this.wizardConfiguration.NextButtonWidth = 70;
            this.wizardConfiguration.Size = new System.Drawing.Size(627, 660);
            this.wizardConfiguration.TabIndex = 2;
            this.wizardConfiguration.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPageNewProfile,
            this.WizardDeltaReportSettings,
            this.WizardNotificationControl,
            this.WizardScheduleControl});
            this.wizardConfiguration.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_FinishButtonClick);
            this.wizardConfiguration.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
            // 
            // wizardPageNewProfile
            // 
            this.wizardPageNewProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageNewProfile.AntiAlias = false;
            this.wizardPageNewProfile.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.wizardPageNewProfile.Controls.Add(this.lblSelectReportTT);
            this.wizardPageNewProfile.Controls.Add(this.lblDeltaReportName);
            this.wizardPageNewProfile.Controls.Add(this.txtDeltaReportName);
            this.wizardPageNewProfile.Controls.Add(this.lblTitle);
            this.wizardPageNewProfile.Location = new System.Drawing.Point(7, 12);
            this.wizardPageNewProfile.Name = "wizardPageNewProfile";
            this.wizardPageNewProfile.PageDescription = "< Wizard step description >";
            this.wizardPageNewProfile.PageTitle = "< Wizard step title >";
            this.wizardPageNewProfile.Size = new System.Drawing.Size(613, 590);
            this.wizardPageNewProfile.Style.Class = "";
            this.wizardPageNewProfile.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPageNewProfile.StyleMouseDown.Class = "";
            this.wizardPageNewProfile.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPageNewProfile.StyleMouseOver.Class = "";
            this.wizardPageNewProfile.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPageNewProfile.TabIndex = 8;
            this.wizardPageNewProfile.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardAddProfileNameControl_NextButtonClick);
            this.wizardPageNewProfile.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
            // 
            // lblSelectReportTT
            // 
            this.lblSelectReportTT.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectReportTT.BackgroundStyle.Class = "";
            this.lblSelectReportTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectReportTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblSelectReportTT.Location = new System.Drawing.Point(483, 108);
            this.lblSelectReportTT.Name = "lblSelectReportTT";
            this.lblSelectReportTT.Size = new System.Drawing.Size(23, 23);
            this.lblSelectReportTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sstCreateDeltaReportDef.SetSuperTooltip(this.lblSelectReportTT, new DevComponents.DotNetBar.SuperTooltipInfo("Delta Profile Name", "", "Please enter a name for this delta profile.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.lblSelectReportTT.TabIndex = 63;
            // 
            // lblDeltaReportName
            // 
            this.lblDeltaReportName.BackColor = System.Drawing.Color.Transparent;
            this.lblDeltaReportName.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblDeltaReportName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeltaReportName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeltaReportName.Location = new System.Drawing.Point(13, 79);
            this.lblDeltaReportName.Name = "lblDeltaReportName";
            this.lblDeltaReportName.Size = new System.Drawing.Size(199, 23);
            this.lblDeltaReportName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblDeltaReportName.TabIndex = 62;
            this.lblDeltaReportName.Text = "Delta report profile name";
            // 
            // txtDeltaReportName
            // 
            this.txtDeltaReportName.Border.Class = "TextBoxBorder";
            this.txtDeltaReportName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeltaReportName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeltaReportName.Location = new System.Drawing.Point(13, 108);
            this.txtDeltaReportName.Name = "txtDeltaReportName";
            this.txtDeltaReportName.Size = new System.Drawing.Size(453, 23);
            this.txtDeltaReportName.TabIndex = 65;
            this.txtDeltaReportName.TextChanged += new System.EventHandler(this.txtDeltaReportName_TextChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.BackgroundStyle.Class = "";
            this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(3, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(362, 23);
            this.lblTitle.TabIndex = 64;
            this.lblTitle.Text = "Delta Profile Name";
            // 
            // WizardDeltaReportSettings
            // 
            this.WizardDeltaReportSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WizardDeltaReportSettings.AntiAlias = false;
            this.WizardDeltaReportSettings.BackColor = System.Drawing.Color.Transparent;
            this.WizardDeltaReportSettings.Controls.Add(this.compareControl);
            this.WizardDeltaReportSettings.Controls.Add(this.lblTitleDeltaReportSettings);
            this.WizardDeltaReportSettings.Location = new System.Drawing.Point(7, 12);
            this.WizardDeltaReportSettings.Name = "WizardDeltaReportSettings";
            this.WizardDeltaReportSettings.PageDescription = "< Wizard step description >";
            this.WizardDeltaReportSettings.PageTitle = "< Wizard step title >";
            this.WizardDeltaReportSettings.Size = new System.Drawing.Size(613, 590);
            this.WizardDeltaReportSettings.Style.Class = "";
            this.WizardDeltaReportSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardDeltaReportSettings.StyleMouseDown.Class = "";
            this.WizardDeltaReportSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardDeltaReportSettings.StyleMouseOver.Class = "";
            this.WizardDeltaReportSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardDeltaReportSettings.TabIndex = 12;
            this.WizardDeltaReportSettings.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardDeltaReportSettings_BackButtonClick);
            this.WizardDeltaReportSettings.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardDeltaReportSettings_NextButtonClick);
            // 
            // lblTitleDeltaReportSettings
            // 
            this.lblTitleDeltaReportSettings.BackgroundStyle.Class = "";
            this.lblTitleDeltaReportSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitleDeltaReportSettings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleDeltaReportSettings.Location = new System.Drawing.Point(14, 3);
            this.lblTitleDeltaReportSettings.Name = "lblTitleDeltaReportSettings";
            this.lblTitleDeltaReportSettings.Size = new System.Drawing.Size(417, 23);
            this.lblTitleDeltaReportSettings.TabIndex = 0;
            this.lblTitleDeltaReportSettings.Text = "Compare Settings";
            // 
            // WizardNotificationControl
            // 
            this.WizardNotificationControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WizardNotificationControl.AntiAlias = false;
            this.WizardNotificationControl.BackColor = System.Drawing.Color.Transparent;
            this.WizardNotificationControl.Controls.Add(this.lblSummary);
            this.WizardNotificationControl.Controls.Add(this.notificationControl);
            this.WizardNotificationControl.Location = new System.Drawing.Point(7, 12);
            this.WizardNotificationControl.Name = "WizardNotificationControl";
            this.WizardNotificationControl.PageDescription = "< Wizard step description >";
            this.WizardNotificationControl.PageTitle = "< Wizard step title >";
            this.WizardNotificationControl.Size = new System.Drawing.Size(613, 590);
            this.WizardNotificationControl.Style.Class = "";
            this.WizardNotificationControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardNotificationControl.StyleMouseDown.Class = "";
            this.WizardNotificationControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardNotificationControl.StyleMouseOver.Class = "";
            this.WizardNotificationControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardNotificationControl.TabIndex = 10;
            this.WizardNotificationControl.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardNotificationControl_BackButtonClick);
            this.WizardNotificationControl.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardNotificationControl_NextButtonClick);
            this.WizardNotificationControl.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
            // 
            // lblSummary
            // 
            this.lblSummary.BackgroundStyle.Class = "";
            this.lblSummary.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSummary.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSummary.Image = global::EPR.Properties.Resources.calendar;
            this.lblSummary.Location = new System.Drawing.Point(3, 9);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(175, 23);
            this.lblSummary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSummary.TabIndex = 2;
            this.lblSummary.Text = "Notification Settings";
            // 
            // WizardScheduleControl
            // 
            this.WizardScheduleControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WizardScheduleControl.AntiAlias = false;
            this.WizardScheduleControl.BackColor = System.Drawing.Color.Transparent;
            this.WizardScheduleControl.Controls.Add(this.scheduleControl);
            this.WizardScheduleControl.Controls.Add(this.lblScheduleService);
            this.WizardScheduleControl.Location = new System.Drawing.Point(7, 12);
            this.WizardScheduleControl.Name = "WizardScheduleControl";
            this.WizardScheduleControl.PageDescription = "< Wizard step description >";
            this.WizardScheduleControl.PageTitle = "< Wizard step title >";
            this.WizardScheduleControl.Size = new System.Drawing.Size(613, 590);
            this.WizardScheduleControl.Style.Class = "";
            this.WizardScheduleControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardScheduleControl.StyleMouseDown.Class = "";
            this.WizardScheduleControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardScheduleControl.StyleMouseOver.Class = "";
            this.WizardScheduleControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardScheduleControl.TabIndex = 11;
            this.WizardScheduleControl.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardScheduleControl_BackButtonClick);
            this.WizardScheduleControl.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
            // 
            // lblScheduleService
            // 
            this.lblScheduleService.BackgroundStyle.Class = "";
            this.lblScheduleService.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleService.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScheduleService.Image = global::EPR.Properties.Resources.calendar;
            this.lblScheduleService.Location = new System.Drawing.Point(3, 9);
            this.lblScheduleService.Name = "lblScheduleService";
            this.lblScheduleService.Size = new System.Drawing.Size(175, 23);
            this.lblScheduleService.TabIndex = 1;
            this.lblScheduleService.Text = "Schedule Settings";
            // 
            // lblCompareSettings
            // 
            this.lblCompareSettings.BackgroundStyle.Class = "";
            this.lblCompareSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCompareSettings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompareSettings.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            this.lblCompareSettings.Location = new System.Drawing.Point(12, 517);
            this.lblCompareSettings.Name = "lblCompareSettings";
            this.lblCompareSettings.Size = new System.Drawing.Size(189, 23);
            this.lblCompareSettings.TabIndex = 20;
            this.lblCompareSettings.Text = "Compare Settings";
            // 
            // lblCreateNewProfile
            // 
            this.lblCreateNewProfile.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblCreateNewProfile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCreateNewProfile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateNewProfile.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            this.lblCreateNewProfile.Location = new System.Drawing.Point(12, 488);
            this.lblCreateNewProfile.Name = "lblCreateNewProfile";
            this.lblCreateNewProfile.Size = new System.Drawing.Size(190, 23);
            this.lblCreateNewProfile.TabIndex = 19;
            this.lblCreateNewProfile.Text = "Delta Profile Name";
            // 
            // lblScheduleServices
            // 
            this.lblScheduleServices.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblScheduleServices.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleServices.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            this.lblScheduleServices.Location = new System.Drawing.Point(12, 575);
            this.lblScheduleServices.Name = "lblScheduleServices";
            this.lblScheduleServices.Size = new System.Drawing.Size(158, 23);
            this.lblScheduleServices.TabIndex = 17;
            this.lblScheduleServices.Text = "Schedule Settings";
            // 
            // lblStatusEmailNotification
            // 
            this.lblStatusEmailNotification.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblStatusEmailNotification.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatusEmailNotification.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            this.lblStatusEmailNotification.Location = new System.Drawing.Point(12, 546);
            this.lblStatusEmailNotification.Name = "lblStatusEmailNotification";
            this.lblStatusEmailNotification.Size = new System.Drawing.Size(190, 23);
            this.lblStatusEmailNotification.TabIndex = 16;
            this.lblStatusEmailNotification.Text = "Notification Settings";
            // 
            // lblReportDefinition
            // 
            this.lblReportDefinition.BackColor = System.Drawing.Color.Transparent;
            this.lblReportDefinition.BackgroundStyle.Class = "";
            this.lblReportDefinition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReportDefinition.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportDefinition.ForeColor = System.Drawing.Color.Black;
            this.lblReportDefinition.Image = global::EPR.Properties.Resources.create_delta_report1;
            this.lblReportDefinition.Location = new System.Drawing.Point(0, 0);
            this.lblReportDefinition.Name = "lblReportDefinition";
            this.lblReportDefinition.Size = new System.Drawing.Size(183, 50);
            this.lblReportDefinition.TabIndex = 1;
            this.lblReportDefinition.Text = "New Delta Profile";
            // 
            // sstCreateDeltaReportDef
            // 
            this.sstCreateDeltaReportDef.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Gray;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(215, 20);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(1, 620);
            this.labelX1.TabIndex = 56;
            // 
            // compareControl
            // 
            this.compareControl.AutoScroll = true;
            this.compareControl.BackColor = System.Drawing.Color.Transparent;
            this.compareControl.Location = new System.Drawing.Point(14, 33);
            this.compareControl.Name = "compareControl";
            this.compareControl.Size = new System.Drawing.Size(584, 557);
            this.compareControl.TabIndex = 1;
            // 
            // notificationControl
            // 
            this.notificationControl.BackColor = System.Drawing.Color.Transparent;
            this.notificationControl.Location = new System.Drawing.Point(12, 38);
            this.notificationControl.Name = "notificationControl";
            this.notificationControl.Size = new System.Drawing.Size(585, 552);
            this.notificationControl.SMTPServerName = "";
            this.notificationControl.TabIndex = 0;
            // 
            // scheduleControl
            // 
            this.scheduleControl.AutoScroll = true;
            this.scheduleControl.BackColor = System.Drawing.Color.Transparent;
            this.scheduleControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.scheduleControl.Location = new System.Drawing.Point(14, 38);
            this.scheduleControl.Mode = 1;
            this.scheduleControl.Name = "scheduleControl";
            this.scheduleControl.Size = new System.Drawing.Size(583, 552);
            this.scheduleControl.TabIndex = 0;
            // 
            // frmCreateDeltaReportDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.ClientSize = new System.Drawing.Size(866, 660);
            this.ControlBox = false;
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.wizardConfiguration);
            this.Controls.Add(this.lblScheduleServices);
            this.Controls.Add(this.lblCompareSettings);
            this.Controls.Add(this.lblStatusEmailNotification);
            this.Controls.Add(this.lblReportDefinition);
            this.Controls.Add(this.lblCreateNewProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(900, 700);
            this.MinimizeBox = false;
            this.Name = "frmCreateDeltaReportDefinition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Delta Report Profile";
            this.Load += new System.EventHandler(this.frmCreateReportDefinition_Load);
            this.wizardConfiguration.ResumeLayout(false);
            this.wizardPageNewProfile.ResumeLayout(false);
            this.WizardDeltaReportSettings.ResumeLayout(false);
            this.WizardNotificationControl.ResumeLayout(false);
            this.WizardScheduleControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These four side labels are the step indicators whose bullet images the wizard handlers
        /// swap between grey, yellow and green.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lblCreateNewProfile;
        private DevComponents.DotNetBar.LabelX lblScheduleServices;
        private DevComponents.DotNetBar.LabelX lblStatusEmailNotification;
        private DevComponents.DotNetBar.LabelX lblReportDefinition;
        private DevComponents.DotNetBar.Wizard wizardConfiguration;
        private DevComponents.DotNetBar.WizardPage wizardPageNewProfile;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDeltaReportName;
        private DevComponents.DotNetBar.LabelX lblDeltaReportName;
        private DevComponents.DotNetBar.WizardPage WizardNotificationControl;
        private DevComponents.DotNetBar.LabelX lblSummary;
        private NotificationControl notificationControl;
        private DevComponents.DotNetBar.WizardPage WizardScheduleControl;
        private EPR.EPRControls.EPRScheduleControl scheduleControl;
        private DevComponents.DotNetBar.LabelX lblScheduleService;
        private DevComponents.DotNetBar.LabelX lblSelectReportTT;
        private DevComponents.DotNetBar.SuperTooltip sstCreateDeltaReportDef;
        private DevComponents.DotNetBar.LabelX lblTitle;
        private DevComponents.DotNetBar.LabelX lblCompareSettings;
        private DevComponents.DotNetBar.WizardPage WizardDeltaReportSettings;
        private DevComponents.DotNetBar.LabelX lblTitleDeltaReportSettings;
        private DeltaCompareControl compareControl;
        private DevComponents.DotNetBar.LabelX labelX1;

        #endregion


        #region Initialize ProfileName

        //**********************************************************************
        /// <summary>
        /// save the the ProfileName for the new profile
        /// </summary>
        private void WizardAddProfileNameControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                // Trimmed so that leading or trailing blanks neither pass the empty check nor end
                // up in the folder name.
                string deltaReportName = this.txtDeltaReportName.Text.Trim();

                // check the name of the profile
                if (String.IsNullOrEmpty(deltaReportName))
                    throw new Exception("Profile name must not be empty!");

                // On failure the message lists EPRHelper.VALID_FILE_CHARS so the user sees which
                // characters are accepted.
                if (!EPRHelper.isFilenameValid(deltaReportName))
                    throw new Exception("The profile name contains some invalid characters!\r\nAllowed chars are: " + EPRHelper.VALID_FILE_CHARS);

                // check the length of the name
                if (deltaReportName.Length > 252)
                    throw new Exception("The profile name should not be longer then 252 characters.");

                // check if a profile with the same name already exists
                string checkSubDir = (EPRConst.ResultsDelta + "\\" + xmlConfig.profileName + "\\" + deltaReportName);

                // The same folder layout is used in checkDeltaReportName: EPRConst.ResultsDelta,
                // then the source profile name, then the delta name.
                if (System.IO.Directory.Exists(checkSubDir))
                    throw new Exception("A profile file with the name '" + deltaReportName + "' already exists.");

                // This step is marked done and the compare step is marked current.
                lblCreateNewProfile.Image = global::EPR.Properties.Resources.bullet_square_glass_green;

                lblCompareSettings.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;

                // Writes the trimmed, possibly suffixed name back into the box, because Finish
                // reads the name from the box and not from a saved value.
                this.txtDeltaReportName.Text = checkDeltaReportName(xmlConfig.profileName, deltaReportName);
            }
            catch (Exception ex)
            {
                // Cancelling the Next event keeps the wizard on the name page. Focus returns to
                // the box for correction.
                e.Cancel = true;

                this.txtDeltaReportName.Focus();

                MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion



        #region Form-load, text-changed

        //**********************************************************************
        /// <summary>
        /// init form
        /// </summary>
        private void frmCreateReportDefinition_Load(object sender, EventArgs e)
        {
            this.lblCreateNewProfile.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;

            // Next stays disabled until txtDeltaReportName_TextChanged sees non-blank text.
            this.wizardPageNewProfile.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;

            this.txtDeltaReportName.Focus();
        }

        //**********************************************************************
        /// <summary>
        /// validate the textfield
        /// </summary>
        private void txtDeltaReportName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A name of only spaces counts as empty, so Next stays disabled for it.
                this.wizardPageNewProfile.NextButtonEnabled = !String.IsNullOrEmpty(this.txtDeltaReportName.Text.Trim())
                                                        ? DevComponents.DotNetBar.eWizardButtonState.True : DevComponents.DotNetBar.eWizardButtonState.False;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region Wizard buttons finish/cancel/back

        //**********************************************************************
        /// <summary>
        /// save all values to create a new profile
        /// </summary>
        private void wizardConfiguration_FinishButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                string errorMessage = null;

                // The schedule page has no Next handler of its own, so its validation happens
                // here, before any profile is created.
                if (!this.scheduleControl.isValid())
                    throw new Exception("Validation of scheduling failed!");

                // Builds the profile from the controls' current contents. A false result turns the
                // returned errorMessage into the exception text shown to the user.
                if (!EPRProfile.createProfileDelta(
                            xmlConfig,
                            txtDeltaReportName.Text,
                            this.compareControl,
                            this.notificationControl,
                            this.scheduleControl,
                            out errorMessage))
                    throw new Exception(errorMessage);

                // Setting DialogResult closes a modally shown form, and the caller can then read
                // getDeltaProfileName.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Keeps the wizard open on the schedule page so the user can correct the input and
                // retry.
                e.Cancel = true;

                MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**********************************************************************
        /// <summary>
        /// close dialog
        /// </summary>
        private void wizardConfiguration_CancelButtonClick(object sender, CancelEventArgs e)
        {
            if (bExtern) MessageBoxEx.Show(this, TXT_KILL, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reached both from the Cancel buttons and from kill(). Setting Cancel closes the
            // dialog without creating anything.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Wizard back button (colored images)

        //**********************************************************************
        /// <summary>
        /// change label image
        /// </summary>
        private void WizardDeltaReportSettings_BackButtonClick(object sender, CancelEventArgs e)
        {
            // Going back from compare settings makes the name step current again and the compare
            // step pending.
            this.lblCreateNewProfile.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
            this.lblCompareSettings.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
        }

        //**********************************************************************
        /// <summary>
        /// change label image
        /// </summary>
        private void WizardNotificationControl_BackButtonClick(object sender, CancelEventArgs e)
        {
            // Going back from notification makes compare settings current and notification
            // pending.
            lblCompareSettings.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
            lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
        }

        //**********************************************************************
        /// <summary>
        /// change label images
        /// </summary>
        private void WizardScheduleControl_BackButtonClick(object sender, CancelEventArgs e)
        {
            // Going back from scheduling makes notification current and scheduling pending.
            lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
            lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
        }

        #endregion

        #region NEXT of Comparing-Settings

        //**********************************************************************
        /// <summary>
        /// Getting the comparing settigns + validating them
        /// </summary>
        private void WizardDeltaReportSettings_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                // validates the setting
                if (!compareControl.validate())
                    throw new Exception("Validation of comparing settings failed!");

                // The compare step is marked done and notification is marked current.
                this.lblCompareSettings.Image = global::EPR.Properties.Resources.bullet_square_glass_green;

                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
            }
            catch (Exception ex)
            {
                e.Cancel = true;

                MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region NEXT of Notification-Panel

        //**********************************************************************
        /// <summary>
        /// Getting the notification settings + validating them
        /// </summary>
        private void WizardNotificationControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                string errorMessage = null;

                // validateNotification supplies its own error text, which becomes the message
                // shown to the user.
                if (!notificationControl.validateNotification(out errorMessage))
                    throw new Exception(errorMessage);

                // A control that passes validation but returns no notification info is still
                // rejected.
                if (notificationControl.getNotifyInfo() == null)
                    throw new Exception("Notification values could not be read!");

                // Notification is marked done and scheduling is marked current.
                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_green;

                lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
            }
            catch (Exception ex)
            {
                e.Cancel = true;

                // On failure this step's bullet is set to grey, not left at yellow, while the
                // wizard stays on the page.
                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;

                MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
