/*
 * Keeps the list of folders to analyse in a list view, along with a checkbox for analysing files
 * too. Each list operation is passed to EPRAnalyseView, which returns the same view and reports
 * through an out flag whether the list changed. That flag raises bEdited, a dirty flag that only
 * fillValues and setUnEdit clear. bEnabledValues, set by enableValues, gates double-click editing
 * and the enabling of the edit and delete buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using EPRLibrary;

namespace EPR
{
    public partial class AnalyseControl : UserControl
    {
        
        /// <summary>
        /// Holds the last enableValues argument; while it is false, double-click does nothing and
        /// selection changes leave the edit and delete buttons as they were.
        /// </summary>
        private bool bEnabledValues = true;
        private bool bEdited = false;

        public AnalyseControl()
        {
            InitializeComponent();

            init();
        }

        private void init()
        {
            // Must run before any rows exist, because every EPRAnalyseView helper reads path,
            // yes/no flag and depth from sub-item columns 1 to 3.
            lvResourceFolders = EPRAnalyseView.setColumnHeaders(lvResourceFolders);
            // Nothing is selected yet, so these start disabled until SelectedIndexChanged turns
            // them on.
            btnDeleteFolder.Enabled = false;
            btnEditFolder.Enabled = false;
        }

        public bool isEdited()
        {
            return bEdited;
        }

        public void setUnEdit()
        {
            bEdited = false;
        }

        public void clearValues()
        {
            lvResourceFolders.Items.Clear();
            chkAnalyseFilesToo.Checked = false;
        }

        public void enableValues(bool b)
        {
            chkAnalyseFilesToo.Enabled = b;
            // Only the checkbox and the Add button follow b; edit and delete keep their
            // selection-driven state.
            btnAddFolder.Enabled = b;
            bEnabledValues = b;
        }

        public List<ClsXmlFolderResources> getResourceFolders()
        {
            return EPRAnalyseView.makeResourceList(lvResourceFolders);
        }

        public bool isAnalyseFilesToo()
        {
            return chkAnalyseFilesToo.Checked;
        }

        public void fillValues(ClsXmlConfig clsXmlConfig)
        {
            try
            {
                clearValues();
                chkAnalyseFilesToo.Checked = clsXmlConfig.storeSystem.analyseFiles;
                lvResourceFolders = EPRAnalyseView.fillListView(lvResourceFolders, clsXmlConfig.storeSystem);
                // Loading a stored configuration is not a user change, so the dirty flag is reset;
                // if loading throws, the flag keeps its previous value and only the message is
                // shown.
                this.bEdited = false;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

         #region Verify and Analysis
        public bool isValid()
        {
            // Valid means at least one folder is listed; the checkbox plays no part.
            return (lvResourceFolders.Items.Count > 0 ? true : false);
        }

        #endregion

        #region EventListener

        /*****************
         *
         * chooses folder to analyze folder structure
         *
         */
        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            // This local shadows the field, and the field is only ever raised to true, so a
            // cancelled dialog or a duplicate folder cannot clear an earlier edit.
            bool bEdited;

            lvResourceFolders = EPRAnalyseView.addFolder(lvResourceFolders, out bEdited);

            if (bEdited) this.bEdited = true;
        }

        /**********
         *
         * edits the selected item
         *
         */
        private void btnEditFolder_Click(object sender, EventArgs e)
        {
            try
            {
                bool bEdited = false;
                if (lvResourceFolders.SelectedItems.Count > 0)
                {
                    // MultiSelect is off, so the first selected item is the only one.
                    ListViewItem item = lvResourceFolders.SelectedItems[0];
                    lvResourceFolders = EPRAnalyseView.editFolder(lvResourceFolders, item, out bEdited);
                    if (bEdited) this.bEdited = true;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

        /**********
         *
         * deletes the selected item
         *
         */
        private void btnDeleteFolder_Click(object sender, EventArgs e)
        {
            try
            {
                bool bEdited = false;
                if (lvResourceFolders.SelectedItems.Count > 0)
                {
                    lvResourceFolders = EPRAnalyseView.deleteFolder(lvResourceFolders, out bEdited);
                    if (bEdited) this.bEdited = true;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

        private void lvResourceFolders_DoubleClick(object sender, EventArgs e)
        {
            if (bEnabledValues)
            {
                // Null sender and arguments are acceptable because the edit handler reads neither;
                // with no selection it does nothing.
                btnEditFolder_Click(null, null);
            }
        }

        private void lvResourceFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bEnabledValues)
            {
                bool b = (lvResourceFolders.SelectedItems.Count > 0 ? true : false);
                btnEditFolder.Enabled = b;
                btnDeleteFolder.Enabled = b;
            }
        }

        #endregion
    }
}
