/*
 * Shows fixed support contact details in a small dialog whose Close button returns
 * DialogResult.OK, and opens a new mail message when the link is clicked.
 */
using System;
using System.Windows.Forms;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// The support contacts (status bar "Customer Support" and Help/Contact Us).
	/// </summary>
	public class ContactInformation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.LinkLabel linkLabelEmail;
		private System.Windows.Forms.Button buttonClose;

		public ContactInformation()
		{
			InitializeComponent();
		}

		private void linkLabelEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Passes a mailto: address built from the link's own text to the shell; if no
				// handler can be started, the error goes to ExceptionReport instead of escaping
				// the click event.
				System.Diagnostics.Process.Start("mailto:" + linkLabelEmail.Text);
			}
			catch (Exception ex)
			{
				DorteRo.commonManagement.CommonFunctions.ExceptionReport(ex, "Open mail");
			}
		}

		private void InitializeComponent()
		{
			this.labelInfo = new System.Windows.Forms.Label();
			this.linkLabelEmail = new System.Windows.Forms.LinkLabel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelInfo.Location = new System.Drawing.Point(12, 12);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(300, 40);
			this.labelInfo.Text = "Dorvera Customer Support\nPhone: (555) 555-0100";
			this.linkLabelEmail.Location = new System.Drawing.Point(12, 56);
			this.linkLabelEmail.Name = "linkLabelEmail";
			this.linkLabelEmail.Size = new System.Drawing.Size(300, 20);
			this.linkLabelEmail.Text = "support@research.example";
			this.linkLabelEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEmail_LinkClicked);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(237, 86);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.Text = "Close";
			this.AcceptButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(324, 120);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.linkLabelEmail);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContactInformation";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Contact Us";
			this.ResumeLayout(false);
		}
	}
}
