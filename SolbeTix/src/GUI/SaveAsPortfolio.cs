/*
 * A modal dialog that collects an account name, a manager (group) and a client name (sub-group)
 * for saving an account. The caller sets subGroups; each time a group is selected, the sub-group
 * list is rebuilt from the rows of that table for that group. OK closes with DialogResult.OK only
 * when all three texts are non-blank; otherwise the dialog stays open. The caller then reads the
 * public text box and combo boxes. Neither combo box is a drop-down list, so typed names count as
 * well.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolbeTix.Constants;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.GUI
{
    /// <summary>
    /// Save As for an account: account code, manager (group) and client name (sub-group); new names may be typed.
    /// </summary>
    public partial class SaveAsPortfolio : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelGroup;
        private System.Windows.Forms.Label labelGroupL2;
        public System.Windows.Forms.TextBox NameTextBox;
        public System.Windows.Forms.ComboBox comboBoxSaveToGroup;
        public System.Windows.Forms.ComboBox comboBoxSaveToGroupL2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// The SubGroups table of the library (DateOfSnapShot, SubGroupName, GroupName).
        /// </summary>
        public DataTable subGroups = null;

        public SaveAsPortfolio()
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

        /// <summary>
        /// Fills the client names (sub-groups) of the chosen manager (group) from subGroups.
        /// </summary>
        private void comboBoxSaveToGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxSaveToGroupL2.Items.Clear();
            if (subGroups != null)
            {
                // Single quotes are doubled so the name is a valid DataTable.Select string
                // literal, e.g. O'Neil becomes 'O''Neil'. The matches come back sorted by
                // SubGroupName ascending.
                foreach (DataRow row in subGroups.Select(string.Format("GroupName = '{0}'", comboBoxSaveToGroup.Text.Replace("'", "''")), "SubGroupName ASC"))
                {
                    // The cast assumes SubGroupName holds a string; a DBNull value would throw
                    // InvalidCastException.
                    string name = (string)row["SubGroupName"];
                    // Several rows can carry the same sub-group name, so each name is added only
                    // once.
                    if (!comboBoxSaveToGroupL2.Items.Contains(name))
                    {
                        comboBoxSaveToGroupL2.Items.Add(name);
                    }
                }
            }
            // When subGroups is null or no row matches, "MODELS" is offered. This keeps the list
            // from being empty, so the SelectedIndex = 0 below is always valid.
            if (comboBoxSaveToGroupL2.Items.Count == 0)
            {
                comboBoxSaveToGroupL2.Items.Add("MODELS");
            }
            comboBoxSaveToGroupL2.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trim rejects names that are only spaces. Combo Text includes typed text, not just a
            // picked item.
            if (NameTextBox.Text.Trim().Length == 0 || comboBoxSaveToGroup.Text.Trim().Length == 0 || comboBoxSaveToGroupL2.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the account, manager and client names.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(100, 20);
            this.labelName.Text = "Account:";
            this.Controls.Add(this.labelName);
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.NameTextBox.Location = new System.Drawing.Point(118, 12);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(244, 20);
            this.NameTextBox.TabIndex = 0;
            this.Controls.Add(this.NameTextBox);
            this.labelGroup = new System.Windows.Forms.Label();
            this.labelGroup.Location = new System.Drawing.Point(12, 43);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(100, 20);
            this.labelGroup.Text = "Manager:";
            this.Controls.Add(this.labelGroup);
            this.comboBoxSaveToGroup = new System.Windows.Forms.ComboBox();
            this.comboBoxSaveToGroup.Location = new System.Drawing.Point(118, 40);
            this.comboBoxSaveToGroup.Name = "comboBoxSaveToGroup";
            this.comboBoxSaveToGroup.Size = new System.Drawing.Size(244, 21);
            this.comboBoxSaveToGroup.TabIndex = 1;
            this.comboBoxSaveToGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxSaveToGroup_SelectedIndexChanged);
            this.Controls.Add(this.comboBoxSaveToGroup);
            this.labelGroupL2 = new System.Windows.Forms.Label();
            this.labelGroupL2.Location = new System.Drawing.Point(12, 71);
            this.labelGroupL2.Name = "labelGroupL2";
            this.labelGroupL2.Size = new System.Drawing.Size(100, 20);
            this.labelGroupL2.Text = "Client Name:";
            this.Controls.Add(this.labelGroupL2);
            this.comboBoxSaveToGroupL2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSaveToGroupL2.Location = new System.Drawing.Point(118, 68);
            this.comboBoxSaveToGroupL2.Name = "comboBoxSaveToGroupL2";
            this.comboBoxSaveToGroupL2.Size = new System.Drawing.Size(244, 21);
            this.comboBoxSaveToGroupL2.TabIndex = 2;
            this.Controls.Add(this.comboBoxSaveToGroupL2);

            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(196, 100);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(282, 100);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            // 
            // SaveAsPortfolio
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(374, 137);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsPortfolio";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Account As";
        }
    }
}
