namespace EPR
{
    partial class frmSettings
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.lblGeneralServiceInfo = new DevComponents.DotNetBar.LabelX();
            this.lblStatusDescription = new DevComponents.DotNetBar.LabelX();
            this.lblAccount = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblServiceStatus = new DevComponents.DotNetBar.LabelX();
            this.btnServiceControlCredentials = new DevComponents.DotNetBar.ButtonX();
            this.btnServiceControlStart = new DevComponents.DotNetBar.ButtonX();
            this.lblWarning = new DevComponents.DotNetBar.LabelX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtLogOn = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPW = new DevComponents.DotNetBar.LabelX();
            this.lblCurrentLogon = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblGeneralServiceInfo
            // 
            this.lblGeneralServiceInfo.BackgroundStyle.Class = "";
            this.lblGeneralServiceInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGeneralServiceInfo.Location = new System.Drawing.Point(12, 12);
            this.lblGeneralServiceInfo.Name = "lblGeneralServiceInfo";
            this.lblGeneralServiceInfo.Size = new System.Drawing.Size(666, 124);
            this.lblGeneralServiceInfo.TabIndex = 0;
            this.lblGeneralServiceInfo.Text = resources.GetString("lblGeneralServiceInfo.Text");
            // 
            // lblStatusDescription
            // 
            this.lblStatusDescription.BackgroundStyle.Class = "";
            this.lblStatusDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatusDescription.Location = new System.Drawing.Point(13, 143);
            this.lblStatusDescription.Name = "lblStatusDescription";
            this.lblStatusDescription.Size = new System.Drawing.Size(75, 23);
            this.lblStatusDescription.TabIndex = 1;
            this.lblStatusDescription.Text = "Service status";
            // 
            // lblAccount
            // 
            this.lblAccount.BackgroundStyle.Class = "";
            this.lblAccount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccount.Location = new System.Drawing.Point(14, 203);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(75, 23);
            this.lblAccount.TabIndex = 2;
            this.lblAccount.Text = "Log on as";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Location = new System.Drawing.Point(603, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Close";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblServiceStatus
            // 
            this.lblServiceStatus.BackgroundStyle.Class = "";
            this.lblServiceStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServiceStatus.Location = new System.Drawing.Point(95, 142);
            this.lblServiceStatus.Name = "lblServiceStatus";
            this.lblServiceStatus.Size = new System.Drawing.Size(274, 23);
            this.lblServiceStatus.TabIndex = 9;
            // 
            // btnServiceControlCredentials
            // 
            this.btnServiceControlCredentials.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnServiceControlCredentials.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnServiceControlCredentials.Location = new System.Drawing.Point(375, 232);
            this.btnServiceControlCredentials.Name = "btnServiceControlCredentials";
            this.btnServiceControlCredentials.Size = new System.Drawing.Size(130, 23);
            this.btnServiceControlCredentials.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnServiceControlCredentials.TabIndex = 3;
            this.btnServiceControlCredentials.Text = "Change Credentials";
            this.btnServiceControlCredentials.Click += new System.EventHandler(this.btnServiceControlCredentials_Click);
            // 
            // btnServiceControlStart
            // 
            this.btnServiceControlStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnServiceControlStart.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnServiceControlStart.Location = new System.Drawing.Point(375, 143);
            this.btnServiceControlStart.Name = "btnServiceControlStart";
            this.btnServiceControlStart.Size = new System.Drawing.Size(130, 23);
            this.btnServiceControlStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnServiceControlStart.TabIndex = 0;
            this.btnServiceControlStart.Text = "Start Service";
            this.btnServiceControlStart.Click += new System.EventHandler(this.btnServiceControlStart_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.BackgroundStyle.Class = "";
            this.lblWarning.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(375, 171);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(316, 27);
            this.lblWarning.TabIndex = 37;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // txtLogOn
            // 
            this.txtLogOn.Border.Class = "TextBoxBorder";
            this.txtLogOn.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLogOn.Location = new System.Drawing.Point(95, 203);
            this.txtLogOn.Name = "txtLogOn";
            this.txtLogOn.Size = new System.Drawing.Size(274, 20);
            this.txtLogOn.TabIndex = 1;
            this.txtLogOn.WatermarkText = "DOMAIN\\Username";
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Location = new System.Drawing.Point(95, 232);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(274, 20);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // lblPW
            // 
            this.lblPW.BackgroundStyle.Class = "";
            this.lblPW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPW.Location = new System.Drawing.Point(12, 233);
            this.lblPW.Name = "lblPW";
            this.lblPW.Size = new System.Drawing.Size(75, 23);
            this.lblPW.TabIndex = 39;
            this.lblPW.Text = "Password";
            // 
            // lblCurrentLogon
            // 
            this.lblCurrentLogon.BackgroundStyle.Class = "";
            this.lblCurrentLogon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrentLogon.Location = new System.Drawing.Point(95, 170);
            this.lblCurrentLogon.Name = "lblCurrentLogon";
            this.lblCurrentLogon.Size = new System.Drawing.Size(274, 23);
            this.lblCurrentLogon.TabIndex = 42;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(13, 171);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 41;
            this.labelX2.Text = "Current Logon";
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 276);
            this.Controls.Add(this.lblCurrentLogon);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPW);
            this.Controls.Add(this.txtLogOn);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnServiceControlCredentials);
            this.Controls.Add(this.btnServiceControlStart);
            this.Controls.Add(this.lblServiceStatus);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblStatusDescription);
            this.Controls.Add(this.lblGeneralServiceInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EPR Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX lblGeneralServiceInfo;
        private DevComponents.DotNetBar.LabelX lblStatusDescription;
        private DevComponents.DotNetBar.LabelX lblAccount;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX lblServiceStatus;
        private DevComponents.DotNetBar.ButtonX btnServiceControlCredentials;
        private DevComponents.DotNetBar.ButtonX btnServiceControlStart;
        private DevComponents.DotNetBar.LabelX lblWarning;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLogOn;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.LabelX lblPW;
        private DevComponents.DotNetBar.LabelX lblCurrentLogon;
        private DevComponents.DotNetBar.LabelX labelX2;
    }
}
