/*
 * A modal dialog that asks for a pitch-book name, a target library (User or Shared) and a group.
 * Init fills the library list and selects its first entry. That selection fires the share-level
 * handler, which loads group names from the shared or local data set of
 * CommonFunctions.mainPitchBook. The group combo is editable, so a new group may be typed. OK
 * closes with DialogResult.OK only when both name and group are non-blank.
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
    /// Copy of a pitch book: new name, target library (User or Shared) and group (a new group name may be typed).
    /// </summary>
    public partial class SaveAsReportPitchBook : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelShareLevel;
        private System.Windows.Forms.Label labelGroup;
        public System.Windows.Forms.TextBox textBoxPitchBookName;
        public System.Windows.Forms.ComboBox comboBoxSaveToShareLevel;
        public System.Windows.Forms.ComboBox comboBoxSaveToGroup;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// True while the caller fills the fields.
        /// </summary>
        public bool initName = false;

        public SaveAsReportPitchBook()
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
        /// Fills the target libraries (User, and Shared when a shared pitch-book folder is set) and
        /// the groups of the chosen library.
        /// </summary>
        public void Init()
        {
            comboBoxSaveToShareLevel.Items.Clear();
            comboBoxSaveToShareLevel.Items.Add("User");
            if (ConstantsHolder.SharedReportPitchBookDir.Trim().Length > 0)
            {
                comboBoxSaveToShareLevel.Items.Add("Shared");
            }
            // Items.Clear resets the index to -1, so this assignment always fires
            // comboBoxSaveToShareLevel_SelectedIndexChanged, which fills the groups. Without a
            // call to Init the group list stays empty.
            comboBoxSaveToShareLevel.SelectedIndex = 0;
        }

        private void comboBoxSaveToShareLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxSaveToGroup.Items.Clear();
            // With no main pitch book the group list stays empty, and the user must type a group.
            if (CommonFunctions.mainPitchBook == null)
            {
                return;
            }
            // Any selection other than "Shared" uses the local data set.
            DataSet set = (string)comboBoxSaveToShareLevel.SelectedItem == "Shared" ?
                CommonFunctions.mainPitchBook.dataSetSharedReportsPitchBooks : CommonFunctions.mainPitchBook.dataSetLocalReportsPitchBooks;
            // A null data set, or one without a Groups table, leaves the list empty instead of
            // throwing.
            if (set != null && set.Tables.Contains("Groups"))
            {
                // The empty filter selects every row, sorted by GroupName ascending.
                foreach (DataRow row in set.Tables["Groups"].Select("", "GroupName ASC"))
                {
                    comboBoxSaveToGroup.Items.Add((string)row["GroupName"]);
                }
            }
            // Setting index 0 on an empty list would throw ArgumentOutOfRangeException, so the
            // first group is selected only when one exists.
            if (comboBoxSaveToGroup.Items.Count > 0)
            {
                comboBoxSaveToGroup.SelectedIndex = 0;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxPitchBookName.Text.Trim().Length == 0 || comboBoxSaveToGroup.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the pitch book name and group.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            this.labelName.Text = "Pitch Book:";
            this.Controls.Add(this.labelName);
            this.textBoxPitchBookName = new System.Windows.Forms.TextBox();
            this.textBoxPitchBookName.Location = new System.Drawing.Point(118, 12);
            this.textBoxPitchBookName.Name = "textBoxPitchBookName";
            this.textBoxPitchBookName.Size = new System.Drawing.Size(244, 20);
            this.textBoxPitchBookName.TabIndex = 0;
            this.Controls.Add(this.textBoxPitchBookName);
            this.labelShareLevel = new System.Windows.Forms.Label();
            this.labelShareLevel.Location = new System.Drawing.Point(12, 43);
            this.labelShareLevel.Name = "labelShareLevel";
            this.labelShareLevel.Size = new System.Drawing.Size(100, 20);
            this.labelShareLevel.Text = "Save To:";
            this.Controls.Add(this.labelShareLevel);
            this.comboBoxSaveToShareLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxSaveToShareLevel.Location = new System.Drawing.Point(118, 40);
            this.comboBoxSaveToShareLevel.Name = "comboBoxSaveToShareLevel";
            this.comboBoxSaveToShareLevel.Size = new System.Drawing.Size(244, 21);
            this.comboBoxSaveToShareLevel.TabIndex = 1;
            this.comboBoxSaveToShareLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSaveToShareLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxSaveToShareLevel_SelectedIndexChanged);
            this.Controls.Add(this.comboBoxSaveToShareLevel);
            this.labelGroup = new System.Windows.Forms.Label();
            this.labelGroup.Location = new System.Drawing.Point(12, 71);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(100, 20);
            this.labelGroup.Text = "Group:";
            this.Controls.Add(this.labelGroup);
            this.comboBoxSaveToGroup = new System.Windows.Forms.ComboBox();
            this.comboBoxSaveToGroup.Location = new System.Drawing.Point(118, 68);
            this.comboBoxSaveToGroup.Name = "comboBoxSaveToGroup";
            this.comboBoxSaveToGroup.Size = new System.Drawing.Size(244, 21);
            this.comboBoxSaveToGroup.TabIndex = 2;
            this.Controls.Add(this.comboBoxSaveToGroup);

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
            // SaveAsReportPitchBook
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(374, 137);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsReportPitchBook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy Pitch Book";
        }
    }
}
