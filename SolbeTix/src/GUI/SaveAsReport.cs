/*
 * A modal dialog that asks for a report name and a target library, User or Shared. The caller
 * calls Init to fill the library list. While the caller pre-fills the name it sets initName to
 * true, which keeps that text out of oridginalName. After that, every edit of the name is mirrored
 * at once into oridginalName. OK closes with DialogResult.OK only for a non-blank name.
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
    /// Save As for a report definition: new name and target library (User or Shared).
    /// </summary>
    public partial class SaveAsReport : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelSaveTo;
        public System.Windows.Forms.TextBox textBoxReportName;
        public System.Windows.Forms.ComboBox comboBoxSaveToGroup;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// True while the caller fills the fields.
        /// </summary>
        public bool initName = false;
        /// <summary>
        /// The name box of the report builder; it follows the name typed here.
        /// </summary>
        public Control oridginalName = null;
        public BELRIVEXReportDescription descr = null;

        public SaveAsReport()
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
        /// Fills the target libraries: User, and Shared when a shared report folder is set.
        /// </summary>
        public void Init()
        {
            comboBoxSaveToGroup.Items.Clear();
            comboBoxSaveToGroup.Items.Add("User");
            // Shared is offered only when the shared report folder setting is non-blank.
            if (ConstantsHolder.SharedPortfolioReportDir.Trim().Length > 0)
            {
                comboBoxSaveToGroup.Items.Add("Shared");
            }
            // User is always added first, so index 0 exists and User is the default.
            comboBoxSaveToGroup.SelectedIndex = 0;
        }

        private void textBoxReportName_TextChanged(object sender, EventArgs e)
        {
            // While the caller fills the name, the original name box is left alone.
            if (!initName && oridginalName != null)
            {
                // Copied on every keystroke, so the original box already holds the new text even
                // if the dialog is then cancelled.
                oridginalName.Text = textBoxReportName.Text;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only the name is checked. After Init the library list is a drop-down list that
            // always has User selected.
            if (textBoxReportName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the report name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            this.labelName.Text = "Report Name:";
            this.Controls.Add(this.labelName);
            this.textBoxReportName = new System.Windows.Forms.TextBox();
            this.textBoxReportName.Location = new System.Drawing.Point(118, 12);
            this.textBoxReportName.Name = "textBoxReportName";
            this.textBoxReportName.Size = new System.Drawing.Size(244, 20);
            this.textBoxReportName.TabIndex = 0;
            this.textBoxReportName.TextChanged += new System.EventHandler(this.textBoxReportName_TextChanged);
            this.Controls.Add(this.textBoxReportName);
            this.labelSaveTo = new System.Windows.Forms.Label();
            this.labelSaveTo.Location = new System.Drawing.Point(12, 47);
            this.labelSaveTo.Name = "labelSaveTo";
            this.labelSaveTo.Size = new System.Drawing.Size(100, 20);
            this.labelSaveTo.Text = "Save To:";
            this.Controls.Add(this.labelSaveTo);
            this.comboBoxSaveToGroup = new System.Windows.Forms.ComboBox();
            this.comboBoxSaveToGroup.Location = new System.Drawing.Point(118, 44);
            this.comboBoxSaveToGroup.Name = "comboBoxSaveToGroup";
            this.comboBoxSaveToGroup.Size = new System.Drawing.Size(244, 21);
            this.comboBoxSaveToGroup.TabIndex = 1;
            this.comboBoxSaveToGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            // SaveAsReport
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(374, 137);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Report As";
        }
    }
}
