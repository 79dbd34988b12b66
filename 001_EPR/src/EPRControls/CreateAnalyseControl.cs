/*
 * Shows a checkable list of folders and an "Analyze files too" check box, and records whether the
 * user has changed the folder list. The add, edit and delete buttons, and a double-click on a row,
 * pass the list view to EPRAnalyseView helpers. Each handler stores the list view the helper
 * returns and sets a dirty flag when the helper reports a change through its out parameter. A
 * caller fills the control from a config with loadAnalyse, reads the results through
 * getResourceFolders and isAnalyseFilesToo, and checks or resets the flag with isEdited and
 * setUnEdit. Edit and delete stay disabled until a row is selected.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

#endregion

namespace EPR.EPRControls
{
	public class CreateAnalyseControl : UserControl
	{
		/// <summary>
		/// Only the add, edit and delete paths set this flag; toggling the check box or loading a
		/// config leaves it unchanged, and only setUnEdit clears it.
		/// </summary>
		private bool bEdited = false;
		private ButtonX btnAddFolder;
		private ButtonX btnEditFolder;
		private ButtonX btnDeleteFolder;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkAnalyseFilesToo;
		private DevComponents.DotNetBar.LabelX lblAFTT;
		private IContainer components = null;
		private DevComponents.DotNetBar.SuperTooltip sstCreateAnalyseControl;
		private DevComponents.DotNetBar.Controls.GroupPanel grpSelectFolderToAnalyse;
		private DevComponents.DotNetBar.Controls.ListViewEx lvFolders;

		public CreateAnalyseControl()
		{
			InitializeComponent();
			init();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// True if managed resources should be disposed;
		/// otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnAddFolder = new DevComponents.DotNetBar.ButtonX();
			this.btnEditFolder = new DevComponents.DotNetBar.ButtonX();
			this.btnDeleteFolder = new DevComponents.DotNetBar.ButtonX();
			this.chkAnalyseFilesToo = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblAFTT = new DevComponents.DotNetBar.LabelX();
			this.sstCreateAnalyseControl = new DevComponents.DotNetBar.SuperTooltip();
			this.grpSelectFolderToAnalyse = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lvFolders = new DevComponents.DotNetBar.Controls.ListViewEx();
			this.grpSelectFolderToAnalyse.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAddFolder
			// 
			this.btnAddFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAddFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnAddFolder.Image = global::EPR.Properties.Resources.folder_new;
			this.btnAddFolder.Location = new System.Drawing.Point(208, 171);
			this.btnAddFolder.Name = "btnAddFolder";
			this.btnAddFolder.Size = new System.Drawing.Size(100, 25);
			this.btnAddFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnAddFolder.TabIndex = 16;
			this.btnAddFolder.Text = "Add Folder";
			this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
			// 
			// btnEditFolder
			// 
			this.btnEditFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEditFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnEditFolder.Image = global::EPR.Properties.Resources.folder_preferences;
			this.btnEditFolder.Location = new System.Drawing.Point(314, 171);
			this.btnEditFolder.Name = "btnEditFolder";
			this.btnEditFolder.Size = new System.Drawing.Size(100, 25);
			this.btnEditFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnEditFolder.TabIndex = 17;
			this.btnEditFolder.Text = "Edit Folder";
			this.btnEditFolder.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.btnEditFolder.Click += new System.EventHandler(this.btnEditFolder_Click);
			// 
			// btnDeleteFolder
			// 
			this.btnDeleteFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDeleteFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnDeleteFolder.Image = global::EPR.Properties.Resources.folder_delete;
			this.btnDeleteFolder.Location = new System.Drawing.Point(420, 171);
			this.btnDeleteFolder.Name = "btnDeleteFolder";
			this.btnDeleteFolder.Size = new System.Drawing.Size(100, 25);
			this.btnDeleteFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDeleteFolder.TabIndex = 19;
			this.btnDeleteFolder.Text = "Delete Folder";
			this.btnDeleteFolder.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.btnDeleteFolder.Click += new System.EventHandler(this.btnDeleteFolder_Click);
			// 
			// chkAnalyseFilesToo
			// 
			this.chkAnalyseFilesToo.BackColor = System.Drawing.Color.Transparent;
			this.chkAnalyseFilesToo.BackgroundStyle.Class = "Selected an item to Delete";
			this.chkAnalyseFilesToo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkAnalyseFilesToo.Location = new System.Drawing.Point(0, 171);
			this.chkAnalyseFilesToo.Name = "chkAnalyseFilesToo";
			this.chkAnalyseFilesToo.Size = new System.Drawing.Size(100, 23);
			this.chkAnalyseFilesToo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkAnalyseFilesToo.TabIndex = 58;
			this.chkAnalyseFilesToo.Text = "Analyze files too.";
			// 
			// lblAFTT
			// 
			this.lblAFTT.BackColor = System.Drawing.Color.Transparent;
			this.lblAFTT.BackgroundStyle.Class = "";
			this.lblAFTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAFTT.Image = global::EPR.Properties.Resources.information2_16x16;
			this.lblAFTT.Location = new System.Drawing.Point(106, 171);
			this.lblAFTT.Name = "lblAFTT";
			this.lblAFTT.Size = new System.Drawing.Size(21, 23);
			this.lblAFTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.sstCreateAnalyseControl.SetSuperTooltip(this.lblAFTT, new DevComponents.DotNetBar.SuperTooltipInfo("Analyze files too", "", "Checking this lets EPR also go through every file-permission found in the given folder(s).", global::EPR.Properties.Resources.information2_32x32, null, DevComponents.DotNetBar.eTooltipColor.Default, true, false, new System.Drawing.Size(0, 0)));
			this.lblAFTT.TabIndex = 115;
			// 
			// sstCreateAnalyseControl
			// 
			this.sstCreateAnalyseControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// grpSelectFolderToAnalyse
			// 
			this.grpSelectFolderToAnalyse.BackColor = System.Drawing.Color.Transparent;
			this.grpSelectFolderToAnalyse.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpSelectFolderToAnalyse.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.grpSelectFolderToAnalyse.Controls.Add(this.lvFolders);
			this.grpSelectFolderToAnalyse.Controls.Add(this.btnAddFolder);
			this.grpSelectFolderToAnalyse.Controls.Add(this.btnEditFolder);
			this.grpSelectFolderToAnalyse.Controls.Add(this.btnDeleteFolder);
			this.grpSelectFolderToAnalyse.Controls.Add(this.lblAFTT);
			this.grpSelectFolderToAnalyse.Controls.Add(this.chkAnalyseFilesToo);
			this.grpSelectFolderToAnalyse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpSelectFolderToAnalyse.Location = new System.Drawing.Point(0, 0);
			this.grpSelectFolderToAnalyse.Name = "grpSelectFolderToAnalyse";
			this.grpSelectFolderToAnalyse.Size = new System.Drawing.Size(561, 220);
			this.grpSelectFolderToAnalyse.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpSelectFolderToAnalyse.Style.BackColorGradientAngle = 90;
			this.grpSelectFolderToAnalyse.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpSelectFolderToAnalyse.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpSelectFolderToAnalyse.Style.BorderBottomWidth = 1;
			this.grpSelectFolderToAnalyse.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpSelectFolderToAnalyse.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpSelectFolderToAnalyse.Style.BorderLeftWidth = 1;
			this.grpSelectFolderToAnalyse.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpSelectFolderToAnalyse.Style.BorderRightWidth = 1;
			this.grpSelectFolderToAnalyse.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpSelectFolderToAnalyse.Style.BorderTopWidth = 1;
			this.grpSelectFolderToAnalyse.Style.Class = "";
			this.grpSelectFolderToAnalyse.Style.CornerDiameter = 4;
			this.grpSelectFolderToAnalyse.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpSelectFolderToAnalyse.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpSelectFolderToAnalyse.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpSelectFolderToAnalyse.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpSelectFolderToAnalyse.StyleMouseDown.Class = "";
			this.grpSelectFolderToAnalyse.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpSelectFolderToAnalyse.StyleMouseOver.Class = "";
			this.grpSelectFolderToAnalyse.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpSelectFolderToAnalyse.TabIndex = 116;
			this.grpSelectFolderToAnalyse.Text = "Select Folders to Analyze";
			// 
			// lvFolders
			// 
			this.lvFolders.Border.Class = "ListViewBorder";
			this.lvFolders.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lvFolders.CheckBoxes = true;
			this.lvFolders.FullRowSelect = true;
			this.lvFolders.HideSelection = false;
			this.lvFolders.Location = new System.Drawing.Point(3, 14);
			this.lvFolders.MultiSelect = false;
			this.lvFolders.Name = "lvFolders";
			this.lvFolders.Size = new System.Drawing.Size(517, 137);
			this.lvFolders.TabIndex = 116;
			this.lvFolders.UseCompatibleStateImageBehavior = false;
			this.lvFolders.View = System.Windows.Forms.View.Details;
			this.lvFolders.SelectedIndexChanged += new System.EventHandler(this.lvResourceFolders_SelectedIndexChanged);
			this.lvFolders.DoubleClick += new System.EventHandler(this.lvResourceFolders_DoubleClick);
			// 
			// CreateAnalyseControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.grpSelectFolderToAnalyse);
			this.Name = "CreateAnalyseControl";
			this.Size = new System.Drawing.Size(561, 220);
			this.grpSelectFolderToAnalyse.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private void init()
		{
			// As with every EPRAnalyseView call in this class, the returned list view is assigned
			// back to lvFolders.
			lvFolders = EPRAnalyseView.setColumnHeaders(lvFolders);

			// Nothing is selected at start, so both buttons begin disabled until
			// lvResourceFolders_SelectedIndexChanged enables them.
			btnEditFolder.Enabled = false;
			btnDeleteFolder.Enabled = false;
		}

		public bool isEdited()
		{
			return bEdited;
		}

		public void setUnEdit()
		{
			bEdited = false;
		}

		/// <summary>
		/// Resets the list and the check box but not bEdited.
		/// </summary>
		public void clearValues()
		{
			lvFolders.Items.Clear();
			chkAnalyseFilesToo.Checked = false;
		}

		public List<ClsXmlFolderResources> getResourceFolders()
		{
			return EPRAnalyseView.makeResourceList(lvFolders);
		}

		public bool isAnalyseFilesToo()
		{
			return chkAnalyseFilesToo.Checked;
		}

		/// <summary>
		/// Any exception is shown in an error box rather than rethrown, so the check box may
		/// already be updated when filling the list fails.
		/// </summary>
		public void loadAnalyse(ClsXmlConfig config)
		{
			try
			{
				chkAnalyseFilesToo.Checked = config.storeSystem.analyseFiles;
				lvFolders = EPRAnalyseView.fillListView(lvFolders, config.storeSystem);
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region Control Events

		private void btnAddFolder_Click(object sender, EventArgs e)
		{
			var edited = false;
			lvFolders = EPRAnalyseView.addFolder(lvFolders, out edited);

			if (edited)
				bEdited = true;
		}

		private void btnEditFolder_Click(object sender, EventArgs e)
		{
			try
			{
				var edited = false;

				// Guards the double-click path and a button press with no selection; because
				// MultiSelect is off, index 0 is the only selected row.
				if (lvFolders.SelectedItems.Count > 0)
				{
					var lstItem = lvFolders.SelectedItems[0];
					lvFolders = EPRAnalyseView.editFolder(lvFolders, lstItem, out edited);

					if (edited)
						bEdited = true;
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex.Message);
			}
		}

		private void btnDeleteFolder_Click(object sender, EventArgs e)
		{
			try
			{
				var edited = false;

				if (lvFolders.SelectedItems.Count > 0)
				{
					lvFolders = EPRAnalyseView.deleteFolder(lvFolders, out edited);

					if (edited)
						bEdited = true;
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex.Message);
			}
		}

		#endregion

		#region ListView Events

		private void lvResourceFolders_DoubleClick(object sender, EventArgs e)
		{
			// Reuses the edit handler, which reads neither argument, so passing nulls is harmless.
			btnEditFolder_Click(null, null);
		}

		private void lvResourceFolders_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both buttons track the selection together: a selected row enables them and an empty
			// selection disables them.
			var enabled = lvFolders.SelectedItems.Count > 0;

			btnEditFolder.Enabled = enabled;
			btnDeleteFolder.Enabled = enabled;
		}
		#endregion
	}
}
