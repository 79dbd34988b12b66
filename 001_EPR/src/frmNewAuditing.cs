/*
 * A four-step wizard form whose left-hand step labels track progress with bullet images. Yellow
 * marks the current step and green marks a finished one. Load turns the first label yellow. Each
 * Next handler turns its own step green and the following step yellow, so the handlers must stay
 * in the same order as the pages passed to WizardPages.AddRange.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;

namespace EPR
{
    public class frmNewAuditing : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.PanelEx panelLabel;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.PanelEx panelnewprofileleftmenu;
        private DevComponents.DotNetBar.LabelX lblCreateNewProfile;
        private DevComponents.DotNetBar.LabelX lblScheduleServices;
        private DevComponents.DotNetBar.LabelX lblStatusEmailNotification;
        private DevComponents.DotNetBar.LabelX lblDirectoryDetails;
        private DevComponents.DotNetBar.PanelEx AuditingPanel;
        private DevComponents.DotNetBar.Wizard wizard1;
        private DevComponents.DotNetBar.WizardPage WizardAddProfileNameControl;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX lab_title;
        private AnalyseControl addProfileNameControl1;
        private DevComponents.DotNetBar.WizardPage WizardStoreSystemControl;
        private DevComponents.DotNetBar.WizardPage WizardNotificationControl;
        private NotificationControl notificationControl1;
        private DevComponents.DotNetBar.WizardPage WizardScheduleControl;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmNewAuditing()
        {
            InitializeComponent();
                        
        }

        /// <summary>
        /// Wired to Load in InitializeComponent. Any exception is shown in a message box instead of
        /// stopping the form from opening.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            try
            {
               

                lblCreateNewProfile.Image = Properties.Resources.bullet_square_glass_yellow;



            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// Leaves e.Cancel untouched, so the wizard always moves on to the next page after the
        /// labels change.
        /// </summary>
        private void WizardAddProfileNameControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                lblCreateNewProfile.Image = Properties.Resources.bullet_square_glass_green;
                lblDirectoryDetails.Image = Properties.Resources.bullet_square_glass_yellow;

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// Second step: directory details is marked done and the notification step becomes current.
        /// </summary>
        private void WizardStoreSystemControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                lblDirectoryDetails.Image = Properties.Resources.bullet_square_glass_green;
                lblStatusEmailNotification.Image = Properties.Resources.bullet_square_glass_yellow;

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// Third step. The schedule page has no Next handler, so its label stays yellow through the
        /// last page.
        /// </summary>
        private void WizardNotificationControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                lblStatusEmailNotification.Image = Properties.Resources.bullet_square_glass_green;
                lblScheduleServices.Image = Properties.Resources.bullet_square_glass_yellow;

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal runs unless something else sets it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container before setup and resumed after, so the controls
        /// are positioned once. The page order in WizardPages.AddRange sets the step order that the
        /// label handlers rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewAuditing));
            this.panelLabel = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelnewprofileleftmenu = new DevComponents.DotNetBar.PanelEx();
            this.lblCreateNewProfile = new DevComponents.DotNetBar.LabelX();
            this.lblScheduleServices = new DevComponents.DotNetBar.LabelX();
            this.lblStatusEmailNotification = new DevComponents.DotNetBar.LabelX();
            this.lblDirectoryDetails = new DevComponents.DotNetBar.LabelX();
            this.AuditingPanel = new DevComponents.DotNetBar.PanelEx();
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.WizardAddProfileNameControl = new DevComponents.DotNetBar.WizardPage();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.lab_title = new DevComponents.DotNetBar.LabelX();
            this.addProfileNameControl1 = new EPR.AnalyseControl();
            this.WizardStoreSystemControl = new DevComponents.DotNetBar.WizardPage();
            this.WizardNotificationControl = new DevComponents.DotNetBar.WizardPage();
            this.notificationControl1 = new EPR.NotificationControl();
            this.WizardScheduleControl = new DevComponents.DotNetBar.WizardPage();
            this.panelLabel.SuspendLayout();
            this.panelnewprofileleftmenu.SuspendLayout();
            this.AuditingPanel.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.WizardAddProfileNameControl.SuspendLayout();
            this.WizardNotificationControl.SuspendLayout();
            this.WizardScheduleControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLabel
            // 
            this.panelLabel.CanvasColor = System.Drawing.Color.Transparent;
            this.panelLabel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelLabel.Controls.Add(this.labelX1);
            this.panelLabel.Location = new System.Drawing.Point(-3, -5);
            this.panelLabel.Name = "panelLabel";
            this.panelLabel.Size = new System.Drawing.Size(805, 85);
            this.panelLabel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelLabel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.panelLabel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.panelLabel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelLabel.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelLabel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelLabel.Style.GradientAngle = 90;
            this.panelLabel.TabIndex = 52;

            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Image = global::EPR.Properties.Resources.packepr;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(234, 85);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "New Report Definition ";
            // 
            // panelnewprofileleftmenu
            // 
            this.panelnewprofileleftmenu.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelnewprofileleftmenu.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelnewprofileleftmenu.Controls.Add(this.lblCreateNewProfile);
            this.panelnewprofileleftmenu.Controls.Add(this.lblScheduleServices);
            this.panelnewprofileleftmenu.Controls.Add(this.lblStatusEmailNotification);
            this.panelnewprofileleftmenu.Controls.Add(this.lblDirectoryDetails);
            this.panelnewprofileleftmenu.Location = new System.Drawing.Point(11, 125);
            this.panelnewprofileleftmenu.Name = "panelnewprofileleftmenu";
            this.panelnewprofileleftmenu.Size = new System.Drawing.Size(217, 397);
            this.panelnewprofileleftmenu.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelnewprofileleftmenu.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelnewprofileleftmenu.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelnewprofileleftmenu.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelnewprofileleftmenu.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelnewprofileleftmenu.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelnewprofileleftmenu.Style.GradientAngle = 90;
            this.panelnewprofileleftmenu.TabIndex = 53;
           
 

            // 
            // lblCreateNewProfile
            // 
            this.lblCreateNewProfile.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblCreateNewProfile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCreateNewProfile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateNewProfile.Image = ((System.Drawing.Image)(resources.GetObject("lblCreateNewProfile.Image")));
            this.lblCreateNewProfile.Location = new System.Drawing.Point(30, 60);
            this.lblCreateNewProfile.Name = "lblCreateNewProfile";
            this.lblCreateNewProfile.Size = new System.Drawing.Size(138, 23);
            this.lblCreateNewProfile.TabIndex = 19;
            this.lblCreateNewProfile.Text = "Create New Profile";
            // 
            // lblScheduleServices
            // 
            this.lblScheduleServices.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblScheduleServices.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScheduleServices.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScheduleServices.Image = ((System.Drawing.Image)(resources.GetObject("lblScheduleServices.Image")));
            this.lblScheduleServices.Location = new System.Drawing.Point(30, 239);
            this.lblScheduleServices.Name = "lblScheduleServices";
            this.lblScheduleServices.Size = new System.Drawing.Size(138, 23);
            this.lblScheduleServices.TabIndex = 17;
            this.lblScheduleServices.Text = "Schedule services";
            // 
            // lblStatusEmailNotification
            // 
            this.lblStatusEmailNotification.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblStatusEmailNotification.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatusEmailNotification.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusEmailNotification.Image = ((System.Drawing.Image)(resources.GetObject("lblStatusEmailNotification.Image")));
            this.lblStatusEmailNotification.Location = new System.Drawing.Point(30, 179);
            this.lblStatusEmailNotification.Name = "lblStatusEmailNotification";
            this.lblStatusEmailNotification.Size = new System.Drawing.Size(170, 23);
            this.lblStatusEmailNotification.TabIndex = 16;
            this.lblStatusEmailNotification.Text = "Status Email Notification";
            // 
            // lblDirectoryDetails
            // 
            this.lblDirectoryDetails.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblDirectoryDetails.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryDetails.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirectoryDetails.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryDetails.Image")));
            this.lblDirectoryDetails.Location = new System.Drawing.Point(30, 119);
            this.lblDirectoryDetails.Name = "lblDirectoryDetails";
            this.lblDirectoryDetails.Size = new System.Drawing.Size(138, 23);
            this.lblDirectoryDetails.TabIndex = 15;
            this.lblDirectoryDetails.Text = "Directory details";
            // 
            // AuditingPanel
            // 
            this.AuditingPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.AuditingPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.AuditingPanel.Controls.Add(this.wizard1);
            this.AuditingPanel.Location = new System.Drawing.Point(234, 88);
            this.AuditingPanel.Name = "AuditingPanel";
            this.AuditingPanel.Size = new System.Drawing.Size(559, 510);
            this.AuditingPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.AuditingPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.AuditingPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.AuditingPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.AuditingPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.AuditingPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.AuditingPanel.Style.GradientAngle = 90;
            this.AuditingPanel.TabIndex = 54;
            
            
            // 
            // wizard1
            // 
            this.wizard1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.wizard1.ButtonFocusCuesEnabled = false;
            this.wizard1.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
            this.wizard1.CancelButtonText = "Cancel";
            this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonTabIndex = 3;
           
            this.wizard1.FooterStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizard1.FooterStyle.BackColorGradientAngle = 90;
            this.wizard1.FooterStyle.BorderBottomWidth = 1;
            this.wizard1.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderLeftWidth = 1;
            this.wizard1.FooterStyle.BorderRightWidth = 1;
            this.wizard1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizard1.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderTopWidth = 1;
            this.wizard1.FooterStyle.Class = "";
            this.wizard1.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizard1.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizard1.HeaderHeight = 0;
            this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
            this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizard1.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
            this.wizard1.HeaderStyle.BorderBottomWidth = 1;
            this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.HeaderStyle.BorderLeftWidth = 1;
            this.wizard1.HeaderStyle.BorderRightWidth = 1;
            this.wizard1.HeaderStyle.BorderTopWidth = 1;
            this.wizard1.HeaderStyle.Class = "";
            this.wizard1.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.NextButtonWidth = 70;
            this.wizard1.Size = new System.Drawing.Size(559, 510);
            this.wizard1.TabIndex = 1;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.WizardAddProfileNameControl,
            this.WizardStoreSystemControl,
            this.WizardNotificationControl,
            this.WizardScheduleControl});
            // 
            // WizardAddProfileNameControl
            // 
            this.WizardAddProfileNameControl.AntiAlias = false;
            this.WizardAddProfileNameControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.WizardAddProfileNameControl.Controls.Add(this.labelX10);
            this.WizardAddProfileNameControl.Controls.Add(this.lab_title);
            this.WizardAddProfileNameControl.Controls.Add(this.addProfileNameControl1);
            this.WizardAddProfileNameControl.Location = new System.Drawing.Point(7, 12);
            this.WizardAddProfileNameControl.Name = "WizardAddProfileNameControl";
            this.WizardAddProfileNameControl.PageDescription = "< Wizard step description >";
            this.WizardAddProfileNameControl.PageTitle = "< Wizard step title >";
            this.WizardAddProfileNameControl.Anchor = AnchorStyles.Top | AnchorStyles.Left
                   | AnchorStyles.Bottom | AnchorStyles.Right;
            this.WizardAddProfileNameControl.Size = new System.Drawing.Size(545, 440);
            this.WizardAddProfileNameControl.Style.Class = "";
            this.WizardAddProfileNameControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardAddProfileNameControl.StyleMouseDown.Class = "";
            this.WizardAddProfileNameControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardAddProfileNameControl.StyleMouseOver.Class = "";
            this.WizardAddProfileNameControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardAddProfileNameControl.TabIndex = 8;
            this.WizardAddProfileNameControl.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardAddProfileNameControl_NextButtonClick);
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.Class = "Selected an item to Delete";
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX10.Location = new System.Drawing.Point(15, 96);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(262, 23);
            this.labelX10.TabIndex = 54;
            this.labelX10.Text = "Please Insert configuration profile name";
            // 
            // lab_title
            // 
            this.lab_title.BackgroundStyle.Class = "Selected an item to Delete";
            this.lab_title.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_title.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_title.Location = new System.Drawing.Point(15, 16);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(262, 23);
            this.lab_title.TabIndex = 53;
            this.lab_title.Text = "Create New Profile";
            // 
            // addProfileNameControl1
            // 
            this.addProfileNameControl1.BackColor = System.Drawing.Color.Transparent;
            this.addProfileNameControl1.Location = new System.Drawing.Point(-1, 125);
            this.addProfileNameControl1.Name = "addProfileNameControl1";
            this.addProfileNameControl1.Size = new System.Drawing.Size(489, 160);
            this.addProfileNameControl1.TabIndex = 0;
            // 
            // WizardStoreSystemControl
            // 
            this.WizardStoreSystemControl.AntiAlias = false;
            this.WizardStoreSystemControl.BackColor = System.Drawing.Color.Transparent;
            this.WizardStoreSystemControl.Location = new System.Drawing.Point(7, 12);
            this.WizardStoreSystemControl.Name = "WizardStoreSystemControl";
            this.WizardStoreSystemControl.PageDescription = "< Wizard step description >";
            this.WizardStoreSystemControl.PageTitle = "< Wizard step title >";
            this.WizardStoreSystemControl.Anchor = AnchorStyles.Top | AnchorStyles.Left
                   | AnchorStyles.Bottom | AnchorStyles.Right;
            this.WizardStoreSystemControl.Size = new System.Drawing.Size(545, 440);
            this.WizardStoreSystemControl.Style.Class = "";
            this.WizardStoreSystemControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardStoreSystemControl.StyleMouseDown.Class = "";
            this.WizardStoreSystemControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardStoreSystemControl.StyleMouseOver.Class = "";
            this.WizardStoreSystemControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardStoreSystemControl.TabIndex = 9;
            this.WizardStoreSystemControl.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardStoreSystemControl_NextButtonClick);
            // 
            // WizardNotificationControl
            // 
            this.WizardNotificationControl.AntiAlias = false;
            this.WizardNotificationControl.BackColor = System.Drawing.Color.Transparent;
            this.WizardNotificationControl.Controls.Add(this.notificationControl1);
            this.WizardNotificationControl.Location = new System.Drawing.Point(7, 12);
            this.WizardNotificationControl.Name = "WizardNotificationControl";
            this.WizardNotificationControl.PageDescription = "< Wizard step description >";
            this.WizardNotificationControl.PageTitle = "< Wizard step title >";
            this.WizardNotificationControl.Anchor = AnchorStyles.Top | AnchorStyles.Left
                   | AnchorStyles.Bottom | AnchorStyles.Right;
            this.WizardNotificationControl.Size = new System.Drawing.Size(545, 440);
            this.WizardNotificationControl.Style.Class = "";
            this.WizardNotificationControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardNotificationControl.StyleMouseDown.Class = "";
            this.WizardNotificationControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardNotificationControl.StyleMouseOver.Class = "";
            this.WizardNotificationControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardNotificationControl.TabIndex = 10;
            this.WizardNotificationControl.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.WizardNotificationControl_NextButtonClick);
            // 
            // notificationControl1
            // 
            this.notificationControl1.BackColor = System.Drawing.Color.Transparent;
            this.notificationControl1.Location = new System.Drawing.Point(-9, 38);
            this.notificationControl1.Name = "notificationControl1";
            this.notificationControl1.Size = new System.Drawing.Size(528, 377);
            this.notificationControl1.TabIndex = 0;
            // 
            // WizardScheduleControl
            // 
            this.WizardScheduleControl.AntiAlias = false;
            this.WizardScheduleControl.BackColor = System.Drawing.Color.Transparent;
            this.WizardScheduleControl.Location = new System.Drawing.Point(7, 12);
            this.WizardScheduleControl.Name = "WizardScheduleControl";
            this.WizardScheduleControl.PageDescription = "< Wizard step description >";
            this.WizardScheduleControl.PageTitle = "< Wizard step title >";
            this.WizardScheduleControl.Anchor = AnchorStyles.Top | AnchorStyles.Left
                   | AnchorStyles.Bottom | AnchorStyles.Right;
            this.WizardScheduleControl.Size = new System.Drawing.Size(545, 440);
            this.WizardScheduleControl.Style.Class = "";
            this.WizardScheduleControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardScheduleControl.StyleMouseDown.Class = "";
            this.WizardScheduleControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardScheduleControl.StyleMouseOver.Class = "";
            this.WizardScheduleControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.WizardScheduleControl.TabIndex = 11;
            // 
            // frmNewAuditing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(797, 610);
            this.Controls.Add(this.AuditingPanel);
            this.Controls.Add(this.panelnewprofileleftmenu);
            this.Controls.Add(this.panelLabel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNewAuditing";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.panelLabel.ResumeLayout(false);
            this.panelnewprofileleftmenu.ResumeLayout(false);
            this.AuditingPanel.ResumeLayout(false);
            this.wizard1.ResumeLayout(false);
            this.WizardAddProfileNameControl.ResumeLayout(false);
            this.WizardNotificationControl.ResumeLayout(false);
            this.WizardScheduleControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
