/*
 * Writes a DataTable to a file on a background thread while this dialog shows progress. The
 * constructor sets the bar's range to the row count, wires the BackgroundWorker handlers and
 * starts the worker at once. DoWork picks the HTML or CSV writer from the file type. Each writer
 * reports progress once per row and increments the shared _progressValue, which the progress
 * handler paints from. When the work completes, the dialog closes itself, and GetSelectedValue
 * then tells the caller whether the run ended normally (OK) or was cancelled or failed (Cancel).
 */
using System;
using System.Data;
using System.Security.AccessControl;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using EPRLibrary;
using DevComponents.DotNetBar;


namespace EPR
{
    public class EPRProgressBar : Office2007Form
    {
        private BackgroundWorker backgroundWorker;
        private DataTable _dtReport;
        private string _profileName = string.Empty;
        private string _fileName = string.Empty;
        /// <summary>
        /// Row counter shared between the writer on the worker thread and the progress handler on
        /// the UI thread; it is volatile so the handler reads the latest count.
        /// </summary>
        private volatile int _progressValue;
        private FileType _fileType;
        /// <summary>
        /// Set only in RunWorkerCompleted, so it stays false when the dialog is closed through the
        /// Cancel button.
        /// </summary>
        bool isSelected = false;
        /// <summary>
        /// Set by the Cancel button so that later progress callbacks stop touching the controls of
        /// a closing form.
        /// </summary>
        volatile bool _canceled = false;
        /// <summary>
        /// Used by the HTML export only; the CSV export opens its own local writers.
        /// </summary>
        StreamWriter stream = null;
        TextWriter writer = null;

        private DevComponents.DotNetBar.Controls.ProgressBarX pbStatus;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblAction;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.PanelEx pnlStatus;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EPRProgressBar(DataTable dtReport, string profileName, string fileName, FileType fileType)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize the BackgroundWorker.
            //
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
           _canceled = false;
            pbStatus.Minimum = 0;
            // One bar step per row, so the bar is full when every row has been written; for
            // example, 250 rows give a range of 0 to 250.
            pbStatus.Maximum = dtReport.Rows.Count;
            _progressValue = 0;
            this._dtReport = dtReport;
            this._profileName = profileName;
            this._fileName = fileName;
            this._fileType = fileType;
            lblAction.Text = "Writing to " + this._fileName;
            InitializeBackgroundWorker();
            // The write starts here, inside the constructor, so progress can be reported before
            // the form is shown.
            backgroundWorker.RunWorkerAsync();
        }

		#region Background Worker

        // Background Worker
        // Set up the BackgroundWorker object by 
        // attaching event handlers. 
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!_canceled)
            {
                // If the handler runs off the UI thread, it re-dispatches itself through Invoke,
                // so the controls are changed only on the thread that owns them.
                if (this.InvokeRequired)
                {
                    // CALL BACK USING THIS FUNCTION FOR UPDATING
                    this.Invoke(new ProgressChangedEventHandler(backgroundWorker_ProgressChanged), new object[] { sender, e });
                }
                else
                {
                    // UPDATE THE CONTROLS 
                    pbStatus.Value = _progressValue;
                    // The bar is repainted first and the text is drawn over it afterwards; text
                    // drawn through CreateGraphics is not kept and disappears on the bar's next
                    // repaint.
                    Graphics g = pbStatus.CreateGraphics();
                    try
                    {
                        pbStatus.Refresh();
                        // UserState carries the "Processing <first column>" text built by the
                        // writers.
                        g.DrawString((String)e.UserState, SystemFonts.DefaultFont,
                                     Brushes.Black, new PointF(10.0F, 3F));
                    }
                    finally
                    {
                        if (g != null)
                        g.Dispose();

                    }
                }
            }
        }

        private void backgroundWorker_RunWorkerCompleted
            (object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled is true when DoWork set e.Cancel after a pending cancel or a write error.
                if (e.Cancelled)
                {
                    isSelected = false;
                }
                else
                {
                    if (!backgroundWorker.CancellationPending)
                    {
                        backgroundWorker.CancelAsync();
                    }
                    // A run that was not cancelled and raised no error maps to DialogResult.OK in
                    // GetSelectedValue.
                    isSelected = true;
                }
                // Makes the first form in Application.OpenForms the owner of this dialog.
                this.Owner = Application.OpenForms[0];
                Form controlForm = this.FindForm();
            }
            catch (Exception ex)
            {
                EPRLibrary.CLogger.Log("Error occurred in backgroundWorker_RunWorkerCompleted(), EPRProgressBar.cs " + ex.Message);
            }
            // Close runs even after a logged exception, so the dialog always closes once the
            // worker has finished.
            this.Close();
        }

        /// <summary>
        /// Exceptions are logged here and the worker completes as cancelled, so the dialog
        /// reports Cancel when writing failed.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // File types other than HTML and CSV write nothing and complete as a normal,
                // non-cancelled run.
                switch (_fileType)
                {
                    case FileType.HTML:
                        writeEntryToHtml(_dtReport, _profileName, _fileName);
                        break;
                    case FileType.CSV:
                        writeEntryToCSV(_dtReport, _profileName, _fileName);
                        break;
                }
                // Cancellation is checked only after the writer returns, so a cancel request still
                // lets the whole file be written before the run is reported as cancelled.
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                EPRLibrary.CLogger.Log("Error occurred in backgroundWorker_DoWork(), EPRProgressBar.cs " + ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The progress handler is unhooked before CancelAsync so that no more painting happens.
        /// The form closes at once without waiting for the worker, and isSelected stays false, so
        /// the caller sees Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _canceled = true;
            backgroundWorker.ProgressChanged -= new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            backgroundWorker.CancelAsync();
            this.Close();
        }

        /// <summary>
        /// Read by the caller after the dialog closes: OK only when the worker finished without
        /// cancellation or error.
        /// </summary>
        public DialogResult GetSelectedValue()
        {
            return isSelected ? DialogResult.OK : DialogResult.Cancel;
        }

        private void InitializeBackgroundWorker()
        {
            try
            {
                // Both flags must be set before use: CancelAsync and ReportProgress throw
                // InvalidOperationException when cancellation or progress reporting is not
                // enabled.
                backgroundWorker.WorkerSupportsCancellation = true;
                backgroundWorker.WorkerReportsProgress = true;
                backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
                backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            }
            catch (Exception ex)
            {
                EPRLibrary.CLogger.Log("Error occurred in InitializeBackgroundWorker(), EPRProgressBar.cs " + ex.Message);
            }
        }
        #endregion

        #region Export
        private void writeEntryToHtml(DataTable dtReport, string profileName, string fileName)
        {
            try
            {
                // Passing false overwrites any existing file instead of appending to it.
                stream = new StreamWriter(fileName, false);
                writer = TextWriter.Synchronized(stream);
                foreach (System.Data.DataRow row in dtReport.Rows)
                {
                    // Progress is reported before the counter is incremented, so the first row
                    // reports 0 and the last row reports Count - 1.
                    backgroundWorker.ReportProgress(_progressValue, "Processing " + row[0].ToString());
                    AccessControlType act = (row[6].ToString().Equals("Allow") ? AccessControlType.Allow : AccessControlType.Deny);
                    DataViewRow dvr = new EPRLibrary.DataViewRow(row[0], row[1], row[2], row[3], row[4], row[5], act, String.Empty, null);
                    string space = "";
                    writer.WriteLine(space);
                    writer.Flush();
                    _progressValue++;
                }
                writer.Close();
            }
            catch (Exception ex)
            {
                EPRLibrary.CLogger.Log("Error occurred in DoWriteEntryToHtml(), EPRProgressBar.cs " + ex.Message);
                // Rethrowing lets DoWork log the error again and mark the run as cancelled.
                throw;
            }
        }

        /// <summary>
        /// The first element of options, when given, replaces the default ";" delimiter; DoWork
        /// passes no options, so ";" is always used there.
        /// </summary>
        private void writeEntryToCSV(DataTable dtReport, string profileName, string fileName, params string[] options)
        {
            try
            {
                // Resets the counter so the bar restarts from zero for this export.
                _progressValue = 0;

                // Assign options
                string delimiter = ";";
                if (options.Length > 0)
                    delimiter = options[0];

                string sTextQualifier = "\"";


                StreamWriter sw = new StreamWriter(fileName, false);
                TextWriter writer = TextWriter.Synchronized(sw);

                int iColCount = dtReport.Columns.Count;

                // First we will write the headers.
                for (int i = 0; i < iColCount; i++)
                {
                    // Header cells are written with the column's string form and without the text
                    // qualifier.
                    writer.Write(dtReport.Columns[i]);
                    if (i < iColCount - 1)
                        writer.Write(delimiter);
                }
                writer.Write(sw.NewLine);

                // Now write all the rows.
                foreach (DataRow dr in dtReport.Rows)
                {
                    backgroundWorker.ReportProgress(_progressValue, "Processing " + dr[0].ToString());
                    // Each non-null cell is wrapped in double quotes and a DBNull cell writes
                    // nothing, so the cells between delimiters stay aligned; for example, the
                    // values 1, DBNull and x give the line "1";;"x".
                    for (int i = 0; i < iColCount; i++)
                    {
                        if (!Convert.IsDBNull(dr[i]))
                        {
                            string s = dr[i].ToString();
                            // Each embedded double quote gets a backslash in front of it, so the
                            // value a"b is written as "a\"b".
                            s = s.Replace("\"", "\\\"");
                            writer.Write(sTextQualifier + s + sTextQualifier);
                        }
                        if (i < iColCount - 1)
                        {
                            writer.Write(delimiter);
                        }
                    }
                    writer.Write(writer.NewLine);
                    // Flushing after every row keeps the file on disk in step with the reported
                    // progress.
                    writer.Flush();
                    _progressValue++;
                }

                // Closing the synchronized wrapper and then the StreamWriter releases the file
                // before the worker completes.
                writer.Close();
                sw.Close();
            }
            catch (Exception ex)
            {
                EPRLibrary.CLogger.Log("Error occurred in DoWriteEntryToCSV(), EPRProgressBar.cs " + ex.Message);
                throw;
            }
        }

        public void DoSetStatusText(string Status)
        {
            // Sets the control directly, so it must be called on the UI thread; lblStatus starts
            // hidden by the designer code.
            lblStatus.Text = Status;
        }
        public void DoSetProgressValue(int Value)
        {
            pbStatus.Value += 1;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbStatus = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblAction = new DevComponents.DotNetBar.LabelX();
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.pnlStatus = new DevComponents.DotNetBar.PanelEx();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbStatus
            // 
            // 
            // 
            // 
            this.pbStatus.BackgroundStyle.Class = "";
            this.pbStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbStatus.Location = new System.Drawing.Point(24, 94);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(327, 23);
            this.pbStatus.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCancel.Location = new System.Drawing.Point(376, 94);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblAction
            // 
            // 
            // 
            // 
            this.lblAction.BackgroundStyle.Class = "";
            this.lblAction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAction.Location = new System.Drawing.Point(24, 26);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(309, 23);
            this.lblAction.TabIndex = 2;
            // 
            // lblStatus
            // 
            // 
            // 
            // 
            this.lblStatus.BackgroundStyle.Class = "";
            this.lblStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatus.Location = new System.Drawing.Point(24, 55);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(305, 23);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Visible = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlStatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlStatus.Controls.Add(this.pbStatus);
            this.pnlStatus.Controls.Add(this.btnCancel);
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Controls.Add(this.lblAction);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStatus.Location = new System.Drawing.Point(0, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(472, 145);
            this.pnlStatus.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlStatus.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlStatus.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlStatus.Style.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.pnlStatus.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlStatus.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlStatus.Style.GradientAngle = 90;
            this.pnlStatus.TabIndex = 4;
            // 
            // EPRProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(472, 145);
            this.ControlBox = false;
            this.Controls.Add(this.pnlStatus);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EPRProgressBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
