/*
 * Drives the GUI forms frmMainPage, frmDeleting and ReportViewMenuBarControl by reaching their
 * private fields and handlers through reflection. The first test points the static
 * EPRConst.Profiles at a temporary folder, runs two reports into a result path outside
 * EPRConst.Results, reads the report list node, and deletes one report and then all of them. It
 * restores Profiles in finally, which matters because other tests read that static, and the
 * assembly runs tests one at a time. The second test loads the first page of a page-plus-one
 * report, then calls the virtual list's handlers for a row inside the cached page and for the row
 * past it.
 */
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
    /// <summary>The main page's report list, the report view and the delete dialog on a file-store profile.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Binding flags for the private instance members the tests reach through reflection.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void ReportListReadsTheResultPathAndDeleteDialogRemovesReports()
        {
            string saved = EPRConst.Profiles;
            // The new, empty profiles folder makes the profile created below the only one the main
            // page lists.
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
                    // Nodes[0] is the only profile here; NODE_LIST picks its report-list child.
                    Node list = definitions.Nodes[0].Nodes[EPRNodes.NODE_LIST];
                    Assert.Equal(2, list.Nodes.Count);
                    // The row for the first report must read its name, then File, 1 and 1.
                    Assert.Equal(new[] { first, "File", "1", "1" }, ShowList(page, list)
                        .Items.Cast<ListViewItem>().First(i => i.Text == first).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                    Delete(frmDeleting.DEL_REPORT, config, (EPRNodeTag)list.Nodes[0].Tag, first);
                    Assert.Equal(new[] { second }, ShowList(page, list).Items.Cast<ListViewItem>().Select(i => i.Text));

                    // Deleting all reports must remove the result folder itself, not just its
                    // contents.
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

        [Fact]
        public void ReportViewBuildsTheRequestedRowAndLoadsThePageAfterTheCachedOne()
        {
            ClsXmlConfig config = TestProfiles.Config("RepView", TestProfiles.NewFolder("rep-view"));
            string reportName = TestProfiles.WritePageAndOneRow(config);
            int rows = new ReportData().getPageSize() + 1;

            // the first page, loaded as frmLoading loads it for the System Manager node
            ReportViewMenuBarControl view = new ReportViewMenuBarControl();
            // The tag matches what frmLoading builds for the System Manager node, so
            // setCurrentSelection prepares the view the same way.
            EPRNodeTag tag = new EPRNodeTag("System Manager", config.profileName, NodeType.UNDEFINED, ReportType.REPORT);
            tag.ReportViewType = ReportViewType.SystemManagerView;
            view.setCurrentSelection(config, tag, reportName);
            ReportData data = view.getReportData();
            data.setReportType(ReportType.REPORT);
            data.setRequiredRecord(0);
            string message;
            view.setReportData(DataHandler.loadData(data, config, config.resultPath, null, out message));

            // row 3 is selected; the list then asks for row 6, and later for rows past the page
            typeof(ReportViewMenuBarControl).GetField("idxVirtualSelection", Private).SetValue(view, 2);
            Assert.Equal("/p6", Retrieve(view, 5));
            // The cache request runs from rows-11 to rows-1, across the end of the first page;
            // with page size P, index rows-1 = P is the extra row, which must be loaded on the
            // next page as "/p" + rows.
            typeof(ReportViewMenuBarControl).GetMethod("lv_ReportView_CacheVirtualItems", Private)
                .Invoke(view, new object[] { null, new CacheVirtualItemsEventArgs(rows - 11, rows - 1) });
            Assert.Equal("/p" + rows, Retrieve(view, rows - 1));
        }

        /// <summary>
        /// Calls the retrieve handler with a null sender and returns the first column of the item
        /// it sets; if the handler sets no item, this throws.
        /// </summary>
        static string Retrieve(ReportViewMenuBarControl view, int index)
        {
            RetrieveVirtualItemEventArgs e = new RetrieveVirtualItemEventArgs(index);
            typeof(ReportViewMenuBarControl).GetMethod("lv_ReportView_RetrieveVirtualItem", Private).Invoke(view, new object[] { null, e });
            return e.Item.Text;
        }

        /// <summary>What selecting the report-list node shows, without the node's side effects.</summary>
        static ListViewEx ShowList(frmMainPage page, Node list)
        {
            // currentNode is set directly instead of selecting the node in the tree, and the
            // profile is loaded before the list is built, as showReportList expects.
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
                // The dialog must be shown before the click, so that its controls respond.
                dialog.Show();
                ((Button)typeof(frmDeleting).GetField("btnDelete", Private).GetValue(dialog)).PerformClick();
                Button ok = (Button)typeof(frmDeleting).GetField("btnOK", Private).GetValue(dialog);
                // Polls for up to 200 × 50 ms = 10 s, pumping messages so that the worker's
                // updates to the dialog run, until OK becomes enabled.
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
