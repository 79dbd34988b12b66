/*
 * Tests EmailComponent.SendMail against the local SMTP server. After a report run, the mailbox
 * must hold a report mail with the report's CSV and a summary mail to the summary address. With a
 * port where no server is expected, SendMail returns an error text.
 */
using System;
using System.IO;
using System.Linq;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    /// <summary>Runs against the SMTP stand-in that tests/run.sh starts on 127.0.0.1:2525.</summary>
    public class MailTests
    {
        /// <summary>
        /// Each delivered mail is a file in mailbox/new beside the test assembly, and the
        /// notification tests use the same folder.
        /// </summary>
        private static readonly string Mailbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mailbox", "new");

        private static ClsXmlConfig NotifyingConfig(string name, string port)
        {
            ClsXmlConfig config = TestProfiles.Config(name, TestProfiles.NewFolder("mail"));
            config.notification = TestProfiles.Notification(port, false);
            return config;
        }

        [Fact]
        public void AfterARunTheReportAndSummaryMailsArriveWithTheCsv()
        {
            ClsXmlConfig config = NotifyingConfig("MailRun", "2525");
            DateTime start = DateTime.Now;
            string reportName = TestProfiles.RunReport(config);

            string error = EmailComponent.SendMail(config, null, ExecType.Profile, reportName, 1, 1, true, null, start, DateTime.Now);

            Assert.Null(error);
            // Only mails that name this run's report count, so mails left by earlier runs or other
            // tests don't break the single-mail checks.
            string[] mails = Directory.GetFiles(Mailbox).Select(File.ReadAllText).Where(m => m.Contains(reportName)).ToArray();
            string report = Assert.Single(mails, m => m.Contains("Subject: EPR Report for MailRun: success, 1"));
            Assert.Contains("name=" + reportName + ".csv", report);
            Assert.Single(mails, m => m.Contains("Subject: EPR Summary for MailRun: success, 1") && m.Contains("To: summary@example.org"));
        }

        [Fact]
        public void AnUnreachableServerGivesTheErrorText()
        {
            ClsXmlConfig config = NotifyingConfig("MailDown", "2599");
            config.notification.SendReport = "False";

            string error = EmailComponent.SendMail(config, null, ExecType.Profile, "r", 1, 1, true, null, DateTime.Now, DateTime.Now);

            Assert.NotNull(error);
        }
    }
}
