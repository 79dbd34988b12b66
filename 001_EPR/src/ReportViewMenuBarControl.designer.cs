using System.ComponentModel;

namespace EPR {
    public partial class ReportViewMenuBarControl
    {
	    private IContainer components = null;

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
            this.barReportViewMenu = new DevComponents.DotNetBar.Bar();
            this.chkWellKnownSID = new DevComponents.DotNetBar.CheckBoxItem();
            this.cmbFilter = new DevComponents.DotNetBar.ComboBoxItem();
            this.txtSearch = new DevComponents.DotNetBar.TextBoxItem();
            this.btnStartFilter = new DevComponents.DotNetBar.ButtonItem();
            this.btnClearFilter = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.lv_ReportView = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.cmenuFilter = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnPop = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenFolder = new DevComponents.DotNetBar.ButtonItem();
            this.btnShowFilter = new DevComponents.DotNetBar.ButtonItem();
            this.btnPath = new DevComponents.DotNetBar.ButtonItem();
            this.btnUser = new DevComponents.DotNetBar.ButtonItem();
            this.btnAccess = new DevComponents.DotNetBar.ButtonItem();
            this.btnInherited = new DevComponents.DotNetBar.ButtonItem();
            this.btnACL = new DevComponents.DotNetBar.ButtonItem();
            this.btnMembership = new DevComponents.DotNetBar.ButtonItem();
            this.btnAllowDeny = new DevComponents.DotNetBar.ButtonItem();
            this.btnType = new DevComponents.DotNetBar.ButtonItem();
            this.btnTableInfo = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barReportViewMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmenuFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // barReportViewMenu
            // 
            this.barReportViewMenu.AntiAlias = true;
            this.barReportViewMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.barReportViewMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkWellKnownSID,
            this.cmbFilter,
            this.txtSearch,
            this.btnStartFilter,
            this.btnClearFilter,
            this.btnSaveAs});
            this.barReportViewMenu.ItemSpacing = 5;
            this.barReportViewMenu.Location = new System.Drawing.Point(0, 0);
            this.barReportViewMenu.Name = "barReportViewMenu";
            this.barReportViewMenu.Size = new System.Drawing.Size(727, 26);
            this.barReportViewMenu.Stretch = true;
            this.barReportViewMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barReportViewMenu.TabIndex = 18;
            this.barReportViewMenu.TabStop = false;
            this.barReportViewMenu.Text = "barStatus";
            // 
            // chkWellKnownSID
            // 
            this.chkWellKnownSID.Name = "chkWellKnownSID";
            this.chkWellKnownSID.Text = "Hide Well Known SID";
            this.chkWellKnownSID.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkWellKnownSID_CheckedChanged);
            this.chkWellKnownSID.Click += new System.EventHandler(this.chkWellKnownSID_Click);
            // 
            // cmbFilter
            // 
            this.cmbFilter.AlwaysShowCaption = true;
            this.cmbFilter.Caption = "Columns";
            this.cmbFilter.ComboWidth = 100;
            this.cmbFilter.DropDownHeight = 106;
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Text = "Columns";
            // 
            // txtSearch
            // 
            this.txtSearch.AlwaysShowCaption = true;
            this.txtSearch.Caption = "Filter text";
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Stretch = true;
            this.txtSearch.TextBoxWidth = 50;
            this.txtSearch.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnStartFilter
            // 
            this.btnStartFilter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnStartFilter.Image = global::EPR.Properties.Resources.find;
            this.btnStartFilter.Name = "btnStartFilter";
            this.btnStartFilter.Text = "Apply Filter";
            this.btnStartFilter.Click += new System.EventHandler(this.btnStartFilter_Click);
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnClearFilter.Image = global::EPR.Properties.Resources.ClearFilter;
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Text = "Clear Filter";
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveAs.Image = global::EPR.Properties.Resources.floppy_disk;
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // lv_ReportView
            // 
            // 
            // 
            // 
            this.lv_ReportView.Border.Class = "ListViewBorder";
            this.lv_ReportView.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmenuFilter.SetContextMenuEx(this.lv_ReportView, this.btnPop);
            this.lv_ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ReportView.FullRowSelect = true;
            this.lv_ReportView.Location = new System.Drawing.Point(0, 26);
            this.lv_ReportView.MultiSelect = false;
            this.lv_ReportView.Name = "lv_ReportView";
            this.lv_ReportView.Size = new System.Drawing.Size(727, 504);
            this.lv_ReportView.TabIndex = 21;
            this.lv_ReportView.UseCompatibleStateImageBehavior = false;
            this.lv_ReportView.View = System.Windows.Forms.View.Details;
            this.lv_ReportView.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.lv_ReportView_CacheVirtualItems);
            this.lv_ReportView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_ReportView_ColumnClick);
            this.lv_ReportView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lv_ReportView_ColumnWidthChanged);
            this.lv_ReportView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lv_ReportView_RetrieveVirtualItem);
            this.lv_ReportView.SelectedIndexChanged += new System.EventHandler(this.lv_ReportView_SelectedIndexChanged);
            this.lv_ReportView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_ReportView_MouseClick);
            // 
            // cmenuFilter
            // 
            this.cmenuFilter.AntiAlias = true;
            this.cmenuFilter.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPop});
            this.cmenuFilter.Location = new System.Drawing.Point(209, 162);
            this.cmenuFilter.Name = "cmenuFilter";
            this.cmenuFilter.Size = new System.Drawing.Size(75, 25);
            this.cmenuFilter.Stretch = true;
            this.cmenuFilter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmenuFilter.TabIndex = 22;
            this.cmenuFilter.TabStop = false;
            this.cmenuFilter.Text = "FilterPop";
            // 
            // btnPop
            // 
            this.btnPop.Name = "btnPop";
            this.btnPop.ShowSubItems = false;
            this.btnPop.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOpenFolder,
            this.btnShowFilter,
            this.btnTableInfo});
            this.btnPop.SubItemsExpandWidth = 0;
            this.btnPop.Text = "PopMenu";
            this.btnPop.Visible = false;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Text = "OpenFolder";
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnShowFilter
            // 
            this.btnShowFilter.Name = "btnShowFilter";
            this.btnShowFilter.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPath,
            this.btnUser,
            this.btnAccess,
            this.btnInherited,
            this.btnACL,
            this.btnMembership,
            this.btnAllowDeny,
            this.btnType});
            this.btnShowFilter.Text = "Filter";
            // 
            // btnPath
            // 
            this.btnPath.Name = "btnPath";
            this.btnPath.Text = "Path";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // btnUser
            // 
            this.btnUser.Name = "btnUser";
            this.btnUser.Text = "Name";
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // btnAccess
            // 
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.Text = "Permission";
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // btnInherited
            // 
            this.btnInherited.Name = "btnInherited";
            this.btnInherited.Text = "Inherited";
            this.btnInherited.Click += new System.EventHandler(this.btnInherited_Click);
            // 
            // btnACL
            // 
            this.btnACL.Name = "btnACL";
            this.btnACL.Text = "Group in ACL";
            this.btnACL.Click += new System.EventHandler(this.btnACL_Click);
            // 
            // btnMembership
            // 
            this.btnMembership.Name = "btnMembership";
            this.btnMembership.Text = "Membership Path";
            this.btnMembership.Click += new System.EventHandler(this.btnMembership_Click);
            // 
            // btnAllowDeny
            // 
            this.btnAllowDeny.Name = "btnAllowDeny";
            this.btnAllowDeny.Text = "Allow/Deny";
            this.btnAllowDeny.Click += new System.EventHandler(this.btnAllowDeny_Click);
            // 
            // btnType
            // 
            this.btnType.Name = "btnType";
            this.btnType.Text = "Type";
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
            // 
            // btnTableInfo
            // 
            this.btnTableInfo.Name = "btnTableInfo";
            this.btnTableInfo.Text = "Info";
            this.btnTableInfo.Click += new System.EventHandler(this.btnTableInfo_Click);
            // 
            // ReportViewMenuBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cmenuFilter);
            this.Controls.Add(this.lv_ReportView);
            this.Controls.Add(this.barReportViewMenu);
            this.Name = "ReportViewMenuBarControl";
            this.Size = new System.Drawing.Size(727, 530);
            ((System.ComponentModel.ISupportInitialize)(this.barReportViewMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmenuFilter)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
        private DevComponents.DotNetBar.Bar barReportViewMenu;
        private DevComponents.DotNetBar.TextBoxItem txtSearch;
        private DevComponents.DotNetBar.ComboBoxItem cmbFilter;
        private DevComponents.DotNetBar.ButtonItem btnClearFilter;
        private DevComponents.DotNetBar.ButtonItem btnSaveAs;
        private DevComponents.DotNetBar.CheckBoxItem chkWellKnownSID;
        private DevComponents.DotNetBar.Controls.ListViewEx lv_ReportView;
        private DevComponents.DotNetBar.ContextMenuBar cmenuFilter;
        private DevComponents.DotNetBar.ButtonItem btnPop;
        private DevComponents.DotNetBar.ButtonItem btnOpenFolder;
        private DevComponents.DotNetBar.ButtonItem btnShowFilter;
        private DevComponents.DotNetBar.ButtonItem btnPath;
        private DevComponents.DotNetBar.ButtonItem btnUser;
        private DevComponents.DotNetBar.ButtonItem btnAccess;
        private DevComponents.DotNetBar.ButtonItem btnInherited;
        private DevComponents.DotNetBar.ButtonItem btnACL;
        private DevComponents.DotNetBar.ButtonItem btnMembership;
        private DevComponents.DotNetBar.ButtonItem btnAllowDeny;
        private DevComponents.DotNetBar.ButtonItem btnStartFilter;
        private DevComponents.DotNetBar.ButtonItem btnType;
        private DevComponents.DotNetBar.ButtonItem btnTableInfo;
    }
}
