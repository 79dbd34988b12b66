/*
 * Drives the report definition wizard through its private members. Get reads the controls, and the
 * name page's Next handler is invoked by reflection while a timer closes and counts error boxes.
 * createProfile is then given the four page controls, as Finish does. The written profile is
 * loaded back and checked, and a second wizard must refuse the same name.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    /// <summary>The report definition wizard (frmCreateReportDefinition), run under Xvfb.</summary>
    public class ProfileTests
    {
        /// <summary>
        /// Reads a private instance field by name. If the field doesn't exist, GetField returns
        /// null and the call throws.
        /// </summary>
        private static object Get(object form, string field)
        {
            return form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Presses Next on the name page; an error box it shows is closed and counted.</summary>
        private static bool NamePageNext(frmCreateReportDefinition wizard, string name)
        {
            ((Control)Get(wizard, "txtProfileName")).Text = name;
            // At each tick the timer closes the first open form other than the wizard and counts
            // it.
            int boxes = 0;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open != wizard) { boxes++; open.Close(); break; }
            };
            closer.Start();
            CancelEventArgs args = new CancelEventArgs();
            typeof(frmCreateReportDefinition).GetMethod("WizardAddProfileNameControl_NextButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(wizard, new object[] { null, args });
            closer.Dispose();
            // A cancelled Next must have shown exactly one box and an accepted one none. The
            // result tells whether the page accepted the name.
            Assert.Equal(args.Cancel ? 1 : 0, boxes);
            return !args.Cancel;
        }

        [Fact]
        public void WizardFinishWritesProfileThatLoadsBackAndRefusesItsNameAgain()
        {
            string saved = EPRConst.Profiles;
            EPRConst.Profiles = TestProfiles.NewFolder("wizard-profiles");
            try
            {
                string message;
                // File storage is stored before the wizard is built, and the loaded profile is
                // expected to have configType File.
                EPRSettings.getInstance().Storage = StoreType.FILE;
                Assert.True(EPRSettings.getInstance().write(out message), message);
                ClsXmlConfig pages = TestProfiles.Config("Wiz-One", TestProfiles.NewFolder("wizard-data"));

                using (frmCreateReportDefinition wizard = new frmCreateReportDefinition(null))
                {
                    // Next, Back to the name page with another name, Next again: one name subfolder
                    Assert.True(NamePageNext(wizard, "Wiz-Other"));
                    Assert.True(NamePageNext(wizard, "Wiz-One"));
                    ((EPRControls.CreateAnalyseControl)Get(wizard, "createAnalyseControl")).loadAnalyse(pages);
                    ((EPRControls.EPRScheduleControl)Get(wizard, "scheduleControl")).fillValues(pages.schedule);
                    // Finish passes the four page controls to createProfile
                    Assert.True(EPRProfile.createProfile((EPRGeneralControl)Get(wizard, "eprStoreControlRepDef"),
                        (EPRControls.CreateAnalyseControl)Get(wizard, "createAnalyseControl"), (NotificationControl)Get(wizard, "notificationControl"),
                        (EPRControls.EPRScheduleControl)Get(wizard, "scheduleControl"), out message), message);
                }

                // The file name is the profile name after replaceUmlaut plus .xml, in the profiles
                // folder joined by a backslash.
                ClsXmlConfig loaded = XMLHandler.loadProfileXML(EPRConst.Profiles + "\\" + EPRHelper.replaceUmlaut("Wiz-One") + ".xml");
                Assert.Equal("Wiz-One", loaded.profileName);
                Assert.Equal(EPRConst.Results + "\\Wiz-One", loaded.resultPath);
                Assert.Equal("File", loaded.storeSystem.configType);
                Assert.Equal(pages.storeSystem.folders[0].folderPath, loaded.storeSystem.folders[0].folderPath);
                Assert.Equal(ReportType.REPORT.ToString(), loaded.schedule.ScheduleType);
                // Index 2 of the daily lists must match the schedule that TestProfiles built and
                // that was filled into the schedule page above.
                Assert.Equal("9:5", loaded.schedule.DailyTime[2]);
                Assert.Equal("True", loaded.schedule.DailyExecute[2]);

                // the same name again is refused on the name page, and nothing else is written
                using (frmCreateReportDefinition wizard = new frmCreateReportDefinition(null))
                {
                    // The name is refused, profileName stays empty, and the folder still holds
                    // only the one profile file.
                    Assert.False(NamePageNext(wizard, "Wiz-One"));
                    Assert.Equal("", wizard.profileName());
                }
                Assert.Single(Directory.GetFiles(EPRConst.Profiles));
            }
            finally
            {
                EPRConst.Profiles = saved;
            }
        }
    }
}
