/*
 * Keeps in-memory lists of directory users and groups, and fills a cache miss by querying the
 * directory of the machine's current domain. User lookups by account name, distinguished name or
 * DOMAIN\name identity first search the list and then run an LDAP subtree search that loads four
 * attributes. Any user found that way is added to the list, so the next lookup is served from
 * memory. Group lookups bind directly to the group's DN. EPRUser and EPRGroup are plain
 * serializable records with a shared display format.
 */
#region namespaces
using System;
using System.Collections.Generic;
using System.Text;
#endregion

namespace EPRLibrary
{
    [Serializable]
    public class EPRUserCache
    {
        private List<EPRUser> usercache = new List<EPRUser>();
        private List<EPRGroup> groupcache = new List<EPRGroup>();

        /// <summary>
        /// Returns users plus groups as one number; with 3 cached users and 2 groups the result is
        /// 5.0.
        /// </summary>
        public double count()
        {
            double lRet = 0;
            try
            {
                lRet = usercache.Count + groupcache.Count;
            }
            catch (Exception)
            {
            }
            return lRet;
        }

        #region addUser, removeUser
        /// <summary>
        /// Contains compares references here because EPRUser does not override Equals. Two separate
        /// objects with the same account name can therefore both be stored; only the same instance
        /// added twice is rejected.
        /// </summary>
        public void add(EPRUser obj)
        {
            if (usercache.Contains(obj) == false)
                usercache.Add(obj);
        }

        public void remove(EPRUser obj)
        {
            if (usercache.Contains(obj) == true)
                usercache.Remove(obj);
        }

        /// <summary>
        /// List.Find returns null when nothing matches, so the preset new EPRUser is discarded
        /// either way. Only a null triggers the directory search. The == comparison is
        /// case-sensitive, so "JDoe" in the cache does not match a query for "jdoe", and that query
        /// goes to the directory. Returns null when neither source has the user.
        /// </summary>
        public EPRUser findBySAM(string SAMAccountName)
        {
            EPRUser  obj = new EPRUser();
            try
            {
                obj = usercache.Find(delegate(EPRUser found)
                {
                    return (found.SAMAccountName == SAMAccountName);
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("EPRCache.findBySAM(1): ex=" + ex.Message);
            }
            if (obj == null)
                try
                {
                    obj = getEPRUserfromSAM(SAMAccountName);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("EPRCache.findBySAM(2): ex=" + ex.Message);
                }
            return obj;
        }

        /// <summary>
        /// Same cache-then-directory order as findBySAM, but it matches on DN and reports no
        /// errors.
        /// </summary>
        public EPRUser findByDN(string DN)
        {
            EPRUser obj = new EPRUser();
            try
            {
                obj = usercache.Find(delegate(EPRUser found)
                {
                    return (found.DN == DN);
                });
            }
            catch (Exception)
            {
            }
            if (obj == null)
                try
                {
                    obj = getEPRUserfromDN(DN);
                }
                catch (Exception)
                {
                }
            return obj;
        }

        /// <summary>
        /// Only the part after the first backslash is used: "CONTOSO\jdoe" becomes "jdoe" and the
        /// domain part is ignored. A value without a backslash leaves sam empty, and that empty
        /// name is still passed to findBySAM.
        /// </summary>
        public EPRUser findByIR(System.Security.Principal.IdentityReference IR)
        {
            EPRUser obj = null;
            try
            {
                string sam = "";
                string[] fa = IR.Value.ToString().Split(new Char[] { '\\' });
                if (fa.Length > 1) sam = fa[1];
                obj = findBySAM(sam);
            }
            catch (Exception ex)
            {
                Console.WriteLine("EPRCache.findByIR: ex=" + ex.Message);
            }
            return obj;
        }

        /// <summary>Clear caches</summary>
        public void clear()
        {
            // The finally block installs fresh lists whether or not Clear succeeded, so both
            // caches end up empty in any case.
            try
            {
                usercache.Clear();
                groupcache.Clear();
            }
            catch (Exception)
            {
            }
            finally 
            {
                usercache = new List<EPRUser>();
                groupcache = new List<EPRGroup>();

            }
        }
        #endregion

        #region gets Methods
        /// <summary>
        /// Escapes the characters that are special in LDAP filter values as a backslash plus two
        /// hex digits, one character at a time. For example "(a*b)" becomes "\28a\2ab\29". Because
        /// each input character is handled once, an inserted backslash is never escaped again. Null
        /// input returns null.
        /// </summary>
        private static string escapeLdapFilter(string value)
        {
            if (value == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(ch); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns null when the identity has no backslash. Otherwise it searches the whole domain
        /// for a person-category user with that account name, copies the found attributes and
        /// caches the result. Any directory error also yields null.
        /// </summary>
        private EPRUser getEPRUserfromIR(System.Security.Principal.IdentityReference IR)
        {
            EPRUser adUser = null;
            try
            {
                ActiveDs.ADSystemInfo ads = new ActiveDs.ADSystemInfoClass();
                // Binds to the root of the domain that ADSystemInfo reports for this machine, so
                // lookups never reach other domains.
                System.DirectoryServices.DirectoryEntry dirEntry = new System.DirectoryServices.DirectoryEntry("LDAP://" + ads.DomainDNSName);

                string[] fa = IR.Value.Split(new Char[] { '\\' });
                if (fa.Length <= 1)
                    return adUser;
                string sam = fa[1];
                string domain = fa[0];

                // Objectclass=user together with objectcategory=person limits matches to person
                // accounts, so computer accounts, which also carry the user class, are excluded.
                System.DirectoryServices.DirectorySearcher ds =
                    new System.DirectoryServices.DirectorySearcher(dirEntry,
                                 "(&(SAMAccountname=" + escapeLdapFilter(sam) + ")(objectclass=user)(objectcategory=person))",
                                 null,
                                 System.DirectoryServices.SearchScope.Subtree);

                // Limits the result to these four attributes; only they are copied into the
                // EPRUser below.
                ds.PropertiesToLoad.Clear();
                ds.PropertiesToLoad.Add("Displayname");
                ds.PropertiesToLoad.Add("SAMAccountName");
                ds.PropertiesToLoad.Add("Mail");
                ds.PropertiesToLoad.Add("distinguishedname");

                System.DirectoryServices.SearchResult SearchResults = ds.FindOne();
                if (SearchResults != null)
                {
                    adUser = new EPRUser();
                    // An attribute absent on the object comes back as an empty collection, so each
                    // value is copied only when Count is above zero and otherwise stays null.
                    if (SearchResults.Properties["Displayname"].Count > 0) adUser.Displayname = (string)SearchResults.Properties["Displayname"][0];
                    if (SearchResults.Properties["SAMAccountName"].Count > 0) adUser.SAMAccountName = (string)SearchResults.Properties["SAMAccountName"][0];
                    if (SearchResults.Properties["Mail"].Count > 0) adUser.Mail = (string)SearchResults.Properties["Mail"][0];
                    if (SearchResults.Properties["distinguishedname"].Count > 0) adUser.DN = (string)SearchResults.Properties["distinguishedname"][0];
                    add(adUser);
                }
            }
            catch (Exception)
            {
                // Wenn der User keine DN hat oder gelöscht wurde, 
                // liefert SearchResults immer null.
            }
            return adUser;
        }

        /// <summary>
        /// Same search as getEPRUserfromIR, but it takes the account name directly and writes
        /// exceptions to the console.
        /// </summary>
        private EPRUser getEPRUserfromSAM(string sam)
        {
            EPRUser adUser = null;
            try
            {
                ActiveDs.ADSystemInfo ads = new ActiveDs.ADSystemInfoClass();
                System.DirectoryServices.DirectoryEntry dirEntry = new System.DirectoryServices.DirectoryEntry("LDAP://" + ads.DomainDNSName);
                System.DirectoryServices.DirectorySearcher  ds =
                    new System.DirectoryServices.DirectorySearcher(dirEntry,
                                 "(&(SAMAccountname=" + escapeLdapFilter(sam) + ")(objectclass=user)(objectcategory=person))",
                                 null,
                                 System.DirectoryServices.SearchScope.Subtree);

                ds.PropertiesToLoad.Clear();
                ds.PropertiesToLoad.Add("Displayname");
                ds.PropertiesToLoad.Add("SAMAccountName");
                ds.PropertiesToLoad.Add("Mail");
                ds.PropertiesToLoad.Add("distinguishedname");

                System.DirectoryServices.SearchResult SearchResults = ds.FindOne();
                if (SearchResults != null)
                {
                    adUser = new EPRUser();
                    if (SearchResults.Properties["Displayname"].Count > 0) adUser.Displayname = (string)SearchResults.Properties["Displayname"][0];
                    if (SearchResults.Properties["SAMAccountName"].Count > 0) adUser.SAMAccountName = (string)SearchResults.Properties["SAMAccountName"][0];
                    if (SearchResults.Properties["Mail"].Count > 0) adUser.Mail = (string)SearchResults.Properties["Mail"][0];
                    if (SearchResults.Properties["distinguishedname"].Count > 0) adUser.DN = (string)SearchResults.Properties["distinguishedname"][0];
                    add(adUser);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("EPRCache.getEPRUserfromSAM: ex=" + ex.Message);
                // Wenn der User keine DN hat oder gelöscht wurde, 
                // liefert SearchResults immer null.
            }
            return adUser;
        }

        /// <summary>
        /// Same search as the account-name variant but filtered on distinguishedname. The escaping
        /// turns backslashes inside the DN into \5c, which keeps the filter valid.
        /// </summary>
        private EPRUser getEPRUserfromDN(string DN)
        {
            EPRUser adUser = null;
            try
            {
                ActiveDs.ADSystemInfo ads = new ActiveDs.ADSystemInfoClass();
                System.DirectoryServices.DirectoryEntry dirEntry = new System.DirectoryServices.DirectoryEntry("LDAP://" + ads.DomainDNSName);
                System.DirectoryServices.DirectorySearcher ds =
                    new System.DirectoryServices.DirectorySearcher(dirEntry,
                                 "(&(distinguishedname=" + escapeLdapFilter(DN) + ")(objectclass=user)(objectcategory=person))",
                                 null,
                                 System.DirectoryServices.SearchScope.Subtree);

                ds.PropertiesToLoad.Clear();
                ds.PropertiesToLoad.Add("Displayname");
                ds.PropertiesToLoad.Add("SAMAccountName");
                ds.PropertiesToLoad.Add("Mail");
                ds.PropertiesToLoad.Add("distinguishedname");

                System.DirectoryServices.SearchResult SearchResults = ds.FindOne();
                if (SearchResults != null)
                {
                    try
                    {
                        // If copying fails, adUser is reset to null, so a partly filled user is
                        // never returned. Because add is the last step, such a user is not cached
                        // either.
                        adUser = new EPRUser();
                        if (SearchResults.Properties["Displayname"].Count > 0) adUser.Displayname = (string)SearchResults.Properties["Displayname"][0];
                        if (SearchResults.Properties["SAMAccountName"].Count > 0) adUser.SAMAccountName = (string)SearchResults.Properties["SAMAccountName"][0];
                        if (SearchResults.Properties["Mail"].Count > 0) adUser.Mail = (string)SearchResults.Properties["Mail"][0];
                        if (SearchResults.Properties["distinguishedname"].Count > 0) adUser.DN = (string)SearchResults.Properties["distinguishedname"][0];
                        add(adUser);
                    }
                    catch (Exception)
                    {
                        adUser = null;
                    }
                }
            }
            catch (Exception)
            {
                // Wenn der User keine DN hat oder gelöscht wurde, 
                // liefert SearchResults immer null.
            }
            return adUser;
        }
        #endregion

        #region addUser, removeUser

        /// <summary>
        /// Also uses reference equality, because EPRGroup does not override Equals.
        /// </summary>
        public void addGroup(EPRGroup obj)
        {
            try
            {
                if (groupcache.Contains(obj) == false)
                    groupcache.Add(obj);
            }
            catch (Exception)
            {
            }
        }

        public EPRGroup findGroupByDN(string dn)
        {
            EPRGroup obj = null;
            try
            {
                // Zuerst den Cache durchsuchen
                obj = groupcache.Find(delegate(EPRGroup found)
                {
                    return (found.DN == dn);
                });
            }
            catch (Exception)
            {
            }
            if (obj == null)
                try
                {
                    // Wenn die Gruppe nicht im Cache vorhanden ist, muß sie erst im AD gesucht werden
                    System.DirectoryServices.DirectoryEntry DE = new System.DirectoryServices.DirectoryEntry("LDAP://" + dn);
                    obj = new EPRGroup();
                    obj.Displayname = (string)DE.Properties["displayname"].Value;
                    obj.DN = dn;
                    obj.Mail = (string)DE.Properties["mail"].Value;
                    obj.SAMAccountName = (string)DE.Properties["samaccountname"].Value;
                    // The member list comes from FSMethods.resolveMember applied to the bound
                    // entry.
                    obj.member = FSMethods.resolveMember(DE);
                    addGroup(obj);
                }
                catch (Exception)
                {
                    obj = null;
                }
            return obj;
        }
        #endregion
    }

    [Serializable]
    public class EPRUser
    {
        public string Displayname;
        public string SAMAccountName;
        public string Mail;
        public string DN;

        ///<summary><para/>If Displayname is set "SAMAccountName (Displayname)" will be returned.
        ///Otherwise SAMAccountName.
        ///</summary>
        public string PrintName()
        {
            // A null SAMAccountName with a Displayname gives " (John Doe)", because string
            // concatenation treats null as empty.
            String info = SAMAccountName;
            // A null or empty Displayname leaves only the account name, e.g. "jdoe"; otherwise the
            // result is "jdoe (John Doe)".
            if (Displayname != null) if (!Displayname.Equals(""))
                {
                    info += " (" + Displayname + ")";
                }
            return info;
        }
    }

    [Serializable]
    public class EPRGroup
    {
        public string Displayname;
        public string SAMAccountName;
        public string Mail;
        public string DN;
        /// <summary>
        /// Stays null until findGroupByDN fills it; nothing here creates an empty list.
        /// </summary>
        public List<string> member;

        ///<summary><para/>If Displayname is set "SAMAccountName (Displayname)" will be returned.
        ///Otherwise SAMAccountName.
        ///</summary>
        public string PrintName()
        {
            String info = SAMAccountName;
            if (Displayname != null) if (!Displayname.Equals(""))
                {
                    info += " (" + Displayname + ")";
                }
            return info;
        }
    }
}
