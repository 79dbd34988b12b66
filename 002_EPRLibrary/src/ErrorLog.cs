namespace EPRLibrary
{
    /// <summary>
    /// Error text from catch blocks, written to the log through CLogger, which never throws.
    /// </summary>
    public static class ErrorLog
    {
        public static void Exceptions(string text)
        {
            CLogger.Log(text);
        }
    }
}
