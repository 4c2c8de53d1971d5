/*
 * Modal dialog that asks for the left or the right chart position and preselects one side from the
 * two flags. OK and Cancel close it through their DialogResult values, and the caller then reads
 * LeftChart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMReports
{
	/// <summary>
	/// Asks where a chart goes: left or right. The side that already shows a chart is offered second,
	/// so OK at once puts the chart on a free side.
	/// </summary>
	public class SelectChartPosition : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.RadioButton rbLeft;
		private System.Windows.Forms.RadioButton rbRight;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		public SelectChartPosition(string sTitle, bool bRightChartExists, bool bLeftChartExists)
		{
			InitializeComponent();
			this.Text = sTitle;
			// Only when the left side is taken and the right is free is Right preselected. In
			// every other case (both taken, both free, only right taken) Left is preselected.
			if (bLeftChartExists && !bRightChartExists)
				rbRight.Checked = true;
			else
				rbLeft.Checked = true;
		}

		/// <summary>
		/// True when the left position is chosen.
		/// </summary>
		public bool LeftChart
		{
			// Reflects the radio buttons whichever way the dialog closed, so the caller must check
			// the DialogResult first.
			get { return rbLeft.Checked; }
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
			this.rbLeft = new System.Windows.Forms.RadioButton();
			this.rbRight = new System.Windows.Forms.RadioButton();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rbLeft
			// 
			this.rbLeft.AutoSize = true;
			this.rbLeft.Location = new System.Drawing.Point(20, 16);
			this.rbLeft.Name = "rbLeft";
			this.rbLeft.Size = new System.Drawing.Size(75, 17);
			this.rbLeft.TabIndex = 0;
			this.rbLeft.Text = "Left Chart";
			// 
			// rbRight
			// 
			this.rbRight.AutoSize = true;
			this.rbRight.Location = new System.Drawing.Point(20, 42);
			this.rbRight.Name = "rbRight";
			this.rbRight.Size = new System.Drawing.Size(82, 17);
			this.rbRight.TabIndex = 1;
			this.rbRight.Text = "Right Chart";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(20, 74);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(105, 74);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			// 
			// SelectChartPosition
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(200, 110);
			this.Controls.Add(this.rbLeft);
			this.Controls.Add(this.rbRight);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectChartPosition";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
