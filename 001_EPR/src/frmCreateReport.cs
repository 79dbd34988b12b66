/*
 * Runs a report in three stages on a background thread and shows progress on a dialog. ObjectList
 * first finds the objects. ObjectAnalyser then processes them while an ObjectWriter thread,
 * started during the analysis, writes the results to storage. Worker threads change controls only
 * through the marshaling methods in the "Thread Viewable" region. Cancellation is shared through
 * the volatile bIsCancelled flag, which the polling loops in analyze check. If the run is
 * cancelled, stored data is removed; otherwise a result mail is sent. btnOK then closes the dialog
 * with OK or Cancel, based on endResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EPRLibrary;
using System.Data;
using System.Resources;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.IO;

namespace EPR
{
	public class frmCreateReport : DevComponents.DotNetBar.Office2007Form
	{
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private System.Windows.Forms.Timer timerThreadWatch;
		private DevComponents.DotNetBar.Controls.ProgressBarX pbProgress;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.LabelX lblDescription;
		private DevComponents.DotNetBar.LabelX lblStep01;
		private DevComponents.DotNetBar.LabelX lblStep02;
		private DevComponents.DotNetBar.LabelX lblStep03;
		private DevComponents.DotNetBar.LabelX lblStep04;
		private DevComponents.DotNetBar.ButtonX btnStart;
		private DevComponents.DotNetBar.LabelX lblStep01Description;
		private DevComponents.DotNetBar.LabelX lblStep02Description;
		private DevComponents.DotNetBar.LabelX lblStep03Description;
		private DevComponents.DotNetBar.LabelX lblStep04Description;
		private DevComponents.DotNetBar.LabelX lblTime;
		private DevComponents.DotNetBar.Controls.TextBoxX txtBoxFolders;
		private DevComponents.DotNetBar.LabelX lblRemoveDescription;

		private ResourceManager rmEPRMessage = null;

		ObjectList lister = null;
		ObjectAnalyser analyser = null;
		ObjectWriter writer = null;

		DataTable dtReport = new DataTable();
		List<string> list = new List<string>();

		ClsXmlConfig profile = null;
		StoreType storeType = StoreType.DATABASE;

		private string resultFolder = null;
		/// <summary>
		/// Holds the writer's run result for the mail. endResult drives the dialog result and is
		/// cleared again on cancellation.
		/// </summary>
		private bool bResult = false;
        private bool endResult = false;
		/// <summary>
		/// Set only by kill, so the abort message says that a scheduler interrupted the run instead
		/// of showing the exception text.
		/// </summary>
		private bool bExtern = false;

		/// <summary>
		/// Signals to kill that no run remains active. It is set at the end of analyze, or by
		/// btnCancel_Click when no runner is alive.
		/// </summary>
		private volatile bool bFinished = false;
		private volatile bool bIsCancelled = false;

		EPRObserver observer = null;

		int amountObjects = 0;
		int amountResults = 0;

		Thread runner = null;
		Thread thList = null;
		Thread thAnalyze = null;
		Thread thStore = null;

		private string cancelText = null;

		private string msgBoxText = null;

		/// <summary>
		/// These delegate types let each UI method below re-post itself to the form's thread when
		/// it is called from a worker thread.
		/// </summary>
		public delegate void enableCancelCallback(bool b);
		public delegate void enableOKCallback(bool b);
		public delegate void setMailingTextCallback(bool b, string text);
		public delegate void showProgressCallback(bool b);
		public delegate void updateStepResultCallback(int step, Image img);
		public delegate void updateStepsCallback(int step, string text, bool bWarn);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmCreateReport(ClsXmlConfig profile)
		{
			// Exceptions from InitializeComponent or init are caught and dropped here.
			try
			{
				this.profile = profile;
				InitializeComponent();

				init();
			}
			catch (ThreadAbortException)
			{
			}
			catch(Exception ex)
			{
			}
		}

		private void init()
		{
			rmEPRMessage = new ResourceManager("EPR.Resources.Message", System.Reflection.Assembly.GetExecutingAssembly());

			btnStart.Enabled = true;
			btnCancel.Enabled = false;
			btnOK.Enabled = true;

			lblStep01Description.Text = "";
			lblStep02Description.Text = "";
			lblStep03Description.Text = "";
			lblStep04Description.Text = "";
			lblRemoveDescription.Text = "";


			lblDescription.Text = rmEPRMessage.GetString("rm_CreateReport");

			// The files flag is profile-wide, so every folder line shows the same value. For
			// example, "Folder: C:\data, subfolders (yes), files (no), level (2)".
			string file= profile.storeSystem.analyseFiles ? "yes" : "no";

			storeType = XMLHandler.getStoreType(profile);

			int m = profile.storeSystem.folders.Count;
			for(int i = 0; i < m; i++)
			{
				string sub = profile.storeSystem.folders[i].subFolders ? "yes" : "no";
				string folderLine = "Folder: " + profile.storeSystem.folders[i].folderPath + ", subfolders (" + sub + "), files (" + file + "), level (" + profile.storeSystem.folders[i].subFolderLevel + ")";
				txtBoxFolders.Text += folderLine + "\r\n";
			}
		}

		public string getProfilename()
		{
			return profile.profileName;
		}

		#region Thread Viewable

		public void showProgress(bool b)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new showProgressCallback(showProgress), new object[] { b });
					return;
				}
				pbProgress.Visible = b;
				if(b)
					pbProgress.Show();
				else
					pbProgress.Hide();
			}
			catch (Exception ex)
			{}
		}

		/// <summary>
		/// Steps 1–4 fill the step description labels and step 5 fills the removal label. Only
		/// steps 4 and 5 apply bWarn as a yellow background, and other step numbers are ignored.
		/// </summary>
		public void updateSteps(int step, string text, bool bWarn)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new updateStepsCallback(updateSteps), new object[] { step, text, bWarn });
					return;
				}
				switch (step)
				{
					case 1:
						lblStep01Description.Text = text;
						break;
					case 2:
						lblStep02Description.Text = text;
						break;
					case 3:
						lblStep03Description.Text = text;
						break;
					case 4:
						lblStep04Description.Text = text;
						lblStep04Description.BackColor = bWarn ? Color.Yellow : Color.Transparent;
						break;
					case 5:
						lblRemoveDescription.Text = text;
						lblRemoveDescription.BackColor = bWarn ? Color.Yellow : Color.Transparent;
						break;
				}
			}
			catch (Exception ex)
			{}
		}

		public void updateStepResult(int step, Image img)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new updateStepResultCallback(updateStepResult), new object[] { step, img });
					return;
				}
				switch (step)
				{
					case 1:
						lblStep01.Image = img;
						break;

					case 2:
						lblStep02.Image = img;
						break;

					case 3:
						lblStep03.Image = img;
						break;

					case 4:
						lblStep04.Image = img;
						break;
				}
			}
			catch (Exception ex)
			{}
		}

		public void enableOK(bool b)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new enableOKCallback(enableOK), new object[] { b });
				return;
			}
			btnOK.Enabled = b;
			if(b)
				btnOK.Focus();
		}

		public void enableCancel(bool b)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new enableCancelCallback(enableCancel), new object[] { b });
				return;
			}
			btnCancel.Enabled = b;
		}

		/// <summary>
		/// When b is true, a fixed wait notice with a yellow background is shown and text is
		/// ignored. When b is false, text is shown on a transparent background.
		/// </summary>
		public void setMailingText(bool b, string text)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new setMailingTextCallback(setMailingText), new object[] { b, text });
				return;
			}
			lblTime.Text = b ? "    Please wait until the mail with analyze results has been send!" : text;
			lblTime.BackColor = b ? Color.Yellow : Color.Transparent;
		}

		#endregion

		public string getResultFolder()
		{
			return resultFolder;
		}

		public string getCancelText()
		{
			return cancelText;
		}

		/// <summary>
		/// cancelText is assigned only when deleting stored data after a cancel fails, so this
		/// returns true only in that case.
		/// </summary>
		public bool hasCancelText()
		{
			return cancelText != null && cancelText.Length > 0;
		}

		public string getMsgBoxText()
		{
			return msgBoxText;
		}

		/// <summary>
		/// Forces the cancel path from outside, then blocks in 50 ms polls until bFinished is set.
		/// Either analyze's final block sets it, or btnCancel_Click sets it directly when no run is
		/// active.
		/// </summary>
		public void kill()
		{
			bExtern = true;
	
			btnCancel_Click(null, null);

			while(!bFinished)
			{
				Thread.Sleep(50);
			}
		}

		/// <summary>
		/// Interrupts a live thread and joins it without a timeout. It returns null when the thread
		/// was null, already ended or joined, and returns the thread only if Join threw.
		/// </summary>
		private Thread endThread(Thread t)
		{
			if(t == null || !t.IsAlive)
			{
				t = null;
				return null;
			}

			try
			{
				t.Interrupt();
			}
			catch(Exception ex)
			{
				Console.WriteLine("Thread: " + t.Name + ", ex: " + ex.Message);
			}

			try
			{
				t.Join();
				t = null;
			}
			catch(Exception ex)
			{
				Console.WriteLine("Thread: " + t.ToString() + ", ex: " + ex.Message);
			}

			return t;
		}


	/// <summary>
	/// Body of the runner thread. Each stage gets its own observer that writes into that stage's
	/// label and lblTime, and a yellow image marks a stage as running. The stage is set to green
	/// only when its result call returns true.
	/// </summary>
	public void analyze()
		{
			DateTime start = DateTime.Now;

			String exMsg = null;
			String sTmp = "";
			bool bStorageUsed = false;

			try
			{
				showProgress(true);

				/***** FindObjects *****/

				lister = new ObjectList(profile);

				// Step 1 gets 0 as its total because the object count is not known until listing
				// finishes.
				observer = new EPRObserver(1, lister.getSender(), "RunReportGUI", lblStep01Description, 0, start, lblTime);
				lister.setObserver(observer);

				thList = new Thread(lister.run);
				thList.Name = "Thread_ObjectList";

				thList.Start();

				updateStepResult(1, Properties.Resources.bullet_square_glass_yellow);

				// Polls every 50 ms. Once cancelled, lister.cancel is called on every pass until
				// the list thread exits.
				while (thList.IsAlive)
				{
					Thread.Sleep(50);

					if (bIsCancelled)
					{
						lister.cancel();
					}
				}

				thList = null;

				list = lister.getList();

				updateSteps(1, "Found " + list.Count + " objects to analyze" + observer.getStatusSuffix(), false);

				if(lister.isResult())
				{
					updateStepResult(1, Properties.Resources.bullet_square_glass_green);
				}

				// Cancellation is checked before lister errors, so a cancelled run reports
				// cancellation rather than the lister's exception.
				if(bIsCancelled)
					throw new Exception("Report generation cancelled");

				if(lister.isException())
					throw new Exception("Find objects aborted.\r\n" + lister.getLastException());
					

				/***** AnalyzeObjects *****/

				analyser = new ObjectAnalyser(list);

				observer = new EPRObserver(2, analyser.getSender(), "RunReportGUI", lblStep02Description, list.Count, start, lblTime);
				analyser.setObserver(observer);

				// The writer thread is created and started before this method waits for the
				// analysis, so both threads run at the same time.
				thAnalyze = new Thread(analyser.run);
				thAnalyze.Name = "Thread_ObjectAnalyser";

				thAnalyze.Start();

				updateStepResult(2, Properties.Resources.bullet_square_glass_yellow);
				
				// The store type chosen here names the result folder and later selects how partial
				// data is deleted on cancel.
				storeType = XMLHandler.getStoreType(profile);

				// resultFolder is reused for the writer, the deletion on cancel, the mail and
				// getResultFolder.
				resultFolder = EPRHelper.generateReportName(1, storeType);

				writer = new ObjectWriter(ReportType.REPORT, profile, profile.resultPath, resultFolder);

				observer = new EPRObserver(3, writer.getSender(), "RunReportGUI", lblStep03Description, list.Count, start, lblTime);
				writer.setObserver(observer);

				thStore = new Thread(writer.queueWriter);
				thStore.Name = "Thread_ObjectWriter";

				thStore.Start();

				updateStepResult(3, Properties.Resources.bullet_square_glass_yellow);

				while (thAnalyze.IsAlive) 
				{
					Thread.Sleep(50);

					if (bIsCancelled)
					{
						thAnalyze.Interrupt();
					}
				}

				/***** analyse *****/

				thAnalyze = null;
				if (analyser.getRunResult())
				{
					updateStepResult(2, Properties.Resources.bullet_square_glass_green);
				}
				
				// The writer is cancelled before throwing because its thread is still running.
				// thStore stays set, so the finally block interrupts and joins it.
				if(analyser.isCancelled() || bIsCancelled)
				{
					writer.cancel();

					Thread.Sleep(50);
					throw new Exception("Report generation cancelled");
				}

				if(analyser.isException())
				{
					writer.cancel();
					throw new Exception(analyser.getMessage());
				}

				/***** storage *****/

				while (thStore.IsAlive) 
				{
					Thread.Sleep(50);

					if (bIsCancelled)
					{
						writer.cancel();
					}
				}

				thStore = null;

				if(bIsCancelled)
					throw new Exception("Report generation cancelled");

				bResult = writer.getRunResult();
				endResult = bResult;
				if(bResult)
				{
					updateStepResult(3, Properties.Resources.bullet_square_glass_green);
				}


				// A writer error still aborts the run even when getRunResult returned true.
				sTmp = writer.getLastError();
				if(!string.IsNullOrEmpty(sTmp))
					throw new Exception(sTmp);

				enableCancel(false);
				string t = bResult ? "Successfull" : "Cancelled";
				updateSteps(3, "Analyzed result written to storage " + t, false);

				showProgress(false);

				/***** fin *****/

				t = bResult ? "Successfully" : "Failed";
				// A non-zero analyse error count adds a compliance warning to the step 4 text. For
				// example, 3 gives "Compliance Warning: 3 object´s permissions…".
				if(analyser.getAnalyseError() > 0)
					t += "\r\nCompliance Warning: " + analyser.getAnalyseError() + " object´s permissions could not be read.\r\nPlease review the report, these entries will show up with the type 'Warning'.";

				updateSteps(4, "Report generation finished:  " + t, false);
				Image img = bResult ? Properties.Resources.bullet_square_glass_green : Properties.Resources.bullet_square_glass_yellow;
				updateStepResult(4, img);


				// Report die Speicherung abgefragt werden, damit gelöscht werden kann
				bStorageUsed = writer != null && writer.hasStartedStorage();
			}
			catch(Exception ex)
			{
				try
				{
					// Any failure in a stage ends up here, and step 4 is marked yellow with the
					// cause.
					sTmp = bExtern ? "Scheduler has been started and interrupted this execution." : ex.Message;
					bResult = false;

					showProgress(false);
	
					exMsg = (bIsCancelled ? "Report generation cancelled" : "An exception has been occured") + "\r\n" + sTmp;
					updateSteps(4, "Report generation aborted: " + exMsg, false);
					updateStepResult(4, Properties.Resources.bullet_square_glass_yellow);
				}
				catch (Exception ex2)
				{}
			}
			finally
			{
				// After normal completion the worker fields are already null, so endThread only
				// stops threads that an exception left running.
				try
				{
				showProgress(false);
				enableCancel(false);

				thList = endThread(thList);
				thAnalyze = endThread(thAnalyze);
				thStore = endThread(thStore);

				DateTime end = DateTime.Now;

				/***** delete *****/

				if(bIsCancelled)
				{
					// endResult is cleared so btnOK returns DialogResult.Cancel. Storage use is
					// queried again because the exception may have skipped the earlier query.
					endResult = false;
					bStorageUsed = writer != null && writer.hasStartedStorage();
					if(bStorageUsed)
					{
						updateSteps(5, "Please wait, until stored data has been removed!", true);
						Application.DoEvents();
						showProgress(true);
						Application.DoEvents();

						switch (this.storeType)
						{
							case StoreType.DATABASE:
								DBResult res = DBExec.deleteReport(profile, resultFolder, ReportType.REPORT, null, false);
								
								if (res.hasFailed() || res.hasException())
								{
									cancelText = "The report generation has been cancelled.\r\nSome result data has been written into the database, but could not be deleted now." + "\r\n";
								}
								break;

							case StoreType.FILE:
								// The folder is resultPath plus resultFolder, for example
								// "D:\results" and "R1" give "D:\results\R1". A missing folder is
								// not an error.
								string deleteFolder = profile.resultPath + "\\" + resultFolder;
								try
								{
									DirectoryInfo di = new DirectoryInfo(deleteFolder);
									if(di.Exists)
										di.Delete(true);
								}
								catch (Exception)
								{
									cancelText = "The report generation has been cancelled.\r\nSome result data has been written into a file, but the directory could not be deleted now.\r\nDirectory: " + deleteFolder;
								}
								break;
						}

						updateSteps(5, "", false);
						showProgress(false);
						Application.DoEvents();
					}
				}


				if(bIsCancelled)
				{
					exMsg += "\r\n" + cancelText;
				}



				/***** mail *****/

				if(!bIsCancelled)
				{
					// The current label text is saved so it can be restored after the mail notice.
					// The first setMailingText(false) resets the yellow background, and the second
					// puts the old text back.
					string backText = lblTime.Text;
					setMailingText(true, "");
					
					// analyser is null when step 1 failed, so both counts fall back to 0.
					amountResults = analyser != null ? (int) analyser.getResultCount() : 0;
					long wrns = analyser != null ? (int) analyser.getAnalyseError() : 0;

					if(wrns > 0)
						exMsg += "\r\nCompliance Warning: There were " + wrns + " objects whose permissions could not be analyzed.";


					// The returned text is kept for callers through getMsgBoxText.
					msgBoxText = EmailComponent.SendMail(profile, null, ExecType.Profile, resultFolder, list.Count, amountResults, bResult, exMsg, start, end);

					setMailingText(false, "");
					setMailingText(false, backText);
				}

				}
				finally
				{
				// This sits in an inner finally so kill's wait ends and Close is re-enabled even
				// if cleanup or mailing throws.
				bFinished = true;

				enableOK(true);
				}
			}
		}

		/// <summary>
		/// An ordinary public method, not a destructor. It aborts and joins the runner thread when
		/// one exists, and ignores any exception.
		/// </summary>
		public void finalize()
		{
			if (runner == null)
				return;

			try
			{
                try
                {
					runner.Abort();	
					runner.Join();
				}
				catch(Exception ex)
				{
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Debug output of each worker's state. The runner's state is printed only when text equals
		/// "Proggi".
		/// </summary>
		public void getThreadState(string text)
		{
			Console.WriteLine(text + ": thList: " + (thList == null ? "null" : thList.ThreadState.ToString()));
			Console.WriteLine(text + ": thAnalyse: " + (thAnalyze == null ? "null" : thAnalyze.ThreadState.ToString()));
			Console.WriteLine(text + ": thStore: " + (thStore == null ? "null" : thStore.ThreadState.ToString()));
			
			if(text.Equals("Proggi"))
				Console.WriteLine(text + ": thRuner: " + (runner == null ? "null" : runner.ThreadState.ToString()));
		}

		#region user interface

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Invoke is synchronous, so the Cancel button is disabled before the flag is set, also
			// when kill calls this with null arguments.
			btnCancel.Invoke(new enableCancelCallback(enableCancel), new object[] { false });
			
			bIsCancelled = true;

			if (runner != null && runner.IsAlive)
			{
				try
				{
					// While analysis runs, the analyser is cancelled and interrupted every 50 ms
					// until its thread exits, which blocks the calling thread meanwhile. The list
					// and store stages stop through analyze's own polling of bIsCancelled.
					if (thAnalyze != null)
					{
						while (thAnalyze.IsAlive)
						{
							analyser.cancel();
							Thread.Sleep(50);
							thAnalyze.Interrupt();
						}
					}
				}
				catch (Exception ex)
				{}
			}
			else
			{
				// With no active runner there is nothing to wait for, so the finished flag is set
				// here for kill.
				bFinished = true;
				endResult = false;
			}

		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal form. The result is OK only after a
			// successful, uncancelled run.
			this.DialogResult = endResult ? DialogResult.OK : DialogResult.Cancel;
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			enableOK(false);
			enableCancel(true);
			// Start is disabled so the button cannot launch a second runner on this form.
			btnStart.Enabled = false;

			runner = new Thread(analyze);
			runner.Name = "Thread_CreateReportGUI";

			runner.Start();
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The progress bar starts hidden in marquee mode, and ControlBox is off,
		/// so the title bar has no close box and btnOK is the button that closes the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateReport));
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.timerThreadWatch = new System.Windows.Forms.Timer(this.components);
			this.pbProgress = new DevComponents.DotNetBar.Controls.ProgressBarX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.lblDescription = new DevComponents.DotNetBar.LabelX();
			this.lblStep01 = new DevComponents.DotNetBar.LabelX();
			this.lblStep02 = new DevComponents.DotNetBar.LabelX();
			this.lblStep03 = new DevComponents.DotNetBar.LabelX();
			this.lblStep04 = new DevComponents.DotNetBar.LabelX();
			this.btnStart = new DevComponents.DotNetBar.ButtonX();
			this.lblStep01Description = new DevComponents.DotNetBar.LabelX();
			this.lblStep02Description = new DevComponents.DotNetBar.LabelX();
			this.lblStep03Description = new DevComponents.DotNetBar.LabelX();
			this.lblStep04Description = new DevComponents.DotNetBar.LabelX();
			this.lblTime = new DevComponents.DotNetBar.LabelX();
			this.txtBoxFolders = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblRemoveDescription = new DevComponents.DotNetBar.LabelX();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.Location = new System.Drawing.Point(115, 417);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pbProgress
			// 
			this.pbProgress.BackgroundStyle.Class = "";
			this.pbProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pbProgress.Location = new System.Drawing.Point(23, 385);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
			this.pbProgress.Size = new System.Drawing.Size(694, 10);
			this.pbProgress.TabIndex = 48;
			this.pbProgress.Visible = false;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.Location = new System.Drawing.Point(23, 417);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "Close";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblDescription
			// 
			this.lblDescription.BackgroundStyle.Class = "";
			this.lblDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDescription.Location = new System.Drawing.Point(23, 13);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(694, 33);
			this.lblDescription.TabIndex = 51;
			this.lblDescription.Text = "Description";
			// 
			// lblStep01
			// 
			this.lblStep01.BackgroundStyle.Class = "";
			this.lblStep01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStep01.Image = Properties.Resources.bullet_square_glass_grey;
			this.lblStep01.Location = new System.Drawing.Point(23, 145);
			this.lblStep01.Name = "lblStep01";
			this.lblStep01.Size = new System.Drawing.Size(240, 23);
			this.lblStep01.TabIndex = 52;
			this.lblStep01.Text = "1. Step: Identify objects to be analyzed";
			// 
			// lblStep02
			// 
			this.lblStep02.BackgroundStyle.Class = "";
			this.lblStep02.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStep02.Image = Properties.Resources.bullet_square_glass_grey;
			this.lblStep02.Location = new System.Drawing.Point(23, 189);
			this.lblStep02.Name = "lblStep02";
			this.lblStep02.Size = new System.Drawing.Size(240, 23);
			this.lblStep02.TabIndex = 53;
			this.lblStep02.Text = "2. Step: Analyze identified objects";
			// 
			// lblStep03
			// 
			this.lblStep03.BackgroundStyle.Class = "";
			this.lblStep03.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStep03.Image = Properties.Resources.bullet_square_glass_grey;
			this.lblStep03.Location = new System.Drawing.Point(23, 236);
			this.lblStep03.Name = "lblStep03";
			this.lblStep03.Size = new System.Drawing.Size(240, 23);
			this.lblStep03.TabIndex = 54;
			this.lblStep03.Text = "3. Step: Write analyze result into storage";
			// 
			// lblStep04
			// 
			this.lblStep04.BackgroundStyle.Class = "";
			this.lblStep04.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStep04.Image = Properties.Resources.bullet_square_glass_grey;
			this.lblStep04.Location = new System.Drawing.Point(23, 283);
			this.lblStep04.Name = "lblStep04";
			this.lblStep04.Size = new System.Drawing.Size(240, 23);
			this.lblStep04.TabIndex = 55;
			this.lblStep04.Text = "4. Step: Result of run report";
			// 
			// btnStart
			// 
			this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnStart.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnStart.Location = new System.Drawing.Point(642, 417);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(75, 23);
			this.btnStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = "Start";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// lblStep01Description
			// 
			this.lblStep01Description.BackgroundStyle.Class = "";
			this.lblStep01Description.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStep01Description.Location = new System.Drawing.Point(270, 145);
			this.lblStep01Description.Name = "lblStep01Description";
			this.lblStep01Description.Size = new System.Drawing.Size(447, 23);
			this.lblStep01Description.TabIndex = 57;
			this.lblStep01Description.Text = "labelX1";
			// 
			// lblStep02Description
			// 
			this.lblStep02Description.BackgroundStyle.Class = "";
			this.lblStep02Description.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStep02Description.Location = new System.Drawing.Point(270, 189);
			this.lblStep02Description.Name = "lblStep02Description";
			this.lblStep02Description.Size = new System.Drawing.Size(447, 23);
			this.lblStep02Description.TabIndex = 58;
			this.lblStep02Description.Text = "labelX1";
			// 
			// lblStep03Description
			// 
			this.lblStep03Description.BackgroundStyle.Class = "";
			this.lblStep03Description.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStep03Description.Location = new System.Drawing.Point(270, 236);
			this.lblStep03Description.Name = "lblStep03Description";
			this.lblStep03Description.Size = new System.Drawing.Size(447, 23);
			this.lblStep03Description.TabIndex = 59;
			this.lblStep03Description.Text = "labelX1";
			// 
			// lblStep04Description
			// 
			this.lblStep04Description.BackgroundStyle.Class = "";
			this.lblStep04Description.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStep04Description.Location = new System.Drawing.Point(270, 283);
			this.lblStep04Description.Name = "lblStep04Description";
			this.lblStep04Description.Size = new System.Drawing.Size(447, 62);
			this.lblStep04Description.TabIndex = 60;
			this.lblStep04Description.Text = "labelX1";
			this.lblStep04Description.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblStep04Description.WordWrap = true;
			// 
			// lblTime
			// 
			this.lblTime.BackgroundStyle.Class = "";
			this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTime.Location = new System.Drawing.Point(208, 417);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(413, 23);
			this.lblTime.TabIndex = 61;
			// 
			// txtBoxFolders
			// 
			this.txtBoxFolders.Border.Class = "TextBoxBorder";
			this.txtBoxFolders.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtBoxFolders.Location = new System.Drawing.Point(22, 52);
			this.txtBoxFolders.Multiline = true;
			this.txtBoxFolders.Name = "txtBoxFolders";
			this.txtBoxFolders.ReadOnly = true;
			this.txtBoxFolders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBoxFolders.Size = new System.Drawing.Size(695, 87);
			this.txtBoxFolders.TabIndex = 63;
			// 
			// lblRemoveDescription
			// 
			this.lblRemoveDescription.BackgroundStyle.Class = "";
			this.lblRemoveDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblRemoveDescription.Location = new System.Drawing.Point(270, 352);
			this.lblRemoveDescription.Name = "lblRemoveDescription";
			this.lblRemoveDescription.Size = new System.Drawing.Size(447, 23);
			this.lblRemoveDescription.TabIndex = 64;
			this.lblRemoveDescription.Text = "labelX1";
			// 
			// frmCreateReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(745, 452);
			this.ControlBox = false;
			this.Controls.Add(this.lblRemoveDescription);
			this.Controls.Add(this.txtBoxFolders);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.lblStep04Description);
			this.Controls.Add(this.lblStep03Description);
			this.Controls.Add(this.lblStep02Description);
			this.Controls.Add(this.lblStep01Description);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.lblStep04);
			this.Controls.Add(this.lblStep03);
			this.Controls.Add(this.lblStep02);
			this.Controls.Add(this.lblStep01);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pbProgress);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(862, 647);
			this.MinimizeBox = false;
			this.Name = "frmCreateReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create Report";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
