/*
 * A panel for choosing a report period: a Daily or Monthly radio button, each with its own list of
 * period names, or a bold placeholder label when no choice is offered. Defined switches between
 * the choices and the label, and DefPeriod reads the selected period text.
 */
using System;
using System.Windows.Forms;

namespace PMReports
{
	public class DatesControlcs : UserControl
	{
		#region Components
		private System.ComponentModel.IContainer components;
		private ListBox lstDaily;
		private RadioButton rbDaily;
		private RadioButton rbMonthly;
		private ListBox lstMonthly;
		private Label lblDates;
		#endregion
		
		public DatesControlcs()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}
		#region Propiedades
		/// <summary>
		/// Write-only. Enabled is set together with Visible because Daily and DefPeriod test
		/// Enabled, so a false value also makes both report "no selection".
		/// </summary>
		public bool Defined
		{
			set
			{
				rbDaily.Visible=value;
				// Only the list for the radio button now checked is shown, so showing the panel
				// again keeps the user's earlier Daily/Monthly choice.
				lstDaily.Visible=value && !rbMonthly.Checked;
				rbMonthly.Visible=value;
				lstMonthly.Visible=value && rbMonthly.Checked;
				lblDates.Visible=!value;
				rbDaily.Enabled=value;
				lstDaily.Enabled=value;
				rbMonthly.Enabled=value;
				lstMonthly.Enabled=value;
				lblDates.Enabled=!value;
			}
		}

		public bool	Daily
		{
			get
			{
				// False whenever Defined was last set false, even though rbDaily stays checked.
				return rbDaily.Enabled && rbDaily.Checked;
			}
		}

		public string DefPeriod
		{
			get
			{
				// Returns "" when nothing is selected or the lists are disabled. For example, with
				// Monthly checked and "3 Months" selected, it returns "3 Months".
				if(this.Daily && lstDaily.SelectedIndex!=-1)
					return lstDaily.SelectedItem.ToString();
				if(!this.Daily && lstMonthly.Enabled && lstMonthly.SelectedIndex!=-1)
					return lstMonthly.SelectedItem.ToString();
				return "";
			}
		}
		#endregion

		/// <summary>
		/// Only rbMonthly is wired. Checking Daily unchecks Monthly, so this handler also runs for
		/// that change and swaps the lists back.
		/// </summary>
		private void rbMonthly_CheckedChanged(object sender, EventArgs e)
		{
			lstDaily.Visible=!rbMonthly.Checked;
			lstMonthly.Visible=rbMonthly.Checked;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lstDaily = new System.Windows.Forms.ListBox();
			this.rbDaily = new System.Windows.Forms.RadioButton();
			this.rbMonthly = new System.Windows.Forms.RadioButton();
			this.lstMonthly = new System.Windows.Forms.ListBox();
			this.lblDates = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lstDaily
			// 
			this.lstDaily.FormattingEnabled = true;
			this.lstDaily.Items.AddRange(new object[] {
				"WTD",
				"MTD"});
			this.lstDaily.Location = new System.Drawing.Point(88, 27);
			this.lstDaily.Name = "lstDaily";
			this.lstDaily.Size = new System.Drawing.Size(48, 30);
			this.lstDaily.TabIndex = 0;
			// 
			// rbDaily
			// 
			this.rbDaily.AutoSize = true;
			this.rbDaily.Checked = true;
			this.rbDaily.Location = new System.Drawing.Point(88, 4);
			this.rbDaily.Name = "rbDaily";
			this.rbDaily.Size = new System.Drawing.Size(48, 17);
			this.rbDaily.TabIndex = 1;
			this.rbDaily.TabStop = true;
			this.rbDaily.Text = "Daily";
			this.rbDaily.UseVisualStyleBackColor = true;
			// 
			// rbMonthly
			// 
			this.rbMonthly.AutoSize = true;
			this.rbMonthly.Location = new System.Drawing.Point(299, 4);
			this.rbMonthly.Name = "rbMonthly";
			this.rbMonthly.Size = new System.Drawing.Size(62, 17);
			this.rbMonthly.TabIndex = 2;
			this.rbMonthly.Text = "Monthly";
			this.rbMonthly.UseVisualStyleBackColor = true;
			this.rbMonthly.CheckedChanged += new System.EventHandler(this.rbMonthly_CheckedChanged);
			// 
			// lstMonthly
			// 
			this.lstMonthly.FormattingEnabled = true;
			this.lstMonthly.Items.AddRange(new object[] {
				"Last Month",
				"3 Months",
				"6 Months",
				"Last Qtr",
				"1 Year"});
			this.lstMonthly.Location = new System.Drawing.Point(299, 27);
			this.lstMonthly.Name = "lstMonthly";
			this.lstMonthly.Size = new System.Drawing.Size(120, 95);
			this.lstMonthly.TabIndex = 3;
			this.lstMonthly.Visible = false;
			// 
			// lblDates
			// 
			this.lblDates.AutoSize = true;
			this.lblDates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDates.Location = new System.Drawing.Point(167, 210);
			this.lblDates.Name = "lblDates";
			this.lblDates.Size = new System.Drawing.Size(91, 13);
			this.lblDates.TabIndex = 4;
			this.lblDates.Text = "Possible Dates";
			this.lblDates.Visible = false;
			// 
			// DatesControlcs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.Controls.Add(this.lblDates);
			this.Controls.Add(this.lstMonthly);
			this.Controls.Add(this.rbMonthly);
			this.Controls.Add(this.rbDaily);
			this.Controls.Add(this.lstDaily);
			this.Name = "DatesControlcs";
			this.Size = new System.Drawing.Size(484, 250);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
