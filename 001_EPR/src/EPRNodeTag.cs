using EPRLibrary;

namespace EPR
{
    /// <summary>
    /// Node Tag that contains node information and type.
    /// </summary>
    public class EPRNodeTag
    {
        /// <summary>
        /// Class invariant: no field is validated; the constructor only normalizes a null profile
        /// name, every setter stores the value as given.
        /// </summary>
        string nodeText = null;
        string profileName = null;
        string profileNameDelta = null;
        bool bLocked = false;
        /// <summary>
        /// The default constructor keeps these initial values: Instance, Configuration, Normal
        /// view, unlocked.
        /// </summary>
        NodeType nodeType = NodeType.UNDEFINED;
        ReportType reportType = ReportType.UNDEFINED;
        ReportViewType viewType = ReportViewType.UNDEFINED; 

        /// <summary>
        /// Default Constructor
        /// </summary>
        public EPRNodeTag() { }

        /// <summary>
        /// Constructor for a node.
        /// </summary>
        /// <param name="nodeText">The text that will displayed in the tree.</param>
        /// <param name="profileName">Profile name.</param>
        /// <param name="nodeType">Node type.</param>
        /// <param name="reportType">Report type.</param>
        public EPRNodeTag(string nodeText, string profileName, NodeType nodeType, ReportType reportType)
        {
            // Node text is stored as given and may be null.
            this.NodeText = nodeText;
            // A null profile name becomes an empty string so callers can use it without a null
            // check; the default constructor and the setter leave it null.
            this.ProfileName = (profileName != null) ? profileName : "";
            this.NodeType = nodeType;
            this.ReportType = reportType;
        }

        /// <summary>
        /// Set and Get tree node text.
        /// </summary>
        public string NodeText
        {
            get { return this.nodeText; }
            set { this.nodeText = value; }
        }

        /// <summary>
        /// Set and Get profile name.
        /// </summary>
        public string ProfileName
        {
            get { return this.profileName; }
            set { this.profileName = value; }
        }

        /// <summary>
        /// Set and Get delata profile name.
        /// </summary>
        public string DeltaProfileName
        {
            // Stays null unless set here, since no constructor assigns it.
            get { return this.profileNameDelta; }
            set { this.profileNameDelta = value; }
        }

        /// <summary>
        /// Set and Get node type.
        /// </summary>
        public NodeType NodeType
        {
            get { return this.nodeType; }
            set { this.nodeType = value; }
        }

        /// <summary>
        /// Set and Get report type.
        /// </summary>
        public ReportType ReportType
        {
            get { return this.reportType; }
            set { this.reportType = value; }
        }

        /// <summary>
        /// Set and Get view type.
        /// </summary>
        public ReportViewType ReportViewType
        {
            get { return this.viewType; }
            set { this.viewType = value; }
        }

        /// <summary>
        /// Set and Get locked profile.
        /// </summary>
        public bool Locked
        {
            // False unless set here; neither constructor takes a lock flag.
            get { return this.bLocked; }
            set { this.bLocked = value; }
        }
    }
}
