/*
 * Drives the main form's tree navigation: selecting a tree node runs one of the evtNode handlers.
 * Each handler first offers to save pending edits for the node being left, then stores the new
 * node in currentNode. It then refreshes title, buttons and tabs through nodeSettings, reloads the
 * profile XML into xmlConfig and fills the tab controls from it. The same partial class builds
 * profile subtrees with addNodeReport and applies lock messages sent by the server observer on the
 * tree's thread. It also lists stored reports from result folders and the database, saves profiles
 * with a check of the scheduling service, and opens the create-profile dialogs. currentNode and
 * xmlConfig are the shared state nearly every method reads, so handlers must set currentNode
 * before calling the helpers that use it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using DevComponents.DotNetBar;
using DevComponents.AdvTree;

using EPR.EPRControls;
using EPRLibrary;

namespace EPR
{
    public partial class frmMainPage :DevComponents.DotNetBar.Office2007Form, IServerObserver 
    {
        #region tabs and tree views
        /// <summary>
        /// Each flag maps to one tab in parameter order, for example bMail drives
        /// tb_StatusNotificationEmails and bDeltaView drives tb_DeltaReportView; callers pass
        /// fourteen booleans positionally, so a swapped argument silently shows the wrong tab.
        /// </summary>
        private void enableTabBarTabs(bool bRoot, bool bSum, bool bView, bool bViewSystem, bool bViewTechnical, bool bViewFunctional, bool bDeltaReport, bool bGeneral, bool bReportSum, bool bAnalyze, bool bStore, bool bMail, bool bDeltaView, bool bScheduleReport)
        {
            // Hides most tabs in one chained assignment before the flags are applied; every tab,
            // including the two not listed here, is then set explicitly below, so the final
            // visibility depends only on the arguments.
            tb_ScheduleReport.Visible = tb_DeltaReportView.Visible = tb_StoreSystem.Visible = tb_Analyse.Visible = tb_General.Visible  = tb_DeltaReport.Visible = tb_FnApplnManagerView.Visible = tb_TechApplManagerView.Visible = tb_SystemManagerView.Visible = tb_View.Visible = tb_Summary.Visible = tb_EPRGeneral.Visible = false; // make unvisible

            tb_EPRGeneral.Visible = bRoot;
            tb_Summary.Visible =  bSum;
            tb_View.Visible = bView;
            tb_SystemManagerView.Visible = bViewSystem;
            tb_TechApplManagerView.Visible = bViewTechnical;
            tb_FnApplnManagerView.Visible = bViewFunctional;
            tb_DeltaReport.Visible = bDeltaReport;
            tb_General.Visible = bGeneral;
            tb_ReportSummary.Visible = bReportSum;
            tb_Analyse.Visible = bAnalyze;
            tb_StoreSystem.Visible = bStore;
            tb_StatusNotificationEmails.Visible = bMail;
            tb_DeltaReportView.Visible = bDeltaView;
            tb_ScheduleReport.Visible = bScheduleReport;
        }
        /// <summary>
        /// Chooses the visible tab set and the selected tab from the node's type and, for
        /// configuration, report list and report nodes, its report type; a node type with no case
        /// leaves tabs and selection as they were.
        /// </summary>
        private void showTabs(EPRNodeTag tag)
        {
            switch (tag.NodeType)
            {
                case NodeType.ROOT:
                    enableTabBarTabs(true, false, false, false, false, false, false, false, false, false, false, false, false, false);
                    tabMainControl.SelectedTab = tb_EPRGeneral;
                    break;
                case NodeType.DEFINITION:
                    enableTabBarTabs(false, true, false, false, false, false, false, false, false, false, false, false, false, false);
                    tabMainControl.SelectedTab = tb_Summary;
                    break;
                case NodeType.PROFILE:
                    enableTabBarTabs(false, false, false, false, false, false, false, true, false, false, false, false, false, false);
                    tabMainControl.SelectedTab = tb_General;
                    break;
                case NodeType.CONFIGURATION:
                    // A report configuration shows General, Analyse, Store, Mail and Schedule
                    // tabs, while a delta configuration drops Analyse and Store and adds the delta
                    // view; the schedule control's mode is switched to match so it edits the right
                    // kind of schedule.
                    switch (tag.ReportType)
                    {
                        case ReportType.REPORT:
                            enableTabBarTabs(false, false, false, false, false, false, false, true, false, true, true, true, false, true);
                            tabMainControl.SelectedTab = tb_General;
                            scheduleControl.Mode = EPRScheduleControl.MODE_REPORT;
                            break;
                        case ReportType.DELTA:
                            enableTabBarTabs(false, false, false, false, false, false, false, true, false, false, false, true,true,true);
                            tabMainControl.SelectedTab = tb_DeltaReportView;
                            scheduleControl.Mode = EPRScheduleControl.MODE_DELTA;
                            break;
                    }
                    break;
                case NodeType.REPORTLIST:
                    // Both report types show only the report summary tab here, and the tab
                    // selection after the switch is shared by both.
                    switch (tag.ReportType)
                    {
                        case ReportType.REPORT:
                            enableTabBarTabs(false, false, false, false, false, false, false, false, true, false, false, false, false, false);
                            break;
                        case ReportType.DELTA:
                            enableTabBarTabs(false, false, false, false, false, false, false, false, true,  false, false, false,false,false);
                            break;
                    }
                    tabMainControl.SelectedTab = tb_ReportSummary;
                    break;
                case NodeType.REPORT:
                    switch (tag.ReportType)
                    {
                        case ReportType.REPORT:
                            enableTabBarTabs(false, false, true, false, false, false, false, false, false, false, false, false, false, false);
                            break;
                        case ReportType.DELTA:
                            enableTabBarTabs(false, false, true, false, false, false, false, false, false, false, false, false, false, false);
                            break;
                    }
                    tabMainControl.SelectedTab = tb_View;
                    break;
                case NodeType.VIEWSYSTEM:
                     // The three manager-view node types all reuse tb_SystemManagerView and differ
                     // only in the caption written onto it, so the caption must be set on every
                     // selection rather than once.
                     tb_SystemManagerView.Text = "System Manager View";
                    enableTabBarTabs(false, false, false, true, false, false, false, false, false, false, false, false, false, false);
                    tabMainControl.SelectedTab = tb_SystemManagerView;
                    break;
                case NodeType.VIEWTECHNICAL:
                    tb_SystemManagerView.Text = "Technical Manager View";
                    enableTabBarTabs(false, false, false, true, false, false, false, false, false, false, false, false, false, false);
                    tabMainControl.SelectedTab = tb_SystemManagerView;
                    break;
                case NodeType.VIEWFUNCTIONAL:
                     tb_SystemManagerView.Text = "Functional Manager View";
                    enableTabBarTabs(false, false, false, true, false, false, false, false, false, false, false, false, false, false);
                    tabMainControl.SelectedTab = tb_SystemManagerView;
                    break;
                default:
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Empties both summary lists so rows from the previously selected node do not remain when
        /// the new node's data is loaded.
        /// </summary>
        private void clearListViews()
        {
            lv_Summary.Items.Clear();
            lv_ReportSummary.Items.Clear();
        }
        /// <summary>
        /// Copies the node's text and icon into the header label above the tabs.
        /// </summary>
        private void setNodeTitle(DevComponents.AdvTree.Node node)
        {
            lblobjTitle.Text = node.Text;
            lblobjTitle.Image = node.Image;
        }
        #region treeView create node
        /// <summary>
        /// Creates tree nodes through the EPRNodes singleton and returns the top node created, or
        /// null if creation throws, since the exception is logged and swallowed.
        /// </summary>
        private DevComponents.AdvTree.Node addNodeReport(string profileName, string deltaName, DevComponents.AdvTree.Node parent, int index, NodeType nodeType, ReportType reportType, string nodeText)
        {
            DevComponents.AdvTree.Node node = null;
            try
            {
                EPRNodeTag tag = new EPRNodeTag(nodeText, profileName, nodeType, reportType);
                // A null delta name is stored as an empty string on the tag.
                tag.DeltaProfileName = deltaName != null ? deltaName : "";
                switch (nodeType)
                {
                    case NodeType.DEFINITION:
                        DevComponents.AdvTree.Node definitionNode = EPRNodes.getInstance(this).create(tag, null);
                        parent.Nodes.Add(definitionNode);
                        node = definitionNode;
                        break;
                    case NodeType.PROFILE:
                        // A profile node is built together with two children: first a
                        // configuration node, then a report list node, both carrying the same
                        // profile and delta names but their own node type.
                        DevComponents.AdvTree.Node profileNode = EPRNodes.getInstance(this).create(tag, profileName);
                        // Node names are the parent's name plus a running number; for a parent
                        // named P with no children the result is P1, with two children it is P3,
                        // because a count of zero and count plus one both yield 1.
                        profileNode.Name = parent.Name + (parent.Nodes.Count != 0 ? (parent.Nodes.Count + 1).ToString() : "1");
                        EPRNodeTag tag2 = new EPRNodeTag(nodeText, profileName, NodeType.CONFIGURATION, reportType);
                        tag2.DeltaProfileName = deltaName != null ? deltaName : "";
                        DevComponents.AdvTree.Node configNode = EPRNodes.getInstance(this).create(tag2, null);
                        // The configuration child is added before the list child is named, so for
                        // a profile named P1 the configuration node becomes P11 and the list node
                        // P12.
                        configNode.Name = profileNode.Name + (profileNode.Nodes.Count != 0 ? (profileNode.Nodes.Count + 1).ToString() : "1");
                        profileNode.Nodes.Add(configNode);
                        tag2 = new EPRNodeTag(nodeText, profileName, NodeType.REPORTLIST, reportType);
                        tag2.DeltaProfileName = deltaName != null ? deltaName : "";
                        DevComponents.AdvTree.Node listNode = EPRNodes.getInstance(this).create(tag2, null);
                        listNode.Name = profileNode.Name + (profileNode.Nodes.Count != 0 ? (profileNode.Nodes.Count + 1).ToString() : "1");
                        profileNode.Nodes.Add(listNode);
                        // A negative index appends the profile node to the parent; with any other
                        // index the node is returned unattached and the caller must place it.
                        if (index < 0)
                        {
                            parent.Nodes.Add(profileNode);
                        }
                        node = profileNode;
                        break;
                    case NodeType.REPORTLIST:
                        DevComponents.AdvTree.Node settingNode = EPRNodes.getInstance(this).create(tag, null);
                        parent.Nodes.Add(settingNode);
                        node = settingNode;
                        break;
                    case NodeType.REPORT:
                        DevComponents.AdvTree.Node eprNode = EPRNodes.getInstance(this).create(tag, nodeText);
                        eprNode.Name = parent.Name + (parent.Nodes.Count != 0 ? (parent.Nodes.Count + 1).ToString() : "1");
                        parent.Nodes.Add(eprNode);
                        node = eprNode;
                        break;
                }
            }
            catch (Exception e)
            {
                CLogger.Log("Error occurred in addNodeReport(), frmMainPage" + e.Message);
            }
            finally
            {
                // Pumps the message loop after each node creation so the tree repaints even when
                // many nodes are added in a row.
                Application.DoEvents();
            }
            return node;
        }
        #endregion
        #region observer updates
        /// <summary>
        /// Receives text from the server observer, usually off the UI thread, in the form
        /// lockedFlag|profileName; for example "true|Sales" marshals setNodeLocked(true, "Sales",
        /// false) onto the tree's thread.
        /// </summary>
        public void updateMessage(string text)
        {
            try
            {
                if (text == null)
                    return;
                System.Console.WriteLine("Received update message: " + text);
                // Only a split into exactly two parts is acted on; text with no pipe or with extra
                // pipes is ignored, and a first part that bool.Parse rejects throws and is written
                // to the console.
                string[] res = text.Split(new char[] { '|' });
                if (res.Length == 2)
                    this.treeEPR.Invoke(new setNodeLockedCallback(this.setNodeLocked), new object[] { bool.Parse(res[0]), res[1], false });
            }
            catch (Exception e)
            {
                System.Console.WriteLine("updateMessage: ex=" + e.Message);
            }

        }
        #endregion
        #region node settings
        /// <summary>
        /// Applies the tag's Locked flag to the node: a locked node is collapsed, loses its expand
        /// button and is disabled; unlocking re-enables the node but does not bring the expand
        /// button back.
        /// </summary>
        private void nodeCheck(DevComponents.AdvTree.Node node)
        {
            bool isLocked = ((EPRNodeTag)node.Tag).Locked; // set to locked when fiel is locked or server reports nonexisting
            if (isLocked)
            {
                node.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
                node.Expanded = false;
            }
            node.Enabled = !isLocked;
        }
        /// <summary>
        /// Refreshes the form for a newly selected node, in order title, cleared lists, buttons,
        /// tabs and menu bar size, and returns false with a log entry if the node is null or any
        /// step throws.
        /// </summary>
        private bool nodeSettings(DevComponents.AdvTree.Node node)
        {
            bool bSuccess = false;
            try
            {
                if (node == null)
                    throw new Exception("Current node is null");

                setNodeTitle(node);
                clearListViews();
                showButtons((EPRNodeTag)node.Tag);
                showTabs((EPRNodeTag)node.Tag);
                setMenuBarDefaultSize();
                
                node.SetSelectedCell(currentNode.Cells[0], DevComponents.AdvTree.eTreeAction.Code);
                bSuccess = true; 
            }
            catch (Exception e)
            {
                CLogger.Log("Error occurred in nodeSettings(), frmMainPage" + e.Message);
            }
            return bSuccess; 
        }
        #endregion
        #region sub node settings
        /// <summary>
        /// load the profile xml file. Needed for generating the veiws
        /// </summary>
        /// <param name="profileName"> name of the profile</param>
        /// <returns>true if successfull, otherwise false</returns>
        private bool loadProfile(string profileName)
        {
            bool bSuccess = false;
            try
            {
                if (profileName == null)
                    throw new Exception("Profile name is null!");
                // The profile file is <Profiles folder>\<name with umlauts replaced>.xml; a
                // missing file throws before xmlConfig is touched, so the previously loaded
                // profile stays in place.
                FileInfo fileInfo = new FileInfo(EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(profileName) + ".xml");
                if (!File.Exists(fileInfo.FullName))
                {
                    throw new Exception("Profile '" + fileInfo.FullName + "' does not exists!");
                }
                // If the loader returns null, xmlConfig is overwritten with null before the
                // exception, so later readers of xmlConfig must handle null.
                this.xmlConfig = XMLHandler.loadProfileXML(fileInfo.FullName); // load config 
                if (xmlConfig == null)
                    throw new Exception("Profile is null");
                bSuccess = true;
            }
            catch (Exception e)
            {
                CLogger.Log("Error occurred in setProfileDetails(), frmMainPage" + e.Message);
            }
            return bSuccess; 
        }
        /// <summary>
        /// fill all necessary fields with the profile details (when treeview is selected)
        /// </summary>
        /// <param name="config">profile containing the data</param>
        /// <returns>true if successfull, otherwise false</returns>
        private bool setProfileDetails(ClsXmlConfig config, DevComponents.AdvTree.Node node)
        {
            bool bSuccess = false;
            try
            {
                if (node == null)
                    throw new Exception("Node is null!"); 

                EPRNodeTag tag = (EPRNodeTag)node.Tag; 
                if (config == null)
                    throw new Exception("Profile is null!");
                if (tag == null)
                    throw new Exception("Node tag is null!"); 
                bool bDeleteLinksAvailable = false;
                // Store system and analysis settings stay editable only for a configuration node
                // when the sibling after the current node has no children and the parent's list
                // child has no children; every other node type leaves them locked.
                if (tag.NodeType == NodeType.CONFIGURATION)
                {
                    bDeleteLinksAvailable = currentNode.NextNode == null || currentNode.NextNode.Nodes.Count <= 0 ? true : false;
                    if (bDeleteLinksAvailable)
                        bDeleteLinksAvailable = currentNode.Parent.Nodes[EPRNodes.NODE_LIST].Nodes.Count > 0 ? false : true;
                }
                // The store control is always switched to store mode before filling, whichever
                // report type follows.
                eprStoreControl.Mode = EPRGeneralControl.MODE_STORE;
                switch (tag.ReportType)
                {
                    // A report profile fills analysis, store, notification, schedule and general
                    // controls from the same config, then locks the general fields.
                    case ReportType.REPORT:
                        #region analyze settings
                        analyzeControl.fillValues(config);
                        #endregion
                        #region eprstore settings
                        eprStoreControl.fillValues(config);
                        #endregion
                        #region notifyControl settings
                        notifyControl.fillValues(config.notification);
                        #endregion

                        scheduleControl.fillValues(config.schedule);
                        generalTabControl.fillValues(config);
                        
                        generalTabControl.enableFields(false);
                        eprStoreControl.enableGroupStoreSystem(bDeleteLinksAvailable);
                        analyzeControl.enableValues(bDeleteLinksAvailable);
                        break;
                    case ReportType.DELTA:
                        // A delta profile is read separately by profile and delta name; the
                        // compare control gets both the base profile and the delta profile, and
                        // schedule, notification and general settings come from the delta profile.
                        ClsXmlDeltaReport config2 = XMLHandler.getDeltaProfile(tag.ProfileName, tag.DeltaProfileName);
                        compareControl.fillValues(config, config2);
                        scheduleControl.fillValues(config2.schedule);
                        notifyControl.fillValues(config2.notification);
                        generalTabControl.fillValues(config2);
                        generalTabControl.enableFields(false);
                        break;
                }
                
                bSuccess = true; 
            }
            catch (Exception e)
            {
                CLogger.Log("Error occurred in setProfileDetails(), frmMainPage" + e.Message);
            }
            return bSuccess; 
        }
        #endregion

        #region profile methods
        /// <summary>
        /// save profile 
        /// </summary>
        public bool actionSaveProfile(EPRNodeTag tag)
        {
            bool bSuccess = false;
            try
            {
                string sError;
                bSuccess = EPRProfile.updateProfile(xmlConfig, arUserCtrl, tag, out sError);
                if (!bSuccess)
                    throw new Exception(sError);
            }
            catch (Exception e)
            {
                CLogger.Log("Error occurred in SaveProfile(), frmMainPage" + e.Message);
                MessageBoxEx.Show(this,e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // check for schedule service
            // check if login as, local system, service running, service startup not disabled,  user has profile admin permissions
            if (xmlConfig != null && xmlConfig.schedule.ScheduleEnabled.Equals("True"))
            {
                string serv = "EprScheduleService"; 
                if (!ServicesManager.IsServiceInstalled(serv))
                {
                    MessageBox.Show("The EPRScheduleService is not installed. Please open Options->Service Configuration and install the service by providing Domain accoutn and password.", "EPR Scheduler");
                }
                else 
                {
                    string sMessage = "";  // clear
                    // Reads the service's WMI Win32_Service entry; Get() must run before StartName
                    // and StartMode can be read.
                    System.Management.ManagementObject service = new System.Management.ManagementObject("Win32_Service.Name='" + serv + "'");
                    service.Get(); 
                    // A service logging on as LocalSystem is flagged because that account has only
                    // local access and cannot read remote folders for analysis.
                    if (service["StartName"].ToString().ToLower().Equals("localsystem")) // default is localSystem -> service must use a domain account to connect to server
                    {
                        sMessage = "The EPRScheduleService is currently logging on as local system. This account does only have access to your computer. Please open Options->Service Configuration and provide a AD Account with permisssions to read all folders you want to analyze. ";
                    }
                    if (ServicesManager.GetServiceState(serv) != ServicesManager.ServiceState.Running) // if not running we have different stati, ie stopped, disabled..
                    {
                        sMessage += "The EPRScheduleService is currently not running. Scheduling will only happen if the service is running";
                    }
                    // StartMode is compared in lower case against the Disabled enum name, so a
                    // service whose start mode is Disabled adds the third warning.
                    if (service["StartMode"].ToString().ToLower().Equals(ServicesManager.StartMode.Disabled.ToString().ToLower()))
                    {
                        sMessage += "Service is disabled. Please enable if you want to use scheduling.";
                    }
                    // Warnings are collected into one string and shown once as a single box only
                    // if at least one check failed.
                    if (!sMessage.Equals(""))
                    {
                        MessageBox.Show(sMessage, "EPR Scheduler", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Runs before every node change so that pending edits on the node being left are handled:
        /// root settings are reloaded and an edited profile triggers a save prompt; the returned
        /// value does not reflect either step.
        /// </summary>
        private bool checkSavings()
        {
            bool bSuccess = false;
            actionSaveSettings(false);
            isProfileSave();
            return bSuccess;
        }

        /// <summary>
        /// Acts only when the current node is the root: with bForce true both general and
        /// notification settings are saved, otherwise both are reloaded from storage; any other
        /// node type returns false and changes nothing.
        /// </summary>
        private bool actionSaveSettings(bool bForce)
        {
            bool bSuccess = false;
            bool res2 = false;
            string sError = null;
            string sError2 = null;
            try
            {
                if (((EPRNodeTag)currentNode.Tag).NodeType == NodeType.ROOT)
                {
                    bSuccess = bForce ? eprGeneralControl.saveEPRSettings(out sError) : eprGeneralControl.loadEPRSettings();

                    res2 = bForce ? eprNotificationControl.saveEPRSettings(out sError2) : eprNotificationControl.loadEPRSettings();

                    // A notification error is appended to any general error, so one message box
                    // reports both.
                    if(sError2!=null) { 
                        sError = sError + "\n\neprNotificationControl.saveEPRSettings: "+sError2;}
                    
                    // The result is true only when both controls succeed.
                    bSuccess = res2 ? bSuccess : false;  
                }
                
            }
            catch (Exception e)
            {
                CLogger.Log("Error occurred saving the program settings" + e.Message);
                sError = e.Message; 
            }
            finally
            {
                 // Any collected error, including an exception message, is shown from finally so
                 // the user sees it whether or not an exception occurred.
                 if (sError != null)
                    MessageBoxEx.Show(this,sError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bSuccess; 
        }
       
        /// <summary>
        /// checks if the profile is saved
        /// </summary>
        private bool isProfileSave()
        {
            bool bSuccess = false; 
            bool bIsEdited = false;
            EPRNodeTag tag = null;
            try
            {
                tag = (EPRNodeTag)currentNode.Tag;  
                switch (tag.NodeType)
                {
                    // A profile node checks only the general tab, while a configuration node
                    // checks all six edit controls.
                    case NodeType.PROFILE:
                        bIsEdited = this.generalTabControl.isEdited(); 
                        break;
                    case NodeType.CONFIGURATION:
                        bIsEdited = generalTabControl.isEdited() || notifyControl.isEdited() ||
                                         scheduleControl.isEdited() || analyzeControl.isEdited() ||
                                         eprGeneralControl.isEdited() || compareControl.isEdited();
                        break;
                }
            }
            catch (Exception e)
            {
                CLogger.Log("Error occurred in IsProfileSave(), frmMainPage" + e.Message);
            }
            finally
            {
                // The prompt is raised in finally so it still appears if the edit check threw
                // after detecting an edit.
                if (bIsEdited)
                {
                    if (DialogResult.Yes == MessageBoxEx.Show(rmEPRMessage.GetString("rm_Edit"), "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        bSuccess = actionSaveProfile(tag);
                        // Edit flags are cleared only after a successful save; declining or a
                        // failed save leaves them set, so the same prompt returns on the next node
                        // change.
                        if (bSuccess)
                        {
                            generalTabControl.setUnEdit();
                            notifyControl.setUnEdit();
                            scheduleControl.setUnEdit();
                            analyzeControl.setUnEdit();
                            eprGeneralControl.setUnEdit();
                            compareControl.setUnEdit();
                        }
                    }
                }
            }
            return bSuccess;
        }
        #endregion

        #region report actions
        /// <summary>
        /// Fills the report summary list with rows from the result folder on disk (source "File")
        /// followed by rows from the database (source "Database").
        /// </summary>
        private void showReportList()
        {
            string sError = null; 
            try
            {
                lv_ReportSummary.Items.Clear(); // nov 2012 remove in case 
                lv_ReportSummary = DataViews.initReportListView(lv_ReportSummary);
                EPRNodeTag tag = (EPRNodeTag)currentNode.Tag;

                // Report profiles use the result path from the loaded profile; delta profiles use
                // ResultsDelta\<profile>\<delta profile>.
                string reportPath = tag.ReportType != ReportType.DELTA ? xmlConfig.resultPath : EPRConst.ResultsDelta + "\\" + tag.ProfileName + "\\" + tag.DeltaProfileName;
                // check for files 

                if (Directory.Exists(reportPath))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(reportPath);
                    if (directoryInfo.GetDirectories().Length > 0)
                    {
                        DirectoryInfo[] dirs = directoryInfo.GetDirectories();
                        // Each subfolder is one report run; it is listed only if it holds a count
                        // file named after the profile, so for run folder Run1 the file read is
                        // <reportPath>\Run1\<profile name with umlauts replaced><CSV suffix>.
                        foreach (DirectoryInfo info in dirs)
                        {
                            string resultCountFiles = reportPath + "\\" + info.Name + "\\" + EPRHelper.replaceUmlaut(xmlConfig.profileName) + EPRConst.FILE_SUFFIX_CSV;
                            if (File.Exists(resultCountFiles))
                            {
                                DataReport entry = DataHandler.getEntryCountFromFile(new FileInfo(resultCountFiles));
                                DataViews.addListValues(lv_ReportSummary, info.Name, "File", entry.getAmount().ToString(), entry.getErrors().ToString(), lvgroupReport);
                            }
                        }
                    }
                }
                // The delta profile name is passed to the database query only when the report path
                // contains DeltaResults; otherwise null is passed.
                string directory = reportPath.Contains("DeltaResults") ? tag.DeltaProfileName : null;
                DataList list = DBExec.getReportList(xmlConfig, tag.ReportType, directory, out sError);
                sError = null;
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        DataReport entry = (DataReport)list.getValue(i);
                        DataViews.addListValues(lv_ReportSummary, entry.getName(), "Database", entry.getAmount().ToString(), entry.getErrors().ToString(), lvgroupReport);
                    }
                }
            }
            catch (Exception )
            {
            }
            finally
            {
                if (sError != null) { 
                    MessageBoxEx.Show(this,sError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        #region Context Menu
        /// <summary>
        /// Sets the enabled state of profile menu items and opens the given menu on a right click;
        /// the profile menu's items are updated even when another menu is passed.
        /// </summary>
        public void setContextMenu(System.Windows.Forms.ContextMenuStrip ctx, EventArgs e, DevComponents.AdvTree.Node node)
        {
            // Only mouse events from the tree are handled, so programmatic calls that pass null
            // event arguments never open a menu.
            if (e is DevComponents.AdvTree.TreeNodeMouseEventArgs)
            {
                // Item 1 is enabled unless the node is a delta report, and item 2 is enabled
                // unless the node is a configuration node.
                ctxMenuProfile.Items[1].Enabled = ((EPRNodeTag)node.Tag).ReportType != ReportType.DELTA ?  true : false;
                ctxMenuProfile.Items[2].Enabled = ((EPRNodeTag)node.Tag).NodeType != NodeType.CONFIGURATION ? true : false;
                DevComponents.AdvTree.TreeNodeMouseEventArgs m = (DevComponents.AdvTree.TreeNodeMouseEventArgs)e;
                if (m.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // The clicked node is stored on the menu's Tag so its item handlers know which
                    // node to act on; the menu opens at the mouse position relative to the tree.
                    ctx.Tag = node;
                    ctx.Show(this.treeEPR, m.X, m.Y);
                }
                
            }
        }
        #endregion
        #region Node Action
        /// <summary>
        /// Every node handler follows the same order: handle unsaved edits for the old node, switch
        /// currentNode, then refresh the UI for the new node.
        /// </summary>
        public void evtNodeRoot(object sender, EventArgs e)
        {
            checkSavings();
            this.currentNode = (DevComponents.AdvTree.Node)sender;
            nodeSettings(currentNode);
            // The general control's mode is set after nodeSettings, so the root node always opens
            // with the control in program-settings mode.
            eprGeneralControl.Mode = EPRGeneralControl.MODE_EPR;
        }
        public void evtNodeDefinition(object sender, EventArgs e)
        {
            checkSavings(); 
            this.currentNode = (DevComponents.AdvTree.Node)sender;
            this.nodeSettings(this.currentNode);
            this.setContextMenu(ctxMenuDefinition, e, currentNode);
            this.showProfileList();
        }
        /// <summary>
        /// Loads the profile into xmlConfig before filling the controls and listing reports,
        /// because both read xmlConfig.
        /// </summary>
        public void evtNodeProfile(object sender, EventArgs e)
        {
            checkSavings();
            this.currentNode = (DevComponents.AdvTree.Node)sender;
            this.nodeSettings(this.currentNode);
            this.loadProfile(((EPRNodeTag)currentNode.Tag).ProfileName); 
            this.setProfileDetails(xmlConfig, currentNode);
            this.setContextMenu(ctxMenuProfile, e, currentNode);

            showReportList();

            // The lock state is applied after setContextMenu, so for a locked profile it overrides
            // the item 2 setting and disables run, delete and the first and third menu items.
            bool isProfileLocked = ((EPRNodeTag)this.currentNode.Tag).Locked;
            currentNode.Expanded = !isProfileLocked;
            btnRun.Enabled = !isProfileLocked;
            btnDeleteProfile.Enabled = !isProfileLocked;
            this.ctxMenuProfile.Items[0].Enabled = !isProfileLocked;
            this.ctxMenuProfile.Items[2].Enabled = !isProfileLocked;
        }
        public void evtNodeConfiguration(object sender, EventArgs e)
        {
            checkSavings();
            this.currentNode = (DevComponents.AdvTree.Node)sender;
            this.nodeSettings(this.currentNode);
            this.loadProfile(((EPRNodeTag)currentNode.Tag).ProfileName);
            this.setProfileDetails(xmlConfig, currentNode);
            this.setContextMenu(ctxMenuProfile, e, currentNode);
        }
        /// <summary>
        /// Shows the stored reports for the profile and enables report deletion only when the list
        /// node has report children.
        /// </summary>
        public void evtNodeReportList(object sender, EventArgs e) // report summary
        {
            checkSavings();
            this.currentNode = (DevComponents.AdvTree.Node)sender;
            this.nodeSettings(this.currentNode);
            this.loadProfile(((EPRNodeTag)currentNode.Tag).ProfileName);
            this.setContextMenu(ctxMenuList, e, currentNode);
            this.showReportList();

            // check restrictions

            this.btnDeleteReport.Enabled = (currentNode.Nodes.Count > 0) ? true : false;
            this.ctxMenuList.Items[0].Enabled = (currentNode.Nodes.Count > 0) ? true : false;

            // check profile 
            this.setNodeLocked(false,((EPRNodeTag)currentNode.Tag).ProfileName,true);

            // The run button reads the tag's Locked value after setNodeLocked has been called for
            // this profile.
            btnRun.Enabled = !((EPRNodeTag)this.currentNode.Tag).Locked;
        }
        
        /// <summary>
        /// Hands the selected report node and this form to the report view control before reloading
        /// the profile for it.
        /// </summary>
        public void evtNodeReport(object sender, EventArgs e)
        {
            checkSavings();
            this.currentNode = (DevComponents.AdvTree.Node)sender;
            this.nodeSettings(this.currentNode);
            ReportViewEntry ar = (ReportViewEntry)arUserCtrl[EPRConst.CTRL_REPORTVIEWENTRY];

            ar.setReportNode(currentNode, this);

            this.loadProfile(((EPRNodeTag)currentNode.Tag).ProfileName); 

            this.setContextMenu(ctxMenuReport, e, currentNode);
        }
        /// <summary>
        /// Show report if generation was complete 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void evtNodeReportView(object sender, EventArgs e)
        {
            // The flag blocks re-entry: managerView pumps messages with DoEvents, so a second
            // click can arrive on the same thread, and the lock alone does not stop that because
            // it is re-entrant for the owning thread.
            if (isManagerLocked)
                return;

            isManagerLocked = true;
            lock (OBJ_MANAGER_LOADING)
            {
                checkSavings();
                currentNode = (DevComponents.AdvTree.Node)sender;
                nodeSettings(currentNode);
                loadProfile(((EPRNodeTag)currentNode.Tag).ProfileName);

                managerViewWrapper(sender);
            }
            isManagerLocked = false;
        }

        /// <summary>
        /// Invoke runs managerView synchronously on the form's UI thread, so the progress dialog is
        /// created and owned there.
        /// </summary>
        public void managerViewWrapper(object sender) { // warp in process to show progress form 
            this.Invoke(new ProgressDelegate(managerView), new object[] { sender });
        }

        /// <summary>
        /// Disables the report node while its views are built, fills the manager view control for
        /// the selected report and shows a modal progress form; the node is re-enabled afterwards.
        /// </summary>
        private void managerView(object sender) {
            DevComponents.AdvTree.Node node = (DevComponents.AdvTree.Node)sender; 

            node.Enabled = false;
            nodeSettings(node);
            loadProfile(((EPRNodeTag)node.Tag).ProfileName);

            EPRNodeTag tag = (EPRNodeTag)node.Tag;
            // The selection passed to the view is the parent node's text, the report object the
            // view belongs to.
            string object_Selected = node.Parent.Text; // object name  profile-01-file(001)
                                      
           
            ReportViewMenuBarControl child = null; 

            child = rvcSysManagerControl;

            Application.DoEvents();
            if (child != null)
            {
                child.setCurrentSelection(xmlConfig, tag, object_Selected); // set profile and current selected (tag)
                oldReport = object_Selected;

                // Old views are removed before initialize builds new ones for this tag, so views
                // from the previous report are not mixed in.
                child.clearReportView(true); // remove old views
                child.initialize(tag);  // create views

                frmLoading loadProgressForm = new frmLoading(child);
                // If the user cancels the loading dialog, the partly built report view is hidden
                // instead of shown.
                if (DialogResult.Cancel == loadProgressForm.ShowDialog(this)) // if stop with cancel hide
                {
                    child.hideReportView();
                }
            }

             node.Enabled = true;
        }
        #endregion
        #region other events
        /// <summary>
        /// The toolbar delete button is enabled only while at least one profile row is selected.
        /// </summary>
        private void lv_Summary_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bIsItemSelected = lv_Summary.SelectedItems.Count > 0 ? true : false;
            btnDeleteProfile.Enabled = bIsItemSelected; // outer delete button (toolbar)
        }
        /// <summary>
        /// Finds the first child of the current node whose text matches the list row and opens that
        /// profile's configuration node as if it had been clicked.
        /// </summary>
        private void selectProfile(ListViewItem item)
        {
            try
            {
                int count = currentNode.Nodes.Count;
                for (int i = 0; i < count; i++)
                {
                    if (currentNode.Nodes[i].Text.Equals(item.Text))
                    {
                        // Passing null event arguments means no context menu opens; the call also
                        // moves currentNode to the configuration node, so the next line selects
                        // that node.
                        evtNodeConfiguration(currentNode.Nodes[i].Nodes[EPRNodes.NODE_CONFIG], null);
                        currentNode.SetSelectedCell(currentNode.Cells[0], DevComponents.AdvTree.eTreeAction.Code);
                        break;
                    }
                }
                Application.DoEvents();
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Opening a profile needs a selected row; a double click with no selection throws on
        /// SelectedItems[0] and is only logged.
        /// </summary>
        private void lv_Summary_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ListViewItem item = ((DevComponents.DotNetBar.Controls.ListViewEx)sender).SelectedItems[0];
                selectProfile(item);
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in lv_Summary_DoubleClick(), frmMainPage" + ex.Message);
            }
        }
        #endregion

        #region create profile
        /// <summary>
        /// Dispatches profile creation by report type; other report types do nothing.
        /// </summary>
        private void actionCreateProfile(ReportType type)
        {
            switch (type)
            {
                case ReportType.REPORT:
                    doCreateProfile(); // action is in doCreateProfile 
                    break;
                case ReportType.DELTA:
                    doCreateDeltaProfile();
                    break;
            }
        }
        /// <summary>
        /// While the dialog is open, bCreateProfileOpen and objCreateProfileOpen expose it to the
        /// rest of the form, and finally resets both whether the dialog succeeds, is cancelled or
        /// throws.
        /// </summary>
        private void doCreateProfile()
        {
            try
            {
                bCreateProfileOpen = true;
                frmCreateReportDefinition frmCRP = new frmCreateReportDefinition(this);
                objCreateProfileOpen = frmCRP;
                if (DialogResult.OK == frmCRP.ShowDialog())
                {
                    string profileName = frmCRP.profileName();
                    // Index -1 makes addNodeReport append the new profile node under the report
                    // definitions node.
                    DevComponents.AdvTree.Node profile = this.addNodeReport(profileName, null, nodeReportDefinitions, -1, NodeType.PROFILE, ReportType.REPORT, null); // add profile that has been created
                    // The new profile's configuration child is selected and opened so the user can
                    // edit the profile at once.
                    this.currentNode = profile.Nodes[EPRNodes.NODE_CONFIG];
                    this.evtNodeConfiguration(currentNode, null); // start new profile
                    // currentNode.Parent is the new profile node, so the delta definitions node is
                    // added under it after the configuration and list children.
                    this.addNodeReport(profileName, null, currentNode.Parent, -1, NodeType.DEFINITION, ReportType.DELTA, null); // add delta definitions
                }
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in btnCreateProfile_Click(), frmMainPage" + ex.Message);
            }
            finally
            {
                bCreateProfileOpen = false;
                this.objCreateProfileOpen = null; 
            }
        }
        private void doCreateDeltaProfile()
        { // create deltaprofile 
            try
            {
                bCreateProfileOpen = true;
                // The delta dialog is given the names of the reports already generated for the
                // loaded profile.
                List<string> names = getReportList(xmlConfig); // get all generated reports 
                frmCreateDeltaReportDefinition frmCRP = new frmCreateDeltaReportDefinition(this, xmlConfig, names);
                this.objCreateProfileOpen = frmCRP;
                if (DialogResult.OK == frmCRP.ShowDialog())
                {
                    string profileName = frmCRP.getDeltaProfileName();
                    // The new delta profile node is added and its configuration child is opened
                    // immediately, as for a report profile.
                    DevComponents.AdvTree.Node profileNode = this.addProfileNode(profileName); // add node to report definition
                    this.currentNode = profileNode.Nodes[EPRNodes.NODE_CONFIG];
                    this.evtNodeConfiguration(currentNode, null); // call node configuration 
                }
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in btnCreateDeltaReport_Click(), frmMainPage" + ex.Message);
                // Unlike report profile creation, a failure here is also shown to the user in a
                // message box.
                MessageBoxEx.Show(this, ex.Message, "Delta Profile Creation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                bCreateProfileOpen = false;
                objCreateProfileOpen = null; 
            }
        }
        #endregion
        #region run report
        /// <summary>
        /// Starts a report or a delta report run depending on the current node's report type.
        /// </summary>
        private void actionRun()
        {
            switch (((EPRNodeTag)currentNode.Tag).ReportType)
            {
                case ReportType.REPORT:
                    doRunReport();
                    break;
                case ReportType.DELTA:
                    doRunDeltaReport();
                    break;
            }
        }
        #endregion

    }
}
