/*
 * Drives the delta-report wizard's save path without showing a form. A DeltaCompareControl is
 * filled through its private combo boxes or checkbox, EPRProfile.createProfileDelta writes the
 * definition into the profile XML, and XMLHandler reads it back or removes it. The first test runs
 * two real reports so the precise comparison has two names to pick. The second test edits a
 * freshly created profile file on disk before the definition is saved and then deleted.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EPR.EPRControls;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    /// <summary>The delta definition as the wizard saves it (DeltaCompareControl, EPRProfile), under Xvfb.</summary>
    public class DeltaDefinitionTests
    {
        /// <summary>
        /// Reads a private control field by name; a misspelt name makes GetField return null, and
        /// the call then fails with a NullReferenceException.
        /// </summary>
        private static ComboBox Combo(DeltaCompareControl control, string name)
        {
            return (ComboBox)typeof(DeltaCompareControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        [Fact]
        public void APreciseDefinitionSavedByTheWizardLoadsBackWithItsReports()
        {
            ClsXmlConfig config = TestProfiles.Config("DeltaDef", TestProfiles.NewFolder("deltadef"));
            Assert.True(XMLHandler.createProfileXML(config));
            string first = TestProfiles.RunReport(config);
            // The two reports are run 20 ms apart, and the precise comparison below selects each
            // of them by its name.
            Thread.Sleep(20);
            string second = TestProfiles.RunReport(config);

            DeltaCompareControl compare = new DeltaCompareControl(config);
            // Setting SelectedItem only takes effect if the control built from config already
            // lists this report name; otherwise nothing is selected and the final assertion fails.
            Combo(compare, "cmbPreciseReport1").SelectedItem = first;
            Combo(compare, "cmbPreciseReport2").SelectedItem = second;
            EPRScheduleControl schedule = new EPRScheduleControl();
            schedule.Mode = 2;
            string message;
            // The out message becomes the assertion's failure text, so a rejected save shows its
            // reason.
            Assert.True(EPRProfile.createProfileDelta(config, "Precise", compare, new NotificationControl(), schedule, out message), message);

            ClsXmlDeltaReport delta = XMLHandler.getDeltaProfile(config.profileName, "Precise");
            Assert.Equal(DeltaType.PRECISE.ToString(), delta.compare.compareType);
            // The parameterless constructor plus fillValues is the load path, separate from the
            // config constructor used for saving.
            DeltaCompareControl loaded = new DeltaCompareControl();
            loaded.fillValues(config, delta);
            Assert.Equal(DeltaType.PRECISE, loaded.getCompareType());
            Assert.Equal(new[] { first, second }, loaded.getPreciseFileSelection());
        }

        [Fact]
        public void ADefinitionIsDeletedFromAnOlderProfileWhoseScheduleCameLast()
        {
            ClsXmlConfig config = TestProfiles.Config("DeltaOld", TestProfiles.NewFolder("deltaold"));
            Assert.True(XMLHandler.createProfileXML(config));
            // an older file without a schedule: saving the new definition appends one after deltaReports
            string file = EPRConst.Profiles + "\\" + config.profileName + ".xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // createProfileXML has just written a schedule element, so SelectSingleNode finds it
            // here.
            doc.DocumentElement.RemoveChild(doc.DocumentElement.SelectSingleNode("schedule"));
            doc.Save(file);
            // config is replaced by what is read from the edited file, so the save below works on
            // that layout.
            config = XMLHandler.loadProfileXML(file);
            DeltaCompareControl compare = new DeltaCompareControl(config);
            ((CheckBox)typeof(DeltaCompareControl).GetField("chkRecent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(compare)).Checked = true;
            string message;
            Assert.True(EPRProfile.createProfileDelta(config, "Recent", compare, new NotificationControl(), new EPRScheduleControl(), out message), message);
            Assert.NotNull(XMLHandler.getDeltaProfile(config.profileName, "Recent"));

            // Removal is checked by looking the definition up again, which must now give null.
            Assert.True(XMLHandler.removeDeltaReport("Recent", config.profileName, false));
            Assert.Null(XMLHandler.getDeltaProfile(config.profileName, "Recent"));
        }
    }
}
