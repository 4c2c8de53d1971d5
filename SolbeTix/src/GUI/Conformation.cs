/*
 * Shows a fixed-size message centered on its parent with a single OK button that returns
 * DialogResult.OK. OK is also the AcceptButton, so Enter closes the window, but there is no
 * CancelButton, so Escape does not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolbeTix.GUI
{
    /// <summary>
    /// Confirmation message; the caller sets labelMessage.Text before ShowDialog.
    /// </summary>
    public partial class Conformation : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonOK;

        public Conformation()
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

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(360, 60);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(150, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // Conformation
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(384, 115);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Conformation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dorvera Portfolio Monitor";
            this.ResumeLayout(false);
        }
    }
}
