/*
 * Builds the AdvTree nodes for the navigation tree: a root node, definition, profile,
 * configuration and report-list nodes, and report nodes that each carry three view nodes. One
 * shared instance holds the frmMainPage whose handlers are attached to each node's NodeClick, so
 * the first getInstance call decides which form receives all clicks. create picks a builder from
 * the tag's NodeType, and the builders write the displayed text back into tag.NodeText so that tag
 * and node agree. Node texts come from the EPR resource table, except profile and report names,
 * which come from the tag or the caller.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;

using EPRLibrary;

namespace EPR
{
    public class EPRNodes
    {
        private static ResourceManager rmEPR = new ResourceManager("EPR.Resources.EPR", Assembly.GetExecutingAssembly());

        public static string ROOT_NODE_NAME = "Enterprise Permission Reporter";
        public static int NODE_CONFIG = 0;
        public static int NODE_LIST = 1;
        public static int NODE_DELTALIST = 2;

        /// <summary>
        /// Set by the first getInstance call and never reset in this class.
        /// </summary>
        private static EPRNodes INSTANCE = null;
        /// <summary>
        /// The form whose evtNode handlers are subscribed to by every node built here.
        /// </summary>
        private frmMainPage app = null;

        private EPRNodes() { }

        public static EPRNodes getInstance(frmMainPage app)
        {
            // Later calls return the existing instance and ignore their app argument, even when it
            // is a different form.
            if (INSTANCE == null)
            {
                INSTANCE = new EPRNodes();
                INSTANCE.app = app;
            }

            return INSTANCE;

        }

        /******
         * 
         * creates a node in dependence of nodeType in Tag
         *  
         */
        public Node create(EPRNodeTag tag, string nodeText)
        {

            // NodeTypes without a case, such as the view types, return this blank node with only
            // its Tag set; nodeText is used only for REPORT.
            Node node = new Node();

            switch (tag.NodeType)
            {
                // report definition node
                case EPRLibrary.NodeType.DEFINITION: node = createDefinition(tag); break;

                // profile node
                case EPRLibrary.NodeType.PROFILE: node = createProfile(tag); break;

                // configuration node
                case EPRLibrary.NodeType.CONFIGURATION: node = createConfiguration(tag); break;

                // report list node
                case EPRLibrary.NodeType.REPORTLIST : node = createReportList(tag); break;

                // report node
                case EPRLibrary.NodeType.REPORT: node = createReport(tag, nodeText); break;
            }

            // For matched cases this repeats what the builder already set; for unmatched types it
            // is the only property set.
            node.Tag = tag;

            return node;
        }

        /*********
         * 
         * create tree root node
         * 
         */
        public Node createRoot(EPRNodeTag tag)
        {
            Node node = new Node();
            node.Tag = tag;
            node.Text = ROOT_NODE_NAME;
            node.Image = null;
            node.DragDropEnabled = false;
            // The root has no image and cannot be dragged; unlike the other builders, it leaves
            // the tag's NodeText untouched.
            node.NodeClick += new EventHandler(app.evtNodeRoot);

            return node;
        }


        /*******
         * 
         * creates a report definition node
         * 
         */
        private Node createDefinition(EPRNodeTag tag)
        {
            Node node = new Node();

            // Delta reports get the rmDeltaReportDef text and the delta_report image; every other
            // report type gets rmReportDefiniton and no image.
            tag.NodeText = (tag.ReportType == EPRLibrary.ReportType.DELTA ? rmEPR.GetString("rmDeltaReportDef") : rmEPR.GetString("rmReportDefiniton"));
            node.Tag = tag;
            node.Text = (tag.ReportType == EPRLibrary.ReportType.DELTA ? rmEPR.GetString("rmDeltaReportDef") : rmEPR.GetString("rmReportDefiniton"));
            node.Image = (tag.ReportType == EPRLibrary.ReportType.DELTA ? Properties.Resources.delta_report : null);
            node.DragDropEnabled = false;
            node.NodeClick += new EventHandler(app.evtNodeDefinition);

            return node;
        }

        /********
         * 
         * create a profile node
         * 
         */
        private Node createProfile(EPRNodeTag tag)
        {
            Node node = new Node();

            // Delta reports show DeltaProfileName, every other type shows ProfileName, and the
            // image follows the same split.
            tag.NodeText = (tag.ReportType == EPRLibrary.ReportType.DELTA ? tag.DeltaProfileName : tag.ProfileName);
            node.Tag = tag;
            node.Text = (tag.ReportType == EPRLibrary.ReportType.DELTA ? tag.DeltaProfileName : tag.ProfileName);
            node.Image = (tag.ReportType == EPRLibrary.ReportType.DELTA ? Properties.Resources.delta_report : Properties.Resources.report);
            node.DragDropEnabled = false;
            node.NodeClick += new EventHandler(app.evtNodeProfile);

            return node;
        }

        /*********
         * 
         * create a configuration node
         * 
         */
        private Node createConfiguration(EPRNodeTag tag)
        {
            Node node = new Node();

            tag.NodeText = rmEPR.GetString("rmConfiguration");
            node.Tag = tag;
            node.Text = rmEPR.GetString("rmConfiguration");
            node.Image = Properties.Resources.settings2;
            node.DragDropEnabled = false;
            node.NodeClick += new EventHandler(app.evtNodeConfiguration);

            return node;
        }

        /**********
         * 
         * create a report list node
         * 
         */
        private Node createReportList(EPRNodeTag tag)
        {
            Node node = new Node();

            tag.NodeText = rmEPR.GetString("rmReports");
            node.Tag = tag;
            node.Text = rmEPR.GetString("rmReports");
            node.Image = Properties.Resources.report_day;
            node.DragDropEnabled = false;
            node.NodeClick += new EventHandler(app.evtNodeReportList);

            return node;
        }

        /********
         * 
         * create a report node
         * 
         */
        private Node createReport(EPRNodeTag tag, string name)
        {
            Node node = new Node();

            tag.NodeText = name;
            node.Tag = tag;
            node.Text = name;
            node.Image = Properties.Resources.report;
            node.DragDropEnabled = false;

            // Children are added in the order functional, system, technical, which is the order
            // they appear under the report.
            node.Nodes.Add(createViewFunctional(tag));
            node.Nodes.Add(createViewSystem(tag));
            node.Nodes.Add(createViewTechnical(tag));

            // A click on the report itself goes to evtNodeReport, while its child view nodes use
            // evtNodeReportView.
            node.NodeClick += new EventHandler(app.evtNodeReport);
            

            return node;
        }

        /***********
         * 
         * create a view node
         * 
         */
        public Node createViewSystem(EPRNodeTag tag)
        {
            Node node = new Node();

            // Each view node gets its own new tag rather than sharing the report's, so its
            // NodeType and ReportViewType can differ; the view name is the first argument, while
            // the profile name and report type are copied from the parent tag.
            EPRNodeTag viewTag = new EPRNodeTag(rmEPR.GetString("rmSystemManager"), tag.ProfileName, EPRLibrary.NodeType.VIEWSYSTEM, tag.ReportType);
            // An empty DeltaProfileName becomes null, so "" turns into null while a name such as
            // "Q2" is kept as it is.
            viewTag.DeltaProfileName = (string.IsNullOrEmpty(tag.DeltaProfileName) ? null : tag.DeltaProfileName);
            viewTag.ReportViewType = EPRLibrary.ReportViewType.SystemManagerView;

            node.Tag = viewTag;
            node.Text = rmEPR.GetString("rmSystemManager");
            node.Image = Properties.Resources.SysManagericon;
            node.DragDropEnabled = false;

            node.NodeClick += new EventHandler(app.evtNodeReportView);

            return node;
        }

        /***********
         * 
         * create a view node
         */
        public Node createViewTechnical(EPRNodeTag tag)
        {
            Node node = new Node();

            EPRNodeTag viewTag = new EPRNodeTag(rmEPR.GetString("rmTechnicalApplManager"), tag.ProfileName, EPRLibrary.NodeType.VIEWTECHNICAL, tag.ReportType);
            // Same empty-to-null normalisation as in createViewSystem.
            viewTag.DeltaProfileName = (string.IsNullOrEmpty(tag.DeltaProfileName) ? null : tag.DeltaProfileName);
            viewTag.ReportViewType = EPRLibrary.ReportViewType.TechnicalManagerView;

            node.Tag = viewTag;
            node.Text = rmEPR.GetString("rmTechnicalApplManager");
            node.Image = Properties.Resources.TechManager;
            node.DragDropEnabled = false;

            // All three view builders share evtNodeReportView, so only the tag's NodeType and
            // ReportViewType tell the views apart.
            node.NodeClick += new EventHandler(app.evtNodeReportView);

            return node;
        }

        /**********
         * 
         * create a view node
         */
        public Node createViewFunctional(EPRNodeTag tag)
        {
            Node node = new Node();

            EPRNodeTag viewTag = new EPRNodeTag(rmEPR.GetString("rmFunctionalApplManager"), tag.ProfileName, EPRLibrary.NodeType.VIEWFUNCTIONAL, tag.ReportType);
            // Same empty-to-null normalisation as in createViewSystem.
            viewTag.DeltaProfileName = (string.IsNullOrEmpty(tag.DeltaProfileName) ? null : tag.DeltaProfileName);
            viewTag.ReportViewType = EPRLibrary.ReportViewType.FunctionalManagerView;

            node.Tag = viewTag;
            node.Text = rmEPR.GetString("rmFunctionalApplManager");
            node.Image = Properties.Resources.fnManager;
            node.DragDropEnabled = false;

            node.NodeClick += new EventHandler(app.evtNodeReportView);
            
            return node;
        }
    }
}
