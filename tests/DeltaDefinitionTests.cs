using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EPR.EPRControls;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    /// <summary>The delta definition as the wizard saves it (DeltaCompareControl, EPRProfile), under Xvfb.</summary>
    public class DeltaDefinitionTests
    {
        /// <summary>
        /// Reads a private field by name through reflection, so if the field in DeltaCompareControl
        /// is renamed, this fails at run time with a null reference and not at compile time.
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
            Thread.Sleep(20);
            string second = TestProfiles.RunReport(config);

            DeltaCompareControl compare = new DeltaCompareControl(config);
            Combo(compare, "cmbPreciseReport1").SelectedItem = first;
            Combo(compare, "cmbPreciseReport2").SelectedItem = second;
            EPRScheduleControl schedule = new EPRScheduleControl();
            schedule.Mode = 2;
            string message;
            // Saves through the same call the wizard uses, with the two reports picked above; on
            // failure the returned message is shown by the assertion.
            Assert.True(EPRProfile.createProfileDelta(config, "Precise", compare, new NotificationControl(), schedule, out message), message);

            ClsXmlDeltaReport delta = XMLHandler.getDeltaProfile(config.profileName, "Precise");
            Assert.Equal(DeltaType.PRECISE.ToString(), delta.compare.compareType);
            DeltaCompareControl loaded = new DeltaCompareControl();
            loaded.fillValues(config, delta);
            Assert.Equal(DeltaType.PRECISE, loaded.getCompareType());
            Assert.Equal(new[] { first, second }, loaded.getPreciseFileSelection());
        }
    }
}
