/*
 * Dialog that asks for a name for saving a chart panel as a custom view. The caller sets initName
 * and itIsStandard, shows the dialog, and reads fullPath when the result is Yes. The Load handler
 * puts the offered name in the box. Save normalizes and checks the name, builds the file path, and
 * asks before replacing an existing file.
 */
using System;
using System.IO;
using System.Windows.Forms;

using DorteRo.Constants;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Asks for the name a chart panel is saved under as a custom view. Yes means a name was
	/// given; fullPath is then the *.vws file in the user's CustomViews folder.
	/// </summary>
	public class SaveFourPanelAsCustomView : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBoxCustomViewName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// The name offered in the box.
		/// </summary>
		public string initName = string.Empty;
		/// <summary>
		/// A standard (shipped) view: it is saved as a copy, so the name must be changed.
		/// </summary>
		public bool itIsStandard = false;
		/// <summary>
		/// Stays null unless Save completes, so a rejected or cancelled dialog leaves it unset.
		/// </summary>
		public string fullPath = null;

		public SaveFourPanelAsCustomView()
		{
			InitializeComponent();
			this.Load += new EventHandler(SaveFourPanelAsCustomView_Load);
		}

		private void SaveFourPanelAsCustomView_Load(object sender, EventArgs e)
		{
			// The text is selected so that typing replaces the offered name; a null initName shows
			// an empty box.
			textBoxCustomViewName.Text = initName ?? string.Empty;
			textBoxCustomViewName.SelectAll();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			string title = CustomViewsDesign.ConvertTitleToDispName(textBoxCustomViewName.Text);
			if (title.Length == 0)
			{
				MessageBox.Show("Please enter a name for the custom view.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Both names are normalized and compared without regard to case, so a standard view
			// renamed only by case is refused too.
			if (itIsStandard && string.Compare(title, CustomViewsDesign.ConvertTitleToDispName(initName), true) == 0)
			{
				MessageBox.Show("A standard view is saved as a copy. Please enter a new name.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			string directory = string.Format(ConstantsHolder.customViewsDirectoryPattern, ConstantsHolder.userRootDir);
			string path = directory + "\\" + CustomViewsDesign.ConvertTitleToFileName(title);
			// Choosing No keeps the dialog open so that another name can be tried.
			if (File.Exists(path) &&
				MessageBox.Show(string.Format("The custom view \"{0}\" exists. Replace it?", title), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			fullPath = path;
			// Callers must test for Yes, not OK; the Cancel button and closing the window give
			// Cancel.
			DialogResult = DialogResult.Yes;
			Close();
		}

		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxCustomViewName = new System.Windows.Forms.TextBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelName.Location = new System.Drawing.Point(12, 12);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(300, 18);
			this.labelName.Text = "Custom view name:";
			this.textBoxCustomViewName.Location = new System.Drawing.Point(12, 32);
			this.textBoxCustomViewName.Name = "textBoxCustomViewName";
			this.textBoxCustomViewName.Size = new System.Drawing.Size(300, 20);
			this.buttonSave.Location = new System.Drawing.Point(156, 64);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(237, 64);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonSave;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(324, 98);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxCustomViewName);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveFourPanelAsCustomView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save As Custom View";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
