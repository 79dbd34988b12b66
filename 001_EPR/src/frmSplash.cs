/*
 * A semi-transparent, topmost splash window, centered on screen, that shows one line of status
 * text. setText replaces the label text and then pumps pending window messages, so the new text
 * paints even while the caller keeps the UI thread busy.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EPR
{
	public class frmSplash : DevComponents.DotNetBar.Office2007Form
	{
		public frmSplash()
		{
			InitializeComponent();
		}

		public void setText(string text)
		{
			this.labelX1.Text = text;

			// Processes queued messages so the label repaints before returning, which can also run
			// other pending event handlers.
			Application.DoEvents();
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSplash));
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.SuspendLayout();
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelX1.Location = new System.Drawing.Point(1, 58);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(282, 23);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "labelX1";
			this.labelX1.TextAlignment = StringAlignment.Center;
			// 
			// frmSplash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(192, 192, 0);
			this.BottomLeftCornerSize = 0;
			this.BottomRightCornerSize = 0;
			this.ClientSize = new System.Drawing.Size(284, 132);
			this.Controls.Add(this.labelX1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSplash";
			this.Opacity = 0.7;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopLeftCornerSize = 0;
			this.TopMost = true;
			this.TopRightCornerSize = 0;
			this.ResumeLayout(false);

		}

		#endregion

		private DevComponents.DotNetBar.LabelX labelX1;
	}
}
