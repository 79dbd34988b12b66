using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using EPRLibrary;
using Xunit;

namespace EPR.Tests
{
    /// <summary>The main page's report list and the delete dialog on a file-store profile.</summary>
    public class ReportTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void ReportListReadsTheResultPathAndDeleteDialogRemovesReports()
        {
            string saved = EPRConst.Profiles;
            EPRConst.Profiles = TestProfiles.NewFolder("rep-profiles");
            try
            {
                ClsXmlConfig config = TestProfiles.Config("RepList", TestProfiles.NewFolder("rep-data"));
                // a folder chosen with Browse in the wizard: <chosen>\Result\<profile>
                config.resultPath = TestProfiles.NewFolder("rep-out") + "\\Result\\RepList";
                Assert.True(XMLHandler.createProfileXML(config));
                string first = TestProfiles.RunReport(config);
                string second = TestProfiles.RunReport(config);

                using (frmMainPage page = new frmMainPage())
                {
                    Node definitions = (Node)typeof(frmMainPage).GetField("nodeReportDefinitions", Private).GetValue(page);
                    // The profile folder is fresh, so the only profile is node 0.
                    Node list = definitions.Nodes[0].Nodes[EPRNodes.NODE_LIST];
                    Assert.Equal(2, list.Nodes.Count);
                    // The row for the first report holds these subitems in column order.
                    Assert.Equal(new[] { first, "File", "1", "1" }, ShowList(page, list)
                        .Items.Cast<ListViewItem>().First(i => i.Text == first).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                    // A single report goes, and the list must then show only the second.
                    Delete(frmDeleting.DEL_REPORT, config, (EPRNodeTag)list.Nodes[0].Tag, first);
                    Assert.Equal(new[] { second }, ShowList(page, list).Items.Cast<ListViewItem>().Select(i => i.Text));

                    // Deleting all reports also removes the profile's result folder itself.
                    Delete(frmDeleting.DEL_REPORTALL, config, (EPRNodeTag)list.Tag, config.profileName);
                    Assert.Empty(ShowList(page, list).Items);
                    Assert.False(Directory.Exists(config.resultPath));
                    typeof(frmMainPage).GetMethod("stopLocalServer", Private).Invoke(page, null);
                }
            }
            finally
            {
                EPRConst.Profiles = saved;
            }
        }

        /// <summary>What selecting the report-list node shows, without the node's side effects.</summary>
        static ListViewEx ShowList(frmMainPage page, Node list)
        {
            // currentNode is set directly instead of selecting the node, so selection handlers do
            // not run.
            typeof(frmMainPage).GetField("currentNode", Private).SetValue(page, list);
            typeof(frmMainPage).GetMethod("loadProfile", Private).Invoke(page, new object[] { ((EPRNodeTag)list.Tag).ProfileName });
            typeof(frmMainPage).GetMethod("showReportList", Private).Invoke(page, null);
            return (ListViewEx)typeof(frmMainPage).GetField("lv_ReportSummary", Private).GetValue(page);
        }

        /// <summary>The delete dialog as the main page opens it, with Delete pressed and the worker done.</summary>
        static void Delete(int flag, ClsXmlConfig config, EPRNodeTag tag, string name)
        {
            using (frmDeleting dialog = new frmDeleting(flag, config, tag, name, "Delete"))
            {
                dialog.Show();
                ((Button)typeof(frmDeleting).GetField("btnDelete", Private).GetValue(dialog)).PerformClick();
                Button ok = (Button)typeof(frmDeleting).GetField("btnOK", Private).GetValue(dialog);
                // Deleting runs on a worker; pumping messages lets its completion enable OK,
                // waiting at most 200 × 50 ms = 10 s.
                for (int i = 0; i < 200 && !ok.Enabled; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.True(ok.Enabled);
            }
        }
    }
}
