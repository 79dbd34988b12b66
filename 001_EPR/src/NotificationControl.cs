/*
 * Connects the notification settings panel to the stored settings and to a test send.
 * loadEPRSettings reads the shared EPRSettings instance into a ClsXmlEmailNotification, and
 * fillValues pushes it into the controls. getNotifyInfo reads the controls back, and
 * saveEPRSettings writes them out. The CheckedChanged handlers enable or disable groups of inputs
 * and keep at least one of Send Summary and Send Report checked. Every handler also raises the
 * bEdited dirty flag, which the host reads through isEdited and clears with setUnEdit.
 * validateNotification is the gate for both saving decisions and btnTestEmail_Click, which sends
 * real test mails with the current values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using System.Net.Mail;
using System.Net;
using System.Text.RegularExpressions;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using EPRLibrary;

namespace EPR
{
    public partial class NotificationControl : UserControl

    {
        #region Members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Last known state of chkSendNotification, so its handler can tell a real toggle from a
        /// repeated event.
        /// </summary>
        private bool bNotify = false;
        /// <summary>
        /// Trimmed copies of the SMTP server, sender and summary recipient text, kept by the
        /// TextChanged handlers and compared against the box text to decide whether the control is
        /// edited.
        /// </summary>
        private string server = "";
        private string sender = "";
        private string recipient = "";
        ResourceManager resManager = null;
        /// <summary>
        /// Dirty flag set by every input handler and reset by fillValues and setUnEdit. Setting
        /// control values from code raises the same events, so loading values also sets it until it
        /// is reset.
        /// </summary>
        private bool bEdited = false;
        public delegate void GetADNames();
        AutoCompleteStringCollection ADNameColln = new AutoCompleteStringCollection();
        #endregion

        #region Constructor, Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationControl"/> class.
        /// </summary>
        public NotificationControl()
        {
            // Must run before init, because init touches chkSendNotification, which only exists
            // once the designer code has created it.
            InitializeComponent();
            
            init();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void init()
        {
            // Looks up the "EPR.Resources.Message" resource set in this assembly; the UI culture
            // is aligned with the current culture so lookups follow the user's regional setting.
            resManager = new ResourceManager("EPR.Resources.Message", System.Reflection.Assembly.GetExecutingAssembly());
            Thread.CurrentThread.CurrentUICulture =
            Thread.CurrentThread.CurrentCulture;
            // The control starts with notification switched off.
            chkSendNotification.Checked = false;
        }
        #endregion

        #region Public Methods

        ///<summary>
        ///Gets the change flag.
        ///</summary>
        /// <returns>
        ///<c>true</c> if this instance is edited; otherwise, <c>false</c>.
        ///</returns>
        public bool isEdited()
        {
            // True after any user or programmatic change since the last fillValues or setUnEdit.
            return bEdited;
        }


        ///<summary>
        ///Sets the unedit flag.
        ///</summary>
        public void setUnEdit()
        {
            bEdited = false;
        }

        /// <summary>
        /// Determines whether [is valid email] [the specified input email].
        /// </summary>
        /// <param name="inputEmail">The input email.</param>
        /// <returns>
        /// 	<c>true</c> if [is valid email] [the specified input email]; otherwise, <c>false</c>.
        /// </returns>
        private bool isEmail(string inputEmail)
        {
            // Returns false unless the pattern matches, and also when IsMatch throws; a null
            // address throws ArgumentNullException, which the empty catch turns into false.
            bool ret = false;
            try
            {
                string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                    @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                    @".)+))([a-zA-Z]{2,20}|[0-9]{1,3})(\]?)$";
                Regex re = new Regex(strRegex);
                ret = re.IsMatch(inputEmail);
            }
            catch (Exception)        
            {    
            }
            return (ret);
        }

        public bool isSendSummary()
        {
            // Reports the master Send Notification checkbox, not chkSendSummary.
            return chkSendNotification.Checked;
        }

        /// <summary>
        /// Validates the notification input.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public bool validateNotification(out string message)
        {
            // Checks run in a fixed order and the first failure supplies the message. When
            // notification is off, everything passes without any field being looked at.
            bool ret = false;
            string msg = string.Empty;
            try
            {
                if (chkSendNotification.Checked)
                {
                    // An empty port is filled in with 25 before it is checked. This changes the
                    // text box and so also raises txtPort_TextChanged, which marks the control
                    // edited.
                    if(string.IsNullOrEmpty(txtPort.Text))
                    {
                        txtPort.Text = "25";
                    }
                    if (string.IsNullOrEmpty(txtSmtpServer.Text))
                    {
                        msg = "The SMTP server input field is empty";
                    }
                    else if (!isEmail(txtSender.Text))
                    {
                        msg = "\"From\" field is not a valid mail adress";
                    }
                    else 
                    {
                        uint res;
                        // Any text that parses as an unsigned integer is accepted: "587" passes,
                        // while "-25" and "abc" fail.
                        if (!uint.TryParse(txtPort.Text, out res))
                        {
                            msg = "Port " + txtPort.Text + " ist not a valid smtp port";
                        }
                        else if (chkExternalSMTP.Checked && string.IsNullOrEmpty(txtUserName.Text))
                        {
                            msg = "User name is empty";
                        }
                        else if (chkExternalSMTP.Checked && string.IsNullOrEmpty(txtPassword.Text))
                        {
                            msg = "Password is empty";
                        }
                        else if (chkSendSummary.Checked && !isEmail(txtSendSummaryTo.Text))
                        {
                            msg = "\"" + lblSendSummaryTo.Text + "\" field is not a valid mail adress";
                        }
                        else if (chkSendReport.Checked && !isEmail(txtSendReportTo.Text))
                        {
                            msg = "\"" + lblSendRerpotTo.Text + "\" field is not a valid mail adress";
                        }
                        else if (chkSendReport.Checked && (!uint.TryParse(txtMaxSizeReport.Text, out res) || res < 1 ))
                        {
                            msg = "\"" + lblMaxSizeReport.Text + "\" field must be a positive integer number";
                        }
                        else
                        {
                            ret = true;
                            msg = "Notification is enabled";
                        }
                    }
                }
                else
                {
                    ret = true;
                    msg = "Notification is disabled";
                }
            }
            catch (System.Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                // Runs on every path, so the caller always gets the last message built here; when
                // an exception occurs, ret stays false.
                message = msg;
            }
            return ret;
        }

        /// <summary>
        /// Clears the values.
        /// </summary>        
        public void clearValues()
        {
            // Unchecking the master box runs its handler, which disables the inputs. The explicit
            // enableInputs(false) also covers the case where it was already unchecked.
            chkSendNotification.Checked = false;
            enableInputs(false);
            txtSmtpServer.Text = "";
            txtSender.Text = "";
            txtSendSummaryTo.Text = "";
            // The caches are reset after the boxes are cleared, so the next text set from code is
            // compared against empty strings.
            recipient = sender = server = "";
        }

        /// <summary>
        /// Gets the notification info.
        /// </summary>
        /// <returns></returns>
        public ClsXmlEmailNotification getNotifyInfo()
        {
            ClsXmlEmailNotification info = new ClsXmlEmailNotification();
            try
            {
                // Booleans are stored as bool.ToString, i.e. "True" or "False", which is the exact
                // form fillValues compares against.
                info.SendNotification = chkSendNotification.Checked.ToString();
                info.SmtpServer = txtSmtpServer.Text;
                info.From       = txtSender.Text;
                info.Port       = txtPort.Text;
                info.ExternalSMTP = chkExternalSMTP.Checked.ToString();
                info.Username   = txtUserName.Text;
                info.Password = txtPassword.Text;
                info.SendSummary = chkSendSummary.Checked.ToString();
                info.SendSummaryTo = txtSendSummaryTo.Text;
                // Subjects are always written as empty strings from this control.
                info.SubjectSummary = "";
                info.SendReport = chkSendReport.Checked.ToString();
                info.SendReportTo = txtSendReportTo.Text;
                info.SubjectReport = "";
                info.MaxFileSize = txtMaxSizeReport.Text;
            }
            catch
            {
                // On any failure the caller receives null instead of a partly filled object.
                info = null;
            }
            return info;
        }

        /// <summary>
        /// Fills the values.
        /// </summary>
        /// <param name="clsXmlNotification">The CLS XML notification.</param>        
        public void fillValues(ClsXmlEmailNotification clsXmlNotification)        
        {
            try
            {
                // Clearing first resets the enable state and the cached strings before the new
                // values arrive.
                clearValues();
                // Only the exact string "True" checks a box; "true" or "1" leave it unchecked.
                // Setting the master box first runs enableInputs before the dependent boxes are
                // set.
                chkSendNotification.Checked = (clsXmlNotification.SendNotification.Equals("True") ? true : false);
                txtSmtpServer.Text = clsXmlNotification.SmtpServer;
                txtSender.Text = clsXmlNotification.From;
                txtPort.Text = clsXmlNotification.Port;
                chkExternalSMTP.Checked = (clsXmlNotification.ExternalSMTP.Equals("True") ? true : false);
                txtUserName.Text = clsXmlNotification.Username;
                txtPassword.Text = clsXmlNotification.Password;
                // Setting summary and then report runs their handlers, which force at least one to
                // be checked. Stored "False"/"False" therefore ends with summary checked again by
                // chkSendReport_CheckedChanged.
                chkSendSummary.Checked = (clsXmlNotification.SendSummary.Equals("True") ? true : false);
                txtSendSummaryTo.Text = clsXmlNotification.SendSummaryTo;
                chkSendReport.Checked = (clsXmlNotification.SendReport.Equals("True") ? true : false);
                txtSendReportTo.Text = clsXmlNotification.SendReportTo;
                txtMaxSizeReport.Text = clsXmlNotification.MaxFileSize;
                // The handlers fired by the assignments above set bEdited, so it is reset last to
                // mark the loaded values as unchanged.
                bEdited = false;
            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        #region "XML Settings access"

        /// <summary>
        /// Loads the EPR settings.
        /// </summary>
        /// <returns></returns>
        public bool loadEPRSettings()
        {
            bool retVal = false;
            // A failed read throws from outside the try, so the caller sees the exception instead
            // of a false return.
            if (!EPRSettings.getInstance().read()) throw new Exception();
            try
            {
                ClsXmlEmailNotification info = new ClsXmlEmailNotification();
                info.SendNotification = EPRSettings.getInstance().NoteSendNotification;
                info.SmtpServer = EPRSettings.getInstance().NoteSmtpServer;
                info.From = EPRSettings.getInstance().NoteFrom;
                info.Port = EPRSettings.getInstance().NotePort;
                info.ExternalSMTP = EPRSettings.getInstance().NoteExternalSMTP;
                info.Username = EPRSettings.getInstance().NoteUsername;
                info.Password = EPRSettings.getInstance().NotePassword;
                info.SendSummary = EPRSettings.getInstance().NoteSendSummary;
                info.SendSummaryTo = EPRSettings.getInstance().NoteSendSummaryTo;
                info.SubjectSummary = EPRSettings.getInstance().NoteSubjectSummary;
                info.SendReport = EPRSettings.getInstance().NoteSendReport;
                info.SendReportTo = EPRSettings.getInstance().NoteSendReportTo;
                info.SubjectReport = EPRSettings.getInstance().NoteSubjectReport;
                info.MaxFileSize = EPRSettings.getInstance().NoteMaxFileSize;
                
                // fillValues swallows its own exceptions. A null field in the settings, for
                // example, stops filling at that field, yet retVal still becomes true.
                fillValues(info);
                retVal = true;
            }
            catch (System.Exception)
            {
            }
            return retVal;
        }

        /// <summary>
        /// Saves the EPR settings.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public bool saveEPRSettings(out string message)
        {
            bool retVal = false;
            message = null;
            try
            {
                // If getNotifyInfo returned null, the first property access throws, and the catch
                // reports that exception's message.
                ClsXmlEmailNotification info = getNotifyInfo();
                EPRSettings.getInstance().NoteSendNotification = info.SendNotification;
                EPRSettings.getInstance().NoteSmtpServer = info.SmtpServer;
                EPRSettings.getInstance().NoteFrom = info.From;
                EPRSettings.getInstance().NotePort = info.Port;
                EPRSettings.getInstance().NoteExternalSMTP = info.ExternalSMTP;
                EPRSettings.getInstance().NoteUsername = info.Username;
                EPRSettings.getInstance().NotePassword = info.Password;
                EPRSettings.getInstance().NoteSendSummary = info.SendSummary;
                EPRSettings.getInstance().NoteSendSummaryTo = info.SendSummaryTo;
                EPRSettings.getInstance().NoteSubjectSummary = info.SubjectSummary;
                EPRSettings.getInstance().NoteSendReport = info.SendReport;
                EPRSettings.getInstance().NoteSendReportTo = info.SendReportTo;
                EPRSettings.getInstance().NoteSubjectReport = info.SubjectReport;
                EPRSettings.getInstance().NoteMaxFileSize = info.MaxFileSize;
                // The overall result and message come from the settings writer after all fields
                // have been copied into the shared instance.
                retVal = EPRSettings.getInstance().write(out message);
            }
            catch (System.Exception ex)
            {
                message = ex.Message;
            }
            return retVal;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Holds the trimmed SMTP server text maintained by txtSmtpServer_TextChanged; the test
        /// send uses this value as the host.
        /// </summary>
        public string SMTPServerName
        {
            get { return server; }
            set { server = value; }
        }

        /// <summary>
        /// Sets the always-visible inputs first, then lets each dependent group follow its own
        /// checkbox. For example, Enable true with summary checked and report unchecked leaves the
        /// summary address enabled and the report fields disabled.
        /// </summary>
        private void enableInputs(bool Enable)
        {
            // Enable the controls
            txtPort.Enabled = Enable;
            txtSender.Enabled = Enable;
            txtSendSummaryTo.Enabled = Enable;
            txtSmtpServer.Enabled = Enable;
            chkExternalSMTP.Enabled = Enable;
            btnTestEmail.Enabled = Enable;
            chkSendSummary.Enabled = Enable;
            chkSendReport.Enabled = Enable;

            // These calls overwrite the Enabled values just assigned to the port, sender, server
            // and summary-address boxes, so the final state of those boxes comes from the gated
            // calls.
            enableRequired(chkSendNotification.Checked ? Enable : false);
            enableExternal(chkExternalSMTP.Checked ? Enable : false);
            enableSummary(chkSendSummary.Checked ? Enable : false);
            enableReport(chkSendReport.Checked ? Enable : false);
        }

        /// <summary>
        /// Server, sender and port, which validateNotification always requires once notification is
        /// on.
        /// </summary>
        private void enableRequired(bool b)
        {
            lblSmtpServer.Enabled = b;
            txtSmtpServer.Enabled = b;
            lblSender.Enabled = b;
            txtSender.Enabled = b;
            lblPort.Enabled = b;
            txtPort.Enabled = b;
        }

        private void enableSummary(bool b)
        {
            lblSendSummaryTo.Enabled = b;
            txtSendSummaryTo.Enabled = b;
        }

        /// <summary>
        /// Both the report address and the size limit depend on Send Report.
        /// </summary>
        private void enableReport(bool b)
        {
            lblSendRerpotTo.Enabled = b;
            txtSendReportTo.Enabled = b;

            lblMaxSizeReport.Enabled = b;
            txtMaxSizeReport.Enabled = b;
        }

        /// <summary>
        /// Credentials only apply when External SMTP is checked.
        /// </summary>
        private void enableExternal(bool b)
        {
            lblPassword.Enabled = b;
            txtPassword.Enabled = b;
            lblUserName.Enabled = b;
            txtUserName.Enabled = b;
        }

        /// <summary>
        /// Handles the Click event of the btnTestEmail control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnTestEmail_Click(object sender, EventArgs e)
        {
            // Stays empty unless a report attachment is created, so the cleanup below only deletes
            // a file that this method wrote.
            string path = string.Empty;
            try
            {
                //test sendmail
                btnTestEmail.Enabled = false;
                string msg;
                // Runs the same checks as saving; a failure becomes the error text shown in the
                // catch.
                if (!validateNotification(out msg)) throw new Exception(msg);

                // create summary mail
                if (chkSendSummary.Checked)
                {
                    MailMessage summaryMail = new MailMessage();
                    summaryMail.From = new MailAddress(txtSender.Text);
                    summaryMail.To.Add(new MailAddress(txtSendSummaryTo.Text));
                    summaryMail.Subject = "EPR Summary: Test-email";
                    summaryMail.Body = "You received this email for testing purposes of the email functionality of LannoTia EPR. Please confirm this email by either reply or manual contacting. After that, you can delete this email.";
                    summaryMail.IsBodyHtml = true;
                    if (!chkExternalSMTP.Checked)
                    {
                        // Anonymous send to the cached server name with the validated port.
                        EmailComponent.sendMailSynchron(summaryMail, SMTPServerName, int.Parse(txtPort.Text));
                    }
                    else
                    {
                        // create credentials
                        NetworkCredential credentials = new NetworkCredential(txtUserName.Text, txtPassword.Text);
                        // Authenticated send; a non-null return is treated as an error message and
                        // ends the test.
                        string error = EmailComponent.sendMailSynchron(summaryMail, SMTPServerName, int.Parse(txtPort.Text), credentials);
                        if (error != null) throw new Exception(error);
                    }
                }

                // create report mail
                if (chkSendReport.Checked)
                {
                    MailMessage reportMail = new MailMessage();
                    reportMail.From = new MailAddress(txtSender.Text);
                    reportMail.To.Add(new MailAddress(txtSendReportTo.Text));
                    reportMail.Subject = "EPR Report: Test-email";
                    reportMail.Body = "You received this email for testing purposes of the report-email functionality of LannoTia EPR. You should find a CSV file attached to this mail. Please confirm this email and the attachment by either reply or manual contacting. After that, you can delete this email.";
                    reportMail.IsBodyHtml = true;
                    // Writes a small two-line CSV to a new temporary file and attaches it under
                    // the display name "test.csv".
                    path = Path.GetTempFileName();
                    StreamWriter writer = new StreamWriter(path);
                    writer.Write("Test;Test1\nA;B");
                    writer.Close();
                    Attachment reportAttach = new Attachment(path);
                    reportAttach.Name = "test.csv";
                    reportMail.Attachments.Add(reportAttach);
                    if (!chkExternalSMTP.Checked)
                    {
                        EmailComponent.sendMailSynchron(reportMail, SMTPServerName, int.Parse(txtPort.Text));
                    }
                    else
                    {
                        // create credentials
                        NetworkCredential credentials = new NetworkCredential(txtUserName.Text, txtPassword.Text);
                        string error = EmailComponent.sendMailSynchron(reportMail, SMTPServerName, int.Parse(txtPort.Text), credentials);
                        if (error != null) throw new Exception(error);
                    }
                }
                string message = string.Empty;
                string s = "";
                string n = "";
                // Pluralises only when both mails were sent. For example, with both checked the
                // text is "Sending summary successfully.\nSending report successfully.\n(Please
                // check if the e-mail(s) arrived the recipient(s))".
                if (chkSendSummary.Checked && chkSendReport.Checked)
                {
                    s = "(s)";
                    n = "\n";
                }
                if (chkSendSummary.Checked)
                {
                    message = "Sending summary successfully.";
                }
                if (chkSendReport.Checked)
                {
                    message += n + "Sending report successfully.";
                }
                message += "\n(Please check if the e-mail" + s + " arrived the recipient" + s + ")";
                MessageBoxEx.Show(message, "Status of notification test", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (System.Exception ex)
            {
                // Any failure in validation, address parsing, file writing or sending ends up here
                // with its message.
                MessageBoxEx.Show("Sending failed: " + ex.Message, "Status of notification test", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                try
                {
                    // Re-enables the button and removes the temporary file whatever the outcome;
                    // errors during this cleanup are ignored.
                    btnTestEmail.Enabled = true;
                    if(File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkSendNotification control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkSendNotification_CheckedChanged(object sender, EventArgs e)
        {
            // bEdited is only set when the state really differs from the last one seen.
            if (!(bNotify == chkSendNotification.Checked))
                bEdited = true;
            bNotify = chkSendNotification.Checked;
            enableInputs(chkSendNotification.Checked);
            // Turning notification on with neither option checked selects Send Summary, so at
            // least one mail type is active.
            if (chkSendNotification.Checked && !chkSendSummary.Checked && !chkSendReport.Checked)
            {
                chkSendSummary.Checked = true;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkExternalSMTP control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkExternalSMTP_CheckedChanged(object sender, EventArgs e)
        {
            // Any toggle counts as an edit, including toggles made by fillValues.
            bEdited = true;
            enableExternal(chkExternalSMTP.Checked);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkSendSummary control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkSendSummary_CheckedChanged(object sender, EventArgs e)
        {
            bEdited = true;
            enableSummary(chkSendSummary.Checked);
            // Unchecking summary while report is off re-checks report, which keeps at least one
            // mail type selected.
            if (!chkSendSummary.Checked && !chkSendReport.Checked)
            {
                chkSendReport.Checked = true;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkSendReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkSendReport_CheckedChanged(object sender, EventArgs e)
        {
            bEdited = true;
            enableReport(chkSendReport.Checked);
            // Mirror of the summary handler: unchecking report while summary is off re-checks
            // summary.
            if (!chkSendSummary.Checked && !chkSendReport.Checked)
            {
                chkSendSummary.Checked = true;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtSmtpServer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtSmtpServer_TextChanged(object sender, EventArgs e)
        {
            // The comparison uses the untrimmed text against the trimmed cache. Adding a trailing
            // space, as in "smtp" becoming "smtp ", counts as an edit even though the stored value
            // stays "smtp".
            if (!server.Equals(txtSmtpServer.Text))
                bEdited = true;
            server = txtSmtpServer.Text.Trim();
        }

        /// <summary>
        /// Handles the TextChanged event of the txtSender control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtSender_TextChanged(object sender, EventArgs e)
        {
            if (!this.sender.Equals(txtSender.Text))
                bEdited = true;
            // this.sender is needed because the handler's sender parameter hides the field.
            this.sender = txtSender.Text.Trim();
        }

        /// <summary>
        /// Handles the TextChanged event of the txtSendTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtSendTo_TextChanged(object sender, EventArgs e)
        {
            // Tracks only the summary recipient box; report recipient and size edits are not wired
            // to a handler here.
            if (!recipient.Equals(txtSendSummaryTo.Text))
                bEdited = true;
            recipient = txtSendSummaryTo.Text.Trim();
        }

        /// <summary>
        /// Handles the TextChanged event of the txtPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            // Port, username and password have no cache, so any text change marks the control
            // edited.
            bEdited = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the txtUSerName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtUSerName_TextChanged(object sender, EventArgs e)
        {
            bEdited = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the txtPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            bEdited = true;
        }
        #endregion
    }
}
