/*
 * Shows a fixed-size About dialog with the product name and version and a read-only text from
 * EPRLicenseHelper.getLicString. The single OK button is both the accept and the cancel button, so
 * Enter and Esc both close it.
 */
using System.Windows.Forms;
using EPRLibrary;

namespace EPR
{
    /// <summary>
    /// Help → About: product version and the licence text (trial without a licence file).
    /// </summary>
    public class frmAboutBox : DevComponents.DotNetBar.Office2007Form
    {
        public frmAboutBox()
        {
            InitializeComponent();
            this.lblVersion.Text = Application.ProductName + " " + Application.ProductVersion;
            this.txtLicense.Text = EPRLicenseHelper.getLicString();
        }

        private void InitializeComponent()
        {
            this.lblVersion = new DevComponents.DotNetBar.LabelX();
            this.txtLicense = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lblVersion.Location = new System.Drawing.Point(12, 12);
            this.lblVersion.Size = new System.Drawing.Size(360, 23);
            this.txtLicense.Location = new System.Drawing.Point(12, 41);
            this.txtLicense.Multiline = true;
            this.txtLicense.ReadOnly = true;
            this.txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLicense.Size = new System.Drawing.Size(360, 120);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(297, 170);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(384, 205);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.txtLicense);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX lblVersion;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLicense;
        private DevComponents.DotNetBar.ButtonX btnOK;
    }
}
