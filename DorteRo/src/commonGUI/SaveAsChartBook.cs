/*
 * Asks for a group and a folder to copy a pitch book into, and leaves both public combo boxes for
 * the caller to read after OK. Init has to run before the dialog is shown. It fills the group
 * list, and selecting the first group fills the folder list from the main form's data set for that
 * group.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using DorteRo.commonManagement;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Asks where a pitch book is copied to: the group ("User" or "Shared") and the folder
	/// (subgroup) in it, chosen from the existing folders or typed.
	/// </summary>
	public class SaveAsChartBook : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ComboBox comboBoxSaveToGroup;
		public System.Windows.Forms.ComboBox comboBoxSaveToGroupL2;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.Label labelFolder;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public SaveAsChartBook()
		{
			InitializeComponent();
		}

		public void Init()
		{
			// User is always offered, and Shared only when DirectotyOfSharingArea is set.
			comboBoxSaveToGroup.Items.Clear();
			comboBoxSaveToGroup.Items.Add("User");
			if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
			{
				comboBoxSaveToGroup.Items.Add("Shared");
			}
			comboBoxSaveToGroup.SelectedIndex = 0;
		}

		private void comboBoxSaveToGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			comboBoxSaveToGroupL2.Items.Clear();
			MainForm main = CommonFunctions.main;
			if (main == null)
			{
				return;
			}
			// Shared reads the shared data set and anything else reads the local one. The first
			// folder found is preselected, and the box still accepts a typed name.
			System.Data.DataSet dataSet = comboBoxSaveToGroup.Text == "Shared" ? main.dataSetSharedChartBooks : main.dataSetLocalChartBooks;
			StringCollection folders = main.chartBookDBManager.GetListSubGroup(dataSet);
			if (folders != null)
			{
				foreach (string folder in folders)
				{
					comboBoxSaveToGroupL2.Items.Add(folder);
				}
			}
			if (comboBoxSaveToGroupL2.Items.Count > 0)
			{
				comboBoxSaveToGroupL2.SelectedIndex = 0;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// A blank folder keeps the dialog open. Cancel and Escape close it with
			// DialogResult.Cancel.
			if (comboBoxSaveToGroupL2.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please choose or type a folder.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.labelGroup = new System.Windows.Forms.Label();
			this.comboBoxSaveToGroup = new System.Windows.Forms.ComboBox();
			this.labelFolder = new System.Windows.Forms.Label();
			this.comboBoxSaveToGroupL2 = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelGroup.Location = new System.Drawing.Point(12, 15);
			this.labelGroup.Size = new System.Drawing.Size(70, 20);
			this.labelGroup.Text = "Group:";
			this.comboBoxSaveToGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSaveToGroup.Location = new System.Drawing.Point(88, 12);
			this.comboBoxSaveToGroup.Name = "comboBoxSaveToGroup";
			this.comboBoxSaveToGroup.Size = new System.Drawing.Size(240, 21);
			this.comboBoxSaveToGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxSaveToGroup_SelectedIndexChanged);
			this.labelFolder.Location = new System.Drawing.Point(12, 45);
			this.labelFolder.Size = new System.Drawing.Size(70, 20);
			this.labelFolder.Text = "Folder:";
			this.comboBoxSaveToGroupL2.Location = new System.Drawing.Point(88, 42);
			this.comboBoxSaveToGroupL2.Name = "comboBoxSaveToGroupL2";
			this.comboBoxSaveToGroupL2.Size = new System.Drawing.Size(240, 21);
			this.buttonOK.Location = new System.Drawing.Point(172, 76);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(253, 76);
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(340, 110);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelGroup, this.comboBoxSaveToGroup, this.labelFolder, this.comboBoxSaveToGroupL2, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveAsChartBook";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Pitch Book As";
			this.ResumeLayout(false);
		}
	}
}
