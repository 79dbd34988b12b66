namespace EPR
{
    partial class AnalyseControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lvResourceFolders = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.barReportViewMenu = new DevComponents.DotNetBar.Bar();
            this.chkAnalyseFilesToo = new DevComponents.DotNetBar.CheckBoxItem();
            this.btnAddFolder = new DevComponents.DotNetBar.ButtonItem();
            this.btnEditFolder = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeleteFolder = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barReportViewMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // lvResourceFolders
            // 
            this.lvResourceFolders.Border.Class = "ListViewBorder";
            this.lvResourceFolders.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvResourceFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResourceFolders.FullRowSelect = true;
            this.lvResourceFolders.HideSelection = false;
            this.lvResourceFolders.Location = new System.Drawing.Point(0, 25);
            this.lvResourceFolders.MultiSelect = false;
            this.lvResourceFolders.Name = "lvResourceFolders";
            this.lvResourceFolders.Size = new System.Drawing.Size(622, 351);
            this.lvResourceFolders.TabIndex = 23;
            this.lvResourceFolders.UseCompatibleStateImageBehavior = false;
            this.lvResourceFolders.View = System.Windows.Forms.View.Details;
            this.lvResourceFolders.SelectedIndexChanged += new System.EventHandler(this.lvResourceFolders_SelectedIndexChanged);
            this.lvResourceFolders.DoubleClick += new System.EventHandler(this.lvResourceFolders_DoubleClick);
            // 
            // barReportViewMenu
            // 
            this.barReportViewMenu.AntiAlias = true;
            this.barReportViewMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.barReportViewMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkAnalyseFilesToo,
            this.btnAddFolder,
            this.btnEditFolder,
            this.btnDeleteFolder});
            this.barReportViewMenu.ItemSpacing = 5;
            this.barReportViewMenu.Location = new System.Drawing.Point(0, 0);
            this.barReportViewMenu.Name = "barReportViewMenu";
            this.barReportViewMenu.Size = new System.Drawing.Size(622, 25);
            this.barReportViewMenu.Stretch = true;
            this.barReportViewMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barReportViewMenu.TabIndex = 22;
            this.barReportViewMenu.TabStop = false;
            this.barReportViewMenu.Text = "barStatus";
            // 
            // chkAnalyseFilesToo
            // 
            this.chkAnalyseFilesToo.Name = "chkAnalyseFilesToo";
            this.chkAnalyseFilesToo.Text = "Analyze files too";
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAddFolder.Image = global::EPR.Properties.Resources.folder_new;
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Text = "Add Folder";
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // btnEditFolder
            // 
            this.btnEditFolder.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditFolder.Image = global::EPR.Properties.Resources.folder_preferences;
            this.btnEditFolder.Name = "btnEditFolder";
            this.btnEditFolder.Text = "Edit Folder";
            this.btnEditFolder.Click += new System.EventHandler(this.btnEditFolder_Click);
            // 
            // btnDeleteFolder
            // 
            this.btnDeleteFolder.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDeleteFolder.Image = global::EPR.Properties.Resources.folder_delete;
            this.btnDeleteFolder.Name = "btnDeleteFolder";
            this.btnDeleteFolder.Text = "Delete Folder";
            this.btnDeleteFolder.Click += new System.EventHandler(this.btnDeleteFolder_Click);
            // 
            // AnalyseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lvResourceFolders);
            this.Controls.Add(this.barReportViewMenu);
            this.Name = "AnalyseControl";
            this.Size = new System.Drawing.Size(622, 376);
            ((System.ComponentModel.ISupportInitialize)(this.barReportViewMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ListViewEx lvResourceFolders;
        private DevComponents.DotNetBar.Bar barReportViewMenu;
        private DevComponents.DotNetBar.ButtonItem btnAddFolder;
        private DevComponents.DotNetBar.ButtonItem btnEditFolder;
        private DevComponents.DotNetBar.ButtonItem btnDeleteFolder;
        private DevComponents.DotNetBar.CheckBoxItem chkAnalyseFilesToo;
    }
}
