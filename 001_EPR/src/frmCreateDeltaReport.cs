/*
 * Runs one delta-report job from a fixed-size dialog. Start launches analyze on a background
 * thread, which starts a compare thread and, if the comparison succeeded, a store thread, polling
 * each every 50 ms. Because that polling runs off the UI thread, progress reaches the labels, step
 * bullets and progress bar through Control.Invoke and the callback delegates. Cancel and kill set
 * the shared volatile interrupt flag, which the compare loop forwards to the handler; kill then
 * waits until the finally block of analyze sets bFinished. The outcome flag, result folder, result
 * table and mail message text are exposed through getters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;
using EPRLibrary;
using System.Threading;

namespace EPR
{
    public partial class frmCreateDeltaReport : DevComponents.DotNetBar.Office2007Form
    {
        #region variables

        private ResourceManager rmEPRMessage = null;

        /// <summary>
        /// Created in init from the profile and delta profile; every step of analyze reads its
        /// status, results and errors from here.
        /// </summary>
        private DeltaReportHandler deltaHandler = null;

        /// <summary>
        /// Starts empty and is replaced by the handler's result table once the compare thread ends.
        /// </summary>
        private System.Data.DataTable dtReport = new System.Data.DataTable();

        private ClsXmlConfig profile = null;
        private EPRNodeTag tag = null;

        private string resultFolder = null;
        private string cancelText = null;
        private string msgBoxText = null;

        private EPRObserver observer = null;

        /// <summary>
        /// bResult is the overall success used for the final message and mail; endResult is the
        /// copy that btnOK_Click maps to the dialog result, and cancelling before a run also sets
        /// it false.
        /// </summary>
        private bool bResult = false;
        private bool endResult = false;
        /// <summary>
        /// Set at the end of the finally block of analyze, or by cancelling with no run active;
        /// kill waits on it.
        /// </summary>
        private bool bFinished = false;
        /// <summary>
        /// Set only by kill so the abort message names the scheduler instead of the exception text.
        /// </summary>
        private bool bExtern = false;

        /// <summary>
        /// Written by the cancel handler on the UI thread and read by the runner thread, hence
        /// volatile.
        /// </summary>
        private volatile bool bIsInterrupted = false;

        /// <summary>
        /// Thread running analyze; the cancel handler and finalize check whether it is alive.
        /// </summary>
        private System.Threading.Thread runner = null; 

        private System.Threading.Thread thRun = null;
        private System.Threading.Thread thStore = null;
        /// <summary>
        /// Reused for both the compare and the store thread, so it only holds the most recent start
        /// delegate.
        /// </summary>
        private System.Threading.ParameterizedThreadStart thPTS = null;

        #endregion variables

        /// <summary>
        /// Any exception from building the controls or loading the delta profile leaves the form
        /// usable but with Start disabled, so no run can begin on a half-built handler.
        /// </summary>
        public frmCreateDeltaReport(ClsXmlConfig profile, EPRNodeTag tag)
        {
            try
            {
                this.profile = profile;
                this.tag = tag;
                this.InitializeComponent();
                this.init();
            }
            catch (ThreadAbortException)
            {
                // The null check covers a failure inside InitializeComponent before the Start
                // button exists.
                if (this.btnStart != null)
                    this.btnStart.Enabled = false;
            }
            catch (Exception)
            {
                if (this.btnStart != null)
                    this.btnStart.Enabled = false;
            }

        }

        #region init

        /// <summary>
        /// Must run after InitializeComponent because it writes to the controls; it resolves the
        /// delta profile from the tag's profile and delta-profile names and builds the handler that
        /// analyze drives.
        /// </summary>
        private void init()
        {
            rmEPRMessage = new ResourceManager("EPR.Resources.Message", System.Reflection.Assembly.GetExecutingAssembly());

            this.btnStart.Enabled = true;
            this.btnCancel.Enabled = false;
            this.btnOK.Enabled = true;

            // The step texts are cleared here because step 1 later appends to its label rather
            // than replacing it.
            this.lblStep01Description.Text = "";
            this.lblStep02Description.Text = "";
            this.lblStep03Description.Text = "";

            ClsXmlDeltaReport deltaProfile = XMLHandler.getDeltaProfile(tag.ProfileName, tag.DeltaProfileName);
            lblDescription.Text = "Generate a delta report for the delta profile '" + deltaProfile.deltaReportName + "'\r\n" + 
            "Comparison between reports is done while using comparison type '" +  deltaProfile.compare.compareType + "'.";

            deltaHandler = new DeltaReportHandler(profile, deltaProfile);

        }

        #endregion init

        #region interface

        public string getProfilename()
        {
            return profile.profileName;
        }



        /// <summary>
        /// Called on the UI thread through showProgressCallback; exceptions are swallowed so a
        /// failed UI update never stops the worker.
        /// </summary>
        public void showProgress(bool b)
        {
            try
            {
                this.pbProgress.Visible = b;

                if (b)
                    pbProgress.Show();
                else
                    pbProgress.Hide();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Step 1 appends so text already in that label is kept, while steps 2 and 3 replace their
        /// text; any other step number is ignored.
        /// </summary>
        public void updateSteps(int step, string text)
        {
            try
            {
                switch(step)
                {
                    case 1:  this.lblStep01Description.Text += text; break;
                    case 2:  this.lblStep02Description.Text = text; break;
                    case 3:  lblStep03Description.Text = text; break;

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the bullet image of step 1, 2 or 3; yellow marks running or not successful, green
        /// marks done.
        /// </summary>
        public void updateStepResult(int step, Image img)
        {
            try
            {
                switch (step)
                {
                    case 1: lblStep01.Image = img; break;
                    case 2: lblStep02.Image = img; break;
                    case 3: lblStep03.Image = img; break;
                }
            }
            catch (Exception)
            {
                
            }

        }

        public void updateTime(string time)
        {

            this.lblTime.Text = time;

        }

        /// <summary>
        /// Focuses Close when enabling it so Enter dismisses the dialog after a run.
        /// </summary>
        public void enableOK(bool b)
        {
            this.btnOK.Enabled = b;
            if (b)
                btnOK.Focus();

        }

        public void enableCancel(bool b)
        {
            this.btnCancel.Enabled = b;
        }

        /// <summary>
        /// While true, the time label shows a wait notice on yellow; false restores the given text
        /// on a transparent background.
        /// </summary>
        public void setMailingText(bool b, string text)
        {
            this.lblTime.Text = b ? "    Please wait until the mail with analyze results has been send!" : text;
            this.lblTime.BackColor = b ? Color.Yellow : Color.Transparent;

        }

        public string getResultFolder()
        {
            return resultFolder;
        }

        public System.Data.DataTable getResultTable()
        {
            return this.dtReport;
        }

        public string getCancelText()
        {
            return cancelText;
        }

        public bool hasCancelText()
        {
            return !string.IsNullOrEmpty(cancelText);
        }

        public string getMsgBoxText()
        {
            return msgBoxText;
        }

        /// <summary>
        /// Stops the job from outside the dialog: bExtern changes the abort message, the cancel
        /// handler sets the interrupt flag, then this call polls every 50 ms until analyze has
        /// finished its finally block, so it blocks the calling thread until then.
        /// </summary>
        public void kill()
        {

            bExtern = true;
            btnCancel_Click(null, null);

            while (!bFinished)
            {
                Thread.Sleep(50);
            }

        }

        /// <summary>
        /// Returns null when the thread was absent, already finished, or aborted and joined; if
        /// Abort or Join throws, the thread is returned so the caller keeps its reference.
        /// </summary>
        private Thread endThread(Thread t)
        {
            if (t == null || !t.IsAlive)
            {
                t = null;
                return null;
            }
            try
            {
                t.Interrupt();
            }
            catch (Exception)
            {
            }
            try
            {
                t.Abort();
                t.Join();
                t = null;
            }
            catch (Exception)
            {

            }

            return t;
        }


        #endregion interface


        #region thread

        /// <summary>
        /// These delegates let analyze, which runs on the runner thread, pass UI updates to
        /// Control.Invoke.
        /// </summary>
        public delegate void setMailingTextCallback(bool b, string text);

        public delegate void updateStepsCallback(int step, string text);

        public delegate void updateStepResultCallback(int step, Image img);

        public delegate void updateTimeCallback(string time);

        public delegate void showProgressCallback(bool b);

        public delegate void enableCancelCallback(bool b);
        public delegate void enableOKCallback(bool b);

        /// <summary>
        /// Runs on the runner thread started by btnStart_Click. Step 1 compares, step 2 stores only
        /// if the compare result is 0 or 1, and step 3 shows the summary; the finally block always
        /// stops leftover threads, sends the mail unless interrupted, sets bFinished and enables
        /// Close.
        /// </summary>
        public void analyze()
        {
            bool bCompared = false;
            bool bStoring = false;
            long t = 0;

            string result = "";
            string exception = "";
            // This local string holds the step 3 text; inside this method the bool field must be
            // written as this.endResult.
            string endResult = "";
            DateTime exportStart = DateTime.Now;


            try
            {
                pbProgress.Invoke(new showProgressCallback(this.showProgress), new object[] { true });

                observer = new EPRObserver(4, deltaHandler.getSender(), "RunDeltaReportGUI", lblStep01Description, 0, exportStart, lblTime);
                deltaHandler.setObserver(observer);

                thPTS = new System.Threading.ParameterizedThreadStart(deltaHandler.runDelta);
                thRun = new Thread(thPTS);
                thRun.Name = "Thread_DeltaRun";
                // The argument 1 is handed to runDelta unchanged.
                thRun.Start(1);

                lblStep01.Invoke(new updateStepResultCallback(updateStepResult), new object[] {1, Properties.Resources.bullet_square_glass_yellow});

                // Each pass sleeps 50 ms and counts t, so at 20 passes (about 1000 ms) the elapsed
                // time is refreshed and t resets; a pending cancel is passed to the handler on
                // each pass.
                while (thRun.IsAlive)
                {

                    t++;
                    Thread.Sleep(50);
                    if (bIsInterrupted)
                    {
                        deltaHandler.setInterrupted();
                    }

                    if (t == 20)
                    {
                        t = 0;
                        string sTime = "Elapsed time: " + EPRHelper.getElapsedTime(exportStart);
                        lblTime.Invoke(new updateTimeCallback(this.updateTime), new object[] { sTime });
                    }

                }
                // Cleared once the compare thread ends so endThread in the finally block has
                // nothing to stop.
                thRun = null;

                if (deltaHandler.isException())
                {
                    throw new Exception(deltaHandler.getExceptionMessage());
                }


                // A compare result of 1 means differences were found and 0 means none; any other
                // value counts as a failed comparison.
                bool bc = (deltaHandler.getComapreResult() == 1) ||
                          (deltaHandler.getComapreResult() == 0);

                bCompared = bc;

                this.dtReport = deltaHandler.getResultTable();


                result += bCompared ? "\r\nReport has been generated. " : "\r\nProbably an error occurred during comparison. ";
                lblStep01Description.Invoke(new updateStepsCallback(updateSteps), new object[] {1, result});                
                // Cancellation is checked only after the step 1 text is written, and throwing here
                // routes the run into the abort path.
                if (bIsInterrupted) throw new Exception("Report generation cancelled");


                if (bCompared)
                {
                    // Cancel is turned off before storing starts, so the store step runs to the
                    // end once begun.
                    btnCancel.Invoke(new enableCancelCallback(this.enableCancel), new object[] { false });

                    lblStep01.Invoke(new updateStepResultCallback(updateStepResult), new object[] { 1, Properties.Resources.bullet_square_glass_green });

                    
                    thPTS = new System.Threading.ParameterizedThreadStart(deltaHandler.writeDeltaResult);
                    thStore = new Thread(thPTS);
                    thStore.Name = "Thread_DeltaWrite";
                    thStore.Start(1);
                    lblStep02.Invoke(new updateStepResultCallback(updateStepResult), new object[] { 2, Properties.Resources.bullet_square_glass_yellow });

                    t = 0;
                    // Same 50 ms polling as the compare loop, but no interrupt is forwarded while
                    // storing.
                    while (thStore.IsAlive)
                    {
                        t++;
                        Thread.Sleep(50);

                        if (t == 20)
                        {
                            t = 0;
                            string sTime = "Elapsed time: " + EPRLibrary.EPRHelper.getElapsedTime(exportStart);
                            lblTime.Invoke(new updateTimeCallback(this.updateTime), new object[] { sTime });
                        }

                    }
                    thStore = null;

                    // The result folder is taken only when the write succeeded, so it stays null
                    // after a failed store and is passed that way to the mail.
                    bStoring = deltaHandler.isDeltaWriteResult();
                    if (bStoring)
                    {
                        this.resultFolder = deltaHandler.getResultFolder();
                        lblStep02.Invoke(new updateStepResultCallback(updateStepResult), new object[] { 2, Properties.Resources.bullet_square_glass_green });
                    }
                    // A non-empty handler error aborts the run even if the write reported success.
                    exception = deltaHandler.getExceptionMessage();

                    if (!string.IsNullOrEmpty(exception))
                        throw new Exception(exception);

                    string r = bStoring ? "Successfull" : "Failed";
                    lblStep02Description.Invoke(new updateStepsCallback(updateSteps), new object[] { 2, "Result written to storage " + r});

                }
                
                

                // Success requires both a valid comparison and a successful store; e.g. compare
                // result 0 with a failed write gives false for both flags.
                this.endResult = this.bResult = !bCompared ? false : bStoring;

                result += !(bCompared || !string.IsNullOrEmpty(result)) ? "Delta report generation failed. " : "";
                if (bCompared)
                    result += bStoring ? "" : "Delta report could not be stored";

                pbProgress.Invoke(new showProgressCallback(showProgress), new object[] { false });

                if (this.bResult)
                {
                    // On success the text reports whether differences were found, using the same
                    // compare result of 1 or 0.
                    string s = deltaHandler.getComapreResult() == 1 ? "Differences between reports has been detected." : "No differences between reports detected.";
                    endResult = "Delta report generation finished:  Successfully \r\n" + s;
                }
                else
                    endResult = "Delta report generation finished:  Failed \r\n" + result;

                lblStep03Description.Invoke(new updateStepsCallback(updateSteps), new object[] { 3, endResult });

                System.Drawing.Image imgStatus =  bResult ? Properties.Resources.bullet_square_glass_green : Properties.Resources.bullet_square_glass_yellow;

                lblStep03.Invoke(new updateStepResultCallback(updateStepResult), new object[] { 3, imgStatus });

                result = endResult;

            }
            catch (Exception e)
            {
                // When kill started the cancel, the message says the scheduler interrupted the run
                // instead of showing the exception text.
                exception = bExtern ? "Scheduler has been started and interrupted this execution." : e.Message;
                
                this.bResult = false;

                pbProgress.Invoke(new showProgressCallback(showProgress), new object[] { false });
  
                result = "Delta report generation aborted:  \r\n" + exception; 

                lblStep03Description.Invoke(new updateStepsCallback(updateSteps), new object[] { 3, result });

                lblStep03.Invoke(new updateStepResultCallback(updateStepResult), new object[] { 3, Properties.Resources.bullet_square_glass_yellow });

            }
            finally
            {

                pbProgress.Invoke(new showProgressCallback(showProgress), new object[] { false });
                btnCancel.Invoke(new enableCancelCallback(this.enableCancel), new object[] { false });

                // Stops a compare or store thread that is still alive when an exception left its
                // polling loop early.
                thRun = endThread(thRun);
                thStore = endThread(thStore);
                DateTime currDate = DateTime.Now;

                // Mail is sent only when the run was not cancelled; the time label text is saved
                // first, replaced by the wait notice during sending, then restored.
                if (!bIsInterrupted)
                {
                    string sText = lblTime.Text;

                    lblTime.Invoke(new setMailingTextCallback(setMailingText), new object[] { true, ""});

                    // The elapsed time in the mail runs from exportStart to the moment the finally
                    // block began.
                    this.msgBoxText = EPRLibrary.EmailComponent.SendMail(this.profile, deltaHandler.getDeltaReport(), ExecType.Delta, resultFolder, deltaHandler.getAmountRowsObject(), deltaHandler.getAmountRowsResult(), bResult, result, exportStart, currDate);

                    lblTime.Invoke(new setMailingTextCallback(setMailingText), new object[] { false, "" });
                    lblTime.Invoke(new updateTimeCallback(this.updateTime), new object[] {sText});


                }

                // Set before Close is enabled, so a waiting kill returns as soon as mailing is
                // done.
                bFinished = true;
                btnOK.Invoke(new enableOKCallback(this.enableOK), new object[] { true });

            }

        }


        /// <summary>
        /// Aborts the runner thread and repeats interrupt and abort every 50 ms until it is no
        /// longer alive, then joins it; errors are ignored.
        /// </summary>
        public void finalize()
        {

            if (runner == null)
            {
                return;
            }

            try
            {
                runner.Interrupt();
                runner.Abort();

                while (runner.IsAlive)
                {
                    runner.Interrupt();
                    Thread.Sleep(50);
                    runner.Abort();
                }

                runner.Join();
            }
            catch (Exception)
            {

            }



        }

        #endregion thread

     

        #region Events

        /// <summary>
        /// Also called by kill with null arguments, so it may run off the UI thread, which is why
        /// the button is disabled through Invoke.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            btnCancel.Invoke(new enableCancelCallback(this.enableCancel), new object[] { false });
            bIsInterrupted = true;

            // While a run is active, this waits on the calling thread for the compare thread to
            // stop, signalling the handler and interrupting the thread every 50 ms; once comparing
            // has ended thRun is null and nothing is waited for.
            if (runner != null && runner.IsAlive)
            {


                try
                {
                    if (thRun != null)
                    {
                        while (thRun.IsAlive)
                        {

                            if (deltaHandler != null)
                                deltaHandler.setInterrupted();

                            Thread.Sleep(50);
                            thRun.Interrupt();

                        }
                    }
                }
                catch (Exception)
                {

                }

            }
            else
            {
                // With no run active there is nothing to wait for, so kill may return at once and
                // Close will report Cancel.
                bFinished = true;
                endResult = false;
            }

        }

        /// <summary>
        /// The dialog result is OK only after both compare and store succeeded; every other outcome
        /// closes with Cancel.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {            
            this.DialogResult = endResult ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;

        }

        /// <summary>
        /// Close is disabled and Cancel enabled before the runner starts, so the dialog cannot be
        /// closed while analyze is working; Start stays disabled, making each dialog single-use.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            
            this.btnOK.Invoke(new enableOKCallback(this.enableOK), new object[] { false });
            this.btnCancel.Invoke(new enableCancelCallback(this.enableCancel), new object[] { true });

            this.btnStart.Enabled = false;

            runner = new System.Threading.Thread(this.analyze);
            runner.Name = "Thread_CreateDeltaReportGUI";
            runner.Start();

        }

        #endregion Events

    }


}
