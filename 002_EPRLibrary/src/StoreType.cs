namespace EPRLibrary
{
    /// <summary>
    /// Where reports and profiles are kept.
    /// </summary>
    public enum StoreType
    {
        /// <summary>
        /// Uses a database like SQL Server or ORACLE
        /// </summary>
        DATABASE,
        /// <summary>
        /// Uses a file system for storing
        /// </summary>
        FILE
    }
}
