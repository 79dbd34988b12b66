/*
 * Tests the main page and the user settings. The first test writes two profiles into a temporary
 * profiles folder, builds the page and checks its report definition tree through a private field.
 * The second writes settings and reads them back through a fresh instance of the Settings class.
 * It then checks that read restores the stored storage type.
 */
using System;
using System.Reflection;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    /// <summary>The GUI's main page and its user settings (run under Xvfb).</summary>
    public class GuiTests
    {
        [Fact]
        public void MainPageBuildsTreeFromProfilesFolder()
        {
            // EPRConst.Profiles is static and shared with other tests, so it points at a new
            // folder here and is restored in finally even when an assertion fails.
            string saved = EPRConst.Profiles;
            EPRConst.Profiles = TestProfiles.NewFolder("gui-profiles");
            try
            {
                string data = TestProfiles.NewFolder("gui-data");
                Assert.True(XMLHandler.createProfileXML(TestProfiles.Config("GuiOne", data)));
                Assert.True(XMLHandler.createProfileXML(TestProfiles.Config("GuiTwo", data)));
                using (frmMainPage page = new frmMainPage())
                {
                    // The report definitions node is a private field, read through reflection. It
                    // has one child per profile file, two here.
                    DevComponents.AdvTree.Node definitions = (DevComponents.AdvTree.Node)typeof(frmMainPage)
                        .GetField("nodeReportDefinitions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                    Assert.Equal(2, definitions.Nodes.Count);
                    foreach (DevComponents.AdvTree.Node profile in definitions.Nodes)
                    {
                        Assert.Contains(profile.Text, new[] { "GuiOne", "GuiTwo" });
                        // configuration, report list, delta report definitions
                        Assert.Equal(3, profile.Nodes.Count);
                        // Only the first two children are checked by kind; the third child is only
                        // counted.
                        Assert.Equal(NodeType.CONFIGURATION, ((EPRNodeTag)profile.Nodes[0].Tag).NodeType);
                        Assert.Equal(NodeType.REPORTLIST, ((EPRNodeTag)profile.Nodes[1].Tag).NodeType);
                    }
                    Assert.Contains("Trial", page.Text);
                    // the page's listener for the service runs until the page closes
                    typeof(frmMainPage).GetMethod("stopLocalServer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
                }
            }
            finally
            {
                EPRConst.Profiles = saved;
            }
        }

        [Fact]
        public void SettingsRoundTrip()
        {
            EPRSettings settings = EPRSettings.getInstance();
            settings.Storage = StoreType.DATABASE;
            settings.StoreServer = "127.0.0.1,14330";
            settings.NoteSmtpServer = "smtp.test";
            string message;
            Assert.True(settings.write(out message), message);

            // a fresh settings object reads user.config from disk
            Type type = typeof(EPRSettings).Assembly.GetType("EPR.Properties.Settings");
            object fresh = Activator.CreateInstance(type, true);
            // The test expects StoreType.DATABASE to be kept on disk as 0.
            Assert.Equal(0, type.GetProperty("StoreType").GetValue(fresh));
            Assert.Equal("127.0.0.1,14330", type.GetProperty("StoreServer").GetValue(fresh));
            Assert.Equal("smtp.test", type.GetProperty("NoteSmtpServer").GetValue(fresh));
            Assert.Equal("Office2007Blue", type.GetProperty("Style").GetValue(fresh));

            // The storage type changes in memory only, so read must bring DATABASE back from the
            // file written above.
            settings.Storage = StoreType.FILE;
            Assert.True(settings.read());
            Assert.Equal(StoreType.DATABASE, settings.Storage);
        }
    }
}
