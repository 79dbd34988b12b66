namespace EPR
{
    partial class frmMainPage
    {
        /// <summary>
        /// Creates the main window: menu and button bars, the tree, the title bar with Save/Cancel,
        /// the tabs with their user controls, the context menus, the footer and the service timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.applMenuBar = new DevComponents.DotNetBar.Bar();
            this.objMenuBar = new DevComponents.DotNetBar.Bar();
            this.barFooter = new DevComponents.DotNetBar.Bar();
            this.treeEPR = new DevComponents.AdvTree.AdvTree();
            this.advTreeEPR = new DevComponents.AdvTree.Node();
            this.nodeReportDefinitions = new DevComponents.AdvTree.Node();
            this.splitterForm = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelObjTitleBar = new DevComponents.DotNetBar.PanelEx();
            this.lblobjTitle = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.tabMainControl = new DevComponents.DotNetBar.TabControl();
            this.tabSettingsControl = new DevComponents.DotNetBar.TabControl();
            this.btnCreateProfile = new DevComponents.DotNetBar.ButtonItem();
            this.btnRun = new DevComponents.DotNetBar.ButtonItem();
            this.btnClone = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeleteProfile = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeleteReport = new DevComponents.DotNetBar.ButtonItem();
            this.btnCreateDeltaProfile = new DevComponents.DotNetBar.ButtonItem();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuFile = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuFileExit = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuHelpAbout = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuHelpTEST = new DevComponents.DotNetBar.ButtonItem();
            this.lblFooterRunAs = new DevComponents.DotNetBar.LabelItem();
            this.lblFooterCurrentUser = new DevComponents.DotNetBar.LabelItem();
            this.lblFooterService = new DevComponents.DotNetBar.LabelItem();
            this.lblFooterRunAsService = new DevComponents.DotNetBar.LabelItem();
            this.lblFooterCurrentUserService = new DevComponents.DotNetBar.LabelItem();
            this.tb_EPRGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_EPRGeneral = new DevComponents.DotNetBar.TabControlPanel();
            this.tb_Summary = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_Summary = new DevComponents.DotNetBar.TabControlPanel();
            this.lv_Summary = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.tb_General = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_General = new DevComponents.DotNetBar.TabControlPanel();
            this.generalTabControl = new EPR.GeneralTabControl();
            this.tb_ReportSummary = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_ReportSummary = new DevComponents.DotNetBar.TabControlPanel();
            this.lv_ReportSummary = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.tb_Analyse = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_Analyse = new DevComponents.DotNetBar.TabControlPanel();
            this.analyzeControl = new EPR.AnalyseControl();
            this.tb_StoreSystem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_StoreSystem = new DevComponents.DotNetBar.TabControlPanel();
            this.eprStoreControl = new EPR.EPRGeneralControl();
            this.tb_StatusNotificationEmails = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_NotificationEmail = new DevComponents.DotNetBar.TabControlPanel();
            this.notifyControl = new EPR.NotificationControl();
            this.tb_DeltaReportView = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.compareControl = new EPR.DeltaCompareControl();
            this.tb_ScheduleReport = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.scheduleControl = new EPR.EPRControls.EPRScheduleControl();
            this.tb_View = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanelView = new DevComponents.DotNetBar.TabControlPanel();
            this.reportViewEntry = new EPR.EPRControls.ReportViewEntry();
            this.tb_SystemManagerView = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanelSysManagerView = new DevComponents.DotNetBar.TabControlPanel();
            this.rvcSysManagerControl = new EPR.ReportViewMenuBarControl();
            this.tb_TechApplManagerView = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_TechManagerView = new DevComponents.DotNetBar.TabControlPanel();
            this.tb_FnApplnManagerView = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanel_FnManagerView = new DevComponents.DotNetBar.TabControlPanel();
            this.tb_DeltaReport = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanelDeltaReport = new DevComponents.DotNetBar.TabControlPanel();
            this.tb_DataStore = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanelSettingsDataStore = new DevComponents.DotNetBar.TabControlPanel();
            this.eprGeneralControl = new EPR.EPRGeneralControl();
            this.tb_Notification = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPanelNotification = new DevComponents.DotNetBar.TabControlPanel();
            this.eprNotificationControl = new EPR.NotificationControl();
            this.ctxMenuProfile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuDefinition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxItemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxItemDeleteReport = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxItemDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.timerServiceWatch = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabMainControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettingsControl)).BeginInit();
            this.SuspendLayout();
            // 
            // applMenuBar
            // 
            this.applMenuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.applMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnMenuFile, this.btnMenuHelp });
            this.btnMenuFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnMenuFileExit });
            this.btnMenuHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnMenuHelpAbout, this.btnMenuHelpTEST });
            this.btnMenuFile.Text = "File";
            this.btnMenuFileExit.Text = "Exit";
            this.btnMenuFileExit.Click += new System.EventHandler(this.btnMenuFileExit_Click);
            this.btnMenuHelp.Text = "Help";
            this.btnMenuHelpAbout.Text = "About";
            this.btnMenuHelpAbout.Click += new System.EventHandler(this.btnMenuHelpAbout_Click);
            this.btnMenuHelpTEST.Text = "Service Configuration";
            this.btnMenuHelpTEST.Click += new System.EventHandler(this.btnMenuHelpTEST_Click_1);
            // 
            // objMenuBar
            // 
            this.objMenuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.objMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnCreateProfile, this.btnRun, this.btnClone, this.btnDeleteProfile, this.btnDeleteReport, this.btnCreateDeltaProfile, this.btnRefresh });
            this.btnCreateProfile.Text = "Create report definition";
            this.btnCreateProfile.Click += new System.EventHandler(this.btnCreateProfile_Click);
            this.btnRun.Text = "Run report";
            this.btnRun.Click += new System.EventHandler(this.btnRunReport_Click);
            this.btnClone.Text = "Clone";
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            this.btnDeleteProfile.Text = "Delete definition";
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            this.btnDeleteReport.Text = "Delete report";
            this.btnDeleteReport.Click += new System.EventHandler(this.btnDeleteReport_Click);
            this.btnCreateDeltaProfile.Text = "Create delta report definition";
            this.btnCreateDeltaProfile.Click += new System.EventHandler(this.btnCreateDeltaProfile_Click);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // treeEPR
            // 
            this.treeEPR.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeEPR.Width = 300;
            this.treeEPR.Nodes.Add(this.advTreeEPR);
            this.treeEPR.BeforeExpand += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.treeEPR_BeforeExpand);
            this.advTreeEPR.Text = EPRNodes.ROOT_NODE_NAME;
            this.advTreeEPR.Nodes.Add(this.nodeReportDefinitions);
            this.advTreeEPR.Expanded = true;
            this.nodeReportDefinitions.Text = "Report Definitions";
            this.nodeReportDefinitions.Expanded = true;
            this.splitterForm.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // panelObjTitleBar
            // 
            this.panelObjTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelObjTitleBar.Height = 30;
            this.panelObjTitleBar.Controls.Add(this.lblobjTitle);
            this.panelObjTitleBar.Controls.Add(this.btnSave);
            this.panelObjTitleBar.Controls.Add(this.btnCancel);
            this.lblobjTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblobjTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabMainControl
            // 
            this.tabMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMainControl.Controls.Add(this.tbPanel_EPRGeneral);
            this.tabMainControl.Controls.Add(this.tbPanel_Summary);
            this.tabMainControl.Controls.Add(this.tbPanel_General);
            this.tabMainControl.Controls.Add(this.tbPanel_ReportSummary);
            this.tabMainControl.Controls.Add(this.tbPanel_Analyse);
            this.tabMainControl.Controls.Add(this.tbPanel_StoreSystem);
            this.tabMainControl.Controls.Add(this.tbPanel_NotificationEmail);
            this.tabMainControl.Controls.Add(this.tabControlPanel1);
            this.tabMainControl.Controls.Add(this.tabControlPanel2);
            this.tabMainControl.Controls.Add(this.tbPanelView);
            this.tabMainControl.Controls.Add(this.tbPanelSysManagerView);
            this.tabMainControl.Controls.Add(this.tbPanel_TechManagerView);
            this.tabMainControl.Controls.Add(this.tbPanel_FnManagerView);
            this.tabMainControl.Controls.Add(this.tbPanelDeltaReport);
            this.tabMainControl.Tabs.Add(this.tb_EPRGeneral);
            this.tabMainControl.Tabs.Add(this.tb_Summary);
            this.tabMainControl.Tabs.Add(this.tb_General);
            this.tabMainControl.Tabs.Add(this.tb_ReportSummary);
            this.tabMainControl.Tabs.Add(this.tb_Analyse);
            this.tabMainControl.Tabs.Add(this.tb_StoreSystem);
            this.tabMainControl.Tabs.Add(this.tb_StatusNotificationEmails);
            this.tabMainControl.Tabs.Add(this.tb_DeltaReportView);
            this.tabMainControl.Tabs.Add(this.tb_ScheduleReport);
            this.tabMainControl.Tabs.Add(this.tb_View);
            this.tabMainControl.Tabs.Add(this.tb_SystemManagerView);
            this.tabMainControl.Tabs.Add(this.tb_TechApplManagerView);
            this.tabMainControl.Tabs.Add(this.tb_FnApplnManagerView);
            this.tabMainControl.Tabs.Add(this.tb_DeltaReport);
            this.tbPanel_EPRGeneral.Controls.Add(this.tabSettingsControl);
            this.tabSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_EPRGeneral.TabItem = this.tb_EPRGeneral;
            this.tb_EPRGeneral.AttachedControl = this.tbPanel_EPRGeneral;
            this.tb_EPRGeneral.Text = "Settings";
            this.tbPanel_Summary.Controls.Add(this.lv_Summary);
            this.lv_Summary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_Summary.TabItem = this.tb_Summary;
            this.tb_Summary.AttachedControl = this.tbPanel_Summary;
            this.tb_Summary.Text = "Report Definitions";
            this.tbPanel_General.Controls.Add(this.generalTabControl);
            this.generalTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_General.TabItem = this.tb_General;
            this.tb_General.AttachedControl = this.tbPanel_General;
            this.tb_General.Text = "General";
            this.tbPanel_ReportSummary.Controls.Add(this.lv_ReportSummary);
            this.lv_ReportSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_ReportSummary.TabItem = this.tb_ReportSummary;
            this.tb_ReportSummary.AttachedControl = this.tbPanel_ReportSummary;
            this.tb_ReportSummary.Text = "Reports";
            this.tbPanel_Analyse.Controls.Add(this.analyzeControl);
            this.analyzeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_Analyse.TabItem = this.tb_Analyse;
            this.tb_Analyse.AttachedControl = this.tbPanel_Analyse;
            this.tb_Analyse.Text = "Folders";
            this.tbPanel_StoreSystem.Controls.Add(this.eprStoreControl);
            this.eprStoreControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_StoreSystem.TabItem = this.tb_StoreSystem;
            this.tb_StoreSystem.AttachedControl = this.tbPanel_StoreSystem;
            this.tb_StoreSystem.Text = "Storage";
            this.tbPanel_NotificationEmail.Controls.Add(this.notifyControl);
            this.notifyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_NotificationEmail.TabItem = this.tb_StatusNotificationEmails;
            this.tb_StatusNotificationEmails.AttachedControl = this.tbPanel_NotificationEmail;
            this.tb_StatusNotificationEmails.Text = "Notification";
            this.tabControlPanel1.Controls.Add(this.compareControl);
            this.compareControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.TabItem = this.tb_DeltaReportView;
            this.tb_DeltaReportView.AttachedControl = this.tabControlPanel1;
            this.tb_DeltaReportView.Text = "Delta Report";
            this.tabControlPanel2.Controls.Add(this.scheduleControl);
            this.scheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.TabItem = this.tb_ScheduleReport;
            this.tb_ScheduleReport.AttachedControl = this.tabControlPanel2;
            this.tb_ScheduleReport.Text = "Schedule";
            this.tbPanelView.Controls.Add(this.reportViewEntry);
            this.reportViewEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanelView.TabItem = this.tb_View;
            this.tb_View.AttachedControl = this.tbPanelView;
            this.tb_View.Text = "Report";
            this.tbPanelSysManagerView.Controls.Add(this.rvcSysManagerControl);
            this.rvcSysManagerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanelSysManagerView.TabItem = this.tb_SystemManagerView;
            this.tb_SystemManagerView.AttachedControl = this.tbPanelSysManagerView;
            this.tb_SystemManagerView.Text = "System Manager View";
            this.tbPanel_TechManagerView.TabItem = this.tb_TechApplManagerView;
            this.tb_TechApplManagerView.AttachedControl = this.tbPanel_TechManagerView;
            this.tb_TechApplManagerView.Text = "Technical Manager View";
            this.tbPanel_FnManagerView.TabItem = this.tb_FnApplnManagerView;
            this.tb_FnApplnManagerView.AttachedControl = this.tbPanel_FnManagerView;
            this.tb_FnApplnManagerView.Text = "Functional Manager View";
            this.tbPanelDeltaReport.TabItem = this.tb_DeltaReport;
            this.tb_DeltaReport.AttachedControl = this.tbPanelDeltaReport;
            this.tb_DeltaReport.Text = "Delta Reports";
            this.tabMainControl.Click += new System.EventHandler(this.tabMainControl_Click);
            // 
            // tabSettingsControl
            // 
            this.tabSettingsControl.Controls.Add(this.tbPanelSettingsDataStore);
            this.tabSettingsControl.Controls.Add(this.tbPanelNotification);
            this.tabSettingsControl.Tabs.Add(this.tb_DataStore);
            this.tabSettingsControl.Tabs.Add(this.tb_Notification);
            this.tbPanelSettingsDataStore.Controls.Add(this.eprGeneralControl);
            this.eprGeneralControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanelSettingsDataStore.TabItem = this.tb_DataStore;
            this.tb_DataStore.AttachedControl = this.tbPanelSettingsDataStore;
            this.tb_DataStore.Text = "Data Store";
            this.tbPanelNotification.Controls.Add(this.eprNotificationControl);
            this.eprNotificationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanelNotification.TabItem = this.tb_Notification;
            this.tb_Notification.AttachedControl = this.tbPanelNotification;
            this.tb_Notification.Text = "Notification";
            this.lv_Summary.View = System.Windows.Forms.View.Details;
            this.lv_Summary.FullRowSelect = true;
            this.lv_Summary.MultiSelect = false;
            this.lv_ReportSummary.View = System.Windows.Forms.View.Details;
            this.lv_ReportSummary.FullRowSelect = true;
            this.lv_ReportSummary.MultiSelect = false;
            this.lv_Summary.SelectedIndexChanged += new System.EventHandler(this.lv_Summary_SelectedIndexChanged);
            this.lv_Summary.DoubleClick += new System.EventHandler(this.lv_Summary_DoubleClick);
            this.lv_ReportSummary.DoubleClick += new System.EventHandler(this.lv_ReportSummary_DoubleClick);
            // 
            // ctxMenuProfile
            // 
            this.ctxMenuProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.runToolStripMenuItem, this.cloneToolStripMenuItem, this.deleteToolStripMenuItem });
            this.runToolStripMenuItem.Text = "Run";
            this.runToolStripMenuItem.Click += new System.EventHandler(this.runToolStripMenuItem_Click);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Click += new System.EventHandler(this.cloneToolStripMenuItem_Click);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // ctxMenuDefinition
            // 
            this.ctxMenuDefinition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ctxItemCreate });
            this.ctxItemCreate.Text = "Create";
            this.ctxItemCreate.Click += new System.EventHandler(this.ctxItemCreate_Click);
            // 
            // ctxMenuReport
            // 
            this.ctxMenuReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ctxItemDeleteReport });
            this.ctxItemDeleteReport.Text = "Delete report";
            this.ctxItemDeleteReport.Click += new System.EventHandler(this.ctxItemDeleteReport_Click);
            // 
            // ctxMenuList
            // 
            this.ctxMenuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ctxItemDeleteAll });
            this.ctxItemDeleteAll.Text = "Delete all reports";
            this.ctxItemDeleteAll.Click += new System.EventHandler(this.ctxItemDeleteAll_Click);
            // 
            // barFooter
            // 
            this.barFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barFooter.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.lblFooterRunAs, this.lblFooterCurrentUser, this.lblFooterService, this.lblFooterRunAsService, this.lblFooterCurrentUserService });
            this.lblFooterRunAs.Text = "Console runs as:";
            this.lblFooterRunAsService.Text = "Service runs as:";
            this.lblFooterService.DoubleClick += new System.EventHandler(this.lblFooterService_DoubleClick);
            // 
            // timerServiceWatch
            // 
            this.timerServiceWatch.Enabled = true;
            this.timerServiceWatch.Interval = 500;
            this.timerServiceWatch.Tick += new System.EventHandler(this.timerServiceWatch_Tick);
            // 
            // frmMainPage
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.tabMainControl);
            this.Controls.Add(this.panelObjTitleBar);
            this.Controls.Add(this.splitterForm);
            this.Controls.Add(this.treeEPR);
            this.Controls.Add(this.barFooter);
            this.Controls.Add(this.objMenuBar);
            this.Controls.Add(this.applMenuBar);
            this.Name = "frmMainPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMainPage_Load);
            this.Shown += new System.EventHandler(this.frmMainPage_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainPage_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tabMainControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettingsControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
