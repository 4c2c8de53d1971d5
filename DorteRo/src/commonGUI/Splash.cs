using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// The start-up window: a title and a progress bar that Program and the initialisation
	/// steps move on with IncriseProgress. Closing it starts the sign-in in
	/// MainForm.SplashForm_FormClosed.
	/// </summary>
	public class Splash : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.ProgressBar progressBar;

		public Splash()
		{
			InitializeComponent();
			this.labelVersion.Text = "Version " + Application.ProductVersion;
		}

		/// <summary>
		/// One step on; the bar starts over when it is full.
		/// </summary>
		public void IncriseProgress()
		{
			if (progressBar.Value + progressBar.Step > progressBar.Maximum)
			{
				progressBar.Value = progressBar.Minimum;
			}
			progressBar.PerformStep();
			this.Refresh();
			Application.DoEvents();
		}

		public int Progress
		{
			get { return progressBar.Value; }
		}

		/// <summary>
		/// Creates the main window for this splash and makes it the one the shared functions
		/// work with (CommonFunctions.main, with its request status window fstat). The sign-in and the rest of the start run when the
		/// splash closes.
		/// </summary>
		public bool InitMainForm(out MainForm main)
		{
			main = new MainForm(this);
			DorteRo.commonManagement.CommonFunctions.main = main;
			// The status window of the server requests (sign-in, data); the callers renew it
			// only once it is disposed.
			DorteRo.commonManagement.CommonFunctions.fstat = new FormStatus(main);
			this.FormClosed += new FormClosedEventHandler(main.SplashForm_FormClosed);
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
			this.labelTitle.ForeColor = System.Drawing.Color.White;
			this.labelTitle.Location = new System.Drawing.Point(12, 40);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(396, 40);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Dorvera Research System";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelVersion
			// 
			this.labelVersion.ForeColor = System.Drawing.Color.White;
			this.labelVersion.Location = new System.Drawing.Point(12, 84);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(396, 20);
			this.labelVersion.TabIndex = 1;
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 150);
			this.progressBar.Maximum = 40;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(396, 16);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 2;
			// 
			// Splash
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(52)))), ((int)(((byte)(84)))));
			this.ClientSize = new System.Drawing.Size(420, 180);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dorvera Research System";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
