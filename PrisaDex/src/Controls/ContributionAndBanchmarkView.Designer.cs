using System.Windows.Forms;
using System.Drawing;

namespace PrisaDex.Controls
{
	public class ContributionAndBanchmarkView	: UserControl
	{
		private System.ComponentModel.IContainer components = null;

		private Panel panelTop;
		private Panel panelSeparator;
		private Panel panelMainPad;

		public ContributionAndBanchmarkView()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelTop = new Panel();
			this.panelSeparator = new Panel();
			this.panelMainPad = new Panel();
			this.SuspendLayout();
			
			// panelTop
			this.panelTop.Dock = DockStyle.Top;
			this.panelTop.Location = new Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new Size(760, 105);
			this.panelTop.TabIndex = 0;
			
			// panelSeparator
			this.panelSeparator.BackColor = Color.White;
			this.panelSeparator.Dock = DockStyle.Top;
			this.panelSeparator.Location = new Point(0, 105);
			this.panelSeparator.Name = "panelSeparator";
			this.panelSeparator.Size = new Size(760, 3);
			this.panelSeparator.TabIndex = 1;
			
			// panelMainPad
			this.panelMainPad.Dock = DockStyle.Fill;
			this.panelMainPad.Location = new Point(0, 108);
			this.panelMainPad.Name = "panelMainPad";
			this.panelMainPad.Size = new Size(760, 366);
			this.panelMainPad.TabIndex = 2;
			
			// ContributionAndBanchmarkView
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = Color.FromArgb(0, 0, 0);
			this.Controls.Add(this.panelMainPad);
			this.Controls.Add(this.panelSeparator);
			this.Controls.Add(this.panelTop);
			this.Name = "ContributionAndBanchmarkView";
			this.Size = new Size(760, 474);
			this.ResumeLayout(false);
		}
	}
}
