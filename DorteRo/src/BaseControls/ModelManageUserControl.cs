using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// The small model control of the valuation and revenue models: a picture with five click
	/// zones (up, down, slope down, slope up, reset in the middle). A click is passed on as
	/// ModelMouseClick with the point in the picture; the zone captions are shown as tool tips.
	/// </summary>
	public class ModelManageUserControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Panel panelModelManage;
		private System.Windows.Forms.ToolTip toolTip1;
		private string[] captions = new string[5];

		public event MouseEventHandler ModelMouseClick;

		public ModelManageUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Captions of the zones: top (up), bottom (down), left (slope down), right (slope up),
		/// middle (reset).
		/// </summary>
		public void Init(string up, string down, string slopeDown, string slopeUp, string reset)
		{
			captions[0] = up;
			captions[1] = down;
			captions[2] = slopeDown;
			captions[3] = slopeUp;
			captions[4] = reset;
		}

		private int ZoneOf(Point p)
		{
			int w = Math.Max(1, panelModelManage.Width);
			int h = Math.Max(1, panelModelManage.Height);
			if (p.X > w / 3 && p.X < 2 * w / 3 && p.Y > h / 3 && p.Y < 2 * h / 3)
				return 4;
			if (p.Y <= h / 3)
				return 0;
			if (p.Y >= 2 * h / 3)
				return 1;
			return (p.X <= w / 3) ? 2 : 3;
		}

		private void panelModelManage_MouseMove(object sender, MouseEventArgs e)
		{
			string caption = captions[ZoneOf(e.Location)];
			if (toolTip1.GetToolTip(panelModelManage) != caption)
			{
				toolTip1.SetToolTip(panelModelManage, caption);
			}
		}

		private void panelModelManage_MouseClick(object sender, MouseEventArgs e)
		{
			if (ModelMouseClick != null)
			{
				ModelMouseClick(this, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelModelManage = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// panelModelManage
			// 
			this.panelModelManage.BackgroundImage = global::DorteRo.Properties.Resources.ModelManageLight;
			this.panelModelManage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelModelManage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelModelManage.Name = "panelModelManage";
			this.panelModelManage.TabIndex = 0;
			this.panelModelManage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelModelManage_MouseMove);
			this.panelModelManage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelModelManage_MouseClick);
			// 
			// ModelManageUserControl
			// 
			this.Controls.Add(this.panelModelManage);
			this.Name = "ModelManageUserControl";
			this.Size = new System.Drawing.Size(42, 42);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
