/*
 * Runs a five-step wizard dialog that collects a new report profile: its name, storage, the
 * folders to analyse, notification and schedule. Each page's Next handler validates its own
 * control. On failure it cancels the page change and shows an error box; on success it turns that
 * step's bullet in the left panel green and the next one yellow. WizardPageChanged resets the
 * bullets when the user moves back. The name step stores the accepted name and appends it as a
 * subfolder to the storage control's result path. Finish validates the schedule, then passes all
 * four setting controls to EPRProfile.createProfile, and the dialog closes with OK only if that
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Reflection;
using System.ServiceProcess;

using EPRLibrary;
using EPR.EPRControls;

namespace EPR
{

	#region Implementation of Creating new report definition Profiles

	/// <summary>
	/// <para>Assistant to create a report definition profile.</para>
	/// </summary>
	public class frmCreateReportDefinition : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Shown by the cancel handler only when the dialog is being closed through kill() rather
        /// than by the user.
        /// </summary>
        private const String TXT_KILL = "This dialog will be closed automatically because the scheduler started a session.";

        #region Private Variables

            private DevComponents.DotNetBar.StyleManager smWizard;
            private DevComponents.DotNetBar.LabelX lblNewReportDefinition;
            private DevComponents.DotNetBar.LabelX lblCreateNewProfile;
            private DevComponents.DotNetBar.LabelX lblScheduleServices;
            private DevComponents.DotNetBar.LabelX lblStatusEmailNotification;
            private DevComponents.DotNetBar.LabelX lblDirectoryDetails;
            private DevComponents.DotNetBar.Wizard wizardConfiguration;
            private DevComponents.DotNetBar.WizardPage wizardPageNewProfile;
            private DevComponents.DotNetBar.Controls.TextBoxX txtProfileName;
            private DevComponents.DotNetBar.LabelX lblReportNameTT;
            private DevComponents.DotNetBar.LabelX lblReportName;
            private DevComponents.DotNetBar.LabelX lblTitle;
            private DevComponents.DotNetBar.WizardPage WizardStoresystemcontrol;
            private DevComponents.DotNetBar.LabelX lblProfileName;
            private DevComponents.DotNetBar.WizardPage WizardNotificationControl;
            private DevComponents.DotNetBar.LabelX lblNotificationEmail;
            private NotificationControl notificationControl;
            private DevComponents.DotNetBar.WizardPage WizardScheduleControl;
            private DevComponents.DotNetBar.LabelX lblScheduleService;
            private EPR.EPRControls.EPRScheduleControl scheduleControl;
            private DevComponents.DotNetBar.SuperTooltip sttCreateReportDefinition;
            private EPRGeneralControl eprStoreControlRepDef;
            private DevComponents.DotNetBar.WizardPage wizardAnalyseControl;
            private EPR.EPRControls.CreateAnalyseControl createAnalyseControl;
            private DevComponents.DotNetBar.LabelX lblFolderToAnalyze;
            private DevComponents.DotNetBar.LabelX lblStorage;
            private DevComponents.DotNetBar.LabelX labelX1;
            private DevComponents.DotNetBar.PanelEx panelEx1;

            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Positions of the five wizard pages, counted from 1, in the order they are added to
            /// wizardConfiguration: name, storage, analyse, notification, schedule.
            /// </summary>
            private int
                PAGE_NAME = 1,
                PAGE_STORE = 2,
                PAGE_ANALYSE = 3,
                PAGE_MAIL = 4,
                PAGE_SCHEDULE = 5;

            /// <summary>
            /// Both managers are created in init(); resManager supplies the connection and
            /// folder-selection error texts used by the Next handlers.
            /// </summary>
            private ResourceManager rmProfileSettings = null;
            private ResourceManager resManager = null;

            /// <summary>
            /// Last name accepted by the name page's Next handler; stays empty until then. It is
            /// returned by profileName() and used to strip a previously appended subfolder from the
            /// result path.
            /// </summary>
            private String strProfileName = String.Empty;

            /// <summary>
            /// Set only by kill(), so the shared cancel handler can tell an external close from a
            /// user's Cancel click.
            /// </summary>
            private Boolean bExtern = false;

            /// <summary>
            /// Assigned only by the constructor that takes the main page; the parameterless
            /// constructor leaves it null.
            /// </summary>
            private frmMainPage app;

        #endregion
        #region (dispose mtd, InitializeComponent mtd)
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                // The designer container is disposed only on an explicit Dispose, not when called
                // from a finalizer.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateReportDefinition));
                this.smWizard = new DevComponents.DotNetBar.StyleManager(this.components);
                this.lblNewReportDefinition = new DevComponents.DotNetBar.LabelX();
                this.lblStorage = new DevComponents.DotNetBar.LabelX();
                this.lblCreateNewProfile = new DevComponents.DotNetBar.LabelX();
                this.lblScheduleServices = new DevComponents.DotNetBar.LabelX();
                this.lblStatusEmailNotification = new DevComponents.DotNetBar.LabelX();
                this.lblDirectoryDetails = new DevComponents.DotNetBar.LabelX();
                this.wizardConfiguration = new DevComponents.DotNetBar.Wizard();
                this.wizardPageNewProfile = new DevComponents.DotNetBar.WizardPage();
                this.txtProfileName = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.lblReportNameTT = new DevComponents.DotNetBar.LabelX();
                this.lblReportName = new DevComponents.DotNetBar.LabelX();
                this.lblTitle = new DevComponents.DotNetBar.LabelX();
                this.WizardStoresystemcontrol = new DevComponents.DotNetBar.WizardPage();
                this.eprStoreControlRepDef = new EPR.EPRGeneralControl();
                this.lblProfileName = new DevComponents.DotNetBar.LabelX();
                this.wizardAnalyseControl = new DevComponents.DotNetBar.WizardPage();
                this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
                this.createAnalyseControl = new EPR.EPRControls.CreateAnalyseControl();
                this.lblFolderToAnalyze = new DevComponents.DotNetBar.LabelX();
                this.WizardNotificationControl = new DevComponents.DotNetBar.WizardPage();
                this.lblNotificationEmail = new DevComponents.DotNetBar.LabelX();
                this.notificationControl = new EPR.NotificationControl();
                this.WizardScheduleControl = new DevComponents.DotNetBar.WizardPage();
                this.lblScheduleService = new DevComponents.DotNetBar.LabelX();
                this.scheduleControl = new EPR.EPRControls.EPRScheduleControl();
                this.sttCreateReportDefinition = new DevComponents.DotNetBar.SuperTooltip();
                this.labelX1 = new DevComponents.DotNetBar.LabelX();
                this.wizardConfiguration.SuspendLayout();
                this.wizardPageNewProfile.SuspendLayout();
                this.WizardStoresystemcontrol.SuspendLayout();
                this.wizardAnalyseControl.SuspendLayout();
                this.panelEx1.SuspendLayout();
                this.WizardNotificationControl.SuspendLayout();
                this.WizardScheduleControl.SuspendLayout();
                this.SuspendLayout();
                // 
                // smWizard
                // 
                this.smWizard.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Blue;
                // 
                // lblNewReportDefinition
                // 
                this.lblNewReportDefinition.BackColor = System.Drawing.Color.Transparent;
                // 
                // 
                // 
                this.lblNewReportDefinition.BackgroundStyle.Class = "";
                this.lblNewReportDefinition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblNewReportDefinition.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblNewReportDefinition.ForeColor = System.Drawing.Color.Black;
                this.lblNewReportDefinition.Image = global::EPR.Properties.Resources.create_report_definition1;
                this.lblNewReportDefinition.Location = new System.Drawing.Point(0, 0);
                this.lblNewReportDefinition.Name = "lblNewReportDefinition";
                this.lblNewReportDefinition.Size = new System.Drawing.Size(192, 50);
                this.lblNewReportDefinition.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.lblNewReportDefinition.TabIndex = 54;
                this.lblNewReportDefinition.Text = "New Report Profile";
                // 
                // lblStorage
                // 
                // 
                // 
                // 
                this.lblStorage.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblStorage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblStorage.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblStorage.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                this.lblStorage.Location = new System.Drawing.Point(12, 490);
                this.lblStorage.Name = "lblStorage";
                this.lblStorage.Size = new System.Drawing.Size(158, 23);
                this.lblStorage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.lblStorage.TabIndex = 20;
                this.lblStorage.Text = "Storage Settings";
                // 
                // lblCreateNewProfile
                // 
                // 
                // 
                // 
                this.lblCreateNewProfile.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblCreateNewProfile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblCreateNewProfile.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblCreateNewProfile.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                this.lblCreateNewProfile.Location = new System.Drawing.Point(12, 461);
                this.lblCreateNewProfile.Name = "lblCreateNewProfile";
                this.lblCreateNewProfile.Size = new System.Drawing.Size(158, 23);
                this.lblCreateNewProfile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.lblCreateNewProfile.TabIndex = 19;
                this.lblCreateNewProfile.Text = "Profile Name";
                // 
                // lblScheduleServices
                // 
                // 
                // 
                // 
                this.lblScheduleServices.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblScheduleServices.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblScheduleServices.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                this.lblScheduleServices.Location = new System.Drawing.Point(12, 577);
                this.lblScheduleServices.Name = "lblScheduleServices";
                this.lblScheduleServices.Size = new System.Drawing.Size(158, 23);
                this.lblScheduleServices.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.lblScheduleServices.TabIndex = 17;
                this.lblScheduleServices.Text = "Schedule Settings";
                // 
                // lblStatusEmailNotification
                // 
                // 
                // 
                // 
                this.lblStatusEmailNotification.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblStatusEmailNotification.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblStatusEmailNotification.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                this.lblStatusEmailNotification.Location = new System.Drawing.Point(12, 548);
                this.lblStatusEmailNotification.Name = "lblStatusEmailNotification";
                this.lblStatusEmailNotification.Size = new System.Drawing.Size(158, 23);
                this.lblStatusEmailNotification.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.lblStatusEmailNotification.TabIndex = 16;
                this.lblStatusEmailNotification.Text = "Notification Settings";
                // 
                // lblDirectoryDetails
                // 
                // 
                // 
                // 
                this.lblDirectoryDetails.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblDirectoryDetails.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblDirectoryDetails.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblDirectoryDetails.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                this.lblDirectoryDetails.Location = new System.Drawing.Point(12, 519);
                this.lblDirectoryDetails.Name = "lblDirectoryDetails";
                this.lblDirectoryDetails.Size = new System.Drawing.Size(158, 23);
                this.lblDirectoryDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.lblDirectoryDetails.TabIndex = 15;
                this.lblDirectoryDetails.Text = "Directory Settings";
                // 
                // wizardConfiguration
                // 
                this.wizardConfiguration.ButtonFocusCuesEnabled = false;
                this.wizardConfiguration.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
                this.wizardConfiguration.CancelButtonTabStop = false;
                this.wizardConfiguration.CancelButtonText = "Cancel";
                this.wizardConfiguration.Cursor = System.Windows.Forms.Cursors.Default;
                this.wizardConfiguration.Dock = System.Windows.Forms.DockStyle.Right;
                this.wizardConfiguration.FinishButtonTabIndex = 3;
                // 
                // 
                // 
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
                // 
                // 
                // 
                this.wizardConfiguration.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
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
                this.wizardConfiguration.LicenseKey = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
                this.wizardConfiguration.Location = new System.Drawing.Point(239, 0);
                this.wizardConfiguration.Name = "wizardConfiguration";
                this.wizardConfiguration.NextButtonWidth = 70;
                this.wizardConfiguration.Size = new System.Drawing.Size(627, 660);
                this.wizardConfiguration.TabIndex = 0;
                this.wizardConfiguration.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPageNewProfile,
            this.WizardStoresystemcontrol,
            this.wizardAnalyseControl,
            this.WizardNotificationControl,
            this.WizardScheduleControl});
                this.wizardConfiguration.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardConfiguration_WizardPageChanged);
                // 
                // wizardPageNewProfile
                // 
                this.wizardPageNewProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.wizardPageNewProfile.AntiAlias = false;
                this.wizardPageNewProfile.BackColor = System.Drawing.Color.Transparent;
                this.wizardPageNewProfile.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.wizardPageNewProfile.Controls.Add(this.txtProfileName);
                this.wizardPageNewProfile.Controls.Add(this.lblReportNameTT);
                this.wizardPageNewProfile.Controls.Add(this.lblReportName);
                this.wizardPageNewProfile.Controls.Add(this.lblTitle);
                this.wizardPageNewProfile.Location = new System.Drawing.Point(7, 12);
                this.wizardPageNewProfile.Name = "wizardPageNewProfile";
                this.wizardPageNewProfile.PageDescription = "< Wizard step description >";
                this.wizardPageNewProfile.PageTitle = "< Wizard step title >";
                this.wizardPageNewProfile.Size = new System.Drawing.Size(613, 590);
                // 
                // 
                // 
                this.wizardPageNewProfile.Style.Class = "";
                this.wizardPageNewProfile.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.wizardPageNewProfile.StyleMouseDown.Class = "";
                this.wizardPageNewProfile.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.wizardPageNewProfile.StyleMouseOver.Class = "";
                this.wizardPageNewProfile.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.wizardPageNewProfile.TabIndex = 8;
                this.wizardPageNewProfile.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardAddProfileNameControl_NextButtonClick);
                this.wizardPageNewProfile.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
                // 
                // txtProfileName
                // 
                // 
                // 
                // 
                this.txtProfileName.Border.Class = "TextBoxBorder";
                this.txtProfileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.txtProfileName.Font = new System.Drawing.Font("Tahoma", 9.75F);
                this.txtProfileName.Location = new System.Drawing.Point(13, 108);
                this.txtProfileName.Name = "txtProfileName";
                this.txtProfileName.Size = new System.Drawing.Size(464, 23);
                this.txtProfileName.TabIndex = 54;
                this.txtProfileName.TextChanged += new System.EventHandler(this.txtProfileName_TextChanged);
                // 
                // lblReportNameTT
                // 
                this.lblReportNameTT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblReportNameTT.BackgroundImage")));
                // 
                // 
                // 
                this.lblReportNameTT.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblReportNameTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblReportNameTT.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblReportNameTT.Location = new System.Drawing.Point(495, 110);
                this.lblReportNameTT.Name = "lblReportNameTT";
                this.lblReportNameTT.Size = new System.Drawing.Size(16, 16);
                this.lblReportNameTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.sttCreateReportDefinition.SetSuperTooltip(this.lblReportNameTT, new DevComponents.DotNetBar.SuperTooltipInfo("Report name", "", "Enter a Report Definition name, this should be descriptive enough to know what the" +
                        " Report Definition will analyze. ", ((System.Drawing.Image)(resources.GetObject("lblReportNameTT.SuperTooltip"))), null, DevComponents.DotNetBar.eTooltipColor.Default));
                this.lblReportNameTT.TabIndex = 56;
                // 
                // lblReportName
                // 
                // 
                // 
                // 
                this.lblReportName.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblReportName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblReportName.Font = new System.Drawing.Font("Tahoma", 10F);
                this.lblReportName.Location = new System.Drawing.Point(13, 79);
                this.lblReportName.Name = "lblReportName";
                this.lblReportName.Size = new System.Drawing.Size(174, 23);
                this.lblReportName.TabIndex = 55;
                this.lblReportName.Text = "Report profile name";
                // 
                // lblTitle
                // 
                this.lblTitle.BackColor = System.Drawing.Color.Transparent;
                // 
                // 
                // 
                this.lblTitle.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
                this.lblTitle.Location = new System.Drawing.Point(3, 2);
                this.lblTitle.Name = "lblTitle";
                this.lblTitle.Size = new System.Drawing.Size(262, 23);
                this.lblTitle.TabIndex = 53;
                this.lblTitle.Text = "Profile name";
                // 
                // WizardStoresystemcontrol
                // 
                this.WizardStoresystemcontrol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.WizardStoresystemcontrol.AntiAlias = false;
                this.WizardStoresystemcontrol.BackColor = System.Drawing.Color.Transparent;
                this.WizardStoresystemcontrol.Controls.Add(this.eprStoreControlRepDef);
                this.WizardStoresystemcontrol.Controls.Add(this.lblProfileName);
                this.WizardStoresystemcontrol.Location = new System.Drawing.Point(7, 12);
                this.WizardStoresystemcontrol.Name = "WizardStoresystemcontrol";
                this.WizardStoresystemcontrol.PageDescription = "< Wizard step description >";
                this.WizardStoresystemcontrol.PageTitle = "< Wizard step title >";
                this.WizardStoresystemcontrol.Size = new System.Drawing.Size(613, 590);
                // 
                // 
                // 
                this.WizardStoresystemcontrol.Style.Class = "";
                this.WizardStoresystemcontrol.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.WizardStoresystemcontrol.StyleMouseDown.Class = "";
                this.WizardStoresystemcontrol.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.WizardStoresystemcontrol.StyleMouseOver.Class = "";
                this.WizardStoresystemcontrol.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.WizardStoresystemcontrol.TabIndex = 9;
                this.WizardStoresystemcontrol.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardStoreSystemControl_NextButtonClick);
                this.WizardStoresystemcontrol.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
                // 
                // eprStoreControlRepDef
                // 
                this.eprStoreControlRepDef.AutoScroll = true;
                this.eprStoreControlRepDef.BackColor = System.Drawing.Color.White;
                this.eprStoreControlRepDef.Cursor = System.Windows.Forms.Cursors.Default;
                this.eprStoreControlRepDef.Location = new System.Drawing.Point(12, 29);
                this.eprStoreControlRepDef.Mode = 1;
                this.eprStoreControlRepDef.Name = "eprStoreControlRepDef";
                this.eprStoreControlRepDef.ProfileName = "";
                this.eprStoreControlRepDef.Size = new System.Drawing.Size(693, 681);
                this.eprStoreControlRepDef.TabIndex = 21;
                // 
                // lblProfileName
                // 
                // 
                // 
                // 
                this.lblProfileName.BackgroundStyle.Class = "Selected an item to Delete";
                this.lblProfileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblProfileName.Dock = System.Windows.Forms.DockStyle.Top;
                this.lblProfileName.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblProfileName.Image = global::EPR.Properties.Resources.store_system;
                this.lblProfileName.Location = new System.Drawing.Point(0, 0);
                this.lblProfileName.Name = "lblProfileName";
                this.lblProfileName.Size = new System.Drawing.Size(613, 23);
                this.lblProfileName.TabIndex = 19;
                this.lblProfileName.Text = "Storage Settings";
                // 
                // wizardAnalyseControl
                // 
                this.wizardAnalyseControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.wizardAnalyseControl.AntiAlias = false;
                this.wizardAnalyseControl.BackColor = System.Drawing.Color.Transparent;
                this.wizardAnalyseControl.Controls.Add(this.panelEx1);
                this.wizardAnalyseControl.Controls.Add(this.lblFolderToAnalyze);
                this.wizardAnalyseControl.Location = new System.Drawing.Point(7, 12);
                this.wizardAnalyseControl.Name = "wizardAnalyseControl";
                this.wizardAnalyseControl.PageDescription = "< Wizard step description >";
                this.wizardAnalyseControl.PageTitle = "< Wizard step title >";
                this.wizardAnalyseControl.Size = new System.Drawing.Size(613, 590);
                // 
                // 
                // 
                this.wizardAnalyseControl.Style.Class = "";
                this.wizardAnalyseControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.wizardAnalyseControl.StyleMouseDown.Class = "";
                this.wizardAnalyseControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.wizardAnalyseControl.StyleMouseOver.Class = "";
                this.wizardAnalyseControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.wizardAnalyseControl.TabIndex = 12;
                this.wizardAnalyseControl.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardAnalyseControl_NextButtonClick);
                this.wizardAnalyseControl.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
                // 
                // panelEx1
                // 
                this.panelEx1.CanvasColor = System.Drawing.Color.Transparent;
                this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panelEx1.Controls.Add(this.createAnalyseControl);
                this.panelEx1.Location = new System.Drawing.Point(12, 29);
                this.panelEx1.Name = "panelEx1";
                this.panelEx1.Size = new System.Drawing.Size(601, 561);
                // 
                // 
                // 
                this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelEx1.Style.GradientAngle = 180;
                this.panelEx1.TabIndex = 3;
                // 
                // createAnalyseControl
                // 
                this.createAnalyseControl.BackColor = System.Drawing.Color.Transparent;
                this.createAnalyseControl.Location = new System.Drawing.Point(3, 20);
                this.createAnalyseControl.Name = "createAnalyseControl";
                this.createAnalyseControl.Size = new System.Drawing.Size(534, 236);
                this.createAnalyseControl.TabIndex = 0;
                // 
                // lblFolderToAnalyze
                // 
                // 
                // 
                // 
                this.lblFolderToAnalyze.BackgroundStyle.Class = "";
                this.lblFolderToAnalyze.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblFolderToAnalyze.Dock = System.Windows.Forms.DockStyle.Top;
                this.lblFolderToAnalyze.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblFolderToAnalyze.Image = global::EPR.Properties.Resources.folder_preferences;
                this.lblFolderToAnalyze.Location = new System.Drawing.Point(0, 0);
                this.lblFolderToAnalyze.Name = "lblFolderToAnalyze";
                this.lblFolderToAnalyze.Size = new System.Drawing.Size(613, 23);
                this.lblFolderToAnalyze.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.lblFolderToAnalyze.TabIndex = 2;
                this.lblFolderToAnalyze.Text = "Directory Settings";
                // 
                // WizardNotificationControl
                // 
                this.WizardNotificationControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.WizardNotificationControl.AntiAlias = false;
                this.WizardNotificationControl.BackColor = System.Drawing.Color.Transparent;
                this.WizardNotificationControl.Controls.Add(this.lblNotificationEmail);
                this.WizardNotificationControl.Controls.Add(this.notificationControl);
                this.WizardNotificationControl.Location = new System.Drawing.Point(7, 12);
                this.WizardNotificationControl.Name = "WizardNotificationControl";
                this.WizardNotificationControl.PageDescription = "< Wizard step description >";
                this.WizardNotificationControl.PageTitle = "< Wizard step title >";
                this.WizardNotificationControl.Size = new System.Drawing.Size(613, 590);
                // 
                // 
                // 
                this.WizardNotificationControl.Style.Class = "";
                this.WizardNotificationControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.WizardNotificationControl.StyleMouseDown.Class = "";
                this.WizardNotificationControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.WizardNotificationControl.StyleMouseOver.Class = "";
                this.WizardNotificationControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.WizardNotificationControl.TabIndex = 10;
                this.WizardNotificationControl.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardNotificationControl_NextButtonClick);
                this.WizardNotificationControl.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
                // 
                // lblNotificationEmail
                // 
                // 
                // 
                // 
                this.lblNotificationEmail.BackgroundStyle.Class = "";
                this.lblNotificationEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblNotificationEmail.Dock = System.Windows.Forms.DockStyle.Top;
                this.lblNotificationEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblNotificationEmail.Image = global::EPR.Properties.Resources.mail;
                this.lblNotificationEmail.Location = new System.Drawing.Point(0, 0);
                this.lblNotificationEmail.Name = "lblNotificationEmail";
                this.lblNotificationEmail.Size = new System.Drawing.Size(613, 23);
                this.lblNotificationEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.lblNotificationEmail.TabIndex = 1;
                this.lblNotificationEmail.Text = "Notification Settings";
                // 
                // notificationControl
                // 
                this.notificationControl.BackColor = System.Drawing.SystemColors.Control;
                this.notificationControl.Location = new System.Drawing.Point(15, 29);
                this.notificationControl.Name = "notificationControl";
                this.notificationControl.Size = new System.Drawing.Size(586, 558);
                this.notificationControl.SMTPServerName = "";
                this.notificationControl.TabIndex = 0;
                // 
                // WizardScheduleControl
                // 
                this.WizardScheduleControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.WizardScheduleControl.AntiAlias = false;
                this.WizardScheduleControl.BackColor = System.Drawing.Color.Transparent;
                this.WizardScheduleControl.Controls.Add(this.lblScheduleService);
                this.WizardScheduleControl.Controls.Add(this.scheduleControl);
                this.WizardScheduleControl.Location = new System.Drawing.Point(7, 12);
                this.WizardScheduleControl.Name = "WizardScheduleControl";
                this.WizardScheduleControl.PageDescription = "< Wizard step description >";
                this.WizardScheduleControl.PageTitle = "< Wizard step title >";
                this.WizardScheduleControl.Size = new System.Drawing.Size(613, 590);
                // 
                // 
                // 
                this.WizardScheduleControl.Style.Class = "";
                this.WizardScheduleControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.WizardScheduleControl.StyleMouseDown.Class = "";
                this.WizardScheduleControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // 
                // 
                this.WizardScheduleControl.StyleMouseOver.Class = "";
                this.WizardScheduleControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.WizardScheduleControl.TabIndex = 11;
                this.WizardScheduleControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_FinishButtonClick);
                this.WizardScheduleControl.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfiguration_CancelButtonClick);
                // 
                // lblScheduleService
                // 
                // 
                // 
                // 
                this.lblScheduleService.BackgroundStyle.Class = "";
                this.lblScheduleService.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.lblScheduleService.Dock = System.Windows.Forms.DockStyle.Top;
                this.lblScheduleService.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblScheduleService.Image = global::EPR.Properties.Resources.calendar;
                this.lblScheduleService.Location = new System.Drawing.Point(0, 0);
                this.lblScheduleService.Name = "lblScheduleService";
                this.lblScheduleService.Size = new System.Drawing.Size(613, 23);
                this.lblScheduleService.TabIndex = 1;
                this.lblScheduleService.Text = "Schedule Settings";
                // 
                // scheduleControl
                // 
                this.scheduleControl.AutoScroll = true;
                this.scheduleControl.BackColor = System.Drawing.Color.Transparent;
                this.scheduleControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                this.scheduleControl.Location = new System.Drawing.Point(15, 29);
                this.scheduleControl.Mode = 1;
                this.scheduleControl.Name = "scheduleControl";
                this.scheduleControl.Size = new System.Drawing.Size(586, 558);
                this.scheduleControl.TabIndex = 0;
                // 
                // sttCreateReportDefinition
                // 
                this.sttCreateReportDefinition.LicenseKey = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
                // 
                // labelX1
                // 
                this.labelX1.BackColor = System.Drawing.Color.Gray;
                // 
                // 
                // 
                this.labelX1.BackgroundStyle.Class = "";
                this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX1.Location = new System.Drawing.Point(215, 20);
                this.labelX1.Name = "labelX1";
                this.labelX1.Size = new System.Drawing.Size(1, 620);
                this.labelX1.TabIndex = 55;
                // 
                // frmCreateReportDefinition
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(866, 660);
                this.ControlBox = false;
                this.Controls.Add(this.labelX1);
                this.Controls.Add(this.wizardConfiguration);
                this.Controls.Add(this.lblStorage);
                this.Controls.Add(this.lblNewReportDefinition);
                this.Controls.Add(this.lblCreateNewProfile);
                this.Controls.Add(this.lblScheduleServices);
                this.Controls.Add(this.lblStatusEmailNotification);
                this.Controls.Add(this.lblDirectoryDetails);
                this.FormBorderStyle = FormBorderStyle.Fixed3D;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.MaximumSize = new System.Drawing.Size(900, 750);
                this.MinimizeBox = false;
                this.Name = "frmCreateReportDefinition";
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Text = "Create Report Profile";
                this.Load += new System.EventHandler(this.frmCreateReportDefinition_Load);
                this.wizardConfiguration.ResumeLayout(false);
                this.wizardPageNewProfile.ResumeLayout(false);
                this.WizardStoresystemcontrol.ResumeLayout(false);
                this.wizardAnalyseControl.ResumeLayout(false);
                this.panelEx1.ResumeLayout(false);
                this.WizardNotificationControl.ResumeLayout(false);
                this.WizardScheduleControl.ResumeLayout(false);
                this.ResumeLayout(false);

            }

        #endregion
        #region Variables and Constructors

            public frmCreateReportDefinition()
            {
                // init() must follow InitializeComponent because it calls into the setting
                // controls that InitializeComponent creates.
                InitializeComponent();

                init();
            }

            public frmCreateReportDefinition(frmMainPage app)
            {
                InitializeComponent();

                init();

                this.app = app;

            }

            /// <summary>
            /// Prepares the setting controls for a fresh profile and loads the resource tables.
            /// </summary>
            private void init()
            {
                resManager = new System.Resources.ResourceManager("EPR.Resources.Message", System.Reflection.Assembly.GetExecutingAssembly());
                rmProfileSettings = new System.Resources.ResourceManager("EPR.Resources.ProfileSettings", System.Reflection.Assembly.GetExecutingAssembly());

                // The designer sets Mode to 1; this overrides it before loadEPRSettings, so the
                // load runs in mode 2.
                eprStoreControlRepDef.Mode = 2;
                eprStoreControlRepDef.loadEPRSettings();
                // Notification values are cleared before loadEPRSettings, so the loaded settings
                // are not wiped afterwards.
                notificationControl.clearValues();
                scheduleControl.clearValues();
                notificationControl.loadEPRSettings();
            }

        #endregion
        #region Interface Methods

            public String profileName()
            {
                return strProfileName;
            }

            /// <summary>
            /// Lets other code close an open wizard. It sets bExtern first so the cancel handler
            /// shows TXT_KILL. Passing null for sender and arguments works because the handler uses
            /// neither.
            /// </summary>
            public void kill()
            {
                bExtern = true;
                wizardConfiguration_CancelButtonClick(null,null);
            }

        #endregion
        #region Control EventHandler

        #region WizardPage: btn(next) - Methods

        /// <summary>
        /// The checks a new profile name must pass (also used by frmCloneConfig); throws with the
        /// message to show.
        /// </summary>
        internal static void checkProfileName(String strNewProfileName)
        {
            //check for correct profile name
            if (strNewProfileName == null || strNewProfileName.CompareTo("") == 0)
                throw new Exception("The profile name must not be empty");

            // The checks run in order: empty, invalid characters, length over 252, existing file.
            // The first one that fails supplies the message.
            if (!EPRHelper.isFilenameValid(strNewProfileName))
            {
                throw new Exception("The profile name contains some invalid characters!" + "\r\n" + "Allowed chars are: " + EPRHelper.VALID_FILE_CHARS);
            }
            else if(strNewProfileName.Length > 252)
                throw new Exception("The profile name should not be longer then 252 characters.");

            //set profile file name, where the profile will be stored
            String profilePath = EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(strNewProfileName) + ".xml";

            // Existence is tested on the path built from the name after EPRHelper.replaceUmlaut,
            // under EPRConst.Profiles with an .xml extension, not on the raw typed text.
            if(File.Exists(profilePath))
                throw new Exception("A profile file with the name '" + strNewProfileName + "' already exists.");
        }

        /// <summary>
        /// Validates the typed name, hands it to the storage control and records it. Any exception
        /// keeps the wizard on this page.
        /// </summary>
        private void WizardAddProfileNameControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                // Surrounding spaces are trimmed, so "  Sales " is checked and stored as "Sales".
                String strNewProfileName = txtProfileName.Text.Trim();

                checkProfileName(strNewProfileName);

                // The storage control receives the name before its result path is read and
                // rewritten below.
                eprStoreControlRepDef.ProfileName = strNewProfileName;
                String profResultPath = eprStoreControlRepDef.getProfileResultPath();
                // Example: the previous name is "Sales" and the path is "C:\Results\Sales". The
                // path ends with "\Sales", so 5 + 1 characters are cut, leaving "C:\Results". On
                // the first pass strProfileName is empty, and nothing is cut.
                if (strProfileName.Length > 0 && profResultPath != null && profResultPath.EndsWith("\\" + strProfileName))
                    profResultPath = profResultPath.Substring(0, profResultPath.Length - strProfileName.Length - 1);
           
                // The store control's result path gets the profile name appended as a subfolder,
                // e.g. base "C:\Results" and name "Sales" give "C:\Results\Sales". This runs each
                // time Next succeeds on the name page; going back and pressing Next again first
                // removes the name appended before, so only one name subfolder is added.
                eprStoreControlRepDef.setProfileResultPath( profResultPath + "\\" + strNewProfileName);

                lblCreateNewProfile.Image = global::EPR.Properties.Resources.bullet_square_glass_green;
                lblStorage.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;

                // Stored last, so a failure in any step above leaves the previous accepted name in
                // place.
                strProfileName = strNewProfileName;
            }
            catch (Exception exc)
            {
                e.Cancel = true;
                txtProfileName.Focus();
                DevComponents.DotNetBar.MessageBoxEx.Show(this, exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Checks the storage settings according to the type string the storage control reports.
        /// </summary>
        private void WizardStoreSystemControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            String strErrorMessage = null;

            try
            {

                // "Database" requires a successful connection test, and the test's own message is
                // appended to the error. "File" requires a non-empty result folder. Any other type
                // passes without checks.
                if (eprStoreControlRepDef.getProfileConfigType().Equals("Database"))
                {
                    if (!eprStoreControlRepDef.testConnection(out strErrorMessage))
                        throw new Exception(resManager.GetString("rm_ConnectionError") + "\r\n" + strErrorMessage);

                }
                else if (eprStoreControlRepDef.getProfileConfigType().Equals("File"))
                {
                    if (String.IsNullOrEmpty(eprStoreControlRepDef.getProfileResultPath()))
                        throw new Exception("You must define a folder to store analyse results!");
                }

                lblStorage.Image = global::EPR.Properties.Resources.bullet_square_glass_green;
                lblDirectoryDetails.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
            }
            catch (Exception exc)
            {
                e.Cancel = true;

                DevComponents.DotNetBar.MessageBoxEx.Show(this, exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void wizardAnalyseControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {

                // At least one folder to analyse must be selected before the wizard moves on.
                if (createAnalyseControl.getResourceFolders().Count == 0)
                    throw new Exception(resManager.GetString("rm_SelectFolderToAnalyse"));

                lblDirectoryDetails.Image = global::EPR.Properties.Resources.bullet_square_glass_green;
                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
            }
            catch (Exception exc)
            {
                e.Cancel = true;

                DevComponents.DotNetBar.MessageBoxEx.Show(this, exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WizardNotificationControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                String notifyMessage = null;

                // validateNotification supplies the message shown on failure. A separate null
                // check then makes sure the notify info can actually be built.
                if (!notificationControl.validateNotification(out notifyMessage))
                    throw new Exception(notifyMessage);

                if (notificationControl.getNotifyInfo() == null)
                    throw new Exception("Notification values could not be read!");

                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_green;
                lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;

            }
            catch (Exception exc)
            {
                e.Cancel = true;

                DevComponents.DotNetBar.MessageBoxEx.Show(this, exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region Form's Events

        /// <summary>
        /// Marks the first step as current and disables Next until txtProfileName_TextChanged sees
        /// a non-blank name.
        /// </summary>
        private void frmCreateReportDefinition_Load(object sender, EventArgs e)
        {
            lblCreateNewProfile.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
            wizardPageNewProfile.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
        }
        
        #endregion
        #region Control Event-Code

        private void txtProfileName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Next is enabled only when the text is non-empty after trimming, so a name of
                // only spaces keeps it disabled. Full validation waits for the Next click.
                if (txtProfileName.Text.Trim().CompareTo("") == 0 || txtProfileName.Text.Trim().Length == 0)
                    wizardPageNewProfile.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                else
                    wizardPageNewProfile.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;

            }
            catch (Exception exc)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs only on the schedule page. The schedule is validated first, then createProfile
        /// receives the storage, analyse, notification and schedule controls and writes the
        /// profile.
        /// </summary>
        private void wizardConfiguration_FinishButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                if (!scheduleControl.isValid())
                {
                    throw new Exception("Validation of scheduling failed!");
                }

                String errorMessage = null;

                if (!EPRProfile.createProfile(eprStoreControlRepDef, createAnalyseControl, notificationControl, scheduleControl, out errorMessage))
                    throw new Exception(errorMessage);

                // OK is set only after createProfile succeeds. Any failure sets e.Cancel and shows
                // a warning, so the dialog stays open for correction.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                e.Cancel = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
        }

        /// <summary>
        /// Shared by all five pages' Cancel buttons and by kill(). Setting DialogResult closes a
        /// form shown with ShowDialog.
        /// </summary>
        private void wizardConfiguration_CancelButtonClick(object sender, CancelEventArgs e)
        {
            if (bExtern)
                DevComponents.DotNetBar.MessageBoxEx.Show(this, TXT_KILL, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Marks the newly selected step yellow and every later step grey. Earlier steps keep the
        /// green their Next handler set. Example: moving back from notification to storage makes
        /// storage yellow, and directory, notification and schedule grey, while the name bullet
        /// stays green.
        /// </summary>
        private void wizardConfiguration_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            // The blocks are independent ifs, but only the selected page's block applies, because
            // one page is selected at a time.
            if (wizardPageNewProfile.IsSelected)
            {
                lblCreateNewProfile.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
                lblStorage.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                lblDirectoryDetails.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            }

            if(WizardStoresystemcontrol.IsSelected)
            {
                lblStorage.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
                lblDirectoryDetails.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            }

            if (wizardAnalyseControl.IsSelected)
            {
                lblDirectoryDetails.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
                lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            }

            if (WizardNotificationControl.IsSelected)
            {
                lblStatusEmailNotification.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
                lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            }

            // The schedule page is last, so no later bullet needs resetting here.
            if (WizardScheduleControl.IsSelected)
                lblScheduleServices.Image = global::EPR.Properties.Resources.bullet_square_glass_yellow;
        }

        #endregion
	#endregion
    }
        #endregion
}
