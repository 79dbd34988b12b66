namespace EPRLibrary
{
    /// <summary>
    /// The kinds of nodes in the report tree.
    /// </summary>
    public enum NodeType
    {
        /// <summary>
        /// Undefined node
        /// </summary>
        UNDEFINED,
        /// <summary>
        /// Root node of a report
        /// </summary>
        ROOT,
        /// <summary>
        /// The definition of a report
        /// </summary>
        DEFINITION,
        /// <summary>
        /// Node for the profile
        /// </summary>
        PROFILE,
        /// <summary>
        /// not defined
        /// </summary>
        CONFIGURATION,
        /// <summary>
        /// A list node for all created reports
        /// </summary>
        REPORTLIST,
        /// <summary>
        /// Report NODE
        /// </summary>
        REPORT,
        /// <summary>
        /// View System Manager
        /// </summary>
        VIEWSYSTEM,
        /// <summary>
        /// View technical manager
        /// </summary>
        VIEWTECHNICAL,
        /// <summary>
        /// View functional manager
        /// </summary>
        VIEWFUNCTIONAL
    }
}
