/*
 * A dialog for editing a vertical axis range. SetMinMax loads the current limits, scaled when
 * percent mode is on. OK closes with DialogResult.OK only when the minimum is strictly below the
 * maximum. ItIsPersent must be set before SetMinMax, because the scale factor is read when
 * SetMinMax is called.
 */
using System;
using System.Windows.Forms;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Asks for the minimum and maximum of a chart's vertical axis (the clipping of the main panel).
	/// The caller reads nmMin and nmMax after OK; with ItIsPersent the values are shown in percent
	/// (the caller divides by 100).
	/// </summary>
	public class ChartClipMinMax : System.Windows.Forms.Form
	{
		public System.Windows.Forms.NumericUpDown nmMin;
		public System.Windows.Forms.NumericUpDown nmMax;
		private System.Windows.Forms.Label labelMin;
		private System.Windows.Forms.Label labelMax;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private bool itIsPersent = false;

		public ChartClipMinMax()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True when the axis shows fractions that the dialog presents as percent.
		/// </summary>
		public bool ItIsPersent
		{
			get { return itIsPersent; }
			set
			{
				itIsPersent = value;
				labelMin.Text = value ? "Minimum (%):" : "Minimum:";
				labelMax.Text = value ? "Maximum (%):" : "Maximum:";
			}
		}

		/// <summary>
		/// Puts the current limits into the boxes (times 100 in percent mode).
		/// </summary>
		public void SetMinMax(double min, double max)
		{
			// Example: in percent mode a limit of 0.125 becomes 12.5 in the box.
			double factor = itIsPersent ? 100 : 1;
			nmMin.Value = ToDecimal(min * factor);
			nmMax.Value = ToDecimal(max * factor);
		}

		private decimal ToDecimal(double value)
		{
			// NaN or an infinite limit is shown as 0 rather than failing the decimal conversion.
			if (double.IsNaN(value) || double.IsInfinity(value))
			{
				return 0;
			}
			decimal result = (decimal)Math.Round(value, 2);
			// Clamps to nmMin's range, which is the same as nmMax's, because assigning a Value
			// outside a NumericUpDown's range throws.
			if (result < nmMin.Minimum) return nmMin.Minimum;
			if (result > nmMin.Maximum) return nmMin.Maximum;
			return result;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Equal values such as 5 and 5 are rejected too, and the dialog stays open. Cancel
			// closes through its DialogResult without this check.
			if (nmMin.Value >= nmMax.Value)
			{
				MessageBox.Show("The maximum must be greater than the minimum.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.labelMin = new System.Windows.Forms.Label();
			this.labelMax = new System.Windows.Forms.Label();
			this.nmMin = new System.Windows.Forms.NumericUpDown();
			this.nmMax = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nmMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmMax)).BeginInit();
			this.SuspendLayout();
			this.labelMin.Location = new System.Drawing.Point(12, 15);
			this.labelMin.Name = "labelMin";
			this.labelMin.Size = new System.Drawing.Size(90, 20);
			this.labelMin.Text = "Minimum:";
			this.labelMax.Location = new System.Drawing.Point(12, 45);
			this.labelMax.Name = "labelMax";
			this.labelMax.Size = new System.Drawing.Size(90, 20);
			this.labelMax.Text = "Maximum:";
			this.nmMin.DecimalPlaces = 2;
			this.nmMin.Location = new System.Drawing.Point(108, 12);
			this.nmMin.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
			this.nmMin.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
			this.nmMin.Name = "nmMin";
			this.nmMin.Size = new System.Drawing.Size(120, 20);
			this.nmMax.DecimalPlaces = 2;
			this.nmMax.Location = new System.Drawing.Point(108, 42);
			this.nmMax.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
			this.nmMax.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
			this.nmMax.Name = "nmMax";
			this.nmMax.Size = new System.Drawing.Size(120, 20);
			this.buttonOK.Location = new System.Drawing.Point(72, 78);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(153, 78);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(242, 112);
			this.Controls.Add(this.labelMin);
			this.Controls.Add(this.labelMax);
			this.Controls.Add(this.nmMin);
			this.Controls.Add(this.nmMax);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChartClipMinMax";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Axis Minimum and Maximum";
			((System.ComponentModel.ISupportInitialize)(this.nmMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmMax)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
