/*
 * Shows a confirmation dialog for deleting a profile, a delta profile, one report or all reports,
 * and runs the chosen deletion off the UI thread. The constructor stores a DEL_* code and the
 * objects it concerns, and init fills the description for that code. The Delete button starts a
 * worker thread that calls the matching do* method. For database storage that method waits on a
 * second thread running DBExec, and for other storage it removes folders and files. Each do*
 * method ends in finallyDeleteThread, which marshals the outcome back to the controls with Invoke.
 * Success enables OK, and failure re-enables Cancel and shows the error text.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Threading;
using System.IO;
using EPRLibrary;

namespace EPR
{
    public partial class frmDeleting : Office2007Form
    {
        /// <summary>
        /// Selects which deletion init describes and btnDelete_Click runs. DEL_NONE is the value
        /// left by the parameterless constructor; btnDelete_Click has no case for it, so no worker
        /// thread starts.
        /// </summary>
        private const int DEL_NONE = 0;
        public const int DEL_PROFILE = 1;
        public const int DEL_PROFILEDELTA = 2;
        public const int DEL_REPORTALL = 3;
        public const int DEL_REPORTDELTAALL = 4;
        public const int DEL_REPORT = 5;
        public const int DEL_REPORTDELTA = 6;

        /// <summary>
        /// These delegate types wrap the UI helper methods for Control.Invoke, so worker threads
        /// can change labels, buttons and the progress bar on the thread that owns them.
        /// </summary>
        public delegate void enableButtonOKCallback(bool result);
        public delegate void enableButtonCancelCallback(bool result);
        public delegate void enableButtonDeleteCallback(bool result);
        public delegate void showProgressCallback(bool b);
        public delegate void setTextCurrentCallback(string text);

        /// <summary>
        /// The profile config the deletion acts on. Every description except DEL_NONE,
        /// DEL_REPORTALL and DEL_REPORTDELTAALL reads profile.profileName, so it must be non-null
        /// for those codes.
        /// </summary>
        ClsXmlConfig profile = null;
        /// <summary>
        /// Chooses between the DBExec path and the folder path in each do* method. The full
        /// constructor overwrites it from the config through XMLHandler.getStoreType.
        /// </summary>
        StoreType storeType = StoreType.DATABASE;
        /// <summary>
        /// Supplies DeltaProfileName for the delta cases, and ProfileName for the file path in
        /// doDeleteDeltaReport. The delta codes need it to be non-null.
        /// </summary>
        EPRNodeTag tag = null;
        /// <summary>
        /// Holds a profile name or a report name, depending on the code. DEL_PROFILE uses it for
        /// the message and the profile file name, DEL_REPORTALL uses it only in the description,
        /// and DEL_REPORT and DEL_REPORTDELTA use it as the report name.
        /// </summary>
        string name = null;
        int deleteObject = DEL_NONE;
        /// <summary>
        /// The worker started by btnDelete_Click. It runs one do* method, which runs to its end
        /// without being joined.
        /// </summary>
        Thread thDelete = null;
        /// <summary>
        /// Receives the do* return value inside the worker lambda once that method returns.
        /// </summary>
        bool bDeleteResult = false;
        /// <summary>
        /// Passed as the out argument of every do* call. That makes the parameter inside the method
        /// an alias of this field, so finallyDeleteThread reads the same text the method has built
        /// so far.
        /// </summary>
        string message = null;

        /// <summary>
        /// The parameterless form leaves deleteObject at DEL_NONE, so the description stays empty.
        /// </summary>
        public frmDeleting()
        {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// The fields must be set before init runs, because its switch reads deleteObject, profile,
        /// tag and name. storeType is set afterwards, which works because init does not read it.
        /// </summary>
        public frmDeleting(int deleteFlag ,ClsXmlConfig config, EPRNodeTag tag, string name, string title)
        {
            InitializeComponent();
            deleteObject = deleteFlag;
            profile = config;
            this.tag = tag;
            this.name = name;

            init();
            storeType = XMLHandler.getStoreType(config);

            // TitleText is the Office2007Form caption, so the caller's title replaces the
            // designer's "Delete" text.
            TitleText = title;
        }

        /// <summary>
        /// Puts the dialog in its starting state. OK is disabled until a deletion succeeds, Cancel
        /// gets focus, both labels are cleared, and the marquee bar is hidden.
        /// </summary>
        private void init()
        {
            btnOK.Enabled = false;
            btnCancel.Focus();
            lblDescription.Text = "";
            lblCurrent.Text = "";
            showProgress(false);

            // Builds the user-facing description for the chosen code. An unknown code matches no
            // case and leaves the description empty.
            switch (deleteObject)
            {
                case DEL_NONE:
                    lblDescription.Text = "";
                    break;
                case DEL_PROFILE:
                    lblDescription.Text = "The profile '" + profile.profileName + "' will be deleted with all its reports.\r\n" +
                                              "If delta profiles exists, these also will be deleted, together with its reports.";
                    break;
                case DEL_PROFILEDELTA:
                    lblDescription.Text = "The delta profile '" + tag.DeltaProfileName + "' will be deleted from the profile '" + profile.profileName + "'.\r\n" +
                                          "If this profile contains delta reports, these will be deleted too.";
                    break;
                case DEL_REPORTALL:
                    // This case uses the name argument rather than profile.profileName, so the
                    // text shows whatever the caller passed.
                    lblDescription.Text = "All reports of the profile '" + name + "' will be deleted.";
                    break;
                case DEL_REPORTDELTAALL:
                    lblDescription.Text = "All delta reports of the delta profile '" + tag.DeltaProfileName + "' will be deleted.";
                    break;
                case DEL_REPORT:
                    lblDescription.Text = "The report '" + name + "' will be deleted from the profile '" + profile.profileName + "'.";
                    break;
                case DEL_REPORTDELTA:
                    lblDescription.Text = "The delta report '" + name + "' will be deleted from the delta profile '" + tag.DeltaProfileName + "'.";
                    break;
            }
        }

        /// <summary>
        /// Sets the status line under the progress bar. DoEvents lets the label repaint before the
        /// caller continues. Any exception is swallowed, so a failed update does not stop a
        /// deletion.
        /// </summary>
        public void setTextCurrent(string text)
        {
            try
            {
                lblCurrent.Text = text;
                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enables or disables OK and moves focus to it. finallyDeleteThread calls it with the
        /// deletion result, so OK becomes usable only after success.
        /// </summary>
        public void enableButtonOK(bool result)
        {
            try
            {
                btnOK.Enabled = result;
                btnOK.Focus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves focus to Cancel even when disabling it. btnDelete_Click disables it before work
        /// starts, and finallyDeleteThread re-enables it only on failure.
        /// </summary>
        public void enableButtonCancel(bool result)
        {
            try
            {
                btnCancel.Enabled = result;
                btnCancel.Focus();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Unlike the other two button helpers, this one leaves focus alone. Nothing in this form
        /// re-enables Delete after btnDelete_Click turns it off, so a deletion can be started once
        /// per dialog.
        /// </summary>
        public void enableButtonDelete(bool result)
        {
            try
            {
                btnDelete.Enabled = result;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows or hides the marquee progress bar. The bar has no numeric progress, so it only
        /// signals that work is running.
        /// </summary>
        private void showProgress(bool b)
        {
            try
            {
                if (b)
                    progressBar.Show();
                else
                    progressBar.Hide();
                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared ending for every do* method, called from its finally block on the worker thread.
        /// Each UI change goes through Invoke so it runs on the UI thread, and each Invoke waits
        /// until that change is done. The return value is not used by the callers.
        /// </summary>
        private bool finallyDeleteThread(bool result, string text)
        {
            try
            {
                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { false });
                // On success the message is cleared, so no error box is shown. On failure it keeps
                // the text the do* method built, such as "The report 'R' could not be deleted."
                // followed by the exception text.
                message = result ? null : message;
                // Example: the caption "Deleting the report 'R' from storage DATABASE" becomes
                // "Deleting the report 'R' from storage DATABASE - failed" in the status label.
                text += (result) ? " - successfully" : " - failed";
                lblCurrent.Invoke(new setTextCurrentCallback(setTextCurrent), new object[] { text } );
                btnOK.Invoke(new enableButtonOKCallback(enableButtonOK), new object[] { result });
                // Cancel is enabled only on failure, so after a failed deletion the user can close
                // with Cancel, and after success only with OK.
                btnCancel.Invoke(new enableButtonCancelCallback(enableButtonCancel), new object[] { !result });

                // Raised from the worker thread after the controls are updated, so the status line
                // already shows the failure when the box appears.
                if (message != null)
                    MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
            }
            // Exceptions raised while updating the UI are swallowed above, so the result passed in
            // is returned unchanged.
            return result;
        }

        /// <summary>
        /// Runs on thDelete. For database storage it first removes the profile through DBExec.
        /// Then, for every storage type, it removes the result folders and the profile file. The
        /// outcome is reported through the return value, the out message and finallyDeleteThread.
        /// </summary>
        private bool doDeleteProfile(out string message)
        {
            bool result = false;
            bool docont = true;

            // The message uses the name argument, while the folder paths below use
            // profile.profileName.
            message = "The profile '" + name + "'";
            string caption = "Deleting the profile '" + name + "' from storage " + storeType;
            try
            {
                lblCurrent.Invoke(new setTextCurrentCallback(setTextCurrent), new object[] { caption });
                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { true });

                if (storeType == StoreType.DATABASE)
                {
                    DBResult dbResult = null;

                    // DBExec runs on its own thread while this worker polls every 50 ms. dbResult
                    // is read only after IsAlive turns false, so the lambda's write has finished.
                    Thread td = new Thread(() => 
                        {
                            dbResult = DBExec.deleteProfile(profile, ReportType.REPORT, null);
                        }
                    );
                    td.Name = "Thread_ProfileDeleteDatabase";
                    td.Start();
                    while (td.IsAlive)
                    {
                        Thread.Sleep(50);
                    }

                    // RET_NO_PROFILE counts as success, so a profile already missing from the
                    // database still has its folders and file removed. Any other error code is
                    // turned into an exception carrying the DBResult message, which the catch
                    // below appends to the output message.
                    docont = (dbResult.Error == DBResult.RET_OK || dbResult.Error == DBResult.RET_NO_PROFILE) ? true : false;
                    if (!docont)
                    {
                        string msg = dbResult.getMessage();
                        throw new Exception(msg);
                    }
                }

                // für alle Storages: Results-Verzeichnis löschen
                if (docont)
                {
                    // Delta results go first, then normal results, both under a folder named after
                    // profile.profileName. Directory.Delete with true removes each folder with its
                    // contents, and missing folders are skipped.
                    string folder = EPRConst.ResultsDelta + @"\" + profile.profileName;
                    if (Directory.Exists(folder))
                    {
                        Directory.Delete(folder, true);
                    }

                    folder = EPRConst.Results + @"\" + profile.profileName;
                    if (Directory.Exists(folder))
                    {
                        Directory.Delete(folder, true);
                    }

                    // und Profile löschen
                    string file = EPRConst.Profiles + @"\" + EPRHelper.replaceUmlaut(name) + EPRConst.FILE_SUFFIX_XML;
                    // A missing profile file is not an error, so the deletion still counts as
                    // successful.
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the DB step, the folder deletion or the file deletion lands
                // here. The message is completed as "The profile 'X' could not be deleted." plus
                // the exception text.
                result = false;
                message += " could not be deleted.\r\n" + ex.Message;
            }
            finally
            {
                finallyDeleteThread(result, caption);
            }
            return result;
        }

        /// <summary>
        /// Runs on thDelete. It removes a delta profile through DBExec for database storage, then
        /// removes its node from the profile XML and deletes its result folder. A failure at any
        /// step stops the later steps.
        /// </summary>
        private bool doDeleteDeltaProfile(out string message)
        {
            bool result = false;
            bool docont = true;

            message = "The delta profile '" + tag.DeltaProfileName + "'";
            string caption = "Deleting the delta profile '" + tag.DeltaProfileName + "' from storage " + storeType;
            try
            {
                lblCurrent.Invoke(new setTextCurrentCallback(setTextCurrent), new object[] { caption });
                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { true });
                if (storeType == StoreType.DATABASE)
                {
                    DBResult dbResult = null;

                    Thread td = new Thread(() => 
                        {
                            dbResult = DBExec.deleteProfile(profile, ReportType.DELTA, tag.DeltaProfileName);
                        }
                    );
                    td.Name = "Thread_DeltaProfileDeleteDatabase";
                    td.Start();
                    while (td.IsAlive)
                    {
                        Thread.Sleep(50);
                    }

                    // RET_NO_DELTAPROFILE is accepted like RET_OK, so a delta profile absent from
                    // the database is still removed from the XML and the folder.
                    docont = (dbResult.Error == DBResult.RET_OK || dbResult.Error == DBResult.RET_NO_DELTAPROFILE) ? true : false;
                    if (!docont)
                    {
                        string msg = dbResult.getMessage();
                        throw new Exception(msg);
                    }
                }

                // für alle Storages: ResultsDelta-Verzeichnis löschen
                if (docont)
                {
                    // first delete the delta profile -> remove node from xml-profile 
                    // and delete the delta profile from the XML file (for database this is exactly the same)
                    if (!XMLHandler.removeDeltaReport(tag.DeltaProfileName, profile.profileName, false))
                        throw new Exception("The delta profile could not be removed from the profile '" + profile.profileName + "'!");

                    // und die Reports löschen
                    string folder = EPRConst.ResultsDelta + @"\" + profile.profileName + @"\" + tag.DeltaProfileName;
                    // GetFullPath resolves the folder against the process's current directory when
                    // the path is relative. The same full path is used for the check, the deletion
                    // and the error text.
                    if (Directory.Exists(Path.GetFullPath(folder)))
                    {
                        string errMsg = null;
                        EPRHelper.deleteDirectory(Path.GetFullPath(folder),false, out errMsg);

                        // EPRHelper.deleteDirectory reports problems through errMsg instead of
                        // throwing. A non-null value is turned into an exception, so the result
                        // stays false.
                        if (errMsg != null)
                            throw new Exception("Directory '" + Path.GetFullPath(folder) + "' could not be deleted.\r\n" + "Exception: " + errMsg);
                            
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                message += " could not be deleted.\r\n" + ex.Message;
            }
            finally
            {
                finallyDeleteThread(result, caption);
            }
            return result;
        }

        /// <summary>
        /// Deletes a single report, either through DBExec or by deleting its folder under the profile's result path.
        /// The two store types do not run together.
        /// </summary>
        private bool doDeleteReport(out string message)
        {
            // For database storage the result comes from the DBResult code, and for folder storage
            // it becomes true once the folder is gone or was never there.
            bool result = false;

            message = "The report '" + name + "'";
            string caption = "Deleting the report '" + name + "' from storage " + storeType;
            try
            {
                lblCurrent.Invoke(new setTextCurrentCallback(setTextCurrent), new object[] { caption });
                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { true });
                if (storeType == StoreType.DATABASE)
                {
                    DBResult dbResult = null;

                    Thread td = new Thread(() => 
                        {
                            dbResult = DBExec.deleteReport(profile, name, ReportType.REPORT, null, false);
                        }
                    );
                    td.Name = "Thread_ReportDeleteDatabase";
                    td.Start();
                    while (td.IsAlive)
                    {
                        Thread.Sleep(50);
                    }

                    // RET_NO_REPORT counts as success, so deleting a report the database no longer
                    // holds ends with "- successfully".
                    result = (dbResult.Error == DBResult.RET_OK || dbResult.Error == DBResult.RET_NO_REPORT) ? true : false;
                    if (!result)
                    {
                        string msg = dbResult.getMessage();
                        throw new Exception(msg);
                    }
                }
                else
                {
                    // Example: resultPath "C:\R\P" with name "Rep1" gives the folder
                    // "C:\R\P\Rep1".
                    string folder = profile.resultPath + @"\" + name;
                    if (Directory.Exists(Path.GetFullPath(folder)))
                    {
                        string errMsg = null;
                        EPRHelper.deleteDirectory(Path.GetFullPath(folder), false, out errMsg);
                        if (errMsg != null)
                            throw new Exception("Directory '" + Path.GetFullPath(folder) + "' could not be deleted.\r\n" + "Exception: " + errMsg);
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                message += " could not be deleted.\r\n" + ex.Message;
            }
            finally
            {
                finallyDeleteThread(result, caption);
            }
            return result;
        }

        /// <summary>
        /// Runs on thDelete. It deletes one delta report, either through DBExec with
        /// ReportType.DELTA and the delta profile name, or by removing its folder.
        /// </summary>
        private bool doDeleteDeltaReport(out string message)
        {
            bool result = false;
            message = "The delta report '" + name + "'";
            string caption = "Deleting the delta report '" + name + "' from storage " + storeType;
            try
            {
                lblCurrent.Invoke(new setTextCurrentCallback(setTextCurrent), new object[] { caption });
                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { true });

                if (storeType == StoreType.DATABASE)
                {
                    DBResult dbResult = null;

                    Thread td = new Thread(() => 
                        {
                            dbResult = DBExec.deleteReport(profile, name, ReportType.DELTA, tag.DeltaProfileName, false);
                        }
                    );
                    td.Name = "Thread_DeltaReportDeleteDatabase";
                    td.Start();
                    while (td.IsAlive)
                    {
                        Thread.Sleep(50);
                    }

                    // RET_NO_DELTAREPORT is accepted like RET_OK.
                    result = (dbResult.Error == DBResult.RET_OK || dbResult.Error == DBResult.RET_NO_DELTAREPORT) ? true : false;
                    if (!result)
                    {
                        string msg = dbResult.getMessage();
                        throw new Exception(msg);
                    }
                }
                else
                {
                    // The path is built from tag.ProfileName, not profile.profileName. Example:
                    // ResultsDelta plus "P", "D" and "Rep1" gives ResultsDelta\P\D\Rep1.
                    string folder = EPRConst.ResultsDelta + @"\" + tag.ProfileName + @"\" + tag.DeltaProfileName + @"\" + name;
                    if (Directory.Exists(Path.GetFullPath(folder)))
                    {
                        string errMsg = null;
                        EPRHelper.deleteDirectory(Path.GetFullPath(folder), false, out errMsg);
                        if (errMsg != null)
                            throw new Exception("Directory '" + Path.GetFullPath(folder) + "' could not be deleted.\r\n" + "Exception: " + errMsg);
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                message += " could not be deleted.\r\n" + ex.Message;
            }
            finally
            {
                finallyDeleteThread(result, caption);
            }
            return result;
        }

        /// <summary>
        /// Runs on thDelete. It deletes every normal report of the profile: a null name with the
        /// final true argument asks DBExec for all reports, and for folder storage
        /// profile.resultPath is removed as a whole.
        /// </summary>
        private bool doDeleteAllReports(out string message)
        {
            bool result = false;
            message = "The reports of profile '" + profile.profileName + "'";
            string caption = "Deleting the reports of profile '" + profile.profileName + "' from storage " + storeType;
            try
            {
                lblCurrent.Invoke(new setTextCurrentCallback(setTextCurrent), new object[] { caption });
                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { true });
                if (storeType == StoreType.DATABASE)
                {
                    DBResult dbResult = null;

                    Thread td = new Thread(() => 
                        {
                            dbResult = DBExec.deleteReport(profile, null, ReportType.REPORT, null, true);
                        }
                    );
                    td.Name = "Thread_AllReportDeleteDatabase";
                    td.Start();
                    while (td.IsAlive)
                    {
                        Thread.Sleep(50);
                    }

                    // RET_NO_PROFILE is treated as success here, as it is in doDeleteProfile.
                    result = (dbResult.Error == DBResult.RET_OK || dbResult.Error == DBResult.RET_NO_PROFILE) ? true : false;
                    if (!result)
                    {
                        string msg = dbResult.getMessage();
                        throw new Exception(msg);
                    }
                }
                else
                {
                    // For file storage the whole result folder of the profile is removed. Delta
                    // results under ResultsDelta are kept.
                    string folder = profile.resultPath;
                    if (Directory.Exists(Path.GetFullPath(folder)))
                    {
                        string errMsg = null;
                        EPRHelper.deleteDirectory(Path.GetFullPath(folder), false, out errMsg);
                        if (errMsg != null)
                            throw new Exception("Directory '" + Path.GetFullPath(folder) + "' could not be deleted.\r\n" + "Exception: " + errMsg);
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                message += " could not be deleted.\r\n" + ex.Message;
            }
            finally
            {
                finallyDeleteThread(result, caption);
            }
            return result;
        }

        /// <summary>
        /// Runs on thDelete. It deletes every report of one delta profile, either through DBExec
        /// with a null report name and the final true argument, or by removing that delta profile's
        /// folder.
        /// </summary>
        private bool doDeleteAllDeltaReports(out string message)
        {
            bool result = false;
            message = "The reports of delta profile '" + tag.DeltaProfileName + "'";
            string caption = "Deleting the reports of delta profile '" + tag.DeltaProfileName + "' from storage " + storeType;
            try
            {
                lblCurrent.Invoke(new setTextCurrentCallback(setTextCurrent), new object[] { caption });
                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { true });
                if (storeType == StoreType.DATABASE)
                {
                    DBResult dbResult = null;

                    Thread td = new Thread(() => 
                        {
                            dbResult = DBExec.deleteReport(profile, null, ReportType.DELTA, tag.DeltaProfileName, true);
                        }
                    );
                    td.Name = "Thread_AllDeltaReportDeleteDatabase";
                    td.Start();
                    while (td.IsAlive)
                    {
                        Thread.Sleep(50);
                    }

                    // RET_NO_DELTAPROFILE is treated as success, so a delta profile that has no
                    // database data still completes.
                    result = (dbResult.Error == DBResult.RET_OK || dbResult.Error == DBResult.RET_NO_DELTAPROFILE) ? true : false;
                    if (!result)
                    {
                        string msg = dbResult.getMessage();
                        throw new Exception(msg);
                    }
                }
                else
                {
                    string folder = EPRConst.ResultsDelta + @"\" + profile.profileName + @"\" + tag.DeltaProfileName;
                    if (Directory.Exists(Path.GetFullPath(folder)))
                    {
                        string errMsg = null;
                        EPRHelper.deleteDirectory(Path.GetFullPath(folder), false, out errMsg);
                        if (errMsg != null)
                            throw new Exception("Directory '" + Path.GetFullPath(folder) + "' could not be deleted.\r\n" + "Exception: " + errMsg);
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                message += " could not be deleted.\r\n" + ex.Message;
            }
            finally
            {
                finallyDeleteThread(result, caption);
            }
            return result;
        }

        /// <summary>
        /// Setting DialogResult closes the form when it was shown modally. Cancel can be clicked
        /// only before Delete is pressed, or after a failed deletion.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OK is enabled only by finallyDeleteThread after a successful deletion, so a result of OK
        /// tells the caller the objects were deleted.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs on the UI thread. Invoke from the owning thread calls the helper directly, so
        /// Cancel and Delete are disabled before the worker starts, and the dialog cannot be closed
        /// or restarted while deletion runs.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                btnCancel.Invoke(new enableButtonCancelCallback(enableButtonCancel), new object[] { false });
                btnDelete.Invoke(new enableButtonDeleteCallback(enableButtonDelete), new object[] { false });
                Application.DoEvents();

                // Each case starts a separate named thread that runs one do* method. This handler
                // returns at once, and the outcome arrives later through finallyDeleteThread.
                switch (deleteObject)
                {
                    case DEL_PROFILE:
                        thDelete = new Thread(() =>
                            {
                                // Passing the field as the out argument lets the running do*
                                // method and finallyDeleteThread share the error text.
                                bDeleteResult = doDeleteProfile(out message);
                            }
                        );
                        thDelete.Name = "Thread_DeleteProfile";
                        thDelete.Start();
                        break;

                    case DEL_PROFILEDELTA:
                        thDelete = new Thread(() =>
                            {
                                bDeleteResult = doDeleteDeltaProfile(out message);
                            }
                        );
                        thDelete.Name = "Thread_DeleteDeltaProfile";
                        thDelete.Start();
                        break;

                    case DEL_REPORTALL:
                        thDelete = new Thread(() =>
                            {
                                bDeleteResult = doDeleteAllReports(out message);
                            }
                        );
                        thDelete.Name = "Thread_DeleteAllReport";
                        thDelete.Start();
                        break;

                    case DEL_REPORTDELTAALL:
                        thDelete = new Thread(() =>
                            {
                                bDeleteResult = doDeleteAllDeltaReports(out message);
                            }
                        );
                        thDelete.Name = "Thread_DeleteAllDeltaReport";
                        thDelete.Start();
                        break;

                    case DEL_REPORT:
                        thDelete = new Thread(() =>
                            {
                                bDeleteResult = doDeleteReport(out message);
                            }
                        );
                        thDelete.Name = "Thread_DeleteReport";
                        thDelete.Start();
                       
                        break;

                    case DEL_REPORTDELTA:

                        thDelete = new Thread(() =>
                            {
                                bDeleteResult = doDeleteDeltaReport(out message);
                            }
                        );
                        thDelete.Name = "Thread_DeleteDeltaReport";
                        thDelete.Start();
                        break;
                }
                // Pumps pending messages so the disabled buttons repaint before the handler
                // returns.
                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }
    }
}
