namespace EPRLibrary
{
    /// <summary>
    /// The target of a SQL Server connection. User and Password stay null unless set, and
    /// DBConnector uses a SQL login only when both are set.
    /// </summary>
    public class DBProfile
    {
        public bool IsWindowsAuth { get; set; }
        public bool Security { get; set; }
        public string Source { get; set; }
        public string Catalog { get; set; }
        public string User { get; set; }
        public string Password { get; set; }

        public DBProfile()
        {
        }

        public DBProfile(bool winAuth, string source, string catalog, bool security)
        {
            IsWindowsAuth = winAuth;
            Source = source;
            Catalog = catalog;
            Security = security;
        }

        public DBProfile(bool winAuth, string source, string catalog, bool security, string user, string password)
            : this(winAuth, source, catalog, security)
        {
            User = user;
            Password = password;
        }

        /// <summary>Same connection target and credentials, so an open connection can be kept.</summary>
        public bool isEqual(DBProfile profile)
        {
            return profile != null && IsWindowsAuth == profile.IsWindowsAuth && Security == profile.Security
                && Source == profile.Source && Catalog == profile.Catalog
                && User == profile.User && Password == profile.Password;
        }
    }
}
