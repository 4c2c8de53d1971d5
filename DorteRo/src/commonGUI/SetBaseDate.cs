/*
 * Dialog that asks for a history period. The constructor sets each picker's lower limit and
 * defaults the range to the last year up to today. The caller may hide the end picker and reads
 * the picker values after DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Asks for the start (and, where used, the end) of a custom history period.
	/// </summary>
	public class SetBaseDate : System.Windows.Forms.Form
	{
		public System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		public System.Windows.Forms.DateTimePicker dateTimePickerTo;
		/// <summary>
		/// The frequency of the data of the chart the period is for.
		/// </summary>
		public KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.byDef;
		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.Label labelTo;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public SetBaseDate()
		{
			InitializeComponent();
			// Both pickers refuse dates before the shared minimum in ConstantsHolder.
			dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
			dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate;
			// The defaults run from one year before today to today, with the time of day cut off.
			dateTimePickerFrom.Value = DateTime.Now.Date.AddYears(-1);
			dateTimePickerTo.Value = DateTime.Now.Date;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The order is checked only while the end picker is visible, and equal dates pass.
			if (dateTimePickerTo.Visible && dateTimePickerFrom.Value > dateTimePickerTo.Value)
			{
				MessageBox.Show("The start of the period must be before its end.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.labelFrom = new System.Windows.Forms.Label();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.labelTo = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelFrom.Location = new System.Drawing.Point(12, 15);
			this.labelFrom.Size = new System.Drawing.Size(50, 20);
			this.labelFrom.Text = "From:";
			this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFrom.Location = new System.Drawing.Point(68, 12);
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.Size = new System.Drawing.Size(120, 20);
			this.labelTo.Location = new System.Drawing.Point(12, 45);
			this.labelTo.Size = new System.Drawing.Size(50, 20);
			this.labelTo.Text = "To:";
			this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerTo.Location = new System.Drawing.Point(68, 42);
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.Size = new System.Drawing.Size(120, 20);
			this.buttonOK.Location = new System.Drawing.Point(32, 76);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(113, 76);
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(200, 110);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelFrom, this.dateTimePickerFrom, this.labelTo, this.dateTimePickerTo, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetBaseDate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Period";
			this.ResumeLayout(false);
		}
	}
}
