namespace EPR {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Resources;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Threading;
    using DevComponents.DotNetBar;
    using DevComponents.AdvTree;

    using EPRLibrary;
    using System.ServiceProcess;
    using System.Management;


    public partial class frmMainPage : Office2007Form, IServerObserver
    {
        #region Member
        private IContainer components = null;
        /// <summary>
        /// The three resource managers are created in Initialize from the embedded resource bases
        /// Message, ProfileSettings and EPR of this assembly; rmEPR supplies the list group
        /// captions.
        /// </summary>
        private ResourceManager rmEPRMessage = null;
        private ResourceManager rmProfileSettings = null;
        private ResourceManager rmEPR = null;
        /// <summary>
        /// Node whose tag drives addProfileNode, addReportNode and showProfileList. Initialize sets
        /// it to the tree root before loadTreeEPR selects its first cell, so it is never null once
        /// start-up has passed that point.
        /// </summary>
        private DevComponents.AdvTree.Node currentNode = null;
        /// <summary>
        /// Set by startLocalServer; stopLocalServer checks it for null because a failure earlier in
        /// Initialize leaves it unset.
        /// </summary>
        private EPRLibrary.EPRServer eprServer = null;
        private string oldReport = null;
        private Object OBJ_MANAGER_LOADING = new Object();
        private bool isManagerLocked = false;
        private ServiceController service = new ServiceController();

        /// <summary>
        /// Filled by loadProfile and read by showProfileList for the delta view, so its content
        /// belongs to whichever profile was loaded last.
        /// </summary>
        private ClsXmlConfig xmlConfig = new ClsXmlConfig();


        /// <summary>
        /// When the flag is set and the object is a report or delta report editor form,
        /// setNodeLocked calls kill on that form.
        /// </summary>
        bool bCreateReportOpen = false;
        object objCreateReportOpen = null;
        /// <summary>
        /// Same scheme for the profile editors: a report definition or delta report definition form
        /// held here is killed by setNodeLocked.
        /// </summary>
        bool bCreateProfileOpen = false;
        object objCreateProfileOpen = null;

        DevComponents.DotNetBar.ToolTip glbToolTip = new DevComponents.DotNetBar.ToolTip();
        #endregion

        #region constructor
        public frmMainPage()
        {
            // Initialize runs before the log delegate is assigned and before showStatus
            // subscribes, so status messages raised during start-up reach no handler from this
            // form.
            InitializeComponent();
            this.Initialize();
            // frmObj is the delegate's Target, which is this form; showStatus uses it to test
            // InvokeRequired and to marshal log calls onto the form's thread.
            this.clsLogFunction = new LogFunction(this.WriteLog);
            this.frmObj = (Form)this.clsLogFunction.Target;
            StatusEvent += new EventHandler(showStatus);
        }
        #endregion

        #region public
        /// <summary>
        /// Static, so every constructed form adds its own showStatus handler; each raise passes a
        /// null sender and null args, and handlers read the text back through Statusmeldung.
        /// </summary>
        public static event EventHandler StatusEvent;

        public static string Statusmeldung
        {
            get { return statusmeldung; }
            // The setter stores the value and then raises StatusEvent directly, so at least one
            // form instance must have subscribed beforehand, as the constructor does.
            set
            {
                statusmeldung = value;
                StatusEvent(null, null);
            }
        }

        #region SetMenuBarDefaultSize
        /// <summary>
        /// Stellt die Breite für die Menübar zurück
        /// </summary>
        private void setMenuBarDefaultSize()
        {
            // Fixed size of 600 by 25 pixels; Refresh redraws the bar so the size takes effect at
            // once.
            this.objMenuBar.Width = 600;
            this.objMenuBar.Height = 25;
            this.objMenuBar.Refresh();
        }
        #endregion

        #region LoadFormStyle
        private void loadFormStyle()
        {
            try
            {
                // Read current style and skin from the settings.
                eStyle s1 = (eStyle)Enum.Parse(typeof(eStyle), Properties.Settings.Default.Style);
                // The Style setting is parsed by enum name; an unknown or empty name makes
                // Enum.Parse throw, which ends in the message box below and leaves the current
                // style unchanged.
                StyleManager.ChangeStyle(s1, System.Drawing.Color.Empty);
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
        }
        #endregion

        #region Initialize
        private void Initialize()
        {
            // Every step sits in one try block: an exception at any point skips all later steps,
            // for example a failing folder creation leaves the tree empty and the server
            // unstarted, and it is only written to the log.
            try
            {
                this.Text = EPRLicenseHelper.getApplicationHeader();

                // Loads the Messagehandler
                rmEPRMessage = new System.Resources.ResourceManager("EPR.Resources.Message",
                System.Reflection.Assembly.GetExecutingAssembly());
                // Loads the ProfileSettingshandler
                rmProfileSettings = new System.Resources.ResourceManager("EPR.Resources.ProfileSettings",
                System.Reflection.Assembly.GetExecutingAssembly());
                // Loads the EPRhandler
                rmEPR = new System.Resources.ResourceManager("EPR.Resources.EPR",
                System.Reflection.Assembly.GetExecutingAssembly());

                // ResourceManager.GetString without a culture argument uses CurrentUICulture, so
                // this line makes the resource lookups below follow the thread's regional culture.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;


                //...............List Group für die Lables für die Profiles
                lvgroupConfiguration = new ListViewGroup(
                    rmEPR.GetString("rmConfigGrp"),
                    rmEPR.GetString("rmReportDefiniton"));
                // ListViewGroup takes the key first and the header second; the configuration and
                // report groups have different keys but share the rmReportDefiniton header text.
                lvgroupReport = new ListViewGroup(
                    rmEPR.GetString("rmReportGrp"),
                    rmEPR.GetString("rmReportDefiniton"));
                lvgroupFSAuditReport = new ListViewGroup(
                        rmEPR.GetString("rmFSAuditGrp"),
                        rmEPR.GetString("rmFSAuditDef"));
                lvgroupADAuditReport = new ListViewGroup(
                    rmEPR.GetString("rmADAuditGrp"),
                    rmEPR.GetString("rmADAuditDef"));
                lvgroupDeltaReport = new ListViewGroup(
                    rmEPR.GetString("rmDeltaReportGrp"),
                    rmEPR.GetString("rmDeltaReportDef"));

                // array of usercontrols
                arUserCtrl[EPRConst.CTRL_SETTINGS] = eprGeneralControl;
                // arUserCtrl is indexed by the EPRConst.CTRL_ constants; getUserControls hands out
                // this same array, so any slot set here is what callers see.
                arUserCtrl[EPRConst.CTRL_GENERAL] = generalTabControl;
                arUserCtrl[EPRConst.CTRL_STORAGE] = eprStoreControl;
                arUserCtrl[EPRConst.CTRL_ANALYZE] = analyzeControl;
                arUserCtrl[EPRConst.CTRL_NOTIFY] = notifyControl;
                arUserCtrl[EPRConst.CTRL_SCHEDULE] = scheduleControl;
                arUserCtrl[EPRConst.CTRL_REPORTVIEWENTRY] = reportViewEntry;
                arUserCtrl[EPRConst.CTRL_COMPARE] = compareControl;

                loadFormStyle();

                // Creates any of the five working folders that is missing;
                // Directory.CreateDirectory also creates missing parent folders.
                string[] aPaths = { EPRConst.Profiles, EPRConst.Results, EPRConst.Audit, EPRConst.AuditFS, EPRConst.AuditAD };
                foreach (string sPath in aPaths)
                {
                    if (!Directory.Exists(sPath))
                        Directory.CreateDirectory(sPath);
                }

              
                // Second delegate/target pair with the same meaning as clsLogFunction and frmObj:
                // the delegate calls WriteLog and its Target is this form.
                write = new LogFunction(this.WriteLog);
                cont = (Form)write.Target;
                eprStoreControl.Mode = 2;

                // DataViews returns the list view to use, so the field is reassigned rather than
                // changed in place.
                lv_ReportSummary = DataViews.initReportListView(lv_ReportSummary);

                // The root carries NodeType.ROOT with ReportType.UNDEFINED; showButtons hides
                // every toolbar button for it.
                this.advTreeEPR.Tag = new EPRNodeTag(this.advTreeEPR.Text, "", NodeType.ROOT, ReportType.UNDEFINED);
                this.advTreeEPR.NodeClick += new EventHandler(this.evtNodeRoot);

                // DEFINITION with REPORT makes showButtons offer create-profile and delete-profile
                // for this node.
                this.nodeReportDefinitions.Tag = new EPRNodeTag(this.nodeReportDefinitions.Text, "", NodeType.DEFINITION, ReportType.REPORT);

                this.nodeReportDefinitions.NodeClick += new EventHandler(this.evtNodeDefinition);

                // currentNode must be set before loadTreeEPR, evtNodeRoot and the button logic
                // run, because they read its Tag.
                this.currentNode = this.advTreeEPR;
                // loadTreeEPR clears and rebuilds the children of nodeReportDefinitions and
                // selects the first cell of currentNode, which is still the root here.
                loadTreeEPR();

                // Calls the root click handler directly with null args so the window opens in the
                // root view, as if the root had been clicked.
                this.evtNodeRoot(this.advTreeEPR, null);

                // Preload NotifySettings
                this.eprGeneralControl.loadEPRSettings();
                // General and notification settings are loaded before saving is enabled, so Save
                // writes loaded values.
                this.eprNotificationControl.loadEPRSettings();
                this.btnSave.Enabled = true;

                // The server starts last, after the tree and settings; any earlier exception means
                // it is never started.
                startLocalServer();
            }
            catch (Exception ex)
            {
                CLogger.Log("Error occurred in Initialize(), frmMainPage" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the field itself, not a copy, so changes to its slots by callers affect this
        /// form.
        /// </summary>
        public UserControl[] getUserControls() {
            return arUserCtrl;
        }
        #endregion

        #region startLocalServer

        private void startLocalServer()
        {
            // Port 9050 is fixed and this form is passed in as the IServerObserver for the server.
            this.eprServer = new EPRLibrary.EPRServer(9050, this);
            CLogger.Log("frmMainPage, local server initialized, port = 9050");
            Console.WriteLine("frmMainPage, local server initialized, port = 9050");

            // start is only called when open returns true; otherwise the server object stays
            // assigned but unstarted, and nothing is logged for the failure.
            if (this.eprServer.open())
            {
                CLogger.Log("frmMainPage, local server opened");
                Console.WriteLine("frmMainPage, local server opened");
                this.eprServer.start();
                CLogger.Log("frmMainPage, local server started");
                Console.WriteLine("frmMainPage, local server started");
            }
        }

        private void stopLocalServer()
        {
            if (this.eprServer != null)
            {
                // stop is called before close, in the reverse order of open and start.
                this.eprServer.stop();
                this.eprServer.close();
            }
        }
        #endregion

        #region checkDefaultDatabase

        /// <summary>
        /// Builds a DBProfile from the EPRSettings singleton and returns true only when DBMethods
        /// reports the configured database as existing.
        /// </summary>
        private bool checkDefaultDatabase()
        {
            bool bRet = false;
            String Message = null;

            try
            {
                String Server = EPRSettings.getInstance().StoreServer;
                String Database = EPRSettings.getInstance().StoreDatabase;

                // Server and database must both be non-empty; either one missing raises the
                // settings error shown in the box below.
                if ((String.IsNullOrEmpty(Server)) || (String.IsNullOrEmpty(Database)))
                    throw new Exception("No default server or database could be fetched.\r\nPlease check your settings and fill it.");

                DBProfile DefaultProfile = new DBProfile();

                // An empty store user name selects Windows authentication; any other name selects
                // SQL login with the stored password. A null user name throws here and ends in the
                // same error box.
                if (EPRSettings.getInstance().StoreUsername.Equals(""))
                {
                    DefaultProfile.IsWindowsAuth = true;
                    DefaultProfile.Security = true;
                }
                else
                {
                    DefaultProfile.IsWindowsAuth = false;
                    DefaultProfile.Security = false;
                    DefaultProfile.User = EPRSettings.getInstance().StoreUsername;
                    DefaultProfile.Password = EPRSettings.getInstance().StorePassword;
                }
                DefaultProfile.Catalog = Database;
                DefaultProfile.Source = Server;

                // The message returned through Message is not used; the box shows the fixed text
                // of this exception instead.
                if (!DBMethods.checkDatabaseExist(DefaultProfile,
                    Database, out Message))
                    throw new Exception("The database does not exists or no connection could be established.");

                bRet = true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // bRet is true only when the database exists and is reachable. On failure the
            // message box is shown and false is returned.
            return bRet;
        }

        #endregion

        #region refreshProfileLock/showProfileList

        #region refreshNodeProfile
        /// <summary>
        /// Liest die Profile und die dazugehoerigen Reports aus
        /// </summary>
        /// <param name="node">Das anzuzeigende Listenelement</param>
        private void refreshNodeProfile(Node node, string nodeName)
        {
            // Reloads one profile's XML and rebuilds its report list and the report lists of all
            // its delta profiles. Every error is swallowed, but the finally block still expands
            // the profile node and its report list and pumps the message queue.
            Node nodeProfile = node;
            try
            {
                // File path is the profiles folder, a backslash, the node name with umlauts
                // replaced, and the XML suffix; the node name must therefore match the profile
                // file name.
                ClsXmlConfig XML = EPRLibrary.XMLHandler.loadProfileXML(EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut(nodeName) + EPRConst.FILE_SUFFIX_XML);

                // Pauses the calling thread for 100 milliseconds before the old report nodes are
                // removed.
                Thread.Sleep(100);

                // Old nodes are removed before refilling; listReports also clears the target, so a
                // profile that fails to load ends up with an empty report list.
                removeReportNodes(nodeProfile);
                fillReportList(XML, nodeProfile);

                removeDeltaReportNodes(nodeProfile);
                Node nodeDeltaList = nodeProfile.Nodes[EPRNodes.NODE_DELTALIST];
                NodeCollection nodes = nodeDeltaList.Nodes;
                // Each delta profile node is refilled from the same XML; fillDeltaReportList skips
                // nodes with one child or fewer.
                for (int i = 0; i < nodes.Count; i++)
                {
                    DevComponents.AdvTree.Node nodeDeltaProfile = nodes[i];
                    fillDeltaReportList(XML, nodeDeltaProfile);
                }

                showReportList();
            }
            catch (Exception)
            {
            }
            finally
            {
                nodeProfile.Expand(eTreeAction.Code);
                nodeProfile.Nodes[EPRNodes.NODE_LIST].Expand(eTreeAction.Code);

                Application.DoEvents();
            }
        }
        #endregion

        #region setNodeLocked
        /// <summary>
        /// The node name of the node was locked or unlocked
        /// </summary>
        /// <param name="bLock">true=locked; false=unlocked</param>
        /// <param name="nodeName">name of node to lock</param>
        /// <param name="bManuel">true=only update tabs, buttons and menu</param>
        public void setNodeLocked(bool bLock, string nodeName, bool bManuel)
        {
            // Exact text match among the direct children of the definitions node; an unknown name
            // leaves the method without doing anything.
            Node nodeProfile = getNodeProfile(nodeName);
            if (nodeProfile != null)
            {
                // With bManuel false the tag, style, expansion and enabled state all change; with
                // true only tabs, buttons, context menu and list refresh below run.
                if (!bManuel)
                {
                    ((EPRNodeTag)nodeProfile.Tag).Locked = bLock;

                    ElementStyle style = new ElementStyle();
                    // Locked profiles are shown orange and collapsed with no expander and
                    // disabled, so their reports cannot be opened; unlocked ones return to white
                    // and expandable.
                    style.BackColor = bLock ? System.Drawing.Color.Orange : System.Drawing.Color.White;
                    nodeProfile.Style = style;
                    nodeProfile.ExpandVisibility = bLock ? eNodeExpandVisibility.Hidden : eNodeExpandVisibility.Visible;
                    nodeProfile.Expanded = false;
                    nodeProfile.Enabled = !bLock;
                    setNodeTitle(nodeProfile);

                    Application.DoEvents();

                    // if the report or profile to lock is just open for edit then close it
                    if (bCreateReportOpen)
                    {
                        if (objCreateReportOpen != null)
                        {
                            if (objCreateReportOpen is frmCreateReport)
                            {
                                frmCreateReport frm = (frmCreateReport)objCreateReportOpen;
                                frm.kill();
                            }
                            else if (objCreateReportOpen is frmCreateDeltaReport)
                            {
                                frmCreateDeltaReport frm = (frmCreateDeltaReport)objCreateReportOpen;
                                frm.kill();
                            }
                        }
                    }

                    if (bCreateProfileOpen)
                    {
                        if (objCreateProfileOpen != null)
                        {
                            if (objCreateProfileOpen is frmCreateReportDefinition)
                            {
                                frmCreateReportDefinition frm = (frmCreateReportDefinition)objCreateProfileOpen;
                                frm.kill();
                            }
                            else if (objCreateProfileOpen is frmCreateDeltaReportDefinition)
                            {
                                frmCreateDeltaReportDefinition frm = (frmCreateDeltaReportDefinition)objCreateProfileOpen;
                                frm.kill();
                            }
                        }
                    }
                }

                // On lock, tabs and buttons are set from this profile's tag no matter which node
                // is selected; because Locked is now true, showButtons disables every button and
                // Save/Cancel.
                if (bLock)
                {
                    showTabs((EPRNodeTag)nodeProfile.Tag);
                    showButtons((EPRNodeTag)nodeProfile.Tag);
                }

                // Context menu items 0 and 2 follow the lock state; item 1 is left as it is.
                this.ctxMenuProfile.Items[0].Enabled = !bLock;
                this.ctxMenuProfile.Items[2].Enabled = !bLock;

                if (!bLock)
                {
                    // The report list is refreshed on a new thread after unlocking. showReportList
                    // fills the list view, so once the window exists the thread hands it to the
                    // UI thread.
                    ThreadStart tsLoadList = delegate()
                    {
                        if (this.lv_ReportSummary.InvokeRequired)
                            this.lv_ReportSummary.Invoke(new MethodInvoker(showReportList));
                        else
                            showReportList();
                    };
                    // Control.Invoke is synchronous, so the worker thread waits until
                    // showReportList has finished on the UI thread and then ends.
                    new Thread(tsLoadList) { Name = "Thread_UpdateNodeReportList" }.Start();
                }

                Application.DoEvents();
            }
        }
        #endregion

        #region removeReportNodes
        /// <summary>
        /// Entfernt alle Knoten zu einem Profile-Node
        /// </summary>
        /// <param name="nodeProfile">Profile Node mit den Reports</param>
        private void removeReportNodes(Node nodeProfile)
        {
            // Clears the report list child of a profile node. Removal runs from the last index
            // down so the indices still to be visited stay valid: with 3 children it removes 2,
            // then 1, then 0. A profile without that child throws and nothing happens.
            try
            {
                Node nodeReportList = nodeProfile.Nodes[EPRNodes.NODE_LIST];
                NodeCollection nodes = nodeReportList.Nodes;
                for (int i = nodes.Count - 1; i >= 0; i--)
                {
                    nodes.RemoveAt(i);
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region removeDeltaReportNodes
        /// <summary>
        /// Entfernt alle Knoten zu einem Profile-Node
        /// </summary>
        /// <param name="nodeProfile">Profile Node mit den Reports</param>
        private void removeDeltaReportNodes(Node nodeProfile)
        {
            // Only the report nodes under each delta profile are removed; the delta profile nodes
            // themselves stay and are refilled by refreshNodeProfile.
            try
            {
                Node nodeDeltaList = nodeProfile.Nodes[EPRNodes.NODE_DELTALIST];
                NodeCollection nodes = nodeDeltaList.Nodes;
                for (int i = 0; i < nodes.Count; i++)
                {
                    Node nodeDeltaProfile = nodes[i];
                    removeReportNodes(nodeDeltaProfile);
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region addNode
        /// <summary>
        /// Fuegt ein neues Profile in die Reportliste ein
        /// </summary>
        /// <param name="text">Namen des Profiles</param>
        private Node addProfileNode(string text)
        {
            Node node = null;
            try
            {
                // The new profile goes under currentNode if it is a definition node, or beside it
                // if it is a profile. For any other node type nodeParent stays null when passed to
                // addNodeReport. Any exception makes the method return null.
                EPRNodeTag tag = (EPRNodeTag)currentNode.Tag;
                Node nodeParent = null;

                switch (tag.NodeType)
                {
                    case NodeType.DEFINITION:
                        nodeParent = currentNode;
                        break;
                    case NodeType.PROFILE:
                        nodeParent = currentNode.Parent;
                        break;

                }
                node = addNodeReport(tag.ProfileName, text, nodeParent, -1, NodeType.PROFILE, tag.ReportType, text);
            }
            catch (Exception) { }
            return node;
        }

        private Node addReportNode(string text)
        {
            Node node = null;
            try
            {
                // Finds the report list that receives the new report from the type of currentNode,
                // then adds a REPORT node that carries the tag's profile and delta names.
                EPRNodeTag tag = (EPRNodeTag)currentNode.Tag;

                Node nodeParent = null;

                switch (tag.NodeType)
                {
                    case NodeType.PROFILE:
                        // A profile with fewer than 2 children counts as having no report list;
                        // the list created then is attached to the profile's parent, not to the
                        // profile itself.
                        nodeParent = currentNode.Nodes.Count < 2 ? null : currentNode.Nodes[(EPRNodes.NODE_LIST)];
                        if (nodeParent == null)
                            nodeParent = addNodeReport(tag.ProfileName, null, currentNode.Parent, -1, NodeType.REPORTLIST, ReportType.REPORT, null);
                        break;
                    case NodeType.CONFIGURATION:
                        // For a configuration node, the node after it is taken to be its report
                        // list.
                        nodeParent = currentNode.NextNode;
                        if (nodeParent == null)
                            nodeParent = addNodeReport(tag.ProfileName, null, currentNode.Parent, -1, NodeType.REPORTLIST, ReportType.REPORT, null);
                        break;
                    case NodeType.REPORTLIST:
                        nodeParent = currentNode;
                        break;
                    case NodeType.REPORT:
                        nodeParent = currentNode.Parent;
                        break;
                }

                node = addNodeReport(tag.ProfileName, tag.DeltaProfileName, nodeParent, -1, NodeType.REPORT, tag.ReportType, text);
                // After a report is added to a REPORT-type list that has no following sibling, a
                // DELTA definition node is added next to currentNode. If no case above matched,
                // nodeParent is null, reading its Tag throws, and the exception is swallowed so
                // node keeps whatever was assigned before the throw.
                if (((EPRNodeTag)nodeParent.Tag).ReportType == ReportType.REPORT && nodeParent.NextNode == null)
                {
                    addNodeReport(tag.ProfileName, null, currentNode.Parent, -1, NodeType.DEFINITION, ReportType.DELTA, null);
                }
            }
            catch (Exception) { }
            return node;
        }
        #endregion

        #region getReportList(XMLProfile)
        /// <summary>
        /// List all reports local and in the database
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        private List<string> getReportList(ClsXmlConfig config)
        {
            // Collects local report names first, one per subfolder of resultPath, then report
            // names from the database. A name found in both places appears twice, and on an error
            // the names gathered so far are returned.
            List<string> list = new List<string>();
            string strMessage = null;
            try
            {
                if (System.IO.Directory.Exists(config.resultPath))
                {

                    DirectoryInfo di = new DirectoryInfo(config.resultPath);
                    DirectoryInfo[] dirs = di.GetDirectories();

                    foreach (DirectoryInfo dir in dirs)
                    {
                        if (dir.Exists)
                        {
                            list.Add(dir.Name);
                        }
                    }
                }
                DataList dataList = DBExec.getReportList(config, ReportType.REPORT, null, out strMessage);
                if (dataList != null)
                {
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        DataReport report = (DataReport)dataList.getValue(i);
                        list.Add(report.getName());
                    }
                }
            }
            catch (Exception)
            {
            }
            return list;
        }
        #endregion

        private void listReports(ClsXmlConfig config, EPRLibrary.ReportType type, Node node, string profileName, string deltaName, string path)
        {
            string strMessage = null;
            try
            {
                // Replaces all children of the list node: local subfolders of path first, then
                // database reports of the given type filtered by deltaName. Each becomes a REPORT
                // node, so a report stored in both places gets two nodes.
                node.Nodes.Clear();

                // all reports local
                if (Directory.Exists(path))
                {

                    DirectoryInfo di = new DirectoryInfo(path);
                    DirectoryInfo[] dirs = di.GetDirectories();

                    foreach (DirectoryInfo dir in dirs)
                    {
                        if (dir.Exists)
                        {
                            addNodeReport(profileName, deltaName, node, -1, NodeType.REPORT, type, dir.Name);
                        }
                    }
                }

                // all reports from the database
                DataList dataList = DBExec.getReportList(config, type, deltaName, out strMessage);
                if (dataList != null)
                {
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        DataReport report = (DataReport)dataList.getValue(i);
                        addNodeReport(profileName, deltaName, node, -1, NodeType.REPORT, type, report.getName());
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the label refreshReports, not under this method's
                // name; nodes added before the error stay in place.
                EPRLibrary.CLogger.Log("Error occurred in refreshReports(), frmMainPage" + ex.Message);
            }
        }

        private void fillReports(ClsXmlConfig config, Node startNode, bool bWithReports)
        {
            // bWithReports chooses whether the report list is filled; the delta definition node is
            // added in either case, so every call adds one more delta node under startNode.
            string profileName = config.profileName;

            // get current reports
            if (bWithReports)
                listReports(config, ReportType.REPORT, startNode.Nodes[EPRNodes.NODE_LIST], profileName, null, config.resultPath);

            // Liste Bericht-Delten
            Node nodeDelta = addNodeReport(profileName, null, startNode, -1, NodeType.DEFINITION, ReportType.DELTA, null);
            if (config.deltaReports != null)
            {
                foreach (ClsXmlDeltaReport xmlDelta in config.deltaReports)
                {
                    string profileNameDelta = xmlDelta.deltaReportName;
                    Node nodeDeltaProfile = addNodeReport(profileName, profileNameDelta, nodeDelta, -1, NodeType.PROFILE, ReportType.DELTA, null);

                    // Delta reports are listed from deltaReportPath in the XML here, while
                    // fillDeltaReportList builds its path from EPRConst.ResultsDelta, so a first
                    // load and a refresh can read different folders.
                    listReports(config, ReportType.DELTA, nodeDeltaProfile.Nodes[EPRNodes.NODE_LIST], profileName, profileNameDelta, xmlDelta.deltaReportPath);
                }
            }
        }

        private void fillReportList(ClsXmlConfig config, Node nodeProfile)
        {
            listReports(config, ReportType.REPORT,
                nodeProfile.Nodes[EPRNodes.NODE_LIST], config.profileName, null, config.resultPath);
        }
        private void fillDeltaReportList(ClsXmlConfig config, Node nodeDeltaProfile)
        {
            EPRNodeTag tag = (EPRNodeTag)nodeDeltaProfile.Tag;
            string name = tag.DeltaProfileName;
            // For profile Sales with delta profile Q1 the path is ResultsDelta\Sales\Q1.
            string path = EPRConst.ResultsDelta + "\\" + config.profileName + "\\" + name;

            // The node needs at least two children before the report list is read; otherwise its
            // reports are left unchanged.
            if (nodeDeltaProfile.Nodes != null && nodeDeltaProfile.Nodes.Count > 1)
                listReports(config, ReportType.DELTA, nodeDeltaProfile.Nodes[EPRNodes.NODE_LIST],
                    config.profileName, name, path);
        }
        #endregion
        #region loadTreeEPR
        /// <summary>
        /// Lädt die Profile Einträge im Nodebaum ein
        /// </summary>
        private void loadTreeEPR()
        {
            try
            {
                // The summary list and all profile nodes are cleared first, so a call fully
                // rebuilds the tree from the profile files on disk.
                this.lv_Summary.Items.Clear();
                this.nodeReportDefinitions.Nodes.Clear();

                List<ClsXmlConfig> list = EPRHelper.getProfileList(EPRConst.Profiles);
                if (list == null)
                    throw new Exception("List of XML configuration is null");

                foreach (ClsXmlConfig config in list)
                {
                    if (config == null)
                        continue;
                    // Profiles without a result path are skipped and get no node at all.
                    if (string.IsNullOrEmpty(config.resultPath))
                        continue;
                    DevComponents.AdvTree.Node nodeReport = addNodeReport(config.profileName, null, nodeReportDefinitions, -1, NodeType.PROFILE, ReportType.REPORT, null);
                    // The locked value is parsed with bool.Parse, which accepts True or False in
                    // any case; any other text throws and, since the catch is outside the loop,
                    // stops loading the remaining profiles. Every unlocked profile also starts a
                    // list refresh thread through setNodeLocked.
                    setNodeLocked(bool.Parse(config.locked), config.profileName, false);
                    fillReports(config, nodeReport, true);
                    Application.DoEvents();
                }
                nodeSettings(nodeReportDefinitions);
                // The first cell of currentNode is selected in code, which is the root during
                // start-up.
                this.currentNode.SetSelectedCell(this.currentNode.Cells[0], eTreeAction.Code);
            }
            catch (Exception e)
            {
                EPRLibrary.CLogger.Log("Error occurred in refreshDefinitions(), frmMainPage" + e.Message);
            }
        }
        #endregion
        #region showProfileList
        /// <summary>
        /// Stellt die Profile im Datenraster dar
        /// </summary>
        private void showProfileList()
        {
            try
            {
                // REPORT shows all profiles; DELTA first loads the tag's profile into xmlConfig
                // and shows its delta profiles. Other report types leave the list unchanged, and a
                // failed load is only logged.
                EPRNodeTag tag = (EPRNodeTag)currentNode.Tag;
                switch (tag.ReportType)
                {
                    case ReportType.REPORT:
                        lv_Summary = DataViews.getListProfiles(lv_Summary);
                        break;
                    case ReportType.DELTA:
                        if (!loadProfile(tag.ProfileName))
                            throw new Exception("XML Configuration is null!");
                        lv_Summary = DataViews.getListDeltaProfiles(lv_Summary, xmlConfig);
                        break;
                }
            }
            catch (Exception e)
            {
                EPRLibrary.CLogger.Log("Error occurred in showProfileList(), frmMainPage" + e.Message);
            }
            finally
            {
                // Whatever is shown, delete-profile is disabled until something is selected and
                // the summary panel is made visible.
                this.btnDeleteProfile.Enabled = false;
                this.tbPanel_Summary.Visible = true;
                Application.DoEvents();
            }
        }
        #endregion
        #region getNodeProfile
        /// <summary>
        /// Gibt den Node zu einem Profile zurueck
        /// </summary>
        /// <param name="profileName">Profil</param>
        /// <returns>Node</returns>
        private DevComponents.AdvTree.Node getNodeProfile(string profileName)
        {
            Node node = null;
            try
            {
                // Linear search over the direct children of the definitions node; String.Equals is
                // ordinal and case-sensitive, and the first match wins.
                int coll = nodeReportDefinitions.Nodes.Count;
                for (int i = 0; i < coll; i++)
                {
                    Node n = nodeReportDefinitions.Nodes[i];
                    if (nodeReportDefinitions.Nodes[i].Text.Equals(profileName))
                    {
                        node = nodeReportDefinitions.Nodes[i];
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("getNodeProfile: ex=" + e.Message);
            }
            return node;
        }

        private DevComponents.AdvTree.Node getNodeDeltaProfile(string profileName, string deltaProfile)
        {
            Node node = null;
            try
            {
                // Returns null when the profile is missing or has fewer than 3 children, because
                // then no delta list is taken to exist; otherwise it searches that list by exact
                // text.
                Node nodeProfile = getNodeProfile(profileName);
                if (nodeProfile == null)
                    throw new Exception("Profile node '" + profileName + "' not found");
                if (nodeProfile.Nodes.Count < 3)
                    throw new Exception("No delta profiles defined");
                nodeProfile = nodeProfile.Nodes[EPRNodes.NODE_DELTALIST];
                int coll = nodeProfile.Nodes.Count;
                for (int i = 0; i < coll; i++)
                {
                    if (nodeProfile.Nodes[i].Text.Equals(deltaProfile))
                    {
                        node = nodeProfile.Nodes[i];
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return node;
        }

        private DevComponents.AdvTree.Node getNodeReport(DevComponents.AdvTree.Node parent, string reportName)
        {
            Node node = null;
            try
            {
                // A null parent or no match returns null; the caller gets no error either way.
                if (parent == null)
                    throw new Exception("Reportlist node not found");

                int coll = parent.Nodes.Count;
                for (int i = 0; i < coll; i++)
                {
                    if (parent.Nodes[i].Text.Equals(reportName))
                    {
                        node = parent.Nodes[i];
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return node;
        }

        private int getNodeReportIndex(DevComponents.AdvTree.Node parent, string reportName)
        {
            // Returns the child position of the first report with exactly this text, or -1 when
            // the parent is null or no child matches.
            int index = -1;
            try
            {
                if (parent == null)
                    throw new Exception("Reportlist node not found");

                int coll = parent.Nodes.Count;
                for (int i = 0; i < coll; i++)
                {
                    if (parent.Nodes[i].Text.Equals(reportName))
                    {
                        index = i;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return index;
        }
        #endregion
        #region showStatus
        /// <summary>
        /// Zeigt die Statusmeldung im LogForm an
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="arg"></param>
        private void showStatus(object obj, EventArgs arg)
        {
            // Called through StatusEvent from any thread; Invoke runs the log delegate
            // synchronously on the form's thread when needed, and direct calls are used on that
            // thread.
            Console.WriteLine("Statusmeldung: " + Statusmeldung);
            try
            {
                if (frmObj.InvokeRequired)
                    frmObj.Invoke(clsLogFunction, Statusmeldung);
                else
                    clsLogFunction(Statusmeldung);
            }
            catch (Exception e)
            {
                EPRLibrary.CLogger.Log("Error occurred in showStatus(), frmMainPage" + e.Message);
            }
        }
        #endregion

        #region WriteLog
        /// <summary>
        /// Target of both log delegates; showStatus passes each status text here on the form's
        /// thread.
        /// </summary>
        public void WriteLog(string strLog)
        {
            try
            {
                if (strLog != null || strLog != string.Empty)
                {
                    strLog += "\n";
                }
            }
            catch (Exception e)
            {
                EPRLibrary.CLogger.Log("Error occurred in WriteLog(), frmMainPage" + e.Message);
            }
        }
        #endregion

        #region AktualisiereButtonBar
        /// <summary>
        /// Argument order for both button helpers: clone, create delta, create profile, delete
        /// profile, delete report, run, refresh. Visibility and enabled state are set separately,
        /// so a button can be shown greyed out.
        /// </summary>
        private void visibleButtonBarButtons(bool bClone, bool bCreateDelta, bool bCreateProfile, bool bDelete, bool bDeleteReport, bool bRun, bool bRefresh)
        {
            this.btnClone.Visible = bClone;
            this.btnCreateDeltaProfile.Visible = bCreateDelta;
            this.btnCreateProfile.Visible = bCreateProfile;
            this.btnDeleteProfile.Visible = bDelete;
            this.btnDeleteReport.Visible = bDeleteReport;
            this.btnRun.Visible = bRun;
            this.btnRefresh.Visible = bRefresh;
        }

        private void enableButtonBarButtons(bool bClone, bool bCreateDelta, bool bCreateProfile, bool bDelete, bool bDeleteReport, bool bRun, bool bRefresh)
        {
            this.btnClone.Enabled = bClone;
            this.btnCreateDeltaProfile.Enabled = bCreateDelta;
            this.btnCreateProfile.Enabled = bCreateProfile;
            this.btnDeleteProfile.Enabled = bDelete;
            this.btnDeleteReport.Enabled = bDeleteReport;
            this.btnRun.Enabled = bRun;
            this.btnRefresh.Enabled = bRefresh;
        }

        /// <summary>
        /// Maps node type and report type to Save/Cancel and the toolbar. Example: a report profile
        /// shows and enables clone, delete profile and run, with Save/Cancel on. Refresh stays
        /// hidden in every case, and unknown combinations change only what the outer case sets.
        /// </summary>
        public void showButtons(EPRNodeTag tag)
        {
            switch (tag.NodeType)
            {
                case NodeType.ROOT:
                    enableSaveCancel(true);
                    // For the root the buttons are hidden, but their enabled state stays as it
                    // was.
                    visibleButtonBarButtons(false, false, false, false, false, false, false);
                    break;
                case NodeType.DEFINITION:
                    enableSaveCancel(false);
                    switch (tag.ReportType)
                    {
                        case ReportType.REPORT:
                            visibleButtonBarButtons(false, false, true, true, false, false, false);
                            enableButtonBarButtons(false, false, true, true, false, false, false);
                            break;
                        case ReportType.DELTA:
                            visibleButtonBarButtons(false, true, false, true, false, false, false);
                            enableButtonBarButtons(false, true, false, true, false, false, false);
                            break;
                    }
                    break;
                case NodeType.PROFILE:
                    enableSaveCancel(true);
                    switch (tag.ReportType)
                    {
                        case ReportType.REPORT:
                            visibleButtonBarButtons(true, false, false, true, false, true, false);
                            enableButtonBarButtons(true, false, false, true, false, true, false);
                            break;
                        case ReportType.DELTA:
                            visibleButtonBarButtons(false, false, false, true, false, true, false);
                            enableButtonBarButtons(false, false, false, true, false, true, false);
                            break;
                    }
                    break;
                case NodeType.CONFIGURATION:
                    enableSaveCancel(true);
                    switch (tag.ReportType)
                    {
                        case ReportType.REPORT:
                            visibleButtonBarButtons(true, false, false, false, false, true, false);
                            enableButtonBarButtons(true, false, false, false, false, true, false);
                            break;
                        case ReportType.DELTA:
                            // In the delta configuration view clone is shown but disabled, the
                            // only case where visible and enabled differ.
                            visibleButtonBarButtons(true, false, false, false, false, true, false);
                            enableButtonBarButtons(false, false, false, false, false, true, false);
                            break;
                    }
                    break;
                case NodeType.REPORTLIST:
                    enableSaveCancel(false);
                    switch (tag.ReportType)
                    {
                        case ReportType.REPORT:
                            visibleButtonBarButtons(false, false, false, false, true, false, false);
                            enableButtonBarButtons(false, false, false, false, true, false, false);
                            break;
                        case ReportType.DELTA:
                            visibleButtonBarButtons(false, true, false, false, true, false, false);
                            enableButtonBarButtons(false, true, false, false, true, false, false);
                            break;
                    }
                    break;
                case NodeType.REPORT:
                    enableSaveCancel(false);
                    visibleButtonBarButtons(false, false, false, false, true, false, false);
                    enableButtonBarButtons(false, false, false, false, true, false, false);
                    break;
            }
            // A locked tag overrides the table above: Save/Cancel and every button are disabled
            // while visibility stays as just set.
            if (tag.Locked)
            {
                enableSaveCancel(false);
                enableButtonBarButtons(false, false, false, false, false, false, false);
            }

            this.objMenuBar.Refresh();
        }
        #endregion

        #endregion

    }

}
