/*
 * Wraps an editable combo box that holds a list of tickers and raises TickerSelected when the user
 * commits a choice, either by picking from the drop-down or by pressing Enter on typed text.
 * SetList replaces the items and then either restores the earlier text or selects the first item;
 * GetList reads the items back. The Ticker property trims and upper-cases on both read and write,
 * and TestTicker asks the common lookups whether that ticker has any name.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using DorteRo.commonManagement;

#endregion

namespace DorteRo.BaseControls
{
	/// <summary>
	/// The ticker box of the context bar: an editable drop-down of the active ticker list.
	/// </summary>
	public class TickerComboBoxListControl : System.Windows.Forms.UserControl
	{
		public enum TypeOfSortTickerList
		{
			None,
			Alphabetic,
			GlobalSector,
			DorveraEconSector,
			DorveraIndustry,
			DorveraSubIndustry
		};

		public BaseContextControl parent = null;
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ComboBox tickersCBL;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Raised when the user picks a ticker from the list or confirms a typed one with Enter.
		/// </summary>
		public event EventHandler TickerSelected;

		public TickerComboBoxListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public StringCollection GetList()
		{
			StringCollection list = new StringCollection();

			for (int i=0; i<tickersCBL.Items.Count; i++)
			{
				list.Add((string) tickersCBL.Items[i]);
			}

			return list;
		}

		/// <summary>
		/// Puts the list into the drop-down. With keepTicker the text typed or selected before stays.
		/// </summary>
		public void SetList(StringCollection list, bool keepTicker)
		{
			// The text is read before Items.Clear and written back below, so with keepTicker it
			// survives the list change even when it is not one of the new items.
			string current = tickersCBL.Text;
			tickersCBL.Items.Clear();
			if (list != null && list.Count > 0)
			{
				string[] items = new string[list.Count];
				list.CopyTo(items,0);
				tickersCBL.Items.AddRange(items);
			}
			if (keepTicker)
			{
				tickersCBL.Text = current;
			}
			else if (tickersCBL.Items.Count > 0)
			{
				tickersCBL.SelectedIndex = 0;
			}
			tickersCBL.Refresh();
		}

		public string Ticker
		{
			get
			{
				return tickersCBL.Text.Trim().ToUpper();
			}
			set
			{
				if (value != null)
				{
					string item1 = value.Trim().ToUpper();
					// Items are matched by exact string equality, so " xyz " finds an item stored
					// as "XYZ" but not one stored as "xyz". A value with no match is just typed
					// into the box.
					int index = tickersCBL.Items.IndexOf(item1);
					if (index != -1)
					{
						tickersCBL.SelectedIndex = index;
					}
					else
					{
						tickersCBL.Text = item1;
					}
				}
			}
		}

		/// <summary>
		/// True when the ticker in the box is a known company, ETF, composite or mutual fund.
		/// </summary>
		public bool TestTicker()
		{
			string ticker = Ticker;
			if (ticker.Length == 0)
			{
				return false;
			}
			// The four lookups run in this order and stop at the first non-empty name; an empty
			// box is rejected before any lookup runs.
			return CommonFunctions.GetCompanyName(ticker, false).Length > 0
				|| CommonFunctions.GetEtfName(ticker).Length > 0
				|| CommonFunctions.GetCompositeNameByTicker(ticker).Length > 0
				|| CommonFunctions.GetMFName(ticker).Length > 0;
		}

		private void OnTickerSelected()
		{
			if (TickerSelected != null)
			{
				TickerSelected(this, EventArgs.Empty);
			}
		}

		private void tickersCBL_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			OnTickerSelected();
		}

		private void tickersCBL_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Handled stops the combo box from also processing the Enter key itself.
				e.Handled = true;
				OnTickerSelected();
			}
		}

		private void tickersCBL_MouseEnter(object sender, System.EventArgs e)
		{
			toolTip1.SetToolTip(tickersCBL, CommonFunctions.GetCompanyName(Ticker, false));
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tickersCBL = new System.Windows.Forms.ComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// tickersCBL
			// 
			this.tickersCBL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.tickersCBL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.tickersCBL.Location = new System.Drawing.Point(2, 1);
			this.tickersCBL.Name = "tickersCBL";
			this.tickersCBL.Size = new System.Drawing.Size(116, 21);
			this.tickersCBL.TabIndex = 0;
			this.tickersCBL.SelectionChangeCommitted += new System.EventHandler(this.tickersCBL_SelectionChangeCommitted);
			this.tickersCBL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tickersCBL_KeyDown);
			this.tickersCBL.MouseEnter += new System.EventHandler(this.tickersCBL_MouseEnter);
			// 
			// TickerComboBoxListControl
			// 
			this.Controls.Add(this.tickersCBL);
			this.Name = "TickerComboBoxListControl";
			this.Size = new System.Drawing.Size(120, 23);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
