/*
 * Shows a LocationUserManagement control that fills the window above a bottom button strip, and
 * calls the control's Init when the form loads. The Close button returns DialogResult.OK and is
 * also the CancelButton, so clicking it and pressing Escape both close the window with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolbeTix.Controls;
using SolbeTix.Constants;

namespace SolbeTix.GUI
{
    /// <summary>
    /// Users, rights and roles administration (Management > Users Rights, Roles...). Hosts
    /// LocationUserManagement, which reads and writes the admin database of the portfolios library.
    /// </summary>
    public partial class BELRIVEXLocationUserAdmin : Form
    {
        private System.ComponentModel.IContainer components = null;
        public SolbeTix.Controls.LocationUserManagement locationUserManagement;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonClose;

        public BELRIVEXLocationUserAdmin()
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

        private void BELRIVEXLocationUserAdmin_Load(object sender, EventArgs e)
        {
            // If Init returns false, the user only gets a warning; the window still opens with the
            // control as it is.
            if (!locationUserManagement.Init())
            {
                MessageBox.Show("The list of users could not be loaded.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            this.locationUserManagement = new SolbeTix.Controls.LocationUserManagement();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // locationUserManagement
            // 
            this.locationUserManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationUserManagement.Name = "locationUserManagement";
            this.locationUserManagement.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(640, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(545, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 25);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            // 
            // BELRIVEXLocationUserAdmin
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.locationUserManagement);
            this.Controls.Add(this.panelButtons);
            this.MinimizeBox = false;
            this.Name = "BELRIVEXLocationUserAdmin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Users Rights, Roles";
            this.Load += new System.EventHandler(this.BELRIVEXLocationUserAdmin_Load);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
