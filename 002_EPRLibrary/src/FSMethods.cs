/*
 * Reads the access rules on a folder and turns each rule into report rows, working out who the
 * rule applies to. analyzeObject sorts each identity into one of four cases: a well-known SID, a
 * user found in the shared static userCache, a domain group found through getDEfromIR and then
 * expanded member by member in resolveGroup, or a Local row for anything else. userCache must be
 * assigned before analyzeObject runs. resolveMember separately pages a group's member attribute
 * out of Active Directory, and checkRights trims the rights text that every row writer stores.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DevComponents.DotNetBar;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Data.SqlClient;
using ActiveDs;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Windows.Forms.Design;
using System.Runtime.Remoting.Messaging;
using System.Data;


namespace EPRLibrary
{
    public class FSMethods
    {

        /// <summary>
        /// Static slot for a delegate shaped like getDEfromIR; it stays null until some caller
        /// assigns it.
        /// </summary>
        public delegate DirectoryEntry GetDirectoryEntryFromIR(IdentityReference inputIR);
        public static GetDirectoryEntryFromIR dirEntryIR = null;

        /// <summary>
        /// Static slot for a delegate with the same signature as getAccessRules; it stays null
        /// until assigned.
        /// </summary>
        public delegate AuthorizationRuleCollection GetFileSystemAccessRule(DirectorySecurity dirSecurity);
        public static GetFileSystemAccessRule accessRules = null;

        private static bool bIsExceeded = false;

        /// <summary>
        /// Shared lookup for users and groups, read by analyzeObject and resolveGroup. If it is not
        /// assigned first, the first identity that is not well-known throws, and the folder gets a
        /// Warning row with error set to 1.
        /// </summary>
        public static EPRUserCache userCache = null;

        /// <summary>
        /// Builds the rows for one folder. Each rule becomes one row, or, for a cached group, one
        /// row for the group plus rows for its members. error ends as 0 on success or 1 when any
        /// step throws.
        /// </summary>
        public static System.Data.DataTable analyzeObject(String currentPath, out long error)
        {
            error = 0;

            System.Data.DataTable table = DataHandler.createTableColumns("result");
 
            try {
                DirectorySecurity dSecurity =
                    System.IO.Directory.GetAccessControl(currentPath);


                // Takes both explicit and inherited rules, with identities expressed as account
                // names, so a domain account's IdentityReference.Value reads like DOMAIN\name.
                foreach (FileSystemAccessRule fsAccessRule in dSecurity.GetAccessRules(true, true, typeof(NTAccount)))
                {

                    if (fsAccessRule.IdentityReference.Value.ToString().Equals("EXAMPLEDOMAIN\\USER01"))
                    Console.WriteLine(currentPath + " | " + fsAccessRule.InheritanceFlags.ToString() + " | Propagation: " + fsAccessRule.PropagationFlags.ToString());


                    // Rules whose rights text is one of these raw numbers produce no row at all. A
                    // flags enum prints a number only when its value is not a combination of named
                    // flags.
                    if (!(fsAccessRule.FileSystemRights.ToString().Equals("268435456") ||
                         fsAccessRule.FileSystemRights.ToString().Equals("-1610612736") ||
                          fsAccessRule.FileSystemRights.ToString().Equals("-536805376") ||
                          fsAccessRule.FileSystemRights.ToString().Equals("-1073741760") ||
                           fsAccessRule.FileSystemRights.ToString().Equals("-536870912"))) //SYSTEM: 268435456, BA: -1610612736, DATANBANK: -536805376, LER&EXECUTE: -1073741760, RW: -536870912
                    {
                        // Well-known identities are written as they are, without any directory
                        // lookup.
                        if (EPRHelper.isWellKnownID(fsAccessRule)) // IF = true
                        {
                            string identityString = fsAccessRule.IdentityReference.Value;
                            table = DataHandler.addRow(table, currentPath, identityString, checkRights(fsAccessRule.FileSystemRights.ToString()), fsAccessRule.IsInherited.ToString(), fsAccessRule.IdentityReference.Value, "Direct Permission", fsAccessRule.AccessControlType.ToString(),  DataViews.RowType.WKSID.ToString());
                        }
                        else
                        {
                            // A cached user gives a single ADUser row named by its SAMAccountName
                            // rather than by the rule's full identity.
                            EPRUser user = userCache.findByIR(fsAccessRule.IdentityReference);

                            if (user != null)
                            {
                                table = DataHandler.addRow(table, currentPath, user.SAMAccountName, checkRights(fsAccessRule.FileSystemRights.ToString()), fsAccessRule.IsInherited.ToString(), fsAccessRule.IdentityReference.Value, "Direct Permission", fsAccessRule.AccessControlType.ToString(), DataViews.RowType.ADUser.ToString());
                            }
                            else
                            {
                                // A domain entry held in the cache as a group is expanded; identities
                                // that are neither a cached user nor a cached group become Local rows.
                                DirectoryEntry de = getDEfromIR(fsAccessRule.IdentityReference);
                                // When getDEfromIR finds nothing, the group lookup is skipped and
                                // the identity falls through to a Local row.
                                EPRGroup group = (de != null) ? userCache.findGroupByDN(de.Properties["distinguishedname"].Value.ToString()) : null;
                                if (group != null)
                                {
                                    table = resolveGroup(table, group, fsAccessRule, currentPath, "Direct Permission");
                                }
                                else
                                {
                                    table = DataHandler.addRow(table, currentPath, fsAccessRule.IdentityReference.Value.ToString(), checkRights(fsAccessRule.FileSystemRights.ToString()), fsAccessRule.IsInherited.ToString(), fsAccessRule.IdentityReference.Value, "Direct Permission", fsAccessRule.AccessControlType.ToString(), DataViews.RowType.Local.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // There is at most one error per folder, because the first exception ends the
                // whole loop over rules.
                error++;
                ErrorLog.Exceptions(ex.Message + " traced at DoWriteFolder()");
                // The Warning row puts the exception text in the identity column and leaves the
                // other columns empty. It follows any rows already added before the failure.
                table = DataHandler.addRow(table, currentPath, "Unable to read permissions: " + ex.Message.ToString(), "", "", "", "", "", DataViews.RowType.Warning.ToString());
            }

            return table;
        }

        /// <summary>
        /// Writes a row for the group and one row per member, recursing into nested groups.
        /// GroupPath is "Direct Permission" for the top-level call; otherwise it is the
        /// backslash-joined chain of group names that led here.
        /// </summary>
        private static System.Data.DataTable resolveGroup(System.Data.DataTable table, EPRGroup group, FileSystemAccessRule fsAccessRule, String PathInFileSystem, String GroupPath)
        {
            
            try
            {
                bool direct = false;

                if (GroupPath.Equals("Direct Permission"))
                {
                    GroupPath = group.SAMAccountName;
                    direct = true;
                }
                else
                {
                    // Below, a group is skipped when its name already appears earlier in the chain
                    // followed by a backslash. For example, reaching A again through "A\B" gives
                    // "A\B\A"; "\A\B\A" contains "\A\", so no row is written and recursion stops.
                    // A new group B under "A" gives "\A\B", which lacks "\B\", so it proceeds.
                    GroupPath = GroupPath + "\\" +  group.SAMAccountName;
                }

                //Check for circral reference
                if (!("\\" + GroupPath).Contains("\\" + group.SAMAccountName + "\\") || direct)
                {
                    
                    // At top level the group's own row shows "Direct Permission", while its
                    // members get the group name as their path.
                    string grp = (direct) ? "Direct Permission" : GroupPath;
                    table = DataHandler.addRow(table, PathInFileSystem, group.PrintName(), checkRights(fsAccessRule.FileSystemRights.ToString()), fsAccessRule.IsInherited.ToString(), fsAccessRule.IdentityReference.Value, grp , fsAccessRule.AccessControlType.ToString(), DataViews.RowType.ADGroup.ToString());

                    foreach (string user_dn in group.member)
                    {
                        EPRUser user_ldap = userCache.findByDN(user_dn.ToString());

                        if (user_ldap != null)
                        {
                            table = DataHandler.addRow(table, PathInFileSystem, user_ldap.SAMAccountName, checkRights(fsAccessRule.FileSystemRights.ToString()), fsAccessRule.IsInherited.ToString(), fsAccessRule.IdentityReference.Value, GroupPath, fsAccessRule.AccessControlType.ToString(), DataViews.RowType.ADUser.ToString());
                        }
                        else
                        {
                            // Any member not found as a cached user is looked up as a group;
                            // members that are neither are listed by their DN.
                            EPRGroup grp_ldap = userCache.findGroupByDN(user_dn);
                            if (grp_ldap != null)
                            {
                                // The extended chain is passed down so that deeper levels can
                                // detect a group that appears again.
                                table = resolveGroup(table, grp_ldap, fsAccessRule, PathInFileSystem, GroupPath);
                            }
                            else
                            {
                                table = DataHandler.addRow(table, PathInFileSystem, user_dn, checkRights(fsAccessRule.FileSystemRights.ToString()), fsAccessRule.IsInherited.ToString(), fsAccessRule.IdentityReference.Value, GroupPath, fsAccessRule.AccessControlType.ToString(), DataViews.RowType.Local.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept. Called from analyzeObject, this lands in its catch,
                // which counts an error and adds a Warning row.
                throw new Exception(ex.Message);
            }
            return table;
        }

        /// <summary>
        /// Reads every member DN of a group from Active Directory with ranged retrieval, asking for
        /// 1000 values at a time. The directory hands out large multi-valued attributes only in
        /// slices.
        /// </summary>
        public static List<string> resolveMember(DirectoryEntry group)
        {
            List<string> member = new List<string>();

            try {

                    DirectoryEntry objSearchADEntry = group;
                    DirectorySearcher objSearchAD = new DirectorySearcher(objSearchADEntry);
                
                    objSearchAD.Filter = "(objectClass=*)";

                    uint chunkSize = 1000;
                    uint lowerBound = 0;
                    // The first window is 0-999; each later explicit window starts one past the
                    // previous upper bound.
                    uint upperBound = lowerBound + (chunkSize - 1);

                    bool rangedQuery = false;
                    bool completed = false;

                    do
                    {
                        string attrib;
                     
                        if (!rangedQuery)
                        {
                            attrib = string.Format("member;range={0}-{1}", lowerBound, upperBound);
                        }
                        else
                        {
                            // The open-ended form asks for everything from lowerBound to the end.
                            attrib = string.Format("member;range={0}-*", lowerBound);
                        }

                        objSearchAD.PropertiesToLoad.Clear();
                        objSearchAD.PropertiesToLoad.Add(attrib);
                        
                        // A null result makes the next line throw; the outer catch then returns
                        // whatever members were collected so far.
                        SearchResult resADs = objSearchAD.FindOne();




                        

                        // The exact key matches only while a full window comes back. For the final
                        // slice the server names the attribute "member;range=N-*", so this check
                        // misses and the loop retries open-ended from the same lowerBound. For a
                        // 1500-member group: 0-999 hits, 1000-1999 misses, 1000-* hits, and the
                        // loop ends.
                        if (resADs.Properties.Contains(attrib))
                        {

                            foreach (object username in resADs.Properties[attrib])
                            {

                                try
                                {

                                    // Values that are not strings are skipped silently.
                                    if (username.GetType().Equals(typeof(string)))
                                    {
                                        member.Add(username.ToString());
                                    } 
                                } catch (Exception)
                                {
                                }
                                

                            }

                            if (rangedQuery) { completed = true; }
                        }
                        else
                        {
                            // The first miss switches to the open-ended form, and a miss in that
                            // form ends the loop. A group with no members therefore returns an
                            // empty list after two queries.
                            if (!rangedQuery)
                            {
                                rangedQuery = true;
                            }
                            else
                            {
                                completed = true;
                            }
                        }

                        // Bounds move only in explicit mode, for example from 0-999 to 1000-1999.
                        if (!rangedQuery)
                        {
                            lowerBound = upperBound + 1;
                            upperBound = lowerBound + (chunkSize - 1);
                        }
                   
                    } while (!completed);

                    objSearchAD.Dispose();

                    
                
            } catch (Exception)
            {
                
            }
            
            return member;
        }

        /// <summary>
        /// Drops the ", Synchronize" suffix from a rights string, so "ReadAndExecute, Synchronize"
        /// becomes "ReadAndExecute". A lone "Synchronize" without a leading comma stays unchanged.
        /// </summary>
        public static String checkRights(String rights)
        {
            String newRights = rights.Replace(", Synchronize", "");

            return newRights;
        }

        /// <summary>
        /// Finds the directory entry for a DOMAIN\name identity by searching on sAMAccountName. It
        /// returns null when the identity has no backslash, when no account matches, or when any
        /// step throws.
        /// </summary>
        public static DirectoryEntry getDEfromIR(IdentityReference IR)
        {
            DirectoryEntry result = null;

            try {
                ADSystemInfo systemInfo = new ADSystemInfo();

                DirectoryEntry directoryObject;
                // The search always starts at the computer's own domain, whatever domain prefix
                // the identity carries.
                directoryObject = new DirectoryEntry("LDAP://" + systemInfo.DomainDNSName);

                string[] RecordEntry;
                RecordEntry = IR.Value.Split(new char[] { '\\' });

                if (RecordEntry.Length > 1)
                {
                    string samAccountName = RecordEntry[1];
                    string domain = RecordEntry[0];

                    DirectorySearcher accountSearcher;
                    // The account name is escaped so that characters such as * or ( cannot change
                    // the meaning of the filter.
                    accountSearcher = new DirectorySearcher(directoryObject, "(SAMAccountname=" + escapeLdapFilter(samAccountName) + ")");
                    accountSearcher.PropertiesToLoad.Add("memberOf");

                    SearchResult searchResult;
                    searchResult = accountSearcher.FindOne();

                    if (searchResult != null)
                    {
                        result = searchResult.GetDirectoryEntry();
                    }
                }
            } catch (Exception ex)
            {
                // Failures are only written to the console; callers see null.
                Console.WriteLine("FSMethods.getDEfromIR: " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Escapes the LDAP filter's special characters as a backslash plus two hex digits, so
        /// "a*(b)" becomes "a\2a\28b\29".
        /// </summary>
        private static string escapeLdapFilter(string value)
        {
            StringBuilder escaped = new StringBuilder();

            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': escaped.Append("\\5c"); break;
                    case '*': escaped.Append("\\2a"); break;
                    case '(': escaped.Append("\\28"); break;
                    case ')': escaped.Append("\\29"); break;
                    case '\0': escaped.Append("\\00"); break;
                    default: escaped.Append(c); break;
                }
            }

            return escaped.ToString();
        }

        /// <summary>
        /// Returns explicit and inherited rules with account-name identities, the same call that
        /// analyzeObject makes.
        /// </summary>
        public static AuthorizationRuleCollection getAccessRules(DirectorySecurity dirSecurity)
        {

            return dirSecurity.GetAccessRules(true, true, typeof(NTAccount));
        }

    }
}
