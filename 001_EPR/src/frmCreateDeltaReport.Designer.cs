namespace EPR
{
    partial class frmCreateDeltaReport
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateDeltaReport));
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.timerThreadWatch = new System.Windows.Forms.Timer(this.components);
            this.pbProgress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblDescription = new DevComponents.DotNetBar.LabelX();
            this.lblStep01 = new DevComponents.DotNetBar.LabelX();
            this.lblStep02 = new DevComponents.DotNetBar.LabelX();
            this.btnStart = new DevComponents.DotNetBar.ButtonX();
            this.lblStep01Description = new DevComponents.DotNetBar.LabelX();
            this.lblStep02Description = new DevComponents.DotNetBar.LabelX();
            this.lblStep03Description = new DevComponents.DotNetBar.LabelX();
            this.lblStep03 = new DevComponents.DotNetBar.LabelX();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(148, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 47;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pbProgress
            // 
            this.pbProgress.BackgroundStyle.Class = "";
            this.pbProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbProgress.Location = new System.Drawing.Point(22, 288);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.pbProgress.Size = new System.Drawing.Size(735, 10);
            this.pbProgress.TabIndex = 48;
            this.pbProgress.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(22, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 49;
            this.btnOK.Text = "Close";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.BackgroundStyle.Class = "";
            this.lblDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDescription.Location = new System.Drawing.Point(23, 13);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(734, 45);
            this.lblDescription.TabIndex = 51;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblDescription.WordWrap = true;
            // 
            // lblStep01
            // 
            this.lblStep01.BackgroundStyle.Class = "";
            this.lblStep01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep01.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            this.lblStep01.Location = new System.Drawing.Point(23, 64);
            this.lblStep01.Name = "lblStep01";
            this.lblStep01.Size = new System.Drawing.Size(240, 23);
            this.lblStep01.TabIndex = 52;
            this.lblStep01.Text = "1. Step: Compare selected reports";
            // 
            // lblStep02
            // 
            this.lblStep02.BackgroundStyle.Class = "";
            this.lblStep02.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep02.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            this.lblStep02.Location = new System.Drawing.Point(23, 172);
            this.lblStep02.Name = "lblStep02";
            this.lblStep02.Size = new System.Drawing.Size(240, 23);
            this.lblStep02.TabIndex = 53;
            this.lblStep02.Text = "2. Step: Write result to storage";
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStart.Location = new System.Drawing.Point(682, 320);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblStep01Description
            // 
            this.lblStep01Description.BackgroundStyle.Class = "";
            this.lblStep01Description.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep01Description.Location = new System.Drawing.Point(270, 64);
            this.lblStep01Description.Name = "lblStep01Description";
            this.lblStep01Description.Size = new System.Drawing.Size(487, 102);
            this.lblStep01Description.TabIndex = 57;
            this.lblStep01Description.Text = "labelX1";
            this.lblStep01Description.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblStep01Description.WordWrap = true;
            // 
            // lblStep02Description
            // 
            this.lblStep02Description.BackgroundStyle.Class = "";
            this.lblStep02Description.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep02Description.Location = new System.Drawing.Point(270, 172);
            this.lblStep02Description.Name = "lblStep02Description";
            this.lblStep02Description.Size = new System.Drawing.Size(487, 23);
            this.lblStep02Description.TabIndex = 58;
            this.lblStep02Description.Text = "labelX1";
            // 
            // lblStep03Description
            // 
            this.lblStep03Description.BackgroundStyle.Class = "";
            this.lblStep03Description.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep03Description.Location = new System.Drawing.Point(270, 214);
            this.lblStep03Description.Name = "lblStep03Description";
            this.lblStep03Description.Size = new System.Drawing.Size(487, 68);
            this.lblStep03Description.TabIndex = 60;
            this.lblStep03Description.Text = "labelX1";
            this.lblStep03Description.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblStep03Description.WordWrap = true;
            // 
            // lblStep03
            // 
            this.lblStep03.BackgroundStyle.Class = "";
            this.lblStep03.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStep03.Image = global::EPR.Properties.Resources.bullet_square_glass_grey;
            this.lblStep03.Location = new System.Drawing.Point(23, 214);
            this.lblStep03.Name = "lblStep03";
            this.lblStep03.Size = new System.Drawing.Size(240, 23);
            this.lblStep03.TabIndex = 59;
            this.lblStep03.Text = "3. Step: Result of delta report:";
            // 
            // lblTime
            // 
            this.lblTime.BackgroundStyle.Class = "";
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(250, 320);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(400, 23);
            this.lblTime.TabIndex = 61;
            // 
            // frmCreateDeltaReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 355);
            this.ControlBox = false;
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblStep03Description);
            this.Controls.Add(this.lblStep03);
            this.Controls.Add(this.lblStep02Description);
            this.Controls.Add(this.lblStep01Description);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblStep02);
            this.Controls.Add(this.lblStep01);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(862, 647);
            this.MinimizeBox = false;
            this.Name = "frmCreateDeltaReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Delta Report";
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.Timer timerThreadWatch;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbProgress;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX lblDescription;
        private DevComponents.DotNetBar.LabelX lblStep01;
        private DevComponents.DotNetBar.LabelX lblStep02;
        private DevComponents.DotNetBar.ButtonX btnStart;
        private DevComponents.DotNetBar.LabelX lblStep01Description;
        private DevComponents.DotNetBar.LabelX lblStep02Description;
        private DevComponents.DotNetBar.LabelX lblStep03Description;
        private DevComponents.DotNetBar.LabelX lblStep03;
        private DevComponents.DotNetBar.LabelX lblTime;
    }
}
