/*
 * Sends notification mail through SmtpClient, either synchronously or asynchronously, using the
 * process's default credentials or explicit ones over SSL. SendMail is the main path. It reads the
 * notification settings of the profile or of a delta report and builds a CSV report through
 * makeReport. It then sends a report mail with the CSV attached, then a summary mail, and finally
 * deletes the temporary report file. buildBody produces the HTML text for each execution type.
 * SendMail logs errors through ErrorLog and returns their message as a string instead of throwing.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.IO;
using System.Text;

namespace EPRLibrary
{
    public static class EmailComponent
    {
        /// <summary>
        /// Starts an asynchronous send with default credentials; the handler is called on
        /// completion and receives userToken back.
        /// </summary>
        public static void sendMailAsync(MailMessage MailMessage, string smtpServer, int port, 
            SendCompletedEventHandler sendCompletedEventHandler, object userToken)
        {
            sendmail(MailMessage, smtpServer, port, null, sendCompletedEventHandler, userToken);
        }

        public static void sendMailAsync(MailMessage MailMessage, string smtpServer, int port,
            SendCompletedEventHandler sendCompletedEventHandler, object userToken, NetworkCredential credentials)
        {
            sendmail(MailMessage, smtpServer, port, credentials, sendCompletedEventHandler, userToken);
        }

        /// <summary>
        /// Unlike the overload that takes credentials, this one lets any send exception propagate
        /// to the caller.
        /// </summary>
        public static void sendMailSynchron(MailMessage MailMessage, string smtpServer, int port)
        {
            sendmail(MailMessage, smtpServer, port, null, null, null);
        }

        /// <summary>
        /// Returns null on success, or the exception message after logging it, so callers test the
        /// result instead of catching.
        /// </summary>
        public static string sendMailSynchron(MailMessage MailMessage, string smtpServer, int port,
            NetworkCredential credentials)
        {
            string msg = null;

            try
            {
                sendmail(MailMessage, smtpServer, port, credentials, null, null);
            }
            catch (Exception e)
            {
                msg = e.Message;
                ErrorLog.Exceptions(e.Message);
            }

            return msg;
        }

        /// <summary>
        /// Shared by all the public send methods. A non-null handler selects SendAsync and is
        /// attached to SendCompleted; otherwise the call blocks in Send.
        /// </summary>
        private static void sendmail(MailMessage MailMessage, string smtpServer, int port, 
            NetworkCredential credentials, SendCompletedEventHandler sendCompletedEventHandler, 
            object userToken)
        {
            SmtpClient smtpClient = new SmtpClient(smtpServer);

            if (credentials == null)
            {
                // Mono's SmtpClient refuses default credentials; it then sends with none.
                try { smtpClient.UseDefaultCredentials = true; } catch (NotImplementedException) { }
                smtpClient.Credentials = CredentialCache.DefaultNetworkCredentials;
            }
            else
            {
                // Explicit credentials always come with SSL enabled; the default-credential path
                // leaves EnableSsl at its default.
                smtpClient.EnableSsl = true;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = credentials;
            }

            smtpClient.Port = port;

            if (sendCompletedEventHandler != null)
            {
                smtpClient.SendCompleted += sendCompletedEventHandler;
                smtpClient.SendAsync(MailMessage, userToken);
            }
            else
            {
                smtpClient.Send(MailMessage);
            }
        }

        /// <summary>
        /// Returns null when nothing failed, or otherwise an error message. mailException holds the
        /// result of whichever send ran last, so the summary send overwrites the report send's
        /// result.
        /// </summary>
        public static string SendMail(ClsXmlConfig config, ClsXmlDeltaReport delta, ExecType execType, string resultName, int amountObjects,
            long amountResults, bool bSuccess, string msgText, DateTime startTime, DateTime stopTime)
        {
            string mailException = null;
            string reportFile = String.Empty;

            // A delta report uses its own notification settings and appears as profile/delta in
            // the subject and body; otherwise the profile's settings apply.
            ClsXmlEmailNotification cn = (delta != null) ? delta.notification : config.notification;

            string rName = resultName;
            string pName = (delta != null) ? config.profileName + "/" + delta.deltaReportName : config.profileName;
            ReportType reportType = (delta != null) ? ReportType.DELTA : ReportType.REPORT;
            StoreType storeType = XMLHandler.getStoreType(config);

            string result = (bSuccess) ? "success" : "failed";

            try
            {
                // Settings are strings compared case-sensitively with "True"; any other text,
                // including "true", counts as off.
                if (cn.SendNotification.Equals("True"))
                {
                    string notice = "<br/><br/>";
                    // A non-numeric port throws here and is caught below, so no mail is sent and
                    // the message is returned.
                    int port = int.Parse(cn.Port);
                    NetworkCredential credentials = null;
                    // Only an external SMTP server gets the configured user name and password;
                    // otherwise sendmail falls back to the default credentials.
                    if (cn.ExternalSMTP.Equals("True"))
                    {
                        credentials = new NetworkCredential(cn.Username, cn.Password);
                    }

                    MailMessage mailMessage;

                    // The report mail is sent only for successful runs; a failed run can still
                    // send the summary below.
                    if (bSuccess && cn.SendReport.Equals("True"))
                    {
                        mailMessage = new MailMessage();
                        mailMessage.From = new MailAddress(cn.From);
                        mailMessage.To.Add(new MailAddress(cn.SendReportTo));
                        mailMessage.IsBodyHtml = true;
                        mailMessage.Subject = new StringBuilder().AppendFormat("EPR Report for {0}: {1}, {2}", pName, result, amountResults).ToString();

                        mailMessage.Body = buildBody(rName, execType, pName, amountObjects, amountResults,
                            bSuccess, msgText, startTime, stopTime);

                        string reportException = null;

                        // makeReport returns null both when the file is too large and when
                        // generating it failed; in either case the size notice is added instead of
                        // an attachment.
                        reportFile = makeReport(config, delta, reportType, resultName, storeType,
                            uint.Parse(cn.MaxFileSize), out reportException);

                        if (reportFile != null)
                        {
                            Attachment attachment = new Attachment(reportFile);
                            // Sets the attachment name the recipient sees, independent of the
                            // temporary file's name.
                            attachment.Name = rName + ".csv";
                            mailMessage.Attachments.Add(attachment);
                        }
                        else
                        {
                            // notice is shared with the summary mail, so when the report was
                            // dropped the summary carries this text as well.
                            notice += "The created report exceeded the configured maximum size. Please contact your administrator if you would like to get the file via network share.";
                            mailMessage.Body += notice;
                        }

                        mailException = sendMailSynchron(mailMessage, cn.SmtpServer, port, credentials);
                        mailMessage.Dispose();
                    }

                    if (cn.SendSummary.Equals("True"))
                    {
                        mailMessage = new MailMessage();
                        mailMessage.From = new MailAddress(cn.From);
                        mailMessage.To.Add(new MailAddress(cn.SendSummaryTo));
                        mailMessage.IsBodyHtml = true;
                        mailMessage.Subject = new StringBuilder().AppendFormat("EPR Summary for {0}: {1}, {2}", pName, result, amountResults).ToString();

                        mailMessage.Body = buildBody(rName, execType, pName, amountObjects, amountResults,
                            bSuccess, msgText, startTime, stopTime);

                        // Adds the line breaks, plus the size notice when the report branch
                        // appended it above.
                        mailMessage.Body += notice;

                        mailException = sendMailSynchron(mailMessage, cn.SmtpServer, port, credentials);
                    }
                }
            }
            catch (Exception e)
            {
                mailException = e.Message;
                ErrorLog.Exceptions(e.Message);
            }
            finally
            {
                try
                {
                    // Removes the temporary report file whether or not sending succeeded.
                    // File.Exists returns false for a null or empty path, so nothing happens when
                    // no report was made; failures while deleting are ignored.
                    if (File.Exists(reportFile))
                    {
                        File.Delete(reportFile);
                    }
                }
                catch { }
            }

            return mailException;
        }

        /// <summary>
        /// The result line reads "successfully", or for a failed run msgText, falling back to
        /// "failed". The Profile case also appends msgText after the table, which adds nothing when
        /// msgText is null. The placeholders do not follow the argument order: the report name is
        /// {4} but is printed second. An execType with no case returns an empty body.
        /// </summary>
        private static string buildBody(string ReportName, ExecType execType, string profileName, int amountObjects,
            long amountResults, bool bSuccess, string msgText, DateTime startTime, DateTime stopTime)
        {
            string bodyText = string.Empty;
            string result = "successfully";

            // The duration is shown in TimeSpan's default format; for example, one hour, two
            // minutes and three seconds prints as 01:02:03.
            TimeSpan timeSpan = stopTime - startTime;

            if (!bSuccess)
                result = (msgText == null) ? "failed" : msgText;

            switch (execType)
            {
                case ExecType.Profile:
                    bodyText = new StringBuilder().AppendFormat(
                        "New report generated for the profile: {0}" +
                        "<br/><br/>" +
                        "Report name:  {4}<br/>" +
                        "Number of analyzed objects:  {1}<br/>" +
                        "Number of results:  {2}<br/>" +
                        "Result:  {3}<br/>" +
                        "Start time:  {5}<br/>" +
                        "End time:  {6}<br/>" +
                        "Duration:  {7}<br/>",
                            profileName, amountObjects, amountResults, 
                            result, ReportName, startTime, stopTime,
                            timeSpan).ToString() + msgText;
                    break;
                case ExecType.Delta:
                    bodyText = new StringBuilder().AppendFormat(
                        "New delta report generated for the delta profile: {0}" +
                        "<br/><br/>" +
                        "Delta report name:  {4}<br/>" +
                        "Number of analyzed objects:  {1}<br/>" +
                        "Number of results:  {2}<br/>" +
                        "Result:  {3}<br/>" +
                        "Start time:  {5}<br/>" +
                        "End time:  {6}<br/>" +
                        "Duration:  {7}<br/>",
                            profileName, amountObjects, amountResults, 
                            result, ReportName, startTime, stopTime,
                            timeSpan).ToString();
                    break;
                case ExecType.Exceeded:
                    // In this case ReportName fills the profile name line, and the date shown is
                    // the time of sending rather than the run times.
                    bodyText = new StringBuilder().AppendFormat(
                        "Report Exceeds Maximum File Count. So configure the profile storage option to database instead of file option" +
                        "<br/>" +
                        "Profile name:  {0}<br/>" +
                        "Profile date:  {1}<br/>",
                            ReportName, DateTime.Now.ToString()).ToString();
                    break;
                case ExecType.NoDifference:
                    bodyText = new StringBuilder().AppendFormat(
                        "No difference for your delta report" +
                        "<br/>" +
                            "Profile name:  {0}<br/>" +
                            "Delta report name:  {1}<br/>" +
                            "Delta report date:  {2}<br/>",
                                profileName, ReportName, DateTime.Now.ToString()).ToString();
                break;
            }

            return bodyText;
        }

        /// <summary>
        /// Writes the report as CSV, from files or from the database depending on storeType, and
        /// returns its path. Any error, whether a message set by the export or an exception from
        /// checkMaxFilesize, gives a null path and a message prefixed with explanatory text.
        /// </summary>
        private static string makeReport(ClsXmlConfig config, ClsXmlDeltaReport delta, ReportType reportType, 
            string reportName, StoreType storeType, uint maxFileSize, out string message)
        {
            string filename = "";
            message = null;

            try
            {
                switch (storeType)
                {
                    case StoreType.FILE:
                        {
                            filename = FSExec.csvFromFSData(config, delta, reportType, reportName, maxFileSize, out message);
                            break;
                        }
                    case StoreType.DATABASE:
                        {
                            filename = FSExec.csvFromDBData(config, delta, reportType, reportName, maxFileSize, out message);
                            break;
                        }
                }

                if (message != null) throw new Exception(message);

                FSExec.checkMaxFilesize(filename, maxFileSize);
            }
            catch (Exception e)
            {
                filename = null;
                message = "An exception has been occured while generating this report mail: " + e.Message;
            }

            return filename;
        }
    }
}
