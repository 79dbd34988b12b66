namespace EPR
{
    partial class NotificationControl
    {
        private DevComponents.DotNetBar.LabelX lblSendNotificationTT;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX lblTestEmailTT;
        private DevComponents.DotNetBar.LabelX lblSendSummaryToTT;
        private DevComponents.DotNetBar.LabelX lblCheckNameTT;
        private DevComponents.DotNetBar.LabelX lblSMTPSeverTT;
        private DevComponents.DotNetBar.ButtonX btnTestEmail;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSendSummaryTo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSender;
        private DevComponents.DotNetBar.LabelX lblSendSummaryTo;
        private DevComponents.DotNetBar.LabelX lblSender;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSmtpServer;
        private DevComponents.DotNetBar.LabelX lblSmtpServer;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSendNotification;
        private DevComponents.DotNetBar.Controls.GroupPanel grpNotificationControl;
        private DevComponents.DotNetBar.Controls.GroupPanel grpNotify;
        private DevComponents.DotNetBar.LabelX lblUserName;
        private DevComponents.DotNetBar.LabelX lblPasswordIT;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.LabelX lblPassword;
        private DevComponents.DotNetBar.LabelX lblUserNameIT;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserName;
        private DevComponents.DotNetBar.LabelX lblExternalSMTPIT;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkExternalSMTP;
        private DevComponents.DotNetBar.LabelX lblPortIT;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPort;
        private DevComponents.DotNetBar.LabelX lblPort;
        private DevComponents.DotNetBar.LabelX lblSendSummaryIT;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSendSummary;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSendReport;
        private DevComponents.DotNetBar.LabelX lblSendReportIT;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSendReportTo;
        private DevComponents.DotNetBar.LabelX lblSendRerpotTo;
        private DevComponents.DotNetBar.LabelX lblSendReportToIT;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaxSizeReport;
        private DevComponents.DotNetBar.LabelX lblMaxSizeReport;
        private DevComponents.DotNetBar.LabelX lblMaxSizeReportIT;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationControl));
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.lblSendNotificationTT = new DevComponents.DotNetBar.LabelX();
            this.lblTestEmailTT = new DevComponents.DotNetBar.LabelX();
            this.lblSendSummaryToTT = new DevComponents.DotNetBar.LabelX();
            this.lblCheckNameTT = new DevComponents.DotNetBar.LabelX();
            this.lblSMTPSeverTT = new DevComponents.DotNetBar.LabelX();
            this.lblPortIT = new DevComponents.DotNetBar.LabelX();
            this.lblExternalSMTPIT = new DevComponents.DotNetBar.LabelX();
            this.lblPasswordIT = new DevComponents.DotNetBar.LabelX();
            this.lblUserNameIT = new DevComponents.DotNetBar.LabelX();
            this.lblSendSummaryIT = new DevComponents.DotNetBar.LabelX();
            this.lblSendReportIT = new DevComponents.DotNetBar.LabelX();
            this.lblSendReportToIT = new DevComponents.DotNetBar.LabelX();
            this.lblMaxSizeReportIT = new DevComponents.DotNetBar.LabelX();
            this.btnTestEmail = new DevComponents.DotNetBar.ButtonX();
            this.txtSendSummaryTo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSender = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSendSummaryTo = new DevComponents.DotNetBar.LabelX();
            this.lblSender = new DevComponents.DotNetBar.LabelX();
            this.txtSmtpServer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSmtpServer = new DevComponents.DotNetBar.LabelX();
            this.chkSendNotification = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpNotificationControl = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grpNotify = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtMaxSizeReport = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMaxSizeReport = new DevComponents.DotNetBar.LabelX();
            this.chkSendReport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtSendReportTo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSendRerpotTo = new DevComponents.DotNetBar.LabelX();
            this.chkSendSummary = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.txtUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkExternalSMTP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPort = new DevComponents.DotNetBar.LabelX();
            this.grpNotificationControl.SuspendLayout();
            this.grpNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // lblSendNotificationTT
            // 
            this.lblSendNotificationTT.BackColor = System.Drawing.Color.Transparent;
            this.lblSendNotificationTT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSendNotificationTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendNotificationTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblSendNotificationTT.Location = new System.Drawing.Point(168, 3);
            this.lblSendNotificationTT.Name = "lblSendNotificationTT";
            this.lblSendNotificationTT.Size = new System.Drawing.Size(19, 23);
            this.lblSendNotificationTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSendNotificationTT, new DevComponents.DotNetBar.SuperTooltipInfo("Send Notification", "", "This generally enables the 2 possible mailing options in EPR. You may then choose to Send a Summary or/and the Report itself.", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Default, true, false, new System.Drawing.Size(0, 0)));
            this.lblSendNotificationTT.TabIndex = 51;
            // 
            // lblTestEmailTT
            // 
            this.lblTestEmailTT.BackColor = System.Drawing.Color.Transparent;
            this.lblTestEmailTT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblTestEmailTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTestEmailTT.Image = ((System.Drawing.Image)(resources.GetObject("lblTestEmailTT.Image")));
            this.lblTestEmailTT.Location = new System.Drawing.Point(447, 399);
            this.lblTestEmailTT.Name = "lblTestEmailTT";
            this.lblTestEmailTT.Size = new System.Drawing.Size(19, 23);
            this.lblTestEmailTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblTestEmailTT, new DevComponents.DotNetBar.SuperTooltipInfo("Send Test Email", "", "Using the given settings, EPR will try to send both summary and report test-emails via SMTP.", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Default));
            this.lblTestEmailTT.TabIndex = 50;
            // 
            // lblSendSummaryToTT
            // 
            this.lblSendSummaryToTT.BackColor = System.Drawing.Color.Transparent;
            this.lblSendSummaryToTT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSendSummaryToTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendSummaryToTT.Image = ((System.Drawing.Image)(resources.GetObject("lblSendSummaryToTT.Image")));
            this.lblSendSummaryToTT.Location = new System.Drawing.Point(447, 256);
            this.lblSendSummaryToTT.Name = "lblSendSummaryToTT";
            this.lblSendSummaryToTT.Size = new System.Drawing.Size(19, 23);
            this.lblSendSummaryToTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSendSummaryToTT, new DevComponents.DotNetBar.SuperTooltipInfo("Send Summary to", "", "EPR will send Summaries to the entered email address. This email address does not need to be within this organization to recieve status emails.\r\n", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Default, true, false, new System.Drawing.Size(0, 0)));
            this.lblSendSummaryToTT.TabIndex = 49;
            // 
            // lblCheckNameTT
            // 
            this.lblCheckNameTT.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckNameTT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblCheckNameTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCheckNameTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblCheckNameTT.Location = new System.Drawing.Point(447, 65);
            this.lblCheckNameTT.Name = "lblCheckNameTT";
            this.lblCheckNameTT.Size = new System.Drawing.Size(19, 23);
            this.lblCheckNameTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblCheckNameTT, new DevComponents.DotNetBar.SuperTooltipInfo("From", "", "Enter the sender address here. The recipients will recognize this as the sender of the mails they receive.", global::EPR.Properties.Resources.information2_32x32, null, ((DevComponents.DotNetBar.eTooltipColor)(18)), true, false, new System.Drawing.Size(0, 0)));
            this.lblCheckNameTT.TabIndex = 45;
            // 
            // lblSMTPSeverTT
            // 
            this.lblSMTPSeverTT.BackColor = System.Drawing.Color.Transparent;
            this.lblSMTPSeverTT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSMTPSeverTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSMTPSeverTT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblSMTPSeverTT.Location = new System.Drawing.Point(447, 39);
            this.lblSMTPSeverTT.Name = "lblSMTPSeverTT";
            this.lblSMTPSeverTT.Size = new System.Drawing.Size(19, 23);
            this.lblSMTPSeverTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSMTPSeverTT, new DevComponents.DotNetBar.SuperTooltipInfo("SMTP Server", "", resources.GetString("lblSMTPSeverTT.SuperTooltip"), global::EPR.Properties.Resources.information2_32x32, null, ((DevComponents.DotNetBar.eTooltipColor)(18)), true, false, new System.Drawing.Size(0, 0)));
            this.lblSMTPSeverTT.TabIndex = 44;
            // 
            // lblPortIT
            // 
            this.lblPortIT.BackColor = System.Drawing.Color.Transparent;
            this.lblPortIT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblPortIT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortIT.Image = ((System.Drawing.Image)(resources.GetObject("lblPortIT.Image")));
            this.lblPortIT.Location = new System.Drawing.Point(447, 93);
            this.lblPortIT.Name = "lblPortIT";
            this.lblPortIT.Size = new System.Drawing.Size(19, 23);
            this.lblPortIT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblPortIT, new DevComponents.DotNetBar.SuperTooltipInfo("Port", "", "Enter the SMTP Port, which should be used to send emails. Port 25 is standard.", global::EPR.Properties.Resources.information2_32x32, null, ((DevComponents.DotNetBar.eTooltipColor)(18)), true, false, new System.Drawing.Size(0, 0)));
            this.lblPortIT.TabIndex = 53;
            // 
            // lblExternalSMTPIT
            // 
            this.lblExternalSMTPIT.BackColor = System.Drawing.Color.Transparent;
            this.lblExternalSMTPIT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblExternalSMTPIT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalSMTPIT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblExternalSMTPIT.Location = new System.Drawing.Point(168, 132);
            this.lblExternalSMTPIT.Name = "lblExternalSMTPIT";
            this.lblExternalSMTPIT.Size = new System.Drawing.Size(19, 23);
            this.lblExternalSMTPIT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblExternalSMTPIT, new DevComponents.DotNetBar.SuperTooltipInfo("External SMTP", "", "If you’re not sending Anonymously then please activate External SMTP and enter a Username and Password.", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Default, true, false, new System.Drawing.Size(0, 0)));
            this.lblExternalSMTPIT.TabIndex = 55;
            // 
            // lblPasswordIT
            // 
            this.lblPasswordIT.BackColor = System.Drawing.Color.Transparent;
            this.lblPasswordIT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblPasswordIT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPasswordIT.Image = ((System.Drawing.Image)(resources.GetObject("lblPasswordIT.Image")));
            this.lblPasswordIT.Location = new System.Drawing.Point(447, 184);
            this.lblPasswordIT.Name = "lblPasswordIT";
            this.lblPasswordIT.Size = new System.Drawing.Size(19, 23);
            this.lblPasswordIT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblPasswordIT, new DevComponents.DotNetBar.SuperTooltipInfo("Password", "", "Enter the mailbox password.", global::EPR.Properties.Resources.information2_32x32, null, ((DevComponents.DotNetBar.eTooltipColor)(18)), true, false, new System.Drawing.Size(0, 0)));
            this.lblPasswordIT.TabIndex = 61;
            // 
            // lblUserNameIT
            // 
            this.lblUserNameIT.BackColor = System.Drawing.Color.Transparent;
            this.lblUserNameIT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblUserNameIT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserNameIT.Image = ((System.Drawing.Image)(resources.GetObject("lblUserNameIT.Image")));
            this.lblUserNameIT.Location = new System.Drawing.Point(447, 161);
            this.lblUserNameIT.Name = "lblUserNameIT";
            this.lblUserNameIT.Size = new System.Drawing.Size(19, 23);
            this.lblUserNameIT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblUserNameIT, new DevComponents.DotNetBar.SuperTooltipInfo("Username", "", "Enter the username of the mailbox.", global::EPR.Properties.Resources.information2_32x32, null, ((DevComponents.DotNetBar.eTooltipColor)(18)), true, false, new System.Drawing.Size(0, 0)));
            this.lblUserNameIT.TabIndex = 58;
            // 
            // lblSendSummaryIT
            // 
            this.lblSendSummaryIT.BackColor = System.Drawing.Color.Transparent;
            this.lblSendSummaryIT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSendSummaryIT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendSummaryIT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblSendSummaryIT.Location = new System.Drawing.Point(168, 227);
            this.lblSendSummaryIT.Name = "lblSendSummaryIT";
            this.lblSendSummaryIT.Size = new System.Drawing.Size(19, 23);
            this.lblSendSummaryIT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSendSummaryIT, new DevComponents.DotNetBar.SuperTooltipInfo("Send Summary", "", "EPR can send you a summary of what is has analyzed. ", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Default, true, false, new System.Drawing.Size(0, 0)));
            this.lblSendSummaryIT.TabIndex = 63;
            // 
            // lblSendReportIT
            // 
            this.lblSendReportIT.BackColor = System.Drawing.Color.Transparent;
            this.lblSendReportIT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSendReportIT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendReportIT.Image = global::EPR.Properties.Resources.information2_16x16;
            this.lblSendReportIT.Location = new System.Drawing.Point(168, 291);
            this.lblSendReportIT.Name = "lblSendReportIT";
            this.lblSendReportIT.Size = new System.Drawing.Size(19, 23);
            this.lblSendReportIT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSendReportIT, new DevComponents.DotNetBar.SuperTooltipInfo("Send Report", "", "EPR can send you a Report of the analyzed data", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Default, true, false, new System.Drawing.Size(0, 0)));
            this.lblSendReportIT.TabIndex = 71;
            // 
            // lblSendReportToIT
            // 
            this.lblSendReportToIT.BackColor = System.Drawing.Color.Transparent;
            this.lblSendReportToIT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSendReportToIT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendReportToIT.Image = ((System.Drawing.Image)(resources.GetObject("lblSendReportToIT.Image")));
            this.lblSendReportToIT.Location = new System.Drawing.Point(447, 320);
            this.lblSendReportToIT.Name = "lblSendReportToIT";
            this.lblSendReportToIT.Size = new System.Drawing.Size(19, 23);
            this.lblSendReportToIT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblSendReportToIT, new DevComponents.DotNetBar.SuperTooltipInfo("Send Report to", "", "EPR will send reports to the entered email address. This email address does not need to be within this organization to recieve status emails.\r\n", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Default, true, false, new System.Drawing.Size(0, 0)));
            this.lblSendReportToIT.TabIndex = 69;
            // 
            // lblMaxSizeReportIT
            // 
            this.lblMaxSizeReportIT.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxSizeReportIT.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblMaxSizeReportIT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxSizeReportIT.Image = ((System.Drawing.Image)(resources.GetObject("lblMaxSizeReportIT.Image")));
            this.lblMaxSizeReportIT.Location = new System.Drawing.Point(447, 346);
            this.lblMaxSizeReportIT.Name = "lblMaxSizeReportIT";
            this.lblMaxSizeReportIT.Size = new System.Drawing.Size(19, 23);
            this.lblMaxSizeReportIT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblMaxSizeReportIT, new DevComponents.DotNetBar.SuperTooltipInfo("Maximum Size", "", "Maximum size in Megabyte of the report file to send. If the size is larger then the given size, the Report will only contain a notification about this and still be send.", global::EPR.Properties.Resources.information2_32x32, null, ((DevComponents.DotNetBar.eTooltipColor)(18)), true, false, new System.Drawing.Size(0, 0)));
            this.lblMaxSizeReportIT.TabIndex = 74;
            // 
            // btnTestEmail
            // 
            this.btnTestEmail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestEmail.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTestEmail.Enabled = false;
            this.btnTestEmail.Image = global::EPR.Properties.Resources.Yes;
            this.btnTestEmail.Location = new System.Drawing.Point(358, 398);
            this.btnTestEmail.Name = "btnTestEmail";
            this.btnTestEmail.Size = new System.Drawing.Size(80, 23);
            this.btnTestEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTestEmail.TabIndex = 74;
            this.btnTestEmail.Text = "Test";
            this.btnTestEmail.Click += new System.EventHandler(this.btnTestEmail_Click);
            // 
            // txtSendSummaryTo
            // 
            this.txtSendSummaryTo.Border.Class = "TextBoxBorder";
            this.txtSendSummaryTo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSendSummaryTo.Location = new System.Drawing.Point(168, 256);
            this.txtSendSummaryTo.Name = "txtSendSummaryTo";
            this.txtSendSummaryTo.Size = new System.Drawing.Size(270, 20);
            this.txtSendSummaryTo.TabIndex = 63;
            this.txtSendSummaryTo.WatermarkText = "Enter the recipients mail address";
            this.txtSendSummaryTo.TextChanged += new System.EventHandler(this.txtSendTo_TextChanged);
            // 
            // txtSender
            // 
            this.txtSender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtSender.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSender.Border.Class = "TextBoxBorder";
            this.txtSender.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSender.Location = new System.Drawing.Point(168, 67);
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new System.Drawing.Size(270, 20);
            this.txtSender.TabIndex = 38;
            this.txtSender.WatermarkText = "Enter your mail address";
            this.txtSender.TextChanged += new System.EventHandler(this.txtSender_TextChanged);
            // 
            // lblSendSummaryTo
            // 
            this.lblSendSummaryTo.BackColor = System.Drawing.Color.Transparent;
            this.lblSendSummaryTo.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSendSummaryTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendSummaryTo.Location = new System.Drawing.Point(34, 253);
            this.lblSendSummaryTo.Name = "lblSendSummaryTo";
            this.lblSendSummaryTo.Size = new System.Drawing.Size(94, 23);
            this.lblSendSummaryTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSendSummaryTo.TabIndex = 40;
            this.lblSendSummaryTo.Text = "Send Summary to";
            // 
            // lblSender
            // 
            this.lblSender.BackColor = System.Drawing.Color.Transparent;
            this.lblSender.BackgroundStyle.Class = "";
            this.lblSender.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSender.Location = new System.Drawing.Point(34, 64);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(75, 23);
            this.lblSender.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSender.TabIndex = 38;
            this.lblSender.Text = "From";
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Border.Class = "TextBoxBorder";
            this.txtSmtpServer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSmtpServer.Location = new System.Drawing.Point(168, 41);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(270, 20);
            this.txtSmtpServer.TabIndex = 37;
            this.txtSmtpServer.WatermarkText = "Enter  your SMTP server name";
            this.txtSmtpServer.TextChanged += new System.EventHandler(this.txtSmtpServer_TextChanged);
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.BackColor = System.Drawing.Color.Transparent;
            this.lblSmtpServer.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSmtpServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSmtpServer.Location = new System.Drawing.Point(34, 38);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Size = new System.Drawing.Size(94, 23);
            this.lblSmtpServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSmtpServer.TabIndex = 36;
            this.lblSmtpServer.Text = "SMTP Server";
            // 
            // chkSendNotification
            // 
            this.chkSendNotification.BackColor = System.Drawing.Color.Transparent;
            this.chkSendNotification.BackgroundStyle.Class = "";
            this.chkSendNotification.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSendNotification.Location = new System.Drawing.Point(9, 3);
            this.chkSendNotification.Name = "chkSendNotification";
            this.chkSendNotification.Size = new System.Drawing.Size(119, 23);
            this.chkSendNotification.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSendNotification.TabIndex = 35;
            this.chkSendNotification.Text = "Send Notification";
            this.chkSendNotification.CheckedChanged += new System.EventHandler(this.chkSendNotification_CheckedChanged);
            // 
            // grpNotificationControl
            // 
            this.grpNotificationControl.AutoScroll = true;
            this.grpNotificationControl.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpNotificationControl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.grpNotificationControl.Controls.Add(this.grpNotify);
            this.grpNotificationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpNotificationControl.Location = new System.Drawing.Point(0, 0);
            this.grpNotificationControl.Name = "grpNotificationControl";
            this.grpNotificationControl.Size = new System.Drawing.Size(619, 551);
            this.grpNotificationControl.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpNotificationControl.Style.BackColorGradientAngle = 90;
            this.grpNotificationControl.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpNotificationControl.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotificationControl.Style.BorderBottomWidth = 1;
            this.grpNotificationControl.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpNotificationControl.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotificationControl.Style.BorderLeftWidth = 1;
            this.grpNotificationControl.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotificationControl.Style.BorderRightWidth = 1;
            this.grpNotificationControl.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotificationControl.Style.BorderTopWidth = 1;
            this.grpNotificationControl.Style.Class = "";
            this.grpNotificationControl.Style.CornerDiameter = 4;
            this.grpNotificationControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpNotificationControl.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpNotificationControl.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpNotificationControl.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpNotificationControl.StyleMouseDown.Class = "";
            this.grpNotificationControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpNotificationControl.StyleMouseOver.Class = "";
            this.grpNotificationControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpNotificationControl.TabIndex = 52;
            // 
            // grpNotify
            // 
            this.grpNotify.BackColor = System.Drawing.Color.Transparent;
            this.grpNotify.CanvasColor = System.Drawing.Color.Transparent;
            this.grpNotify.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.grpNotify.Controls.Add(this.txtMaxSizeReport);
            this.grpNotify.Controls.Add(this.lblMaxSizeReport);
            this.grpNotify.Controls.Add(this.lblMaxSizeReportIT);
            this.grpNotify.Controls.Add(this.lblSendReportIT);
            this.grpNotify.Controls.Add(this.chkSendReport);
            this.grpNotify.Controls.Add(this.txtSendReportTo);
            this.grpNotify.Controls.Add(this.lblSendRerpotTo);
            this.grpNotify.Controls.Add(this.lblSendReportToIT);
            this.grpNotify.Controls.Add(this.lblSendSummaryIT);
            this.grpNotify.Controls.Add(this.chkSendSummary);
            this.grpNotify.Controls.Add(this.lblPasswordIT);
            this.grpNotify.Controls.Add(this.txtPassword);
            this.grpNotify.Controls.Add(this.lblSendNotificationTT);
            this.grpNotify.Controls.Add(this.lblPassword);
            this.grpNotify.Controls.Add(this.chkSendNotification);
            this.grpNotify.Controls.Add(this.lblUserNameIT);
            this.grpNotify.Controls.Add(this.txtSmtpServer);
            this.grpNotify.Controls.Add(this.lblUserName);
            this.grpNotify.Controls.Add(this.txtUserName);
            this.grpNotify.Controls.Add(this.lblCheckNameTT);
            this.grpNotify.Controls.Add(this.lblExternalSMTPIT);
            this.grpNotify.Controls.Add(this.txtSender);
            this.grpNotify.Controls.Add(this.chkExternalSMTP);
            this.grpNotify.Controls.Add(this.lblPortIT);
            this.grpNotify.Controls.Add(this.txtSendSummaryTo);
            this.grpNotify.Controls.Add(this.txtPort);
            this.grpNotify.Controls.Add(this.lblSender);
            this.grpNotify.Controls.Add(this.lblPort);
            this.grpNotify.Controls.Add(this.lblSendSummaryTo);
            this.grpNotify.Controls.Add(this.lblTestEmailTT);
            this.grpNotify.Controls.Add(this.lblSMTPSeverTT);
            this.grpNotify.Controls.Add(this.lblSmtpServer);
            this.grpNotify.Controls.Add(this.lblSendSummaryToTT);
            this.grpNotify.Controls.Add(this.btnTestEmail);
            this.grpNotify.Location = new System.Drawing.Point(3, 20);
            this.grpNotify.Name = "grpNotify";
            this.grpNotify.Size = new System.Drawing.Size(523, 453);
            this.grpNotify.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpNotify.Style.BackColorGradientAngle = 90;
            this.grpNotify.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpNotify.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotify.Style.BorderBottomWidth = 1;
            this.grpNotify.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpNotify.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotify.Style.BorderLeftWidth = 1;
            this.grpNotify.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotify.Style.BorderRightWidth = 1;
            this.grpNotify.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotify.Style.BorderTopWidth = 1;
            this.grpNotify.Style.Class = "";
            this.grpNotify.Style.CornerDiameter = 4;
            this.grpNotify.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpNotify.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpNotify.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpNotify.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpNotify.StyleMouseDown.Class = "";
            this.grpNotify.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpNotify.StyleMouseOver.Class = "";
            this.grpNotify.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpNotify.TabIndex = 52;
            this.grpNotify.Text = "Notification";
            // 
            // txtMaxSizeReport
            // 
            this.txtMaxSizeReport.Border.Class = "TextBoxBorder";
            this.txtMaxSizeReport.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMaxSizeReport.Location = new System.Drawing.Point(168, 346);
            this.txtMaxSizeReport.Name = "txtMaxSizeReport";
            this.txtMaxSizeReport.Size = new System.Drawing.Size(270, 20);
            this.txtMaxSizeReport.TabIndex = 73;
            this.txtMaxSizeReport.WatermarkText = "Enter maximum file size in MB";
            // 
            // lblMaxSizeReport
            // 
            this.lblMaxSizeReport.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxSizeReport.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblMaxSizeReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxSizeReport.Location = new System.Drawing.Point(34, 343);
            this.lblMaxSizeReport.Name = "lblMaxSizeReport";
            this.lblMaxSizeReport.Size = new System.Drawing.Size(116, 23);
            this.lblMaxSizeReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblMaxSizeReport.TabIndex = 72;
            this.lblMaxSizeReport.Text = "Maximum Size (MB)";
            // 
            // chkSendReport
            // 
            this.chkSendReport.BackColor = System.Drawing.Color.Transparent;
            this.chkSendReport.BackgroundStyle.Class = "Selected an item to Delete";
            this.chkSendReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSendReport.Location = new System.Drawing.Point(28, 291);
            this.chkSendReport.Name = "chkSendReport";
            this.chkSendReport.Size = new System.Drawing.Size(100, 23);
            this.chkSendReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSendReport.TabIndex = 70;
            this.chkSendReport.Text = "Send Report";
            this.chkSendReport.CheckedChanged += new System.EventHandler(this.chkSendReport_CheckedChanged);
            // 
            // txtSendReportTo
            // 
            this.txtSendReportTo.Border.Class = "TextBoxBorder";
            this.txtSendReportTo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSendReportTo.Location = new System.Drawing.Point(168, 320);
            this.txtSendReportTo.Name = "txtSendReportTo";
            this.txtSendReportTo.Size = new System.Drawing.Size(270, 20);
            this.txtSendReportTo.TabIndex = 71;
            this.txtSendReportTo.WatermarkText = "Enter the recipients mail address";
            // 
            // lblSendRerpotTo
            // 
            this.lblSendRerpotTo.BackColor = System.Drawing.Color.Transparent;
            this.lblSendRerpotTo.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblSendRerpotTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendRerpotTo.Location = new System.Drawing.Point(34, 317);
            this.lblSendRerpotTo.Name = "lblSendRerpotTo";
            this.lblSendRerpotTo.Size = new System.Drawing.Size(94, 23);
            this.lblSendRerpotTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblSendRerpotTo.TabIndex = 66;
            this.lblSendRerpotTo.Text = "Send Report to";
            // 
            // chkSendSummary
            // 
            this.chkSendSummary.BackColor = System.Drawing.Color.Transparent;
            this.chkSendSummary.BackgroundStyle.Class = "Selected an item to Delete";
            this.chkSendSummary.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSendSummary.Location = new System.Drawing.Point(28, 227);
            this.chkSendSummary.Name = "chkSendSummary";
            this.chkSendSummary.Size = new System.Drawing.Size(100, 23);
            this.chkSendSummary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSendSummary.TabIndex = 62;
            this.chkSendSummary.Text = "Send Summary";
            this.chkSendSummary.CheckedChanged += new System.EventHandler(this.chkSendSummary_CheckedChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Location = new System.Drawing.Point(168, 187);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(270, 20);
            this.txtPassword.TabIndex = 44;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.WatermarkText = "Enter Password for your Mailbox";
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Location = new System.Drawing.Point(34, 187);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(75, 23);
            this.lblPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblPassword.TabIndex = 59;
            this.lblPassword.Text = "Password";
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName.Location = new System.Drawing.Point(34, 158);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(75, 23);
            this.lblUserName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblUserName.TabIndex = 56;
            this.lblUserName.Text = "Username";
            // 
            // txtUserName
            // 
            this.txtUserName.Border.Class = "TextBoxBorder";
            this.txtUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUserName.Location = new System.Drawing.Point(168, 161);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(270, 20);
            this.txtUserName.TabIndex = 43;
            this.txtUserName.WatermarkText = "Enter your mailbox username";
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUSerName_TextChanged);
            // 
            // chkExternalSMTP
            // 
            this.chkExternalSMTP.BackColor = System.Drawing.Color.Transparent;
            this.chkExternalSMTP.BackgroundStyle.Class = "Selected an item to Delete";
            this.chkExternalSMTP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExternalSMTP.Location = new System.Drawing.Point(28, 132);
            this.chkExternalSMTP.Name = "chkExternalSMTP";
            this.chkExternalSMTP.Size = new System.Drawing.Size(100, 23);
            this.chkExternalSMTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkExternalSMTP.TabIndex = 42;
            this.chkExternalSMTP.Text = "External SMTP";
            this.chkExternalSMTP.CheckedChanged += new System.EventHandler(this.chkExternalSMTP_CheckedChanged);
            // 
            // txtPort
            // 
            this.txtPort.Border.Class = "TextBoxBorder";
            this.txtPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPort.Location = new System.Drawing.Point(168, 93);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(270, 20);
            this.txtPort.TabIndex = 41;
            this.txtPort.WatermarkText = "Enter a port(default 25)";
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            // 
            // lblPort
            // 
            this.lblPort.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPort.Location = new System.Drawing.Point(34, 93);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(75, 23);
            this.lblPort.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblPort.TabIndex = 51;
            this.lblPort.Text = "Port";
            // 
            // NotificationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpNotificationControl);
            this.Name = "NotificationControl";
            this.Size = new System.Drawing.Size(619, 551);
            this.grpNotificationControl.ResumeLayout(false);
            this.grpNotify.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
