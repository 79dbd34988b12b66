/*
 * A modal dialog that lets the user pick an existing folder and decide whether subfolders are
 * included, and to what depth. The three-argument constructor loads message strings, applies the
 * saved visual style and fills the controls from the caller's values. The text box, browse button
 * and checkbox handlers keep the Ok button and the depth input enabled or disabled. Ok closes the
 * dialog only when the typed folder exists. The caller then reads the choices through
 * getFolderPath, isSubFolders and getSubfolderLevel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace EPR
{
    public class frmChooseFolder : Office2007Form
    {
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSubFolders;
        private ButtonX btnCancel;
        private ButtonX btnOk;
        private ButtonX btnBrowse;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFolderPath;
        private DevComponents.DotNetBar.LabelX lblSelectFolderToAnalyze;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX lblChooseFolderTT;
        private DevComponents.DotNetBar.SuperTooltip sstFrmChooseFolder;
        /// <summary>
        /// The designer limits this input to whole numbers from 0 to 200, with a default of 5.
        /// </summary>
        private DevComponents.Editors.DoubleInput diSubfolderLevels;
        private DevComponents.DotNetBar.LabelX labelX1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChooseFolder));
            this.chkSubFolders = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.txtFolderPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSelectFolderToAnalyze = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.diSubfolderLevels = new DevComponents.Editors.DoubleInput();
            this.lblChooseFolderTT = new DevComponents.DotNetBar.LabelX();
            this.sstFrmChooseFolder = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diSubfolderLevels)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSubFolders
            // 
            // 
            // 
            // 
            this.chkSubFolders.BackgroundStyle.Class = "";
            this.chkSubFolders.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chkSubFolders, "chkSubFolders");
            this.chkSubFolders.Name = "chkSubFolders";
            this.chkSubFolders.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.chkSubFolders.CheckedChanged += new System.EventHandler(this.chkSubFolders_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::EPR.Properties.Resources.cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Image = global::EPR.Properties.Resources.Yes;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFolderPath
            // 
            // 
            // 
            // 
            this.txtFolderPath.Border.Class = "TextBoxBorder";
            this.txtFolderPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtFolderPath, "txtFolderPath");
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.TextChanged += new System.EventHandler(this.txtFolderPath_TextChanged);
            this.txtFolderPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolderPath_KeyPress);
            // 
            // lblSelectFolderToAnalyze
            // 
            // 
            // 
            // 
            this.lblSelectFolderToAnalyze.BackgroundStyle.Class = "";
            this.lblSelectFolderToAnalyze.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblSelectFolderToAnalyze, "lblSelectFolderToAnalyze");
            this.lblSelectFolderToAnalyze.Name = "lblSelectFolderToAnalyze";
            this.lblSelectFolderToAnalyze.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.diSubfolderLevels);
            this.panelEx1.Controls.Add(this.lblChooseFolderTT);
            this.panelEx1.Controls.Add(this.chkSubFolders);
            this.panelEx1.Controls.Add(this.lblSelectFolderToAnalyze);
            this.panelEx1.Controls.Add(this.btnCancel);
            this.panelEx1.Controls.Add(this.txtFolderPath);
            this.panelEx1.Controls.Add(this.btnOk);
            this.panelEx1.Controls.Add(this.btnBrowse);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // diSubfolderLevels
            // 
            // 
            // 
            // 
            this.diSubfolderLevels.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diSubfolderLevels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diSubfolderLevels.ButtonFreeText.Checked = true;
            this.diSubfolderLevels.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diSubfolderLevels.DisplayFormat = "0";
            this.diSubfolderLevels.FreeTextEntryMode = true;
            this.diSubfolderLevels.Increment = 1D;
            resources.ApplyResources(this.diSubfolderLevels, "diSubfolderLevels");
            this.diSubfolderLevels.MaxValue = 200D;
            this.diSubfolderLevels.MinValue = 0D;
            this.diSubfolderLevels.Name = "diSubfolderLevels";
            this.diSubfolderLevels.ShowUpDown = true;
            this.diSubfolderLevels.Value = 5D;
            // 
            // lblChooseFolderTT
            // 
            // 
            // 
            // 
            this.lblChooseFolderTT.BackgroundStyle.Class = "";
            this.lblChooseFolderTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChooseFolderTT.Image = global::EPR.Properties.Resources.information2_16x16;
            resources.ApplyResources(this.lblChooseFolderTT, "lblChooseFolderTT");
            this.lblChooseFolderTT.Name = "lblChooseFolderTT";
            this.lblChooseFolderTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            // 
            // sstFrmChooseFolder
            // 
            this.sstFrmChooseFolder.SetSuperTooltip(this.lblChooseFolderTT, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("lblChooseFolderTT.SuperTooltip"), resources.GetString("lblChooseFolderTT.SuperTooltip1"), resources.GetString("lblChooseFolderTT.SuperTooltip2"), global::EPR.Properties.Resources.information2_32x32, ((System.Drawing.Image)(resources.GetObject("lblChooseFolderTT.SuperTooltip3"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("lblChooseFolderTT.SuperTooltip4"))), ((bool)(resources.GetObject("lblChooseFolderTT.SuperTooltip5"))), ((bool)(resources.GetObject("lblChooseFolderTT.SuperTooltip6"))), ((System.Drawing.Size)(resources.GetObject("lblChooseFolderTT.SuperTooltip7")))));
            this.sstFrmChooseFolder.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // frmChooseFolder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseFolder";
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diSubfolderLevels)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds the localized message strings used by btnOk_Click; only the three-argument
        /// constructor creates it.
        /// </summary>
        private ResourceManager resManager = null;

        public frmChooseFolder()
        {
            InitializeComponent();
            btnOk.Enabled = false;
        }

        /// <summary>
        /// Restores earlier choices; Ok starts enabled only when a non-empty path is supplied.
        /// </summary>
        public frmChooseFolder(string folderPath, bool bSubFolders, int iSubfolderLevel)
        {
            InitializeComponent();
            resManager = new ResourceManager("EPR.Resources.Message", System.Reflection.Assembly.GetExecutingAssembly());
            LoadStyles();

            // A null path is shown as an empty box.
            txtFolderPath.Text = (string.IsNullOrEmpty(folderPath) ? "" : folderPath);
            btnOk.Enabled = !string.IsNullOrEmpty(folderPath);
            chkSubFolders.Checked = bSubFolders;
            diSubfolderLevels.Value = iSubfolderLevel;
            diSubfolderLevels.Enabled = chkSubFolders.Checked;
        }

        /// <summary>
        /// Trims the text and ensures a trailing backslash, e.g. " C:\Data " gives "C:\Data\" while
        /// "C:\" stays unchanged; an empty box yields "\".
        /// </summary>
        public string getFolderPath()
        {
            string sFolderPath = txtFolderPath.Text.Trim();
            if (!sFolderPath.EndsWith("\\"))
                sFolderPath += "\\";
            return sFolderPath;
        }

        public bool isSubFolders()
        {
            return chkSubFolders.Checked;
        }

        public int getSubfolderLevel()
        {
            // Convert.ToInt32 on a double rounds to the nearest integer, with halves going to
            // even: 2.5 gives 2 and 3.5 gives 4.
            return Convert.ToInt32(diSubfolderLevels.Value);
        }

        /// <summary>
        /// LoadStyles
        /// </summary>
        private void LoadStyles()
        {
            // Enum.Parse throws if the saved Style setting is not an eStyle member name; the style
            // is applied through the shared StyleManager.
            eStyle estyle = (eStyle)(Enum.Parse(typeof(eStyle), EPR.Properties.Settings.Default.Style));
            DevComponents.DotNetBar.StyleManager.ChangeStyle(estyle, Color.Empty);
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try {
                // Setting DialogResult closes the modal form; when validation fails it is never
                // set, so the warning appears and the dialog stays open.
                if (string.IsNullOrEmpty(txtFolderPath.Text) || !Directory.Exists(txtFolderPath.Text))
                    throw new Exception(resManager.GetString("rm_DirectoryNotFound"));

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            try {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                // Opens the browser at the current text; hiding the new-folder button limits the
                // choice to existing folders.
                folderBrowserDialog.SelectedPath = txtFolderPath.Text;
                folderBrowserDialog.ShowNewFolderButton = false;

                if (DialogResult.OK == folderBrowserDialog.ShowDialog()) {
                    btnOk.Enabled = true;
                    txtFolderPath.Text = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception) {
                // skip exception
            }
        }

        private void txtFolderPath_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character reaches Text, so this reflects the
            // previous text; TextChanged then corrects it.
            btnOk.Enabled = !string.IsNullOrEmpty(txtFolderPath.Text.Trim());

            // Pressing Enter runs the same validation as clicking Ok.
            if (btnOk.Enabled && e.KeyChar.Equals('\r'))
                btnOk_Click(sender, e);
        }

        private void txtFolderPath_TextChanged(object sender, System.EventArgs e)
        {
            btnOk.Enabled = !string.IsNullOrEmpty(txtFolderPath.Text.Trim());
        }

        private void chkSubFolders_CheckedChanged(object sender, System.EventArgs e)
        {
            // The depth applies only when subfolders are included.
            diSubfolderLevels.Enabled = chkSubFolders.Checked;
        }
    }
}
