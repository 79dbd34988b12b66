/*
 * Edits where results are stored: either a SQL Server database (server, database name, Windows or
 * SQL login) or a report folder with a retention period in days. loadEPRSettings copies the shared
 * EPRSettings instance into the controls, and saveEPRSettings copies the controls back and writes
 * them. fillValues and getProfileStoreInfo do the same job against per-profile XML config objects.
 * The radio-styled boxes chkDatabase and chkFile decide which group panel is enabled. The
 * connection, test and create buttons build their requests from the current control values through
 * generateDBProfile. Mode (MODE_EPR or MODE_STORE) changes how a browsed folder path is built and
 * whether the retention input is active.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace EPR {
    public class EPRGeneralControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// Values for Mode; MODE_STORE appends ProfileName to a browsed result path and disables
        /// the retention input, while any other value behaves as MODE_EPR.
        /// </summary>
        public const int MODE_EPR = 1;
        public const int MODE_STORE = 2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDatabase;
        private DevComponents.DotNetBar.ButtonX btnTestConnection;
        private DevComponents.DotNetBar.LabelX lblInfoFolder;
        private DevComponents.DotNetBar.Controls.GroupPanel boxFileConfig;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private DevComponents.DotNetBar.LabelX lblFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFolder;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbServer;
        private DevComponents.DotNetBar.Controls.GroupPanel boxServerConfig;
        private DevComponents.DotNetBar.LabelX lblDatabase;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkWindowsAuth;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUsername;
        private DevComponents.DotNetBar.LabelX lblPassword;
        private DevComponents.DotNetBar.LabelX lblUsername;
        private DevComponents.DotNetBar.LabelX lblServer;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
        private DevComponents.DotNetBar.Controls.GroupPanel boxStoreSystem;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFile;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDatabase;
        private DevComponents.DotNetBar.LabelX lblFilesMaxAge;
        private DevComponents.Editors.IntegerInput intPreserveDays;
        private DevComponents.DotNetBar.PanelEx panelSettingsStore;
        private DevComponents.DotNetBar.ButtonX btnTestDatabase;
        private DevComponents.DotNetBar.ButtonX btnCreateDatabase;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX lblInfoSQLRefresh;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX1;

        /// <summary>
        /// rmProfileSettings supplies the default database name at construction; resManager
        /// supplies the browse description and the connection result texts.
        /// </summary>
        System.Resources.ResourceManager rmProfileSettings = null;
        System.Resources.ResourceManager resManager = null;
        /// <summary>
        /// ProfileName is joined onto the default folder in chkFile_CheckedChanged and onto the
        /// browsed path in store mode; fillValues sets it from the loaded config.
        /// </summary>
        String profileName = String.Empty;

        public String ProfileName {
            get { return (profileName); }
            set { profileName = value; }
        }

        /// <summary>
        /// Edit flag exposed through isEdited and cleared by setUnEdit.
        /// </summary>
        bool bEdited = false;
        int mode = MODE_EPR;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The resource managers are created after InitializeComponent, so the designer code cannot
        /// use them, but the lines below can.
        /// </summary>
        public EPRGeneralControl() {
            InitializeComponent();

            resManager = new System.Resources.ResourceManager("EPR.Resources.Message", System.Reflection.Assembly.GetExecutingAssembly());
            rmProfileSettings = new System.Resources.ResourceManager("EPR.Resources.ProfileSettings", System.Reflection.Assembly.GetExecutingAssembly());

            // txtDatabase is read-only in the designer, so the database name is set only in code:
            // here, and in loadEPRSettings and fillValues.
            txtDatabase.Text = rmProfileSettings.GetString("rmDbName");
            chkWindowsAuth.Checked = true;
        }

        public bool isEdited() {
            return (bEdited);
        }

        public void setUnEdit() {
            bEdited = false;
        }

        /// <summary>
        /// Setting Mode disables the folder label, text box and browse button and hides their info
        /// icon in every mode. DoEvents lets the enable changes repaint before the setter returns.
        /// </summary>
        public int Mode {
            get { return (mode); }
            set {
                mode = value;

                lblFolder.Enabled = false;
                txtFolder.Enabled = false;
                btnBrowse.Enabled = false;
                lblInfoFolder.Visible = false;

                // b is false only for MODE_STORE, so the retention input stays enabled for
                // MODE_EPR and for any other value.
                bool b = mode == MODE_STORE ? false : true;
                intPreserveDays.Enabled = b;
                lblFilesMaxAge.Enabled = b;

                System.Windows.Forms.Application.DoEvents();
            }
        }


        public void enableGroupStoreSystem(bool b) {
            boxStoreSystem.Enabled = b;
        }

        /// <summary>
        /// A failed read() throws before the try block, so that exception reaches the caller. Any
        /// exception while copying the values is swallowed and the method returns false, possibly
        /// leaving the controls partly filled.
        /// </summary>
        public bool loadEPRSettings() {
            bool bRet = false;

            if (!EPR.EPRSettings.getInstance().read())
                throw new Exception();
            try {
                // Each box is checked only on an exact store-type match; a value that is neither
                // DATABASE nor FILE leaves both unchecked.
                chkDatabase.Checked = EPR.EPRSettings.getInstance().Storage == EPRLibrary.StoreType.DATABASE ? true : false;
                chkFile.Checked = EPR.EPRSettings.getInstance().Storage == EPRLibrary.StoreType.FILE ? true : false;

                String savedSqlServer = EPRSettings.getInstance().StoreServer;
                // The combo is reduced to the one saved server and selected, so the name shows
                // without a network scan. Because the list is no longer empty, cmbServer_DropDown
                // will not enumerate afterwards, and only Refresh does.
                this.cmbServer.Items.Clear();
                this.cmbServer.Items.Add(EPRSettings.getInstance().StoreServer);                
                this.cmbServer.SelectedItem = cmbServer.Items[0];

                txtDatabase.Text = EPR.EPRSettings.getInstance().StoreDatabase;
                chkWindowsAuth.Checked = EPRSettings.getInstance().WindowsAuthentication;
                txtUsername.Text = EPRSettings.getInstance().StoreUsername;
                txtPassword.Text = EPRSettings.getInstance().StorePassword;
                // The folder box shows the results constant rather than a stored path, matching
                // what saveEPRSettings writes as StoreFile.
                txtFolder.Text = EPRLibrary.EPRConst.Results;

                intPreserveDays.Value = EPRSettings.getInstance().FileMaxAge;

                bRet = true;
            }
            catch (Exception e) {
            }
            return (bRet);
        }

        /// <summary>
        /// Storage becomes DATABASE only when chkDatabase is checked; with both boxes unchecked it
        /// is saved as FILE. The return value and message come from write(). An exception puts its
        /// text in message and returns false.
        /// </summary>
        public bool saveEPRSettings(out String message) {
            bool bRet = false;

            message = null;
            try {
                EPRSettings.getInstance().Storage = chkDatabase.Checked ? EPRLibrary.StoreType.DATABASE : EPRLibrary.StoreType.FILE;

                string test = cmbServer.Text;

                EPRSettings.getInstance().StoreServer = cmbServer.Text;
                EPRSettings.getInstance().StoreDatabase = txtDatabase.Text;
                EPRSettings.getInstance().WindowsAuthentication = chkWindowsAuth.Checked;
                EPRSettings.getInstance().StoreUsername = txtUsername.Text;
                EPRSettings.getInstance().StorePassword = txtPassword.Text;
                EPRSettings.getInstance().StoreFile = EPRLibrary.EPRConst.Results;
                EPRSettings.getInstance().FileMaxAge = intPreserveDays.Value;

                bRet = EPRSettings.getInstance().write(out message);
            }
            catch (Exception e) {
                message = e.Message;
            }

            return (bRet);
        }

        /// <summary>
        /// Runs the server scan on the calling thread behind a wait cursor, with Refresh and the
        /// combo disabled so they cannot start a second scan. The old list is cleared first, and a
        /// null result leaves it empty. Errors go to a message box, and the finally block
        /// re-enables both controls in every case.
        /// </summary>
        public void enumerateServerNames() {
                    try {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        btnRefresh.Enabled = false;
                        this.cmbServer.Enabled = false;
                        this.cmbServer.Items.Clear();

                        System.Collections.Generic.List<String> servers = EPRLibrary.DBExec.EnumerateServers();

                        if (servers != null) {
                            foreach (var server in servers) {
                                this.cmbServer.Items.Add(server);

                            }
                        }
                    }
                    catch (Exception ex) {
                        DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
                    }
                    finally {
                        btnRefresh.Enabled = true;
                        this.cmbServer.Enabled = true;
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
        }

        /// <summary>
        /// Leaves txtDatabase and intPreserveDays untouched. Unchecking chkWindowsAuth here raises
        /// its CheckedChanged handler if it was checked, which enables the credential boxes and
        /// disables the test and create buttons.
        /// </summary>
        public void clearValues() {            
                        chkDatabase.Checked = chkFile.Checked = chkWindowsAuth.Checked = false;

                        txtFolder.Text = cmbServer.Text = txtUsername.Text = txtPassword.Text = "";
        }

        /// <summary>
        /// Returns an object with only default fields when file storage is selected. Database mode
        /// fills the server, the database and the login.
        /// </summary>
        public ClsXmlSqlData getProfileStoreInfo() {
            ClsXmlSqlData ret = new ClsXmlSqlData();
            ClsXmlSqlDataAuthentication auth = new ClsXmlSqlDataAuthentication();

            try {
                String configType = "File";
                if (chkDatabase.Checked) {
                    configType = "Database";
                    // These strings are what fillValues compares against: "WindowsAuthentication"
                    // restores the box as checked, and any other type restores it unchecked.
                    String authenticationType = chkWindowsAuth.Checked ? "WindowsAuthentication" : "SQL Authentication";

                    auth.password = txtPassword.Text;
                    auth.username = txtUsername.Text;
                    auth.type = authenticationType;
                    ret.authentication = auth;
                    ret.database = txtDatabase.Text;
                    ret.serverName = cmbServer.Text;
                }
            }
            catch {
                ret = null;
            }

            return (ret);
        }

        /// <summary>
        /// Clears first so fields missing from the config do not keep earlier values. A null
        /// storeSystem or configType throws, and the exception is shown in a message box; the
        /// fields set before it keep their new values.
        /// </summary>
        public void fillValues(ClsXmlConfig config) {
            try {
                clearValues();

                ProfileName = config.profileName;
                txtFolder.Text = config.resultPath;

                // Both comparisons are exact and case-sensitive; an unknown type leaves both boxes
                // unchecked.
                chkFile.Checked = config.storeSystem.configType.Equals("File");
                chkDatabase.Checked = config.storeSystem.configType.Equals("Database");

                if (null != config.storeSystem.sqlData) {
                    cmbServer.Text = config.storeSystem.sqlData.serverName;
                    txtDatabase.Text = config.storeSystem.sqlData.database;

                    if (null != config.storeSystem.sqlData.authentication) {
                        // A null authentication type is treated as SQL login.
                        chkWindowsAuth.Checked = config.storeSystem.sqlData.authentication.type == null ? false : config.storeSystem.sqlData.authentication.type.Equals("WindowsAuthentication");
                        txtUsername.Text = config.storeSystem.sqlData.authentication.username;
                        txtPassword.Text = config.storeSystem.sqlData.authentication.password;
                    }
                }

                // Retention days come from the global settings, not from the profile config.
                intPreserveDays.Value = EPR.EPRSettings.getInstance().FileMaxAge;
            }
            catch(Exception e) {
                DevComponents.DotNetBar.MessageBoxEx.Show(e.Message);
            }
        }

        /// <summary>
        /// Uses the same mapping as getProfileStoreInfo and saveEPRSettings: anything but a checked
        /// database box counts as "File".
        /// </summary>
        public String getProfileConfigType() {
            return (chkDatabase.Checked ? "Database" : "File");
        }

        /// <summary>
        /// Returns the selected list item, not the typed text, so it can differ from the
        /// cmbServer.Text value that the save and test methods use.
        /// </summary>
        public String getProfileServerName() {
            return ((String)cmbServer.SelectedItem);
        }

        public String getProfileDatabaseName() {
            return (txtDatabase.Text);
        }

        public String getProfileResultPath() {
            return (txtFolder.Text);
        }

        public void setProfileResultPath(String path) {
            txtFolder.Text = path;
        }

        /// <summary>
        /// An empty server name throws inside the try, so the method returns false with message
        /// still null. With Windows authentication, username and password are passed as null. The
        /// finally block enables btnTestDatabase only after a successful connection, so a database
        /// check first needs a passing connection test. It copies the library's error text into
        /// message when one was set.
        /// </summary>
        public bool testConnection(out String message) {
            bool bRet = false;
            String errorMessage = null;

            message = null;
            try {
                if (string.IsNullOrEmpty(cmbServer.Text))
                    throw new Exception("No server name defined!");

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                String server = cmbServer.Text;
              
                String username = chkWindowsAuth.Checked ? null : txtUsername.Text;
                String password = chkWindowsAuth.Checked ? null : txtPassword.Text;

                bRet = EPRLibrary.DBMethods.testConnection(chkWindowsAuth.Checked, server, "", true, username, password, true, out errorMessage);

            }
            catch (Exception e) {
            }
            finally {
                btnTestDatabase.Enabled = bRet;
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.Application.DoEvents();
                if (null != errorMessage)
                    message = errorMessage;
            }
            return (bRet);
        }

        /// <summary>
        /// Checks for the database named in txtDatabase using a profile rebuilt from the controls.
        /// An empty server or any exception yields false.
        /// </summary>
        public bool testDatabase(EPRLibrary.DBProfile profile) {
            bool bRet = false;
            String message = null;

            try {
                if (string.IsNullOrEmpty(cmbServer.Text))
                    throw new Exception("No server name defined!");
                
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                String username = chkWindowsAuth.Checked ? null : txtUsername.Text;
                String password = chkWindowsAuth.Checked ? null : txtPassword.Text;

                bRet = EPRLibrary.DBMethods.checkDatabaseExist(generateDBProfile(), txtDatabase.Text, out message);
            }
            catch (Exception e) {
            }
            finally {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.Application.DoEvents();
            }
            return (bRet);
        }

        /// <summary>
        /// message stays null when the server is empty or an exception is caught; otherwise it
        /// carries checkCreateDatabase's text.
        /// </summary>
        public bool createDatabase(out String message, EPRLibrary.DBProfile profile) {
            bool bRet = false;

            message = null;

            try {
                if (string.IsNullOrEmpty(cmbServer.Text))
                    throw new Exception("No server name defined!");


                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                String username = chkWindowsAuth.Checked ? null : txtUsername.Text;
                String password = chkWindowsAuth.Checked ? null : txtPassword.Text;

                bRet = EPRLibrary.DBMethods.checkCreateDatabase(generateDBProfile(), txtDatabase.Text, out message);
            }
            catch (Exception e) {
            }
            finally {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.Application.DoEvents();
            }
            return (bRet);
        }

        /// <summary>
        /// With Windows authentication, IsWindowsAuth and Security are both true and no credentials
        /// are set. Otherwise empty username or password boxes leave those DBProfile properties at
        /// their defaults rather than empty strings.
        /// </summary>
        private EPRLibrary.DBProfile generateDBProfile() {
            EPRLibrary.DBProfile profile = new EPRLibrary.DBProfile();

            try {
                profile.IsWindowsAuth = chkWindowsAuth.Checked;
                profile.Security = chkWindowsAuth.Checked;

                if (!profile.IsWindowsAuth) {
                    if (!txtUsername.Text.Equals(""))
                        profile.User = txtUsername.Text;
                    if (!txtPassword.Text.Equals(""))
                        profile.Password = txtPassword.Text;
                }

                profile.Source = cmbServer.Text;
                profile.Catalog = txtDatabase.Text;
            }
            catch (Exception e) {

            }

            return (profile);
        }

        #region GUI Callback

        /// <summary>
        /// The dialog starts at the current folder, or at the desktop root when the box is empty.
        /// "\Result\" is appended to the chosen folder, plus ProfileName in store mode: choosing
        /// C:\Data with profile P1 gives C:\Data\Result\P1. The directory is created if missing,
        /// and failures such as denied creation are shown in a message box.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e) {
            try {
                System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();

                if (string.IsNullOrEmpty(txtFolder.Text.ToString()))
                    fbd.RootFolder = Environment.SpecialFolder.Desktop;
                else
                    fbd.SelectedPath = txtFolder.Text;

                fbd.ShowNewFolderButton = false;
                fbd.Description = resManager.GetString("rm_SelectFolderToAnalyse");

                if (System.Windows.Forms.DialogResult.OK == fbd.ShowDialog()) {
                    String path = fbd.SelectedPath.ToString() + "\\Result\\";

                    if (mode == MODE_STORE)
                        path += ProfileName;

                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);


                    if (!di.Exists)
                        di.Create();

                    txtFolder.Text = di.FullName;

                }
            }
            catch (Exception ex) {
                DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only the checked transition acts; unchecking leaves the panels to chkDatabase's handler.
        /// An existing folder value is kept. With ProfileName "P1" the default becomes the results
        /// constant followed by "\P1"; with no profile name it is the constant alone.
        /// </summary>
        private void chkFile_CheckedChanged(object sender, EventArgs e) {
            if (chkFile.Checked) {
                boxServerConfig.Enabled = false;
                boxFileConfig.Enabled = true;

                if (string.IsNullOrEmpty(txtFolder.Text.Trim())) {
                    // Default path is the profile's subfolder of the results constant.
                    txtFolder.Text = EPRLibrary.EPRConst.Results + (!string.IsNullOrEmpty(ProfileName) ? "\\" + ProfileName : "");
                }

            }
        }

        /// <summary>
        /// Mirror of chkFile_CheckedChanged: only checking the box switches the enabled panel.
        /// </summary>
        private void chkDatabase_CheckedChanged(object sender, EventArgs e) {
            if (chkDatabase.Checked) {
                boxFileConfig.Enabled = false;
                boxServerConfig.Enabled = true;
            }
        }

        /// <summary>
        /// Credentials are editable only for SQL login. Both database buttons are disabled on every
        /// toggle, so a new connection test must pass before testing or creating with the changed
        /// login.
        /// </summary>
        private void chkWindowsAuth_CheckedChanged(object sender, EventArgs e) {
            lblPassword.Enabled = lblUsername.Enabled = chkWindowsAuth.Checked ? false : true;
            txtPassword.Enabled = txtUsername.Enabled = chkWindowsAuth.Checked ? false : true;

            btnTestDatabase.Enabled = false;
            btnCreateDatabase.Enabled = false;

        }

        /// <summary>
        /// The text reflects success or failure, but the caption and icon show an error whenever
        /// testConnection returned a message, even if the connection succeeded.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e) {
            try {
                String message = null;
                bool result = testConnection(out message);
                String text = result ? resManager.GetString("rm_ConnectionSuccess") : resManager.GetString("rm_ConnectionFailed");
                String caption = message != null ? "Error" : "Information";
                System.Windows.Forms.MessageBoxIcon icon = message != null ? System.Windows.Forms.MessageBoxIcon.Error : System.Windows.Forms.MessageBoxIcon.Information;
                text += message != null ? "\r\n" + message : "";

                DevComponents.DotNetBar.MessageBoxEx.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, icon);
            }
            catch (Exception ex) {
                DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// A missing database enables Create Database; an existing one keeps it disabled.
        /// </summary>
        private void btnTestDatabase_Click(object sender, EventArgs e) {
            try {

                bool result = testDatabase(generateDBProfile());
                String text = result ? "The database exists!" : "The database does not exists!";
                btnCreateDatabase.Enabled = !result;

                String caption = !result ? "Error" : "Information";
                System.Windows.Forms.MessageBoxIcon icon = (!result) ? System.Windows.Forms.MessageBoxIcon.Error : System.Windows.Forms.MessageBoxIcon.Information;

                DevComponents.DotNetBar.MessageBoxEx.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, icon);
            }
            catch (Exception ex) {
                DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// After a successful creation the button is disabled; after a failure it stays enabled for
        /// another try, and the library message is appended to the text.
        /// </summary>
        private void btnCreateDatabase_Click(object sender, EventArgs e) {
            String message = null;
            try {

                bool result = createDatabase(out message, generateDBProfile());
                String text = result ? "The database could be created successfully!" : "The database could not be created!";

                if (!result)
                    text += "\r\n" + (message != null ? message : "");

                btnCreateDatabase.Enabled = !result;

                String caption = !result ? "Error" : "Information";
                System.Windows.Forms.MessageBoxIcon icon = (!result) ? System.Windows.Forms.MessageBoxIcon.Error : System.Windows.Forms.MessageBoxIcon.Information;

                DevComponents.DotNetBar.MessageBoxEx.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, icon);
            }
            catch (Exception ex) {
                DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            }
        }

        /// <summary>
        /// Scans only when the list is empty, so the first drop-down triggers the scan and later
        /// ones reuse its result.
        /// </summary>
        private void cmbServer_DropDown(object sender, EventArgs e) {
            if (cmbServer.Items.Count == 0) {
                this.enumerateServerNames();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            this.enumerateServerNames();
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components holds designer-created components that need disposal; it is disposed only
            // on the disposing path, before the base class cleans up.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: panelSettingsStore holds boxStoreSystem, which holds the two
        /// store boxes and the server and file group panels. It sets the starting state: database
        /// storage and Windows authentication checked, the file panel and credential boxes
        /// disabled, both database buttons disabled, the database and folder boxes read-only, and
        /// retention at 7 with a minimum of 0.
        /// </summary>
        private void InitializeComponent() {
            this.txtDatabase = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnTestConnection = new DevComponents.DotNetBar.ButtonX();
            this.lblInfoFolder = new DevComponents.DotNetBar.LabelX();
            this.boxFileConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.intPreserveDays = new DevComponents.Editors.IntegerInput();
            this.lblFilesMaxAge = new DevComponents.DotNetBar.LabelX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.lblFolder = new DevComponents.DotNetBar.LabelX();
            this.txtFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbServer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.boxServerConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.lblInfoSQLRefresh = new DevComponents.DotNetBar.LabelX();
            this.btnCreateDatabase = new DevComponents.DotNetBar.ButtonX();
            this.btnTestDatabase = new DevComponents.DotNetBar.ButtonX();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.lblDatabase = new DevComponents.DotNetBar.LabelX();
            this.chkWindowsAuth = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUsername = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.lblUsername = new DevComponents.DotNetBar.LabelX();
            this.lblServer = new DevComponents.DotNetBar.LabelX();
            this.boxStoreSystem = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDatabase = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelSettingsStore = new DevComponents.DotNetBar.PanelEx();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.boxFileConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intPreserveDays)).BeginInit();
            this.boxServerConfig.SuspendLayout();
            this.boxStoreSystem.SuspendLayout();
            this.panelSettingsStore.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDatabase
            // 
            // 
            // 
            // 
            this.txtDatabase.Border.Class = "TextBoxBorder";
            this.txtDatabase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDatabase.Location = new System.Drawing.Point(109, 51);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.ReadOnly = true;
            this.txtDatabase.Size = new System.Drawing.Size(261, 20);
            this.txtDatabase.TabIndex = 58;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestConnection.BackColor = System.Drawing.Color.White;
            this.btnTestConnection.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTestConnection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTestConnection.Location = new System.Drawing.Point(378, 52);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(93, 23);
            this.btnTestConnection.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnTestConnection.TabIndex = 57;
            this.btnTestConnection.Text = "Test Connection";
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // lblInfoFolder
            // 
            this.lblInfoFolder.BackgroundImage = global::EPR.Properties.Resources.information2_16x16;
            this.lblInfoFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblInfoFolder.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblInfoFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInfoFolder.Location = new System.Drawing.Point(442, 25);
            this.lblInfoFolder.Name = "lblInfoFolder";
            this.lblInfoFolder.Size = new System.Drawing.Size(17, 19);
            this.lblInfoFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.superTooltip1.SetSuperTooltip(this.lblInfoFolder, new DevComponents.DotNetBar.SuperTooltipInfo("Browse", "", "Lets you browse for the desired Folder using a default folder browser.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblInfoFolder.TabIndex = 15;
            // 
            // boxFileConfig
            // 
            this.boxFileConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.boxFileConfig.Controls.Add(this.labelX1);
            this.boxFileConfig.Controls.Add(this.intPreserveDays);
            this.boxFileConfig.Controls.Add(this.lblInfoFolder);
            this.boxFileConfig.Controls.Add(this.lblFilesMaxAge);
            this.boxFileConfig.Controls.Add(this.btnBrowse);
            this.boxFileConfig.Controls.Add(this.lblFolder);
            this.boxFileConfig.Controls.Add(this.txtFolder);
            this.boxFileConfig.Enabled = false;
            this.boxFileConfig.Location = new System.Drawing.Point(3, 261);
            this.boxFileConfig.Name = "boxFileConfig";
            this.boxFileConfig.Size = new System.Drawing.Size(511, 127);
            // 
            // 
            // 
            this.boxFileConfig.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.boxFileConfig.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.boxFileConfig.Style.BackColorGradientAngle = 90;
            this.boxFileConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxFileConfig.Style.BorderBottomWidth = 1;
            this.boxFileConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.boxFileConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxFileConfig.Style.BorderLeftWidth = 1;
            this.boxFileConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxFileConfig.Style.BorderRightWidth = 1;
            this.boxFileConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxFileConfig.Style.BorderTopWidth = 1;
            this.boxFileConfig.Style.Class = "";
            this.boxFileConfig.Style.CornerDiameter = 4;
            this.boxFileConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.boxFileConfig.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.boxFileConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.boxFileConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.boxFileConfig.StyleMouseDown.Class = "";
            this.boxFileConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.boxFileConfig.StyleMouseOver.Class = "";
            this.boxFileConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.boxFileConfig.TabIndex = 66;
            this.boxFileConfig.Text = "File Configuration";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundImage = global::EPR.Properties.Resources.information2_16x16;
            this.labelX1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.labelX1.BackgroundStyle.Class = "Selected an item to Delete";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(190, 62);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(17, 19);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.superTooltip1.SetSuperTooltip(this.labelX1, new DevComponents.DotNetBar.SuperTooltipInfo("Preserve files (days)", "", "This is the amount of days you want to keep your files back in the past.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.labelX1.TabIndex = 18;
            // 
            // intPreserveDays
            // 
            this.intPreserveDays.AllowEmptyState = false;
            this.intPreserveDays.AutoOffFreeTextEntry = true;
            // 
            // 
            // 
            this.intPreserveDays.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intPreserveDays.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intPreserveDays.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intPreserveDays.Location = new System.Drawing.Point(115, 61);
            this.intPreserveDays.MinValue = 0;
            this.intPreserveDays.Name = "intPreserveDays";
            this.intPreserveDays.ShowUpDown = true;
            this.intPreserveDays.Size = new System.Drawing.Size(69, 20);
            this.intPreserveDays.TabIndex = 1;
            this.intPreserveDays.Value = 7;
            // 
            // lblFilesMaxAge
            // 
            this.lblFilesMaxAge.AutoSize = true;
            // 
            // 
            // 
            this.lblFilesMaxAge.BackgroundStyle.Class = "";
            this.lblFilesMaxAge.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFilesMaxAge.Location = new System.Drawing.Point(13, 61);
            this.lblFilesMaxAge.Name = "lblFilesMaxAge";
            this.lblFilesMaxAge.Size = new System.Drawing.Size(103, 15);
            this.lblFilesMaxAge.TabIndex = 0;
            this.lblFilesMaxAge.Text = "Preserve files (days)";
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(378, 24);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(58, 20);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnBrowse.TabIndex = 16;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFolder
            // 
            // 
            // 
            // 
            this.lblFolder.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolder.Location = new System.Drawing.Point(13, 26);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(96, 18);
            this.lblFolder.TabIndex = 17;
            this.lblFolder.Text = "Report folder";
            // 
            // txtFolder
            // 
            // 
            // 
            // 
            this.txtFolder.Border.Class = "TextBoxBorder";
            this.txtFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFolder.Location = new System.Drawing.Point(115, 24);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(255, 20);
            this.txtFolder.TabIndex = 14;
            this.txtFolder.WatermarkText = "Select the result folder for reports";
            // 
            // cmbServer
            // 
            this.cmbServer.DisplayMember = "Text";
            this.cmbServer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbServer.FormattingEnabled = true;
            this.cmbServer.ItemHeight = 15;
            this.cmbServer.Location = new System.Drawing.Point(109, 24);
            this.cmbServer.Name = "cmbServer";
            this.cmbServer.Size = new System.Drawing.Size(261, 21);
            this.cmbServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.cmbServer.TabIndex = 53;
            this.cmbServer.WatermarkText = "Select the SQL Server";
            this.cmbServer.DropDown += new System.EventHandler(this.cmbServer_DropDown);
            // 
            // boxServerConfig
            // 
            this.boxServerConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.boxServerConfig.Controls.Add(this.labelX4);
            this.boxServerConfig.Controls.Add(this.labelX3);
            this.boxServerConfig.Controls.Add(this.labelX2);
            this.boxServerConfig.Controls.Add(this.lblInfoSQLRefresh);
            this.boxServerConfig.Controls.Add(this.btnCreateDatabase);
            this.boxServerConfig.Controls.Add(this.btnTestDatabase);
            this.boxServerConfig.Controls.Add(this.txtDatabase);
            this.boxServerConfig.Controls.Add(this.btnRefresh);
            this.boxServerConfig.Controls.Add(this.btnTestConnection);
            this.boxServerConfig.Controls.Add(this.lblDatabase);
            this.boxServerConfig.Controls.Add(this.cmbServer);
            this.boxServerConfig.Controls.Add(this.chkWindowsAuth);
            this.boxServerConfig.Controls.Add(this.txtPassword);
            this.boxServerConfig.Controls.Add(this.txtUsername);
            this.boxServerConfig.Controls.Add(this.lblPassword);
            this.boxServerConfig.Controls.Add(this.lblUsername);
            this.boxServerConfig.Controls.Add(this.lblServer);
            this.boxServerConfig.Location = new System.Drawing.Point(3, 36);
            this.boxServerConfig.Name = "boxServerConfig";
            this.boxServerConfig.Size = new System.Drawing.Size(511, 219);
            // 
            // 
            // 
            this.boxServerConfig.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.boxServerConfig.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.boxServerConfig.Style.BackColorGradientAngle = 90;
            this.boxServerConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxServerConfig.Style.BorderBottomWidth = 1;
            this.boxServerConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.boxServerConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxServerConfig.Style.BorderLeftWidth = 1;
            this.boxServerConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxServerConfig.Style.BorderRightWidth = 1;
            this.boxServerConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxServerConfig.Style.BorderTopWidth = 1;
            this.boxServerConfig.Style.Class = "";
            this.boxServerConfig.Style.CornerDiameter = 4;
            this.boxServerConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.boxServerConfig.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.boxServerConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.boxServerConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.boxServerConfig.StyleMouseDown.Class = "";
            this.boxServerConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.boxServerConfig.StyleMouseOver.Class = "";
            this.boxServerConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.boxServerConfig.TabIndex = 61;
            this.boxServerConfig.Text = "SQL Server Configuration";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundImage = global::EPR.Properties.Resources.information2_16x16;
            this.labelX4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.labelX4.BackgroundStyle.Class = "Selected an item to Delete";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(476, 112);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(17, 19);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.superTooltip1.SetSuperTooltip(this.labelX4, new DevComponents.DotNetBar.SuperTooltipInfo("Create Database", "", "If the EPR Database is not present, this will create it and all needed Tables" +
                    ", Functions etc.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.labelX4.TabIndex = 64;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundImage = global::EPR.Properties.Resources.information2_16x16;
            this.labelX3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.labelX3.BackgroundStyle.Class = "Selected an item to Delete";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(476, 85);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(17, 19);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.superTooltip1.SetSuperTooltip(this.labelX3, new DevComponents.DotNetBar.SuperTooltipInfo("Test Database", "", "Tests if the EPR Database is present on the selected SQL Server.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.labelX3.TabIndex = 63;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundImage = global::EPR.Properties.Resources.information2_16x16;
            this.labelX2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.labelX2.BackgroundStyle.Class = "Selected an item to Delete";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(476, 55);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(17, 19);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.superTooltip1.SetSuperTooltip(this.labelX2, new DevComponents.DotNetBar.SuperTooltipInfo("Test Connection", "", "This will test if the selected SQL Instance is reachable via Network by openi" +
                    "ng a connection with the given credentials.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.labelX2.TabIndex = 62;
            // 
            // lblInfoSQLRefresh
            // 
            this.lblInfoSQLRefresh.BackgroundImage = global::EPR.Properties.Resources.information2_16x16;
            this.lblInfoSQLRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblInfoSQLRefresh.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblInfoSQLRefresh.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInfoSQLRefresh.Location = new System.Drawing.Point(476, 25);
            this.lblInfoSQLRefresh.Name = "lblInfoSQLRefresh";
            this.lblInfoSQLRefresh.Size = new System.Drawing.Size(17, 19);
            this.lblInfoSQLRefresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.superTooltip1.SetSuperTooltip(this.lblInfoSQLRefresh, new DevComponents.DotNetBar.SuperTooltipInfo("Refresh", "", "Clicking \"Refresh\" will let EPR browse your entire Network for any SQL instanc" +
                    "e.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.lblInfoSQLRefresh.TabIndex = 61;
            // 
            // btnCreateDatabase
            // 
            this.btnCreateDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateDatabase.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCreateDatabase.Enabled = false;
            this.btnCreateDatabase.Location = new System.Drawing.Point(378, 112);
            this.btnCreateDatabase.Name = "btnCreateDatabase";
            this.btnCreateDatabase.Size = new System.Drawing.Size(92, 23);
            this.btnCreateDatabase.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnCreateDatabase.TabIndex = 60;
            this.btnCreateDatabase.Text = "Create Database";
            this.btnCreateDatabase.Click += new System.EventHandler(this.btnCreateDatabase_Click);
            // 
            // btnTestDatabase
            // 
            this.btnTestDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestDatabase.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTestDatabase.Enabled = false;
            this.btnTestDatabase.Location = new System.Drawing.Point(378, 82);
            this.btnTestDatabase.Name = "btnTestDatabase";
            this.btnTestDatabase.Size = new System.Drawing.Size(92, 23);
            this.btnTestDatabase.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnTestDatabase.TabIndex = 59;
            this.btnTestDatabase.Text = "Test Database";
            this.btnTestDatabase.Click += new System.EventHandler(this.btnTestDatabase_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh.BackColor = System.Drawing.Color.White;
            this.btnRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRefresh.Location = new System.Drawing.Point(378, 23);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(92, 23);
            this.btnRefresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnRefresh.TabIndex = 57;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblDatabase
            // 
            // 
            // 
            // 
            this.lblDatabase.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblDatabase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDatabase.Location = new System.Drawing.Point(7, 51);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(96, 17);
            this.lblDatabase.TabIndex = 55;
            this.lblDatabase.Text = "Database Name";
            // 
            // chkWindowsAuth
            // 
            // 
            // 
            // 
            this.chkWindowsAuth.BackgroundStyle.Class = "Selected an item to Delete";
            this.chkWindowsAuth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWindowsAuth.Checked = true;
            this.chkWindowsAuth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWindowsAuth.CheckValue = "Y";
            this.chkWindowsAuth.Location = new System.Drawing.Point(7, 104);
            this.chkWindowsAuth.Name = "chkWindowsAuth";
            this.chkWindowsAuth.Size = new System.Drawing.Size(138, 23);
            this.chkWindowsAuth.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.chkWindowsAuth.TabIndex = 51;
            this.chkWindowsAuth.Text = "Windows Authentication";
            this.chkWindowsAuth.CheckedChanged += new System.EventHandler(this.chkWindowsAuth_CheckedChanged);
            // 
            // txtPassword
            // 
            // 
            // 
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(109, 161);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(261, 20);
            this.txtPassword.TabIndex = 50;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.WatermarkText = "Enter your Password";
            // 
            // txtUsername
            // 
            // 
            // 
            // 
            this.txtUsername.Border.Class = "TextBoxBorder";
            this.txtUsername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUsername.Enabled = false;
            this.txtUsername.Location = new System.Drawing.Point(109, 130);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(261, 20);
            this.txtUsername.TabIndex = 49;
            this.txtUsername.WatermarkText = "Enter your Username";
            // 
            // lblPassword
            // 
            // 
            // 
            // 
            this.lblPassword.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Location = new System.Drawing.Point(7, 158);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(75, 23);
            this.lblPassword.TabIndex = 46;
            this.lblPassword.Text = "Password";
            // 
            // lblUsername
            // 
            // 
            // 
            // 
            this.lblUsername.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblUsername.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUsername.Location = new System.Drawing.Point(7, 130);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(75, 23);
            this.lblUsername.TabIndex = 45;
            this.lblUsername.Text = "Username";
            // 
            // lblServer
            // 
            // 
            // 
            // 
            this.lblServer.BackgroundStyle.Class = "Selected an item to Delete";
            this.lblServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServer.Location = new System.Drawing.Point(7, 23);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(96, 23);
            this.lblServer.TabIndex = 43;
            this.lblServer.Text = "Server Name";
            // 
            // boxStoreSystem
            // 
            this.boxStoreSystem.BackColor = System.Drawing.Color.Transparent;
            this.boxStoreSystem.CanvasColor = System.Drawing.Color.Transparent;
            this.boxStoreSystem.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.boxStoreSystem.Controls.Add(this.chkFile);
            this.boxStoreSystem.Controls.Add(this.chkDatabase);
            this.boxStoreSystem.Controls.Add(this.boxServerConfig);
            this.boxStoreSystem.Controls.Add(this.boxFileConfig);
            this.boxStoreSystem.Location = new System.Drawing.Point(3, 20);
            this.boxStoreSystem.Name = "boxStoreSystem";
            this.boxStoreSystem.Size = new System.Drawing.Size(523, 425);
            // 
            // 
            // 
            this.boxStoreSystem.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.boxStoreSystem.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.boxStoreSystem.Style.BackColorGradientAngle = 90;
            this.boxStoreSystem.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxStoreSystem.Style.BorderBottomWidth = 1;
            this.boxStoreSystem.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.boxStoreSystem.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxStoreSystem.Style.BorderLeftWidth = 1;
            this.boxStoreSystem.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxStoreSystem.Style.BorderRightWidth = 1;
            this.boxStoreSystem.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.boxStoreSystem.Style.BorderTopWidth = 1;
            this.boxStoreSystem.Style.Class = "";
            this.boxStoreSystem.Style.CornerDiameter = 4;
            this.boxStoreSystem.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.boxStoreSystem.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.boxStoreSystem.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.boxStoreSystem.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.boxStoreSystem.StyleMouseDown.Class = "";
            this.boxStoreSystem.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.boxStoreSystem.StyleMouseOver.Class = "";
            this.boxStoreSystem.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.boxStoreSystem.TabIndex = 67;
            this.boxStoreSystem.Text = "Storage";
            // 
            // chkFile
            // 
            this.chkFile.AutoSize = true;
            // 
            // 
            // 
            this.chkFile.BackgroundStyle.Class = "";
            this.chkFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFile.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkFile.Location = new System.Drawing.Point(164, 7);
            this.chkFile.Name = "chkFile";
            this.chkFile.Size = new System.Drawing.Size(77, 15);
            this.chkFile.TabIndex = 68;
            this.chkFile.Text = "Write to file";
            this.chkFile.CheckedChanged += new System.EventHandler(this.chkFile_CheckedChanged);
            // 
            // chkDatabase
            // 
            this.chkDatabase.AutoSize = true;
            // 
            // 
            // 
            this.chkDatabase.BackgroundStyle.Class = "";
            this.chkDatabase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDatabase.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDatabase.Checked = true;
            this.chkDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDatabase.CheckValue = "Y";
            this.chkDatabase.Location = new System.Drawing.Point(21, 7);
            this.chkDatabase.Name = "chkDatabase";
            this.chkDatabase.Size = new System.Drawing.Size(109, 15);
            this.chkDatabase.TabIndex = 67;
            this.chkDatabase.Text = "Write to database";
            this.chkDatabase.CheckedChanged += new System.EventHandler(this.chkDatabase_CheckedChanged);
            // 
            // panelSettingsStore
            // 
            this.panelSettingsStore.AutoScroll = true;
            this.panelSettingsStore.CanvasColor = System.Drawing.Color.Transparent;
            this.panelSettingsStore.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelSettingsStore.Controls.Add(this.boxStoreSystem);
            this.panelSettingsStore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettingsStore.Location = new System.Drawing.Point(0, 0);
            this.panelSettingsStore.Name = "panelSettingsStore";
            this.panelSettingsStore.Size = new System.Drawing.Size(529, 490);
            this.panelSettingsStore.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSettingsStore.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.panelSettingsStore.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.panelSettingsStore.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelSettingsStore.Style.BorderWidth = 0;
            this.panelSettingsStore.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelSettingsStore.Style.GradientAngle = 90;
            this.panelSettingsStore.TabIndex = 72;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "<DOTNETBAR_LICENSE_KEY>";
            // 
            // EPRGeneralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelSettingsStore);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "EPRGeneralControl";
            this.Size = new System.Drawing.Size(529, 490);
            this.boxFileConfig.ResumeLayout(false);
            this.boxFileConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intPreserveDays)).EndInit();
            this.boxServerConfig.ResumeLayout(false);
            this.boxStoreSystem.ResumeLayout(false);
            this.boxStoreSystem.PerformLayout();
            this.panelSettingsStore.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
