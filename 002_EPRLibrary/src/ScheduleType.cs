namespace EPRLibrary
{
    /// <summary>
    /// How often a report runs on its own.
    /// </summary>
    public enum ScheduleType
    {
        /// <summary>
        /// No schedule is set on
        /// </summary>
        NONE,
        /// <summary>
        /// The report will run daily
        /// </summary>
        DAILY,
        /// <summary>
        /// The report will run weekly
        /// </summary>
        WEEKLY,
        /// <summary>
        /// The report will run monthly
        /// </summary>
        MONTHLY
    }
}
