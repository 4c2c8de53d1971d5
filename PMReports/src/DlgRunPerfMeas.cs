/*
 * Runs the performance-measurement report when the dialog is first shown and offers print, export
 * and close buttons below it. The report description comes from the editor's saved XML, or from
 * HeaderXML when the editor saved none. The caller reads DialogResult to decide whether to go back
 * to the editor (Retry) or finish (OK).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMReports
{
	/// <summary>
	/// Runs and shows the performance-measurement report of CreateEditPerfMeas.ReportDescriptionXML.
	/// The report itself closes the dialog with Yes when the data cover a shorter interval; "Back to
	/// Edit" returns Retry, "Close" returns OK.
	/// </summary>
	public class DlgRunPerfMeas : System.Windows.Forms.Form
	{
		/// <summary>
		/// The performance-portfolio settings the host passed (CommonFunctions.RunPerformanceMeasurement);
		/// used as the report description when the editor saved none.
		/// </summary>
		public static string HeaderXML = "";

		private System.ComponentModel.IContainer components = null;
		private PerfMeasReport perfMeasReport;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button cmdPrint;
		private System.Windows.Forms.Button cmdExportToExcel;
		private System.Windows.Forms.Button cmdEdit;
		private System.Windows.Forms.Button cmdClose;

		public DlgRunPerfMeas()
		{
			InitializeComponent();
		}

		private void DlgRunPerfMeas_Shown(object sender, EventArgs e)
		{
			string sReport = CreateEditPerfMeas.ReportDescriptionXML;
			// The editor's description takes priority; HeaderXML is only the fallback.
			if (string.IsNullOrEmpty(sReport))
				sReport = HeaderXML;
			// With neither description set, the dialog stays open with an empty report.
			if (string.IsNullOrEmpty(sReport))
				return;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				perfMeasReport.RunReportString(sReport);
			}
			finally
			{
				// Restored in finally, so a failing run never leaves the wait cursor showing.
				Cursor.Current = Cursors.Default;
			}
		}

		private void cmdPrint_Click(object sender, EventArgs e)
		{
			// Uses the shared BaseReport.PrintSettings, so changes to them carry over between
			// reports.
			perfMeasReport.PrintReport(BaseReport.PrintSettings);
		}

		private void cmdExportToExcel_Click(object sender, EventArgs e)
		{
			perfMeasReport.ExportToExcel();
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
			this.perfMeasReport = new PMReports.PerfMeasReport();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdPrint = new System.Windows.Forms.Button();
			this.cmdExportToExcel = new System.Windows.Forms.Button();
			this.cmdEdit = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// perfMeasReport
			// 
			this.perfMeasReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.perfMeasReport.Location = new System.Drawing.Point(0, 0);
			this.perfMeasReport.Name = "perfMeasReport";
			this.perfMeasReport.Size = new System.Drawing.Size(1000, 640);
			this.perfMeasReport.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.cmdPrint);
			this.pnlButtons.Controls.Add(this.cmdExportToExcel);
			this.pnlButtons.Controls.Add(this.cmdEdit);
			this.pnlButtons.Controls.Add(this.cmdClose);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 640);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(1000, 36);
			this.pnlButtons.TabIndex = 1;
			// 
			// cmdPrint
			// 
			this.cmdPrint.Location = new System.Drawing.Point(8, 6);
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.Size = new System.Drawing.Size(100, 24);
			this.cmdPrint.TabIndex = 0;
			this.cmdPrint.Text = "Print";
			this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
			// 
			// cmdExportToExcel
			// 
			this.cmdExportToExcel.Location = new System.Drawing.Point(114, 6);
			this.cmdExportToExcel.Name = "cmdExportToExcel";
			this.cmdExportToExcel.Size = new System.Drawing.Size(100, 24);
			this.cmdExportToExcel.TabIndex = 1;
			this.cmdExportToExcel.Text = "Export to Excel";
			this.cmdExportToExcel.Click += new System.EventHandler(this.cmdExportToExcel_Click);
			// 
			// cmdEdit
			// 
			this.cmdEdit.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.cmdEdit.Location = new System.Drawing.Point(220, 6);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new System.Drawing.Size(100, 24);
			this.cmdEdit.TabIndex = 2;
			this.cmdEdit.Text = "Back to Edit";
			// 
			// cmdClose
			// 
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdClose.Location = new System.Drawing.Point(326, 6);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(100, 24);
			this.cmdClose.TabIndex = 3;
			this.cmdClose.Text = "Close";
			// 
			// DlgRunPerfMeas
			// 
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(1000, 676);
			this.Controls.Add(this.perfMeasReport);
			this.Controls.Add(this.pnlButtons);
			this.Name = "DlgRunPerfMeas";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Performance Measurement";
			this.Shown += new System.EventHandler(this.DlgRunPerfMeas_Shown);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
