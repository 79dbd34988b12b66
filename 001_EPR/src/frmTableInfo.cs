/*
 * Dialog that lists the fields of a TableInfo as name/content rows in a two-column list view and
 * closes with an OK result when its button is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EPRLibrary;

namespace EPR
{
    public class frmTableInfo : Office2007Form
    {
        #region Variables

        private System.ComponentModel.IContainer components = null;
        private TableInfo info = null;

        #endregion

        #region Designer

        private DevComponents.DotNetBar.Controls.ListViewEx view;
        private System.Windows.Forms.ColumnHeader col1;
        private System.Windows.Forms.ColumnHeader col2;
        private DevComponents.DotNetBar.LabelX lblDescription;
        private DevComponents.DotNetBar.ButtonX btnOK;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableInfo));
            this.view = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.col1 = new System.Windows.Forms.ColumnHeader();
            this.col2 = new System.Windows.Forms.ColumnHeader();
            this.lblDescription = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // view
            // 
            this.view.Border.Class = "ListViewBorder";
            this.view.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.view.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col1,
            this.col2});
            this.view.FullRowSelect = true;
            this.view.GridLines = true;
            this.view.Location = new System.Drawing.Point(12, 55);
            this.view.MultiSelect = false;
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(525, 248);
            this.view.TabIndex = 0;
            this.view.UseCompatibleStateImageBehavior = false;
            this.view.View = System.Windows.Forms.View.Details;
            // 
            // col1
            // 
            this.col1.Text = "Name";
            this.col1.Width = 80;
            // 
            // col2
            // 
            this.col2.Text = "Content";
            this.col2.Width = 1000;
            // 
            // lblDescription
            // 
            this.lblDescription.BackgroundStyle.Class = "";
            this.lblDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDescription.Location = new System.Drawing.Point(13, 13);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(524, 23);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "labelX1";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(198, 321);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmTableInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 356);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.view);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTableInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Table information";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        public frmTableInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is filled once here from the given info. The parameterless constructor leaves
        /// the list empty and the label at its designer text.
        /// </summary>
        public frmTableInfo(TableInfo info)
        {
            InitializeComponent();

            this.info = info;
            init();
        }

        private void init()
        {
            try
            {
                lblDescription.Text = "Information about this table content.";

                // With a null info, only the description label is set and the list stays empty.
                if (info == null) return;

                int pos = 0;
                // getData is read by position: 0 name, 1 type, 2 storage, then three ID values
                // only when storage is "DATABASE", then records, results, errors, view and filter.
                // pos advances with each row, so "Records" reads index 3 without the IDs and index
                // 6 with them.
                string[] items = info.getData();
                ListViewItem item = new ListViewItem("Name");
                item.SubItems.Add(items[pos]);
                this.view.Items.Add(item);

                item = new ListViewItem("Type");
                item.SubItems.Add(items[++pos]);
                this.view.Items.Add(item);

                item = new ListViewItem("Storage");
                item.SubItems.Add(items[++pos]);
                this.view.Items.Add(item);

                // The match is exact and case-sensitive; any other storage text skips the three ID
                // rows.
                if (items[2].Equals("DATABASE"))
                {
                    item = new ListViewItem("Profile ID");
                    item.SubItems.Add(items[++pos]);
                    this.view.Items.Add(item);

                    item = new ListViewItem("Delta ID");
                    item.SubItems.Add(items[++pos]);
                    this.view.Items.Add(item);

                    item = new ListViewItem("Report ID");
                    item.SubItems.Add(items[++pos]);
                    this.view.Items.Add(item);
                }

                item = new ListViewItem("Records");
                item.SubItems.Add(items[++pos]);
                this.view.Items.Add(item);

                item = new ListViewItem("Results");
                item.SubItems.Add(items[++pos]);
                this.view.Items.Add(item);

                item = new ListViewItem("Errors");
                item.SubItems.Add(items[++pos]);
                this.view.Items.Add(item);

                item = new ListViewItem("View");
                item.SubItems.Add(items[++pos]);
                this.view.Items.Add(item);

                item = new ListViewItem("Filter");
                item.SubItems.Add(items[++pos]);
                this.view.Items.Add(item);
            }
            catch (Exception e) { Console.WriteLine("cccccc: " + e.Message); }
        }

        /// <summary>
        /// Because ControlBox is false, the title bar offers no close button; this button sets the
        /// OK result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.OK; }
    }
}
