/*
 * Shows a title and up to four buttons, each copying one quadrant of the holder to the clipboard.
 * The caller sets holder and parentForm, then calls Init, which hides every button, and then
 * InitView, which shows and captions the wanted ones; calling InitView first would have its
 * buttons hidden again by Init. A click passes one true flag, for its own quadrant, to CopyPart,
 * which hides parentForm while the holder copies and brings it back afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// One quarter of the "copy to clipboard" dialog: a button for each part of the holder
	/// (top left, top right, bottom left, bottom right) that copies that part.
	/// The holder fills it in InitClipboardSelection with Init and InitView.
	/// </summary>
	public class ClipboardSelection : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Captions a caller may pass to InitView as part titles; nothing in this class reads them.
		/// </summary>
		public const string VIEW_TABLE = "Table";
		public const string VIEW_GRAPHIC = "Chart";

		public BaseHolderControl holder = null;
		public Form parentForm = null;

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Button buttonTopLeft;
		private System.Windows.Forms.Button buttonTopRight;
		private System.Windows.Forms.Button buttonBottomLeft;
		private System.Windows.Forms.Button buttonBottomRight;

		public ClipboardSelection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the holder's title; all part buttons start hidden.
		/// </summary>
		public void Init()
		{
			labelTitle.Text = (holder != null && holder.action != null) ? holder.action.title : string.Empty;
			buttonTopLeft.Visible = false;
			buttonTopRight.Visible = false;
			buttonBottomLeft.Visible = false;
			buttonBottomRight.Visible = false;
		}

		/// <summary>
		/// Shows a button for each visible part, captioned with the part's kind (Table, Chart...).
		/// </summary>
		public void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight,
			string topLeftTitle, string topRightTitle, string bottomLeftTitle, string bottomRightTitle)
		{
			SetButton(buttonTopLeft, topLeft, topLeftTitle);
			SetButton(buttonTopRight, topRight, topRightTitle);
			SetButton(buttonBottomLeft, bottomLeft, bottomLeftTitle);
			SetButton(buttonBottomRight, bottomRight, bottomRightTitle);
		}

		private static void SetButton(Button button, bool visible, string title)
		{
			button.Visible = visible;
			// A null or empty title gives the plain caption "Copy"; the title "Table" gives "Copy
			// Table".
			button.Text = (title == null || title.Length == 0) ? "Copy" : "Copy " + title;
		}

		private void CopyPart(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			if (holder == null)
			{
				return;
			}
			// Opacity 0 followed by DoEvents lets the form repaint as invisible before the copy
			// starts; the finally block restores it whether or not CopyToClipBoard throws.
			if (parentForm != null)
			{
				parentForm.Opacity = 0;
				Application.DoEvents();
			}
			try
			{
				holder.CopyToClipBoard(topLeft, topRight, bottomLeft, bottomRight);
			}
			finally
			{
				if (parentForm != null)
				{
					parentForm.Opacity = 100;
				}
			}
		}

		private void buttonTopLeft_Click(object sender, EventArgs e)
		{
			CopyPart(true, false, false, false);
		}

		private void buttonTopRight_Click(object sender, EventArgs e)
		{
			CopyPart(false, true, false, false);
		}

		private void buttonBottomLeft_Click(object sender, EventArgs e)
		{
			CopyPart(false, false, true, false);
		}

		private void buttonBottomRight_Click(object sender, EventArgs e)
		{
			CopyPart(false, false, false, true);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonTopLeft = new System.Windows.Forms.Button();
			this.buttonTopRight = new System.Windows.Forms.Button();
			this.buttonBottomLeft = new System.Windows.Forms.Button();
			this.buttonBottomRight = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(200, 20);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonTopLeft
			// 
			this.buttonTopLeft.Location = new System.Drawing.Point(4, 24);
			this.buttonTopLeft.Name = "buttonTopLeft";
			this.buttonTopLeft.Size = new System.Drawing.Size(92, 24);
			this.buttonTopLeft.TabIndex = 1;
			this.buttonTopLeft.Click += new System.EventHandler(this.buttonTopLeft_Click);
			// 
			// buttonTopRight
			// 
			this.buttonTopRight.Location = new System.Drawing.Point(100, 24);
			this.buttonTopRight.Name = "buttonTopRight";
			this.buttonTopRight.Size = new System.Drawing.Size(92, 24);
			this.buttonTopRight.TabIndex = 2;
			this.buttonTopRight.Click += new System.EventHandler(this.buttonTopRight_Click);
			// 
			// buttonBottomLeft
			// 
			this.buttonBottomLeft.Location = new System.Drawing.Point(4, 52);
			this.buttonBottomLeft.Name = "buttonBottomLeft";
			this.buttonBottomLeft.Size = new System.Drawing.Size(92, 24);
			this.buttonBottomLeft.TabIndex = 3;
			this.buttonBottomLeft.Click += new System.EventHandler(this.buttonBottomLeft_Click);
			// 
			// buttonBottomRight
			// 
			this.buttonBottomRight.Location = new System.Drawing.Point(100, 52);
			this.buttonBottomRight.Name = "buttonBottomRight";
			this.buttonBottomRight.Size = new System.Drawing.Size(92, 24);
			this.buttonBottomRight.TabIndex = 4;
			this.buttonBottomRight.Click += new System.EventHandler(this.buttonBottomRight_Click);
			// 
			// ClipboardSelection
			// 
			this.Controls.Add(this.buttonTopLeft);
			this.Controls.Add(this.buttonTopRight);
			this.Controls.Add(this.buttonBottomLeft);
			this.Controls.Add(this.buttonBottomRight);
			this.Controls.Add(this.labelTitle);
			this.Name = "ClipboardSelection";
			this.Size = new System.Drawing.Size(200, 84);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
