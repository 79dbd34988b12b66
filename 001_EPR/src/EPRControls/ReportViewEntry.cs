/*
 * Shows a summary of one report tree node and one button for each of its child nodes. A click
 * hands that child node to the main form's view handler. setReportNode must run before any click,
 * because it stores the form the handler calls.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace EPR.EPRControls
{
    /// <summary>
    /// Entry view of the selected report (tab tb_View): its name, definition and storage, and one
    /// button per view node of the report that opens that view.
    /// </summary>
    public class ReportViewEntry : UserControl
    {
        private frmMainPage app = null;
        private DevComponents.DotNetBar.LabelX lblReport;
        private FlowLayoutPanel pnlViews;

        public ReportViewEntry()
        {
            this.lblReport = new DevComponents.DotNetBar.LabelX();
            this.pnlViews = new FlowLayoutPanel();
            this.lblReport.Dock = DockStyle.Top;
            this.lblReport.Height = 60;
            this.pnlViews.Dock = DockStyle.Fill;
            this.Controls.Add(this.pnlViews);
            // Added last so that it is laid out first. Docking runs from the end of the Controls
            // collection, so the label takes the top 60 pixels and the panel fills the rest.
            this.Controls.Add(this.lblReport);
        }

        public void setReportNode(Node reportNode, frmMainPage app)
        {
            this.app = app;
            EPRNodeTag tag = (EPRNodeTag)reportNode.Tag;
            // Storage is judged only by how the upper-cased node text ends, so FILE_REPORT_DB can
            // match only if it is itself upper case.
            bool bDatabase = reportNode.Text.ToUpper().EndsWith(EPRLibrary.EPRConst.FILE_REPORT_DB);
            this.lblReport.Text = "Report: " + reportNode.Text + "\nReport definition: " + tag.ProfileName +
                (String.IsNullOrEmpty(tag.DeltaProfileName) ? "" : " / " + tag.DeltaProfileName) +
                "\nStored in: " + (bDatabase ? "Database" : "File");

            // Old buttons are removed first, so switching reports does not pile them up. A report
            // node without children leaves the panel empty.
            this.pnlViews.Controls.Clear();
            for (int i = 0; i < reportNode.Nodes.Count; i++)
            {
                DevComponents.DotNetBar.ButtonX btnView = new DevComponents.DotNetBar.ButtonX();
                btnView.Text = reportNode.Nodes[i].Text;
                btnView.Width = 220;
                // The child node is kept in Tag, so the shared click handler knows which view to
                // open.
                btnView.Tag = reportNode.Nodes[i];
                btnView.Click += new EventHandler(this.btnView_Click);
                this.pnlViews.Controls.Add(btnView);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            app.evtNodeReportView(((Control)sender).Tag, null);
        }
    }
}
