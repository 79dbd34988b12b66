/*
 * Static helpers that keep a ListViewEx of analysis folders in step with ClsXmlFolderResources
 * objects. setColumnHeaders fixes the layout every other method relies on: a zero-width blank
 * column 0, the path in column 1, "yes" or "no" for subfolders in column 2 and the depth as text
 * in column 3. fillListView writes stored folders into rows, addFolder, editFolder and
 * deleteFolder change rows through frmChooseFolder or a confirmation box, and makeResourceList or
 * SaveAnalyseInfo turn rows back into objects. Each method swallows exceptions, and the editing
 * methods report a change through an out flag set in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using EPRLibrary;

namespace EPR
{
    public static class EPRAnalyseView
    {
        private static ResourceManager resManager = new ResourceManager("EPR.Resources.Message", Assembly.GetExecutingAssembly());

        public static ListViewEx setColumnHeaders(ListViewEx view)
        {
            try
            {
                view.Columns.Clear();

                // Width 0 hides this column, so the visible data starts at sub-item 1.
                view.Columns.Add("", 0, HorizontalAlignment.Center);
                view.Columns.Add("Folder", 250, HorizontalAlignment.Left);
                view.Columns.Add("Include SubFolders", 150, HorizontalAlignment.Center);
                view.Columns.Add("Subfolder depth", 100, HorizontalAlignment.Center);
            }
            catch (Exception) { }

            return view;
        }

        public static List<ClsXmlFolderResources> makeResourceList(ListViewEx view)
        {
            List<ClsXmlFolderResources> resourceFolders = new List<ClsXmlFolderResources>();
            try
            {
                ClsXmlFolderResources res;
                foreach (ListViewItem item in view.Items)
                {
                    res = new ClsXmlFolderResources();
                    res.folderPath = item.SubItems[1].Text;
                    // Only the exact lowercase string "yes" counts as true; any other text becomes
                    // false.
                    res.subFolders = (item.SubItems[2].Text.Equals("yes") ? true : false);
                    try
                    {
                        res.subFolderLevel = Convert.ToInt32(item.SubItems[3].Text);
                    }
                    catch (Exception)
                    {
                        // A depth that is not a number, for example empty text, falls back to 5,
                        // the same default addFolder passes to the dialog.
                        res.subFolderLevel = 5;
                    }
                    resourceFolders.Add(res);
                }
            }
            catch (Exception)
            {
                // Any other failure, such as a row with fewer than four sub-items, discards the
                // partial list and returns null, so callers have to handle null.
                resourceFolders = null;
            }

            return resourceFolders;
        }

        public static ListViewEx fillListView(ListViewEx view, ClsXmlStoreSystem storeSystem)
        {
            string[] cols;
            try 
            {
                view.Items.Clear();
                // A null folder collection simply leaves the view empty.
                if (storeSystem.folders != null)
                {
                    foreach (ClsXmlFolderResources folder in storeSystem.folders)
                    {
                        // Depth is stored as text, so makeResourceList, editFolder and
                        // SaveAnalyseInfo have to parse it back.
                        cols = new string[] { "", folder.folderPath, folder.subFolders ? "yes" : "no", folder.subFolderLevel.ToString()};
                        view.Items.Add(new ListViewItem(cols));
                    }
                }
            }
            catch (Exception) { }

            return view;
        }

        public static ListViewEx addFolder(ListViewEx view, out bool bEdit)
        {
            bool bEdited = false;
            try
            {
                // The dialog opens with no path, subfolders off and depth 5.
                frmChooseFolder frmAnalyseFolder = new frmChooseFolder(null, false, 5);
                if (DialogResult.OK == frmAnalyseFolder.ShowDialog())
                {
                    string[] colsAnalyse = { "", frmAnalyseFolder.getFolderPath(), frmAnalyseFolder.isSubFolders() ? "yes" : "no", frmAnalyseFolder.getSubfolderLevel().ToString() };

                    // Duplicates are judged on the path alone with a case-sensitive compare, so
                    // C:\Data and c:\data are both accepted, while the same path with a different
                    // depth is refused.
                    if (checkFolderAlreadyInList(view, colsAnalyse))
                    {
                        MessageBoxEx.Show("The folder '" + frmAnalyseFolder.getFolderPath() + "' already exists in the analyze list!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        view.Items.Add(new ListViewItem(colsAnalyse));
                        bEdited = true;
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Assigning in finally sets the out flag on every path, including when an
                // exception was swallowed.
                bEdit = bEdited;
            }

            return view;
        }

        public static ListViewEx editFolder(ListViewEx view, ListViewItem item, out bool bEdit)
        {
            bool bEdited = false;

            try
            {
                // If the depth cell is not numeric, Convert.ToInt32 throws here; the exception is
                // swallowed, no dialog appears and bEdit stays false.
                frmChooseFolder frmAnalyseFolder = new frmChooseFolder(item.SubItems[1].Text, (item.SubItems[2].Text.Equals("yes") ? true : false), Convert.ToInt32(item.SubItems[3].Text));
                if (DialogResult.OK == frmAnalyseFolder.ShowDialog())
                {
                    bEdited = true;
                    string[] cols = { "", frmAnalyseFolder.getFolderPath(), frmAnalyseFolder.isSubFolders() ? "yes" : "no", frmAnalyseFolder.getSubfolderLevel().ToString() };

                    // The old row is removed and a new one appended, so an edited folder moves to
                    // the end of the list; no duplicate check is made on the new path.
                    view.Items.RemoveAt(item.Index);
                    view.Items.Add(new ListViewItem(cols));

                    // Clears every check mark left on the rows after the replacement.
                    for (int i = 0; i < view.Items.Count; i++)
                        if (view.Items[i].Checked) view.Items[i].Checked = false;
                }
                // Runs after OK and Cancel alike; the resulting selection change makes
                // AnalyseControl disable its edit and delete buttons while its values are enabled.
                view.SelectedItems.Clear();
            }
            catch (Exception) { }
            finally
            {
                bEdit = bEdited;
            }

            return view;
        }

        public static ListViewEx deleteFolder(ListViewEx view, out bool bEdit)
        {
            bool bEdited = false;

            try
            {
                // Throws when nothing is selected; the exception is swallowed and bEdit stays
                // false.
                ListViewItem item = view.SelectedItems[0];
                string strMsg = "Do you want to delete the entry '" + item.SubItems[1].Text + "'\r\nfrom the analyzing list?";


                if (DialogResult.Yes == MessageBoxEx.Show(strMsg, "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    bEdited = true;
                    int index = item.Index;
                    view.Items.RemoveAt(index);
                }
            }
            catch (Exception) { }
            finally
            {
                bEdit = bEdited;
            }

            return view;
        }

        public static List<ClsXmlFolderResources> SaveAnalyseInfo(ListViewEx viewList)
        {

            List<ClsXmlFolderResources> folders = new List<ClsXmlFolderResources>();

            try
            {
                // A null or empty view yields an empty list, never null.
                if (viewList != null && viewList.Items.Count > 0)
                {
                    bool bAnalyseSubFolders;
                    ClsXmlFolderResources folder;

                    foreach (ListViewItem item in viewList.Items)
                    {
                        bAnalyseSubFolders = (item.SubItems[2].Text.ToString().Equals("yes") ? true : false);

                        folder = new ClsXmlFolderResources();
                        folder.folderPath = item.SubItems[1].Text.ToString();
                        folder.subFolders = bAnalyseSubFolders;
                        // Unlike makeResourceList there is no fallback here: a non-numeric depth
                        // ends the loop and the rows read before it are returned.
                        folder.subFolderLevel = Convert.ToInt32(item.SubItems[3].Text.ToString());

                        folders.Add(folder);
                    }
                }
            }
            catch (Exception) { }

            return folders;
        }

        private static bool checkFolderAlreadyInList(ListViewEx view, string[] folder)
        {
            bool bExist = false;
            try
            {
                if (view != null && view.Items.Count > 0)
                {
                    foreach (ListViewItem item in view.Items)
                    {
                        // folder[1] is the path column of the row that addFolder built from the
                        // dialog.
                        if (item.SubItems[1].Text.Equals(folder[1]))
                        {
                            bExist = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception) { }

            return bExist;
        }
    }
}
