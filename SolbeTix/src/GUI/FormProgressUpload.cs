/*
 * Shows a borderless dialog that blocks the UI thread until the process in watch exits. The Shown
 * handler runs the polling loop in IncriseProgress and then closes the form, and Cancel kills the
 * process so that loop ends. The caller must set watch before showing the form; with watch null
 * the Shown handler does nothing and the form stays open.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolbeTix.GUI
{
	/// <summary>
	/// Shown while the process in watch runs. It closes when the process exits, and Cancel kills
	/// the process.
	/// </summary>
	public class FormProgressUpload : Form
	{
		public System.Diagnostics.Process watch;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelPad;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelPage;
		private System.Windows.Forms.Timer timerLoad;
		private System.Windows.Forms.Button battonCancel;

		public FormProgressUpload()
		{
			InitializeComponent();
		}

        private void FormProgressUpload_Shown(object sender, EventArgs e)
        {
            if (watch != null)
			{
                IncriseProgress();
				Close();
			}
        }
        /// <summary>
        /// Only the first pass uses this flag. That pass steps the bar without a range check, which
        /// is fine from the designer Value of 10: 10 becomes 20 with the default Step of 10.
        /// </summary>
        private bool first = true;
        /// <summary>
        /// watch must be set before this runs. The loop runs on the UI thread. WaitForExit(500) and
        /// DoEvents keep Cancel responsive at about two updates per second.
        /// </summary>
        public void IncriseProgress()
        {
            // If the process has already exited, the loop never runs and the bar stays at its
            // designer value.
            while (!watch.HasExited)
            {
                if (first == true)
                {
                    progressBar.Value = progressBar.Value + progressBar.Step;
                    this.Refresh();
                    // Only the first pass repaints the whole form. Later passes rely on DoEvents
                    // alone.
                    System.Windows.Forms.Application.DoEvents();
                    watch.WaitForExit(500);
                    first = false;
                }
                else
                {
                    if (progressBar.Value <= progressBar.Maximum - progressBar.Step)
                    {
                        progressBar.Value = progressBar.Value + progressBar.Step;
                    }
                    else
                    {
                        // The bar wraps to one step: with Maximum 100 and Step 10, 100 goes back
                        // to 10.
                        progressBar.Value = progressBar.Step;
                    }
                    System.Windows.Forms.Application.DoEvents();

                    watch.WaitForExit(500);
                }
            }
        
        }

		private void battonCancel_Click(object sender, EventArgs e)
		{
			// The check avoids calling Kill on a process that has already ended, where Kill
			// throws.
			if (!watch.HasExited)
			{
				// Killing the process makes HasExited true, which ends the polling loop, and the
				// dialog then closes.
				watch.Kill();
			}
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
			this.components = new System.ComponentModel.Container();
			this.panelPad = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.battonCancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelPage = new System.Windows.Forms.Label();
			this.timerLoad = new System.Windows.Forms.Timer(this.components);
			this.panelPad.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelPad
			// 
			this.panelPad.BackColor = System.Drawing.Color.FromArgb(213, 218, 227);
			this.panelPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPad.Controls.Add(this.groupBox1);
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPad.Location = new System.Drawing.Point(0, 0);
			this.panelPad.Name = "panelPad";
			this.panelPad.Size = new System.Drawing.Size(354, 122);
			this.panelPad.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.battonCancel);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.progressBar);
			this.groupBox1.Controls.Add(this.labelPage);
			this.groupBox1.Location = new System.Drawing.Point(4, -3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 116);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			// 
			// battonCancel
			// 
			this.battonCancel.Location = new System.Drawing.Point(138, 87);
			this.battonCancel.Name = "battonCancel";
			this.battonCancel.Size = new System.Drawing.Size(68, 21);
			this.battonCancel.TabIndex = 17;
			this.battonCancel.Text = "Cancel";
			this.battonCancel.UseVisualStyleBackColor = true;
			this.battonCancel.Click += new System.EventHandler(this.battonCancel_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.FromArgb(213, 218, 227);
			this.label2.Location = new System.Drawing.Point(7, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "Uploading...";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(10, 42);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(325, 10);
			this.progressBar.TabIndex = 15;
			this.progressBar.Value = 10;
			// 
			// labelPage
			// 
			this.labelPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelPage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPage.ForeColor = System.Drawing.Color.Maroon;
			this.labelPage.Location = new System.Drawing.Point(30, 57);
			this.labelPage.Name = "labelPage";
			this.labelPage.Size = new System.Drawing.Size(288, 23);
			this.labelPage.TabIndex = 14;
			this.labelPage.Text = "Please wait while the data is being uploaded.";
			this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelPage.UseWaitCursor = true;
			// 
			// timerLoad
			// 
			this.timerLoad.Enabled = true;
			// 
			// FormProgressUpload
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(354, 122);
			this.Controls.Add(this.panelPad);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormProgressUpload";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormProgress";
			this.Shown += new System.EventHandler(this.FormProgressUpload_Shown);
			this.panelPad.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
