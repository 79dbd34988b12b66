/*
 * Tests the notification control's Test button by filling a control and invoking its private click
 * handler, while a timer closes the box it shows and keeps its text. Mails in the shared mailbox
 * are counted before and after, so only what one press adds is compared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    /// <summary>The notification page's "Test" button against the SMTP stand-in on 127.0.0.1:2525, under Xvfb.</summary>
    public class NotificationTests
    {
        private static readonly string Mailbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mailbox", "new");

        /// <summary>Fills the page, presses Test and returns the text of the box it shows (closed here).</summary>
        private static string PressTest(bool externalSmtp)
        {
            ClsXmlEmailNotification n = TestProfiles.Notification("2525", externalSmtp);
            NotificationControl control = new NotificationControl();
            control.fillValues(n);

            string shown = null;
            // The timer ticks every 200 ms while the handler's box is open. It finds the form with
            // a private msgbox_text field, keeps that text and closes the form so the handler can
            // return. If no such box appears, shown stays null.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) { shown = (string)text.GetValue(open); open.Close(); break; }
                }
            };
            closer.Start();
            typeof(NotificationControl).GetMethod("btnTestEmail_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { null, EventArgs.Empty });
            closer.Dispose();
            return shown;
        }

        private static int Mails(string text)
        {
            // Counts the mail files that contain the text. Before any delivery the folder may not
            // exist, and the count is then 0.
            return Directory.Exists(Mailbox) ? Directory.GetFiles(Mailbox).Count(f => File.ReadAllText(f).Contains(text)) : 0;
        }

        [Fact]
        public void TestButtonSendsTheSummaryAndTheReportMailWithItsCsv()
        {
            // Counts are taken before the press, so older mails are ignored; one press must add
            // exactly one summary mail and one report mail.
            int summaries = Mails("Subject: EPR Summary: Test-email");
            int reports = Mails("filename=test.csv");

            Assert.StartsWith("Sending summary successfully.", PressTest(false));
            Assert.Equal(summaries + 1, Mails("Subject: EPR Summary: Test-email"));
            Assert.Equal(reports + 1, Mails("filename=test.csv"));
        }

        [Fact]
        public void WithExternalSmtpAFailedSendIsShownAsFailed()
        {
            // the stand-in offers no TLS, which external SMTP requires
            Assert.StartsWith("Sending failed: ", PressTest(true));
        }
    }
}
