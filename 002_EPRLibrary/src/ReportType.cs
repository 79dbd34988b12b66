namespace EPRLibrary
{
    /// <summary>
    /// Whether a report is a complete analysis or a comparison.
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// The undefined report type
        /// </summary>
        UNDEFINED,
        /// <summary>
        /// The report of an complete analyzed profile
        /// </summary>
        REPORT,
        /// <summary>
        /// The report a compared profile
        /// </summary>
        DELTA
    }
}
