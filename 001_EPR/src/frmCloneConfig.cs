/*
 * Dialog that copies a report definition under a new name. The constructor pre-fills the source's
 * name. OK checks the new name, reloads the source profile XML, renames the copy and sets its
 * result path, calls DBExec.CloneSqlserver for database storage, then writes the new XML.
 * Afterwards the caller reads the copy from getCloneProfile, which stays null after Cancel or a
 * failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EPRLibrary;

namespace EPR
{
    /// <summary>
    /// Asks for the name of a copy of a report definition and writes the copy
    /// (profile XML, and for database storage the stored definition).
    /// </summary>
    public class frmCloneConfig : DevComponents.DotNetBar.Office2007Form
    {
        private ClsXmlConfig config = null;
        private ClsXmlConfig cloneConfig = null;

        public frmCloneConfig(ClsXmlConfig config)
        {
            InitializeComponent();
            this.config = config;
            this.txtProfileName.Text = config.profileName;
        }

        public ClsXmlConfig getCloneProfile()
        {
            return cloneConfig;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                String strNewProfileName = txtProfileName.Text.Trim();

                frmCreateReportDefinition.checkProfileName(strNewProfileName);

                // a fresh copy of the profile, renamed; its results go beside the original's
                ClsXmlConfig clone = XMLHandler.loadProfileXML(EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(config.profileName) + ".xml");
                clone.profileName = strNewProfileName;
                // For example, a source result path C:\R\Old and the new name New give C:\R\New, a
                // sibling of the source's folder.
                clone.resultPath = Path.GetDirectoryName(config.resultPath) + "\\" + strNewProfileName;

                // This runs before the XML is written, so if the database step throws, no new
                // profile file is created.
                if (XMLHandler.getStoreType(clone) == StoreType.DATABASE)
                    DBExec.CloneSqlserver(clone, config.profileName);
                if (!XMLHandler.createProfileXML(clone))
                    throw new Exception("The profile '" + strNewProfileName + "' could not be written.");

                cloneConfig = clone;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exc)
            {
                // Any failure, including a rejected name, keeps the dialog open with focus on the
                // name box so the user can try again.
                txtProfileName.Focus();
                DevComponents.DotNetBar.MessageBoxEx.Show(this, exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lblProfileName = new DevComponents.DotNetBar.LabelX();
            this.txtProfileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lblProfileName.Location = new System.Drawing.Point(12, 12);
            this.lblProfileName.Size = new System.Drawing.Size(360, 23);
            this.lblProfileName.Text = "Name of the new report definition:";
            this.txtProfileName.Location = new System.Drawing.Point(12, 40);
            this.txtProfileName.Size = new System.Drawing.Size(360, 20);
            this.btnOK.Location = new System.Drawing.Point(216, 76);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 76);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 111);
            this.Controls.Add(this.lblProfileName);
            this.Controls.Add(this.txtProfileName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clone report definition";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX lblProfileName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProfileName;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
