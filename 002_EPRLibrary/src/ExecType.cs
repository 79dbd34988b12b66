namespace EPRLibrary
{
    /// <summary>
    /// The result of a run, which decides what gets shown to the user.
    /// </summary>
    public enum ExecType
    {
        /// <summary>
        /// Analyzes a profile to tracking down the total amount of folders, users, groups.
        /// </summary>
        Profile,
        /// <summary>
        /// Analyzes the profile for changes
        /// </summary>
        Delta,
        /// <summary>
        /// Shows a message, that the defined limit is exceeded. You have to analyze the profile by yourself
        /// </summary>
        Exceeded,
        /// <summary>
        /// Shows a message that they are no difference detected since the last run.
        /// </summary>
        NoDifference,
        /// <summary>
        /// Shows a message that the analysing is interrupted because an unfamiliar error occured.
        /// </summary>
        Error,
        /// <summary>
        /// Standard, just to describe that no type is defined.
        /// </summary>
        Undefined
    }
}
