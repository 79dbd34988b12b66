namespace EPRLibrary
{
    /// <summary>
    /// The output format of a generated report.
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Creates a csv file for the given data
        /// </summary>
        CSV,
        /// <summary>
        /// Creates a html file for the given data
        /// </summary>
        HTML,
        /// <summary>
        /// Creates a Microsoft Excel 2007-2010 file (.xml) for the given data
        /// </summary>
        XML
    }
}
