/*
 * A modal dialog that asks for a user code and one role from a fixed list of User, Administrator
 * and Supervisor. On OK the code is trimmed in place, so the caller reads the cleaned value from
 * lansaroPasswordTextBox together with comboBoxRole.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeTix.GUI
{
    /// <summary>
    /// Asks for a user code and one of the roles User, Administrator, Supervisor (LocationUserManagement).
    /// </summary>
    public partial class UserRole : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.Label labelRole;
        public System.Windows.Forms.TextBox lansaroPasswordTextBox;
        public System.Windows.Forms.ComboBox comboBoxRole;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        public UserRole()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which adds the three roles. It preselects
            // User, so the SelectedIndex < 0 check in buttonOK_Click only catches a cleared
            // selection.
            comboBoxRole.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (lansaroPasswordTextBox.Text.Trim().Length == 0 || comboBoxRole.SelectedIndex < 0)
            {
                MessageBox.Show("Please enter the user and select a role.", "User Role", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The trimmed text is written back, e.g. " abc " becomes "abc" for the caller.
            lansaroPasswordTextBox.Text = lansaroPasswordTextBox.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelUser = new System.Windows.Forms.Label();
            this.labelRole = new System.Windows.Forms.Label();
            this.lansaroPasswordTextBox = new System.Windows.Forms.TextBox();
            this.comboBoxRole = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUser
            // 
            this.labelUser.Location = new System.Drawing.Point(12, 15);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(60, 20);
            this.labelUser.Text = "User:";
            // 
            // lansaroPasswordTextBox
            // 
            this.lansaroPasswordTextBox.Location = new System.Drawing.Point(80, 12);
            this.lansaroPasswordTextBox.Name = "lansaroPasswordTextBox";
            this.lansaroPasswordTextBox.Size = new System.Drawing.Size(200, 20);
            this.lansaroPasswordTextBox.TabIndex = 0;
            // 
            // labelRole
            // 
            this.labelRole.Location = new System.Drawing.Point(12, 45);
            this.labelRole.Name = "labelRole";
            this.labelRole.Size = new System.Drawing.Size(60, 20);
            this.labelRole.Text = "Role:";
            // 
            // comboBoxRole
            // 
            this.comboBoxRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRole.Items.AddRange(new object[] { "User", "Administrator", "Supervisor" });
            this.comboBoxRole.Location = new System.Drawing.Point(80, 42);
            this.comboBoxRole.Name = "comboBoxRole";
            this.comboBoxRole.Size = new System.Drawing.Size(200, 21);
            this.comboBoxRole.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(114, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // UserRole
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 117);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.lansaroPasswordTextBox);
            this.Controls.Add(this.labelRole);
            this.Controls.Add(this.comboBoxRole);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserRole";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Role";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
