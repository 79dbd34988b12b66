/*
 * Part of the main application window, a DotNetBar Office2007Form that is also registered as an
 * EPRLibrary.IServerObserver. This part holds the form's control fields: a tree, toolbars, two tab
 * controls with their panels, custom EPR controls, a footer bar and a timer. It also holds a few
 * logging and form references. Its only method, Dispose, frees the form's components container
 * before handing off to the base form's cleanup.
 */
using System;
using System.Windows.Forms;
using EPRLibrary;
using EPR.EPRControls;

namespace EPR
{
    public partial class frmMainPage : DevComponents.DotNetBar.Office2007Form, EPRLibrary.IServerObserver
    {
        #region Control Declaration
        /// <summary>
        /// The splitter, tree, nodes, node connector and element styles are all DotNetBar AdvTree
        /// or DotNetBar types, not standard WinForms controls, so any layout or styling change must
        /// use the DotNetBar API.
        /// </summary>
        private DevComponents.DotNetBar.ExpandableSplitter splitterForm;
        private DevComponents.AdvTree.AdvTree treeEPR;
        private DevComponents.AdvTree.Node advTreeEPR;
        private DevComponents.AdvTree.Node nodeReportDefinitions;
        private DevComponents.AdvTree.Node nodeAuditFS;
        private DevComponents.AdvTree.Node nodeAuditAD;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        /// <summary>
        /// Seven ElementStyle objects with numbered names; their names do not show which node or
        /// panel each one styles.
        /// </summary>
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.DotNetBar.ElementStyle elementStyle7;
        /// <summary>
        /// Toolbar buttons are ButtonItem entries hosted by a DotNetBar Bar rather than standalone
        /// controls, so they have no Click handler unless one is attached to the item itself.
        /// </summary>
        private DevComponents.DotNetBar.Bar objMenuBar;
        private DevComponents.DotNetBar.ButtonItem btnCreateProfile;
        private DevComponents.DotNetBar.ButtonItem btnRun;
        private DevComponents.DotNetBar.ButtonItem btnClone;
        private DevComponents.DotNetBar.ButtonItem btnDeleteProfile;
        private DevComponents.DotNetBar.ButtonItem btnDeleteReport;
        private DevComponents.DotNetBar.ButtonItem btnCreateDeltaProfile;
        private DevComponents.DotNetBar.ButtonItem btnRefresh;
        private DevComponents.DotNetBar.PanelEx panelObjTitleBar;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.LabelX lblobjTitle;
        /// <summary>
        /// cmnuDelete is a DotNetBar ContextMenuBar, while ctxMenuProfile, ctxMenuDefinition,
        /// ctxMenuReport and ctxMenuList further down are WinForms ContextMenuStrip objects, so the
        /// form uses two separate context-menu systems.
        /// </summary>
        private DevComponents.DotNetBar.ContextMenuBar cmnuDelete;
        private DevComponents.DotNetBar.ButtonItem btnDeleteItem;
        private DevComponents.DotNetBar.ButtonItem btnOpen;
        private DevComponents.DotNetBar.ButtonItem Delete;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        /// <summary>
        /// Most TabControlPanel fields are paired with a TabItem that shows it as a tab, but
        /// tbPanelSchedule, tbPanelSettingsDataStore and tabControlPanel2 or 3 do not sit next to
        /// their TabItem field, so match panels to tabs by their object links rather than by
        /// declaration order.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabMainControl;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_EPRGeneral;
        private DevComponents.DotNetBar.TabItem tb_EPRGeneral;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_Summary;
        private DevComponents.DotNetBar.TabItem tb_Summary;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_General;
        private DevComponents.DotNetBar.TabItem tb_General;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_ReportSummary;
        private DevComponents.DotNetBar.TabItem tb_ReportSummary;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_Analyse;
        private DevComponents.DotNetBar.TabItem tb_Analyse;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_StoreSystem;
        private DevComponents.DotNetBar.TabItem tb_StoreSystem;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_NotificationEmail;
        private DevComponents.DotNetBar.TabItem tb_StatusNotificationEmails;
        private DevComponents.DotNetBar.TabControlPanel tbPanelSchedule;
        private DevComponents.DotNetBar.TabControlPanel tbPanelView;
        private DevComponents.DotNetBar.TabItem tb_View;
        private DevComponents.DotNetBar.TabControlPanel tbPanelSysManagerView;
        private DevComponents.DotNetBar.TabItem tb_SystemManagerView;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_TechManagerView;
        private DevComponents.DotNetBar.TabItem tb_TechApplManagerView;
        private DevComponents.DotNetBar.Controls.ListViewEx lv_Summary;
        private DevComponents.DotNetBar.Controls.ListViewEx lv_ReportSummary;
        private DevComponents.DotNetBar.TabControlPanel tbPanel_FnManagerView;
        private DevComponents.DotNetBar.TabItem tb_FnApplnManagerView;
        private DevComponents.DotNetBar.TabControlPanel tbPanelDeltaReport;
        private DevComponents.DotNetBar.TabItem tb_DeltaReport;
        /// <summary>
        /// AnalyseControl, NotificationControl, ReportViewMenuBarControl, GeneralTabControl,
        /// EPRGeneralControl, DeltaCompareControl, EPRScheduleControl and ReportViewEntry come from
        /// the EPR.EPRControls namespace imported above.
        /// </summary>
        private AnalyseControl analyzeControl;
        private NotificationControl notifyControl;
        private DevComponents.DotNetBar.PanelEx pnlViewReport;
        /// <summary>
        /// Three separate ReportViewMenuBarControl instances, one for each manager view tab, so
        /// changing one does not affect the other two.
        /// </summary>
        private ReportViewMenuBarControl rvcSysManagerControl;
        private ReportViewMenuBarControl rvcTechManagerControl;
        private ReportViewMenuBarControl rvcFnManagerControl;
        private DevComponents.DotNetBar.Controls.ListViewEx lv_ScanResult;
        private DevComponents.DotNetBar.Controls.ListViewEx lv_AuditConfiguration;
        private DevComponents.DotNetBar.Controls.ListViewEx lv_FileSystemAuditing;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tb_DeltaReportView;
        private GeneralTabControl generalTabControl;
        private DevComponents.DotNetBar.Bar applMenuBar;
        private DevComponents.DotNetBar.StyleManager eprStyleManager;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        /// <summary>
        /// eprGeneralControl and eprStoreControl below share the type EPRGeneralControl but are
        /// distinct instances.
        /// </summary>
        private EPRGeneralControl eprGeneralControl;
        private DevComponents.DotNetBar.SuperTooltip sttEPR;
        private EPRGeneralControl eprStoreControl;
        private System.Windows.Forms.ContextMenuStrip ctxMenuProfile;
        private System.Windows.Forms.ToolStripMenuItem runToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxMenuDefinition;
        private System.Windows.Forms.ToolStripMenuItem ctxItemCreate;
        private System.Windows.Forms.ContextMenuStrip ctxMenuReport;
        private System.Windows.Forms.ToolStripMenuItem ctxItemDeleteReport;
        private System.Windows.Forms.ContextMenuStrip ctxMenuList;
        private System.Windows.Forms.ToolStripMenuItem ctxItemDeleteAll;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tb_ScheduleReport;
        /// <summary>
        /// Two schedule fields of the same type, EPRScheduleControl; scheduleControl1 below is a
        /// separate, older instance.
        /// </summary>
        private EPR.EPRControls.EPRScheduleControl scheduleControl;
        private EPR.EPRControls.ReportViewEntry reportViewEntry;
        private DevComponents.DotNetBar.ButtonItem btnMenuFile;
        private DevComponents.DotNetBar.ButtonItem btnMenuFileExit;
        private DevComponents.DotNetBar.ButtonItem btnMenuHelp;
        private DevComponents.DotNetBar.ButtonItem btnMenuHelpTEST;
        private DevComponents.DotNetBar.ButtonItem btnMenuHelpAbout;
        private DeltaCompareControl compareControl;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private EPR.EPRControls.EPRScheduleControl scheduleControl1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        /// <summary>
        /// tabSettingsControl is a second TabControl, independent of tabMainControl; it holds its
        /// own notification and data-store panels.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabSettingsControl;
        private DevComponents.DotNetBar.TabControlPanel tbPanelNotification;
        /// <summary>
        /// eprNotificationControl is a NotificationControl instance separate from notifyControl
        /// above.
        /// </summary>
        private NotificationControl eprNotificationControl;
        private DevComponents.DotNetBar.TabItem tb_Notification;
        private DevComponents.DotNetBar.TabControlPanel tbPanelSettingsDataStore;
        private DevComponents.DotNetBar.TabItem tb_DataStore;
        /// <summary>
        /// The footer bar carries LabelItem pairs; the Service labels are separate items from the
        /// RunAs and CurrentUser labels, so each one is updated on its own.
        /// </summary>
        private DevComponents.DotNetBar.Bar barFooter;
        private DevComponents.DotNetBar.LabelItem lblFooterRunAs;
        private DevComponents.DotNetBar.LabelItem lblFooterCurrentUser;
        private DevComponents.DotNetBar.LabelItem lblFooterService;
        private DevComponents.DotNetBar.LabelItem lblFooterRunAsService;
        private DevComponents.DotNetBar.LabelItem lblFooterCurrentUserService;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
        /// these controls directly without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timerServiceWatch;
        private static EventHandler p;
        #endregion

        /// <summary>
        /// clsLogFunction and write share the nested type frmMainPage.LogFunction, and frmObj and
        /// cont are both plain Form references.
        /// </summary>
        private frmMainPage.LogFunction clsLogFunction;
        private System.Windows.Forms.Form frmObj;
        private frmMainPage.LogFunction write;
        private System.Windows.Forms.Form cont;

        /// <summary>
        /// Standard WinForms dispose pattern: disposing is true when called through Dispose() and
        /// false when called from a finalizer.
        /// </summary>
        protected override void Dispose
        (
        bool disposing
        )
        {
            // Managed components are released only on an explicit dispose, and the null check
            // covers a form whose components container was never created.
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the Form still frees its
            // window handle and child controls on both paths.
            base.Dispose(disposing);
        }
    }
}
