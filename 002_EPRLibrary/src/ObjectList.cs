/*
 * The list is built depth first: run walks the configured folders in order, and addFolder appends
 * each folder, then its files, then recurses into its sorted subfolders. add applies the limit and
 * reports each new entry to an attached observer. Results are read afterwards through getList,
 * isResult, isException and getLastException. cancel may be called from another thread; the next
 * addFolder then throws, and run records that as an exception. The sender's observers are cleared
 * when run ends, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace EPRLibrary
{
    /// <summary>
    /// Step 1 of a report run: lists the profile's folders and, where the folder asks for it,
    /// their subfolders down to its subfolder level; with "Analyze files too" each listed folder's
    /// files follow it. A trial licence stops the list at its limit.
    /// </summary>
    public class ObjectList
    {
        private ClsXmlConfig config = null;
        private List<string> list = new List<string>();
        private EPRSender sender = new EPRSender();
        private bool bIsAttached = false;
        private bool bResult = false;
        private bool bException = false;
        private string lastException = "";
        private volatile bool bCancel = false;
        private int limit = 0;

        public ObjectList(ClsXmlConfig config)
        {
            this.config = config;
        }

        public void setObserver(EPRObserver observer)
        {
            if (observer != null)
            {
                sender.attach(observer);
                bIsAttached = true;
            }
        }

        public EPRSender getSender()
        { return sender; }

        public void cancel()
        { bCancel = true; }

        public List<string> getList()
        { return list; }

        public bool isResult()
        { return bResult; }

        public bool isException()
        { return bException; }

        public string getLastException()
        { return lastException; }

        public void run()
        {
            try
            {
                limit = EPRLicenseHelper.getLimitNumber();
                foreach (ClsXmlFolderResources folder in config.storeSystem.folders)
                {
                    // A missing top folder aborts the whole run, whereas an unreadable subfolder
                    // is only logged by getEntries.
                    if (!Directory.Exists(folder.folderPath))
                        throw new DirectoryNotFoundException("Folder '" + folder.folderPath + "' does not exist.");
                    // A folder without subfolders set gets level 0, so only the folder itself and,
                    // if asked, its files are listed.
                    addFolder(folder.folderPath, folder.subFolders ? folder.subFolderLevel : 0);
                }
                bResult = true;
            }
            catch (Exception e)
            {
                bException = true;
                lastException = e.Message;
                ErrorLog.Exceptions(e.Message + " traced at ObjectList.run()");
            }
            finally
            {
                sender.clear();
            }
        }

        private void addFolder(string path, int levels)
        {
            if (bCancel)
                throw new Exception("ObjectList has been cancelled!");
            // Once the limit is reached, this folder's files and subfolders are skipped; callers
            // higher up still visit their remaining subfolders, but each add fails at once.
            if (!add(path))
                return;
            if (config.storeSystem.analyseFiles)
                foreach (string file in getEntries(path, true))
                    if (!add(file))
                        return;

            // Level 2 lists the folder, its subfolders and theirs, since each recursion lowers the
            // level by one.
            if (levels <= 0)
                return;
            foreach (string subFolder in getEntries(path, false))
                addFolder(subFolder, levels - 1);
        }

        /// <summary>Adds one object, unless the list has reached the trial limit.</summary>
        private bool add(string path)
        {
            // A limit of zero or less means no limit; with a limit of 3 and three entries listed,
            // the fourth call returns false.
            if (limit > 0 && list.Count >= limit)
                return false;
            list.Add(path);
            if (bIsAttached)
                sender.sendMessage(new ObserverMessage(list.Count, 0, 0, path));
            return true;
        }

        private string[] getEntries(string path, bool files)
        {
            string[] entries = new string[0];
            try
            {
                entries = files ? Directory.GetFiles(path) : Directory.GetDirectories(path);
            }
            catch (Exception e)
            {
                // An unreadable folder gives an empty array, so the walk goes on without its
                // entries.
                ErrorLog.Exceptions(e.Message + " traced at ObjectList.getEntries()");
            }
            // Sorting ordinally gives the same order on every run, independent of culture.
            Array.Sort(entries, StringComparer.Ordinal);
            return entries;
        }
    }
}
