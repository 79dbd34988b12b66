/*
 * Handles the user actions of the main window: running reports and delta reports, cloning,
 * creating and deleting profiles and reports, saving or reverting settings, and showing the
 * scheduler service's state in the footer. Button and context-menu clicks call action methods,
 * which branch on the ReportType or NodeType in the EPRNodeTag of currentNode and hand off to do
 * methods. Each do method opens a modal dialog and changes the tree only on DialogResult.OK, then
 * sets currentNode and calls the matching evtNode handler so the right pane shows the new
 * selection. The delete methods first call loadProfile, which fills the shared xmlConfig that the
 * dialog is given. A timer polls the service through ServiceController and WMI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EPRLibrary;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using System.ServiceProcess;
using System.Management;


namespace EPR
{
    public partial class frmMainPage : Office2007Form, IServerObserver
    {
        // to log an error from another thread or for displaying a message
        public delegate void LogFunction(string strInput);

        // to log progress from another thread
        public delegate void ProgressDelegate(object sender);

        /// <summary>
        /// Delegate type for a method that sets a node's locked state by node name; bManuel is
        /// passed through as it stands.
        /// </summary>
        public delegate void setNodeLockedCallback(bool b, string nodeName, bool bManuel);

        private delegate void refreshNodeProfileCallback(Node node, string nodeName);

        /// <summary>
        /// Static, so one set of groups is shared by every frmMainPage instance; each starts null
        /// until it is assigned.
        /// </summary>
        private static ListViewGroup lvgroupConfiguration = null;
        private static ListViewGroup lvgroupReport = null;
        private static ListViewGroup lvgroupFSAuditReport = null;
        private static ListViewGroup lvgroupADAuditReport = null;
        private static ListViewGroup lvgroupDeltaReport = null;

        /// <summary>
        /// One slot per user control, sized by EPRConst.MAX_USER_CONTROLS; every slot starts null.
        /// </summary>
        private static UserControl[] arUserCtrl = new UserControl[EPRConst.MAX_USER_CONTROLS];

        /// <summary>
        /// Volatile, so a status text written on one thread is read fresh on another without a
        /// lock; starts empty.
        /// </summary>
        private static volatile string statusmeldung = "";


        /// <summary>
        /// Shows frmCreateReport modally. On OK with a non-empty result folder, it adds a tree node
        /// for that folder, makes it current and displays it through evtNodeReport. The finally
        /// block clears both open-dialog fields even when an exception is logged.
        /// </summary>
        private void doRunReport()
        {
            try
            {
                // Set before the dialog exists, so bCreateReportOpen and objCreateReportOpen
                // describe the running dialog for as long as it is shown.
                bCreateReportOpen = true;
                frmCreateReport fcr = new frmCreateReport(xmlConfig);
                objCreateReportOpen = fcr;

                if (DialogResult.OK == fcr.ShowDialog())
                {
                    string sFolderName = fcr.getResultFolder();
                    if (String.IsNullOrEmpty(sFolderName) == false)
                    {
                        // reload
                        oldReport = "";
                        rvcSysManagerControl.clearReportView(true);

                        // addReportNode returns the tree node for the new result folder; it
                        // becomes currentNode so evtNodeReport shows it and later actions work on
                        // it.
                        Node node = addReportNode(sFolderName);
                        currentNode = node;
                        evtNodeReport(currentNode, null);
                    }
                }

                // finalize and the message text run after any dialog result, not only OK; a null
                // text means no message box is shown.
                fcr.finalize();
                String sMessageBoxText = fcr.getMsgBoxText();
                if (null != sMessageBoxText)
                    MessageBoxEx.Show(this, sMessageBoxText, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Errors are only logged, not shown to the user; the finally block still resets
                // the open-dialog fields.
                CLogger.Log("Error occurred in doRunReport(), frmMainPage" + ex.Message);
            }
            finally
            {
                bCreateReportOpen = false;
                objCreateReportOpen = null;
            }
        }

        /// <summary>
        /// Same flow as doRunReport, but the dialog builds a delta report and is given the
        /// EPRNodeTag of currentNode, so the delta report is tied to the selected node.
        /// </summary>
        private void doRunDeltaReport()
        {
            try
            {
                // Throws if currentNode is null or its Tag is not an EPRNodeTag; the catch below
                // logs it and no dialog opens.
                EPRNodeTag tag = (EPRNodeTag)currentNode.Tag;

                bCreateReportOpen = true;
                frmCreateDeltaReport fcr = new frmCreateDeltaReport(xmlConfig, tag);

                if (DialogResult.OK == fcr.ShowDialog())
                {
                    string sFolderName = fcr.getResultFolder();
                    if (String.IsNullOrEmpty(sFolderName) == false)
                    {
                        // reload
                        oldReport = "";
                        rvcSysManagerControl.clearReportView(true);

                        Node node = addReportNode(sFolderName);
                        currentNode = node;
                        evtNodeReport(currentNode, null);
                    }
                }

                fcr.finalize();
                String sMessageBoxText = fcr.getMsgBoxText();
                if (null != sMessageBoxText)
                    MessageBoxEx.Show(this, sMessageBoxText, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in doRunDeltaReport(), frmMainPage" + ex.Message);
            }
            finally
            {
                bCreateReportOpen = false;
                objCreateReportOpen = null;
            }
        }

        /// <summary>
        /// On OK, frmCloneConfig returns the cloned configuration. Its profile node is added under
        /// the definitions node, fillReports fills in the child nodes, and the clone's
        /// configuration child is selected so it can be edited at once.
        /// </summary>
        private void actionCloneProfile()
        {
            try
            {
                frmCloneConfig frm = new frmCloneConfig(xmlConfig);
                if (DialogResult.OK == frm.ShowDialog())
                {
                    ClsXmlConfig xml = frm.getCloneProfile();
                    // Index -1 and the REPORT type add the clone as a plain profile under
                    // the definitions node.
                    Node node = addNodeReport(xml.profileName, null, nodeReportDefinitions, -1, NodeType.PROFILE, ReportType.REPORT, null);
                    fillReports(xml, node, true);

                    // The configuration child is taken by index EPRNodes.NODE_CONFIG, so
                    // fillReports must have added a child at that index; otherwise the exception
                    // is caught and logged.
                    currentNode = node.Nodes[EPRNodes.NODE_CONFIG];
                    evtNodeConfiguration(currentNode, null);
                }
            }
            catch (Exception ex)
            {
                // The log text names btnClone_Click, but this method is also reached from the
                // profile context menu.
                CLogger.Log("Error occurred in btnClone_Click(), frmMainPage" + ex.Message);
            }
        }

        /// <summary>
        /// Called from the toolbar button and the profile context menu; which profile is deleted is
        /// decided inside the do methods, not here.
        /// </summary>
        private void actionDeleteProfile()
        {
            // Only REPORT and DELTA are handled; any other report type does
            // nothing.
            ReportType rt = ((EPRNodeTag)currentNode.Tag).ReportType;
            switch (rt)
            {
                case ReportType.REPORT:
                    {
                        doDeleteProfile();
                    }
                    break;
                case ReportType.DELTA:
                    {
                        doDeleteDeltaProfile();
                    }
                    break;
            }
        }

        /// <summary>
        /// Takes the profile name from the first selected row of lv_Summary, or from the current
        /// node's tag when no row is selected. For example, with row "Weekly" selected while
        /// another profile node is current, "Weekly" is deleted, but the current node's tag is
        /// still passed to the dialog. A missing node or a failed load throws, and the empty catch
        /// drops it, so nothing happens and nothing is logged.
        /// </summary>
        private void doDeleteProfile()
        {
            string sSelectedProfile = null;

            EPRNodeTag curTag = (EPRNodeTag)currentNode.Tag;
            if( lv_Summary.SelectedItems.Count > 0 )
            {
                ListViewItem item = lv_Summary.SelectedItems[0];
                sSelectedProfile = item.SubItems[0].Text;
            }
            else
            {
                sSelectedProfile = curTag.ProfileName;
            }

            try
            {
                Node node = getNodeProfile( sSelectedProfile );
                if (node == null) throw new Exception("Profile node not found!");

                // loadProfile replaces the shared xmlConfig with the profile about to be deleted,
                // and frmDeleting receives that config next.
                if( loadProfile(sSelectedProfile) == false ) throw new Exception("Could not get XML Configuration!");

                frmDeleting fd = new frmDeleting(frmDeleting.DEL_PROFILE, xmlConfig, curTag, sSelectedProfile, "Delete complete profile");
                if (DialogResult.OK == fd.ShowDialog())
                {
                    // The list row and the tree node are removed only after the dialog reports OK;
                    // selection then moves back to the definitions node.
                    if (lv_Summary.SelectedItems.Count > 0) lv_Summary.SelectedItems[0].Remove();
                    node.Remove();
                    currentNode = nodeReportDefinitions;
                    evtNodeDefinition(currentNode, null);
                }

                // Processes pending window messages so the list and tree repaint before returning;
                // runs whatever the dialog result.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The delta name comes from the selected lv_Summary row or the tag's DeltaProfileName, but
        /// the parent profile name always comes from the tag. Both names are needed to find the
        /// delta node, and the parent profile's config is loaded for the dialog.
        /// </summary>
        private void doDeleteDeltaProfile()
        {
            string sProfileName = null;
            string sDeltaProfile = null;

            EPRNodeTag curTag = (EPRNodeTag)currentNode.Tag;
            if (lv_Summary.SelectedItems.Count > 0)
            {
                ListViewItem item = lv_Summary.SelectedItems[0];
                sDeltaProfile = item.SubItems[0].Text;
            }
            else
            {
                sDeltaProfile = curTag.DeltaProfileName;
            }
            

            try
            {
                sProfileName = curTag.ProfileName;
                        
                // The lookup uses the tag's parent profile name even when the delta name came from
                // the list row.
                Node node = getNodeDeltaProfile(sProfileName, sDeltaProfile);
                if (node == null) throw new Exception("Node not found!");

                if (loadProfile(sProfileName) == false ) throw new Exception("Could not get XML Configuration!");

                frmDeleting fd = new frmDeleting(frmDeleting.DEL_PROFILEDELTA, xmlConfig, curTag, sDeltaProfile, "Delete delta profile");
                if (DialogResult.OK == fd.ShowDialog())
                {
                    if (lv_Summary.SelectedItems.Count > 0) lv_Summary.SelectedItems[0].Remove();
                    node.Remove();

                    // After the delete, the parent profile node is looked up again by name and
                    // shown.
                    currentNode = getNodeProfile(sProfileName);
                    evtNodeProfile(currentNode, null);
                }

                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Same dispatch as actionDeleteProfile; any report type other than REPORT or DELTA does
        /// nothing.
        /// </summary>
        private void actionDeleteReport()
        {
            ReportType rt = ((EPRNodeTag)currentNode.Tag).ReportType;

            switch (rt)
            {
                case ReportType.REPORT:
                    {
                        doDeleteReport();
                    }
                    break;

                case ReportType.DELTA:
                    {
                        doDeleteDeltaReport();
                    }
                    break;
            }
        }

        /*
         * Delete single report or all reports
         */
        private void doDeleteReport()
        {
            Node curNode = null;        // current node
            Node listNode = null;       // html report node
            EPRNodeTag curTag = null;   // current tag
            string sFolderName = "";    // folder to delete
            bool bDeleteAll = false; // false = single report / true all reports

            try
            {
                curNode = currentNode;
                curTag = (EPRNodeTag)curNode.Tag;
                // A REPORTLIST node is itself the list; any other node is taken to be a single
                // report, so its parent is the list.
                listNode = (curTag.NodeType == NodeType.REPORTLIST) ? curNode : curNode.Parent;

                // A selected row always means a single delete of that folder, even on the list
                // node. With no selection, the list node means delete all (folder null), and a
                // report node means delete that node's report by its Text. For example, report
                // node "R1" current with no selection gives DEL_REPORT with text "R1".
                if (lv_ReportSummary.SelectedItems.Count > 0)
                {
                    ListViewItem item = lv_ReportSummary.SelectedItems[0];
                    sFolderName = item.SubItems[0].Text;
                }
                else
                {
                    sFolderName = (curTag.NodeType == NodeType.REPORTLIST) ? null : curNode.Text;
                    bDeleteAll = (curTag.NodeType == (NodeType.REPORTLIST)) ? true : false;
                }


                // Each delete mode selects its own frmDeleting code: DEL_REPORTALL deletes all reports
                // of the profile, DEL_REPORT a single report; the delta path and profiles have their
                // own codes.
                int deleteMode = (bDeleteAll) ? frmDeleting.DEL_REPORTALL : frmDeleting.DEL_REPORT;
                // For delete-all the dialog is given xmlConfig.profileName, so xmlConfig must
                // already hold the profile that owns this list.
                string text = (bDeleteAll) ? xmlConfig.profileName : sFolderName;
                string title = (bDeleteAll) ? "Delete all reports" : "Delete single report";

                frmDeleting fd;
                fd = new frmDeleting(deleteMode, xmlConfig, curTag, text, title);

                if (DialogResult.OK == fd.ShowDialog())
                {
                    if (bDeleteAll)
                    {
                        // Repeatedly removes the child at index EPRNodes.NODE_CONFIG while any
                        // child remains, emptying the list in the tree.
                        while (listNode.HasChildNodes)
                        {
                            listNode.Nodes.Remove(listNode.Nodes[EPRNodes.NODE_CONFIG]);
                        }
                    }
                    else
                    {
                        // getNodeReport matches a child of the list node by folder name; if none
                        // matches, nothing is removed but the list view is still refreshed.
                        Node nodeRemove = getNodeReport(listNode, sFolderName);
                        if (nodeRemove != null) nodeRemove.Remove();
                    }

                    // After OK the view always returns to the list node, because the removed
                    // report node can no longer be current.
                    currentNode = listNode;
                    evtNodeReportList(currentNode, null);
                }

                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in doDeleteReport(), frmMainPage" + ex.Message);
            }
        }


        /*
         * Delete single report or all reports
         */
        private void doDeleteDeltaReport()
        {
            Node curNode = null;        // current node
            Node listNode = null;       // html report node
            EPRNodeTag curTag = null;   // current tag
            string sFolderName = "";    // folder to delete
            bool bDeleteAll = false; // false = single report / true all reports

            try
            {
                // Node selection follows the same rules as doDeleteReport: a selected row means a
                // single delete, and an unselected list node means delete all.
                curNode = currentNode;
                curTag = (EPRNodeTag)curNode.Tag;
                listNode = (curTag.NodeType == NodeType.REPORTLIST) ? curNode : curNode.Parent;

                if (lv_ReportSummary.SelectedItems.Count > 0)
                {
                    ListViewItem item = lv_ReportSummary.SelectedItems[0];
                    sFolderName = item.SubItems[0].Text;
                }
                else
                {
                    sFolderName = (curTag.NodeType == NodeType.REPORTLIST) ? null : curNode.Text;
                    bDeleteAll = (curTag.NodeType == (NodeType.REPORTLIST)) ? true : false;
                }

                // Delta deletes use their own codes for all and single, unlike those for plain
                // reports.
                int deleteMode = (bDeleteAll) ? frmDeleting.DEL_REPORTDELTAALL : frmDeleting.DEL_REPORTDELTA;
                String title = (bDeleteAll) ? "Delete all delta reports" : "Delete single delta report";

                // On delete-all, sFolderName is null here, so the dialog gets no name; the plain
                // report path passes the profile name instead.
                frmDeleting fd = new frmDeleting(deleteMode, xmlConfig, curTag, sFolderName, title);
                if (DialogResult.OK == fd.ShowDialog())
                {
                    if (bDeleteAll)
                    {
                        while (listNode.HasChildNodes)
                        {
                            listNode.Nodes.Remove(listNode.Nodes[EPRNodes.NODE_CONFIG]);
                        }
                    }
                    else
                    {
                        Node nodeRemove = getNodeReport(listNode, sFolderName);
                        if (nodeRemove != null) nodeRemove.Remove();
                    }

                    currentNode = listNode;
                    evtNodeReportList(currentNode, null);
                }


                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in doDeleteDeltaReport(), frmMainPage" + ex.Message);
            }
        }



        /// <summary>
        /// Finds the report node whose Text equals the clicked item's text and shows it. The search
        /// runs under the profile's list child when a profile is current, or under the current list
        /// node. For any other node type, node stays null and the lookup throws, which the empty
        /// catch absorbs.
        /// </summary>
        private void selectReport(ListViewItem item)
        {
            EPRNodeTag curTag = (EPRNodeTag)currentNode.Tag;
            Node node = null;
            try
            {
                switch (curTag.NodeType)
                {
                    case NodeType.PROFILE:
                        node = currentNode.Nodes[EPRNodes.NODE_LIST]; break;
                    case NodeType.REPORTLIST:
                        node = currentNode; break;
                }

                int iCount = node.Nodes.Count;
                // The loop stops at the first match, so when two reports share a text, the earlier
                // child wins.
                for (int i = 0; i < iCount; i++)
                {
                    if ( node.Nodes[i].Text.Equals( item.Text ) )
                    {
                        evtNodeReport(node.Nodes[i], null);
                        // eTreeAction.Code marks this selection as made by code rather than by the
                        // user.
                        currentNode.SetSelectedCell(currentNode.Cells[0], DevComponents.AdvTree.eTreeAction.Code);
                        break;
                    }
                }

                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        private void lv_ReportSummary_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // SelectedItems[0] throws when nothing is selected; the catch logs it and nothing
                // opens.
                ListViewItem item = ((ListViewEx)sender).SelectedItems[0];
                selectReport(item);
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in lv_ReportSummary_DoubleClick(), frmMainPage" + ex.Message);
            }
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            actionCloneProfile();
        }


        private void btnCreateDeltaProfile_Click(object sender, EventArgs e)
        {
            actionCreateProfile(ReportType.DELTA);
        }

        private void btnCreateProfile_Click(object sender, EventArgs e)
        {
            actionCreateProfile(ReportType.REPORT);
        }

        private void btnDeleteProfile_Click(object sender, EventArgs e)
        {
            actionDeleteProfile();
        }

        private void btnDeleteReport_Click(object sender, EventArgs e)
        {
            actionDeleteReport();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                loadTreeEPR();
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in btnRefresh_Click(), frmMainPage" + ex.Message);
            }
        }

        private void btnRunReport_Click(object sender, EventArgs e)
        {
            actionRun();
        }

        /// <summary>
        /// Save and Cancel are always enabled or disabled together.
        /// </summary>
        private void enableSaveCancel( bool b )
        {
            btnCancel.Enabled = b;
            btnSave.Enabled = b;
        }

        /*
         * save changes
         */
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                EPRNodeTag curTag = (EPRNodeTag)currentNode.Tag;
                // ROOT saves the general settings and CONFIGURATION saves the profile; any other
                // node type falls through and nothing is saved.
                switch (curTag.NodeType)
                {
                    // save general settings
                    case NodeType.ROOT:
                        {
                            actionSaveSettings(true);
                        }
                        break;

                    // Delta and plain configuration nodes are both CONFIGURATION nodes; the tag tells
                    // actionSaveProfile which one it is.
                    case NodeType.CONFIGURATION:
                        {
                            actionSaveProfile(curTag);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in btnSave_Click(), frmMainPage" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Reverts by reloading: the root reloads both settings controls from the stored
                // settings, and a configuration node reloads its profile into xmlConfig and fills
                // the details pane again.
                EPRNodeTag curTag = (EPRNodeTag)currentNode.Tag;
                switch (curTag.NodeType)
                {
                    case NodeType.ROOT:
                        {
                            eprGeneralControl.loadEPRSettings();
                            eprNotificationControl.loadEPRSettings();
                        }
                        break;

                    case NodeType.CONFIGURATION:
                        {
                            loadProfile(curTag.ProfileName);
                            setProfileDetails(xmlConfig, currentNode);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in btnCancel_Click(), frmMainPage" + ex.Message);
            }
        }

        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ctxMenuProfile.Tag holds the tree node the menu was opened for; the action runs only
            // when it is set, and the menu is closed either way.
            Object o = (DevComponents.AdvTree.Node)ctxMenuProfile.Tag;
            if (o != null && o is DevComponents.AdvTree.Node)
            {
                actionRun();
            }

            ctxMenuProfile.Close();
        }

        private void cloneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Object o = (DevComponents.AdvTree.Node)ctxMenuProfile.Tag;
            if (o != null && o is DevComponents.AdvTree.Node)
            {
                actionCloneProfile();
            }

            ctxMenuProfile.Close();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Object o = (DevComponents.AdvTree.Node)ctxMenuProfile.Tag;
            if (o != null && o is DevComponents.AdvTree.Node)
            {
                actionDeleteProfile();
            }

            ctxMenuProfile.Close();
        }
        
        /// <summary>
        /// Unlike the other menu items, this one reads the node's ReportType, so the same item
        /// creates a REPORT or a DELTA profile depending on which definition node was clicked.
        /// </summary>
        private void ctxItemCreate_Click(object sender, EventArgs e)
        {
            Object o = (DevComponents.AdvTree.Node)ctxMenuDefinition.Tag;
            if (o != null && o is DevComponents.AdvTree.Node)
            {
                Node node = (Node)o;
                EPRNodeTag tag = (EPRNodeTag)node.Tag;
                actionCreateProfile(tag.ReportType);
            }

            ctxMenuDefinition.Close();
        }

        private void ctxItemDeleteReport_Click(object sender, EventArgs e)
        {
            Object o = (DevComponents.AdvTree.Node)ctxMenuReport.Tag;
            if (o != null && o is DevComponents.AdvTree.Node)
            {
                actionDeleteReport();
            }

            ctxMenuReport.Close();
        }

        private void ctxItemDeleteAll_Click(object sender, EventArgs e)
        {
            // actionDeleteReport deletes all reports only when currentNode is the list node and no
            // row of lv_ReportSummary is selected; otherwise it deletes a single report.
            Object o = (DevComponents.AdvTree.Node)ctxMenuList.Tag;
            if (o != null && o is DevComponents.AdvTree.Node)
            {
                actionDeleteReport();
            }

            ctxMenuList.Close();
        }

        private void btnMenuHelpTEST_Click_1(object sender, EventArgs e)
        {
            frmSettings frm = new frmSettings();
            frm.ShowDialog();
        }

 
        private void btnMenuHelpAbout_Click(object sender, EventArgs e)
        {
            frmAboutBox frm = new frmAboutBox();
            frm.ShowDialog();

            // update header
            try
            {
                // The header is rebuilt after the About box closes; any failure is ignored and the
                // old header stays.
                this.Text = EPRLicenseHelper.getApplicationHeader();
            }
            catch (Exception) { }

        }

        private void frmMainPage_Shown(object sender, EventArgs e)
        {
            Console.WriteLine("App show");
        }


        private void frmMainPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The local server is stopped before the form closes; the close is never cancelled
            // here.
            stopLocalServer();
            Console.WriteLine("App close");
        }

        private void treeEPR_BeforeExpand(object sender, AdvTreeNodeCancelEventArgs e)
        {
            // The lock check reads the tree's selected node rather than the node being expanded,
            // so while the selected node is locked, any expansion is cancelled.
            AdvTree tree = (AdvTree)sender;
            Node n = tree.SelectedNode;
            if (n != null)
            {
                if (n.Tag is EPRNodeTag)
                {
                    if( ((EPRNodeTag)n.Tag).Locked ) e.Cancel = true;
                }
            }
        }

        private void btnMenuFileExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void tabMainControl_Click(object sender, EventArgs e)
        {

        }

        #region Footer

        private void lblFooterService_DoubleClick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Returns true only when the local service's Status could be read; each status picks a
        /// footer icon, and the four pending states share one icon. When the status cannot be read,
        /// the catch shows the forbidden icon and "No service installed." and hides the run-as
        /// labels.
        /// </summary>
        private bool getServiceStatus()
        {
            bool bResult = false;
            try
            {
                // The controller is kept in the service field, so each call replaces the one from
                // the previous tick.
                service = new ServiceController();
                service.MachineName = ".";
                service.ServiceName = "EPRScheduleService";
                // Reading Status throws when no service of that name exists, so the label text and
                // icon below are skipped and the catch runs instead.
                lblFooterService.Text = "EPRScheduleService is " + service.Status.ToString();

                switch (service.Status)
                {
                    case ServiceControllerStatus.Running:
                        {
                            this.lblFooterService.Image = EPR.Properties.Resources.gear_run_16x16;
                        }
                        break;
                    case ServiceControllerStatus.Stopped:
                        {
                            this.lblFooterService.Image = EPR.Properties.Resources.gear_stop_16x16;
                        }
                        break;
                    case ServiceControllerStatus.Paused:
                        {
                            this.lblFooterService.Image = EPR.Properties.Resources.gear_pause_16x16;
                        }
                        break;
                    case ServiceControllerStatus.StartPending:
                    case ServiceControllerStatus.ContinuePending:
                    case ServiceControllerStatus.PausePending:
                    case ServiceControllerStatus.StopPending:
                        {
                            this.lblFooterService.Image = EPR.Properties.Resources.gear_refresh_16x16;
                        }
                        break;
                }

                try
                {
                    lblFooterRunAsService.Visible = true;
                    lblFooterCurrentUserService.Visible = true;
                }
                catch (Exception)
                {
                }

                bResult = true;
            }
            catch (Exception)
            {
                this.lblFooterService.Image = EPR.Properties.Resources.gear_forbidden_16x16;
                lblFooterService.Text = "No service installed.";

                lblFooterRunAsService.Visible = false;
                lblFooterCurrentUserService.Visible = false;
            }

            return bResult;
        }

        /// <summary>
        /// On each tick the footer is refreshed: first the service status, then the service's logon
        /// account if the service exists, then the footer layout. Every step has its own catch, so
        /// one failure does not stop the later steps.
        /// </summary>
        private void timerServiceWatch_Tick(object sender, EventArgs e)
        {
            bool bServiceInstalled = false;
            try
            {
                bServiceInstalled = getServiceStatus();
            }
            catch (Exception)
            {
            }

            try
            {
                Application.DoEvents();
            }
            catch (Exception)
            {               
            }

            try
            {
                try
                {
                    // get the user name for the service
                    lblFooterCurrentUserService.Text = String.Empty;
                    if (bServiceInstalled)
                    {
                        ServiceController serviceSchedule = new ServiceController();
                        serviceSchedule.MachineName = ".";
                        serviceSchedule.ServiceName = "EPRScheduleService";
                        // Queries WMI for the Win32_Service instance with this name; Get fetches
                        // it, and its StartName property is the account the service logs on as.
                        ManagementObject Service = new ManagementObject("Win32_Service.Name='" + serviceSchedule.ServiceName + "'");
                        Service.Get();
                        lblFooterCurrentUserService.Text = Service["StartName"].ToString();      
                    }
                }
                catch (Exception)
                {
                    lblFooterCurrentUserService.Text = String.Empty;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                Application.DoEvents();
                // Recalculates the footer bar so it fits the new label texts and visibility.
                barFooter.RecalcLayout();
            }
            catch (Exception)
            {

            }

        }

        #endregion Footer

        private void frmMainPage_Load(object sender, EventArgs e)
        {
            Console.WriteLine("App load");
            // set user label
            this.lblFooterCurrentUser.Text = System.Environment.UserName;
        }
    } // class frmMainPage
} // namespace EPR
