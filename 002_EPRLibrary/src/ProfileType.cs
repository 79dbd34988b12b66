namespace EPRLibrary
{
    /// <summary>
    /// What a profile points at.
    /// </summary>
    public enum ProfileType
    {
        /// <summary>
        /// The profile to analyze is a reference to a local path
        /// </summary>
        FileSystem,
        /// <summary>
        /// The profile to analyze is a reference to Active Directory
        /// </summary>
        ActiveDirectory
    }
}
