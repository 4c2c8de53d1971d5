/*
 * A small tool window that shows the view's title above a ClipboardSelection panel, with a Close
 * button docked at the bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DorteRo.BaseControls;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// The "Copy to clipboard" dialog of a view: the holder fills clipboardSelection (its
	/// InitClipboardSelection) with a button per part; a click copies that part.
	/// </summary>
	public class ClipBoard : System.Windows.Forms.Form
	{
		public ClipboardSelection clipboardSelection;
		private System.Windows.Forms.Label labelHeader;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonClose;
		private bool withHeader = true;

		public ClipBoard(ActionDescription action)
		{
			InitializeComponent();
			// A null action leaves the header blank.
			labelHeader.Text = action != null ? action.title : string.Empty;
			// This must follow InitializeComponent, which is what creates clipboardSelection.
			clipboardSelection.parentForm = this;
		}

		/// <summary>
		/// Whether the view's title is shown above the part buttons.
		/// </summary>
		public bool WithHeader
		{
			get { return withHeader; }
			set
			{
				withHeader = value;
				// Hiding the top-docked label lets the fill-docked selection panel take over its
				// space.
				labelHeader.Visible = value;
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.labelHeader = new System.Windows.Forms.Label();
			this.clipboardSelection = new DorteRo.BaseControls.ClipboardSelection();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelHeader
			// 
			this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new System.Drawing.Size(220, 22);
			this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// clipboardSelection
			// 
			this.clipboardSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clipboardSelection.Name = "clipboardSelection";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonClose);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(220, 34);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(138, 5);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// ClipBoard
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(220, 170);
			this.Controls.Add(this.clipboardSelection);
			this.Controls.Add(this.labelHeader);
			this.Controls.Add(this.panelButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ClipBoard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy to Clipboard";
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
