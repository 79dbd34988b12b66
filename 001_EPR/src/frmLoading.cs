/*
 * Modal dialog that loads report data on background threads and then hands it to the report view.
 * The constructor that takes the manager reads the manager's tag, report data and profile. It
 * resets the filter and sort settings, chooses database or file storage from the report name and
 * works out the result path. Once shown, the dialog starts a coordinating thread (load) that runs
 * the data load and then the report display on their own threads, polls them every 50 ms and
 * applies label and progress-bar changes on the UI thread through Invoke. Cancel and abort flags
 * shared across these threads decide the dialog result and the clean-up done on closing.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using EPRLibrary;


namespace EPR
{
	public class frmLoading : Office2007Form
	{
        // Thread dummy wait time. Used to fake waiting
        private const int WAIT_TIME = 20000000;
        private DevComponents.DotNetBar.LabelX lblLoad;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblShow;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        /// <summary>
        /// Set by the Cancel button and polled by the load thread; it is volatile because it is
        /// read across threads.
        /// </summary>
        private volatile bool bCancel = false;
        /// <summary>
        /// Set when setup or loading fails; any true value forces a Cancel dialog result.
        /// </summary>
        private volatile bool bAbort = false;
        ReportViewMenuBarControl manager;
        ClsXmlConfig profile = null;
        EPRNodeTag tag = null;
        string message = null;
        string resultPath;
        EPRLibrary.ReportData data = null;
        Thread thLoad = null;
        Thread thShow = null;
        Thread thRun = null;
        /// <summary>
        /// Error text that the data loader returns through its out parameter; a non-null value
        /// means the load failed.
        /// </summary>
        string exMessage = null;
        /// <summary>
        /// Shown in a message box when the form closes; it is set on failure or when the result
        /// table is empty.
        /// </summary>
        string msgBoxText = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Delegate types used with Invoke so the worker threads can change controls on the UI
        /// thread.
        /// </summary>
        private delegate void enableCancelCallback(bool b);
        private delegate void setLabelLoadTextCallback(string text, bool bAdd);
        private delegate void setLabelShowTextCallback(string text, bool bAdd);
        public delegate void showProgressCallback(bool b);

		public frmLoading()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }

        public frmLoading(ReportViewMenuBarControl man)
        {
            InitializeComponent();
            setLoadValues(man);
        }

        private void setLoadValues(ReportViewMenuBarControl man)
        {
            // save variable
            manager = man;

            // get the tag of the node
            tag = man.getTag();
            
            // get reference to report data of the root node
            data = man.getReportData();
            
            // get reference to profile of the root node
            profile = man.getProfile();

            // save the properties for the next report
            data.setReportType(tag.ReportType);
            // Resets the record position, sorting and condition filter, and selects the default
            // view for the tag's view type before each load.
            data.setRequiredRecord(0);
            data.setSorting("");
            data.setConditionFilter("");
            data.setViewFilter(DataViews.getManagerDefaultView(tag.ReportViewType));

            string s = "";
            // A report name that ends with EPRConst.FILE_REPORT_DB after upper-casing is treated
            // as a database source; any other name is treated as a file.
            StoreType
                st = data.getReportName().ToUpper().EndsWith(
                        EPRConst.FILE_REPORT_DB
                ) ? StoreType.DATABASE : StoreType.FILE;
            data.setStoreType(st);

            // Set text to loading label
           switch (st)
            {
                case StoreType.DATABASE:
                    s = " from database";
                    break;
                case StoreType.FILE:
                    s = " from file";
                    break;
            }           
            progressBar.Hide();
            lblLoad.Text = "Loading report '" + data.getReportName() + "'" + s;
            lblShow.Text = "Data will be filtered for the view: " + tag.ReportViewType.ToString();

            // check profile and path
            try
            {
                // Any failure here only sets bAbort and its message is dropped; load later raises
                // its own generic error text instead.
                if (profile == null)
                    throw (new System.Exception("The XML configuration is null!"));
                if (String.IsNullOrEmpty(profile.resultPath) || String.IsNullOrEmpty(profile.profileName))
                    throw (new System.Exception("Result path and/or profile name is null or empty!"));
                // Report types other than REPORT and DELTA leave resultPath unset.
                switch (tag.ReportType)
                {
                    case ReportType.REPORT:
                        resultPath = profile.resultPath;
                        break;
                    case ReportType.DELTA:
                        // For example, profile P1 and delta profile D2 give ResultsDelta\P1\D2.
                        resultPath = EPRConst.ResultsDelta + "\\" + profile.profileName + "\\" + tag.DeltaProfileName;
                        break;
                }
            }
            catch (System.Exception)
            {
                this.bAbort = true;
            }
        }

        private void frmLoading_Load(object sender, EventArgs e)
        {
        }

        private void enableCancel(bool b)
        {
            this.btnCancel.Enabled = b;
        }

        public void showProgress(bool b)
        {
            // Any error while toggling the bar is ignored.
            try
            {
                progressBar.Visible = b;
                if (b)
                    progressBar.Show();
                else
                    progressBar.Hide();
            }
            catch (System.Exception)
            {

            }
        }

        private void setLabelLoadText(string text, bool bAdd)
        {
            if (bAdd)
                lblLoad.Text += text;
            else
                lblLoad.Text = text;
        }

        private void setLabelShowText(string text, bool bAdd)
        {
            if (bAdd)
                lblShow.Text += text;
            else
                lblShow.Text = text;
        }

        private void loadReport()
        {
            // start the thread which will be initialized by the load method below
            thLoad = new Thread(new ThreadStart(loadRep));
            // Each thread is named after the report so it can be identified while running.
            thLoad.Name = "Thread_LoadReport-" + data.getReportName();
            thLoad.Start();
        }

        private void showReport()
        {
            // start the thread
            thShow = new Thread(new ThreadStart(delegate 
            {
                // The display step runs on its own thread, and load waits for that thread to
                // finish.
                manager.setReport(tag, this.data);
            })); 
            thShow.Name = "Thread_ShowReport-" + data.getReportName();
            thShow.Start();
        }

        private void load()
        {
            // The start time is kept for the minimum-display wait in the finally block.
            System.DateTime startTime = System.DateTime.Now;

            try
            {
                // Setup errors from the constructor surface here as a thrown exception, so they
                // reach the catch block and the message box.
                if (bAbort)
                    throw (new System.Exception("The data for the report '" + data.getReportName() + "' could not be retrieved!\r\nPlease look in the log file for detailed information."));

                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { true });
                loadReport();
                // The wait ends on a cancel request without stopping thLoad, which keeps running
                // until FormClosing joins it. If exMessage is non-null afterwards, it is rethrown
                // as an exception.
                while ((bCancel == false) && thLoad.IsAlive)
                {
                    // Give the task time to update
                    Thread.Sleep(50);
                }
                // check exception message
                if (exMessage != null)
                    throw new System.Exception(exMessage);

                // check if load is cancelled
                string s;
                // On cancel, the load label gets a "... canceled" suffix, the display step is
                // skipped and the manager's view is reset.
                if (bCancel)
                    s = "   ... canceled";
                else
                    s = "   ... finished";
                lblLoad.Invoke(new setLabelLoadTextCallback(setLabelLoadText), new object[] { s, true });

                // if not, show report
                if (bCancel == false)
                {
                    // disable cancel
                    btnCancel.Invoke(new enableCancelCallback(enableCancel), new object[] { false });
                    
                    // show report
                    string s2 = "\r\nPreparing report data to show (" + data.getTableSize() + " records) ...";
                    lblShow.Invoke(new setLabelShowTextCallback(setLabelShowText), new object[] { s2, true });
                    System.Threading.Thread.Sleep(500);
                    showReport();

                    // After the display finishes, an empty table leaves the result as OK but
                    // queues an information message for closing.
                    while (thShow.IsAlive)
                    {
                        // Give the task time to update
                        Thread.Sleep(50);
                    }
                }
                else
                {
                    // revert back
                    manager.resetView();
                }

                // check if data was retrieved
                if (!(data.getTable().Rows.Count > 0))
                    msgBoxText = "No result available for this filtered view";
            }
            catch (System.Exception ex)
            {
                // Any failure, including a loader error or an abort from setup, becomes a Cancel
                // result and a message box text.
                bAbort = true;
                msgBoxText = ex.Message;
            }
            finally
            {
                if (!bCancel)
                {
                    // at least wait certain amount of time
                    System.DateTime stopTime = System.DateTime.Now;
                    // Polls every 50 ms until at least WAIT_TIME ticks have passed since the
                    // start; a cancelled load skips this wait.
                    while ((stopTime.Ticks - startTime.Ticks) < WAIT_TIME)
                    {
                        stopTime = System.DateTime.Now;
                        Thread.Sleep(50);
                    }
                }
                progressBar.Invoke(new showProgressCallback(showProgress), new object[] { false });

                // The result is OK only if neither the abort flag nor the cancel flag is set;
                // setting DialogResult closes the modal form.
                this.DialogResult = !(bAbort || bCancel) ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        private void frmLoading_Shown(object sender, EventArgs e)
        {
            // The manager is initialized for the tag before the coordinating thread starts.
            manager.initialize(tag);

            // start the thread which will be initialized by the load method below
            thRun = new Thread(new ThreadStart(load));
            thRun.Name = "Thread_LoadReportGUI";
            thRun.Start(); 
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            // Only sets the flag; load notices it on its next 50 ms poll.
            bCancel = true;
        }

        private void frmLoading_FormClosing(object sender, FormClosingEventArgs e)
        {
            // do some clean up
            if (bCancel)
            {
                this.lblLoad.Text = "Please wait.";
                this.lblShow.Text = "Loading process will be aborted asap!";
            }

            // After a cancel, the form blocks here until the still-running data load finishes, and
            // only then clears the partly loaded table.
            if (bCancel && (thLoad != null) && thLoad.IsAlive)
                thLoad.Join();
            if (bCancel && (data != null))
                data.clearTable();
            // The message box is shown with this form as owner, before the form goes away.
            if (msgBoxText != null)
                MessageBoxEx.Show(this, msgBoxText, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            GC.Collect();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoading));
            this.lblLoad = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblShow = new DevComponents.DotNetBar.LabelX();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            // 
            // lblLoad
            // 
            // 
            // 
            // 
            this.lblLoad.BackgroundStyle.Class = "";
            this.lblLoad.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLoad.Location = new System.Drawing.Point(12, 12);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(478, 22);
            this.lblLoad.TabIndex = 1;
            this.lblLoad.Text = "Loading %what%, please wait...";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(217, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // lblShow
            // 
            // 
            // 
            // 
            this.lblShow.BackgroundStyle.Class = "";
            this.lblShow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShow.Location = new System.Drawing.Point(12, 41);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(478, 44);
            this.lblShow.TabIndex = 10;
            this.lblShow.Text = "labelX1";
            this.lblShow.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // progressBar
            // 
            // 
            // 
            // 
            this.progressBar.BackgroundStyle.Class = "";
            this.progressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBar.Location = new System.Drawing.Point(13, 92);
            this.progressBar.Name = "progressBar";
            this.progressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.progressBar.Size = new System.Drawing.Size(477, 23);
            this.progressBar.TabIndex = 11;
            // 
            // frmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 157);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblShow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblLoad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoading";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Loading, please wait...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLoading_FormClosing);
            this.Load += new System.EventHandler(this.frmLoading_Load);
            this.Shown += new System.EventHandler(this.frmLoading_Shown);
            this.ResumeLayout(false);

        }
        #endregion

        private void loadRep()
        {
            // The loader's return value replaces data, so later calls in load and FormClosing work
            // on the returned object.
            data = EPRLibrary.DataHandler.loadData(data, profile, resultPath, tag.DeltaProfileName, out message);
            exMessage = message;
        }
    }

}
