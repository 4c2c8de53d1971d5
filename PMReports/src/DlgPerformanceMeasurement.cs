/*
 * Hosts the performance-measurement editor, which fills the whole form. Each time the form loads,
 * the editor starts a new report. The editor itself sets the dialog result and closes the form, so
 * the form has no buttons of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMReports
{
	/// <summary>
	/// Hosts the performance-measurement editor. The editor opens CreateEditPerfMeas.ReportDescriptionXML
	/// and closes this form (DialogResult OK) once a run ends.
	/// </summary>
	public class DlgPerformanceMeasurement : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private CreateEditPerfMeas createEditPerfMeas;

		public DlgPerformanceMeasurement()
		{
			InitializeComponent();
		}

		private void DlgPerformanceMeasurement_Load(object sender, EventArgs e)
		{
			// Runs on every Load, so reopening the dialog always starts from a new report instead
			// of the last one edited.
			createEditPerfMeas.NewReport();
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
			this.createEditPerfMeas = new PMReports.CreateEditPerfMeas();
			this.SuspendLayout();
			// 
			// createEditPerfMeas
			// 
			this.createEditPerfMeas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.createEditPerfMeas.Location = new System.Drawing.Point(0, 0);
			this.createEditPerfMeas.Name = "createEditPerfMeas";
			this.createEditPerfMeas.Size = new System.Drawing.Size(900, 600);
			this.createEditPerfMeas.TabIndex = 0;
			// 
			// DlgPerformanceMeasurement
			// 
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.createEditPerfMeas);
			this.Name = "DlgPerformanceMeasurement";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Performance Measurement";
			this.Load += new System.EventHandler(this.DlgPerformanceMeasurement_Load);
			this.ResumeLayout(false);
		}
	}
}
