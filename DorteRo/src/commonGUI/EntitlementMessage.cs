/*
 * Shows a modal notice that a named service is not enabled, with one OK button that closes it with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Tells the user that a service (Init(name)) is not part of the subscription.
	/// </summary>
	public class EntitlementMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Button buttonOK;

		public EntitlementMessage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The caller must call this before showing the form; until then the label is empty.
		/// </summary>
		public void Init(string service)
		{
			labelMessage.Text = string.Format("{0} is not enabled.\n\nPlease contact your Dorvera Regional Account Manager for more information.", service);
		}

		private void InitializeComponent()
		{
			this.labelMessage = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelMessage.Location = new System.Drawing.Point(12, 12);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(336, 70);
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(142, 90);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(360, 124);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EntitlementMessage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dorvera Research System";
			this.ResumeLayout(false);
		}
	}
}
