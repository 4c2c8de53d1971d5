/*
 * A drop-down of names whose contents are replaced by SetList, which also widens the drop-down to
 * fit the longest entry. ChartBook reads the selected text or selects a matching entry, inserting
 * it at the top when absent. The constructor selects the single designer-added "None" item, which
 * SetList's clear removes. Hovering shows the current text as a tooltip.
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
	/// The pitch book drop-down of ChartBookNavigationControl (the same as ChartBookPageControl
	/// for the pages).
	/// </summary>
	public class ChartBookListControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ComboBox chartBookCBL;
		private System.Windows.Forms.ToolTip toolTip1;

		public ChartBookListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Valid only after InitializeComponent has added the "None" item at index 0.
			chartBookCBL.SelectedIndex = 0;
		}

		public void SetList(StringCollection list)
		{
			// The drop-down is 6 pixels per character, with a minimum of 160.
			int DescWidth = 160;

			for (int i=0; i<list.Count; i++)
			{
				// A 40-character entry gives 40*6 = 240, which replaces the 160 minimum.
				if (DescWidth < list[i].Length*6)
				{
					DescWidth = list[i].Length*6;
				}
			}

			// An empty list leaves no items and no selection, so ChartBook then returns
			// String.Empty.
			chartBookCBL.Items.Clear();
			if (list.Count > 0)
			{
				string[] items = new string[list.Count];
				list.CopyTo(items,0);
				chartBookCBL.Items.AddRange(items);
			}

			chartBookCBL.DropDownWidth = DescWidth;
			chartBookCBL.Refresh();
		}

		public string ChartBook
		{
			get
			{
				if (chartBookCBL.SelectedIndex != -1)
				{
					return (string) chartBookCBL.Items[chartBookCBL.SelectedIndex];
				}
				return String.Empty;
			}
			set
			{
				if (value != null)
				{
					string item1 = value.Trim();
					for (int i = 0; i < chartBookCBL.Items.Count; i++)
					{
						// Matching ignores case, so an existing entry differing only in case is
						// selected rather than duplicated.
						if (string.Compare((string)chartBookCBL.Items[i], item1, true) == 0)
						{
							chartBookCBL.SelectedIndex = i;
							return;
						}
					}
					// Each unseen value adds one item at the top; a null value changes nothing.
					chartBookCBL.Items.Insert(0, item1);
					chartBookCBL.SelectedIndex = 0;
				}
			}
		}

		private void chartBookCBL_MouseEnter(object sender, System.EventArgs e)
		{
			toolTip1.SetToolTip(chartBookCBL, chartBookCBL.Text);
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
			this.chartBookCBL = new System.Windows.Forms.ComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// chartBookCBL
			// 
			this.chartBookCBL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.chartBookCBL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.chartBookCBL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chartBookCBL.Items.AddRange(new object[] {
            "None"});
			this.chartBookCBL.Location = new System.Drawing.Point(2, 1);
			this.chartBookCBL.Name = "chartBookCBL";
			this.chartBookCBL.Size = new System.Drawing.Size(116, 21);
			this.chartBookCBL.TabIndex = 0;
			this.chartBookCBL.MouseEnter += new System.EventHandler(this.chartBookCBL_MouseEnter);
			// 
			// ChartBookListControl
			// 
			this.Controls.Add(this.chartBookCBL);
			this.Name = "ChartBookListControl";
			this.Size = new System.Drawing.Size(121, 25);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
