/*
 * Pairs a drop-down list of chart book page names with two small buttons that step the selection
 * forward and back. Callers fill the list through SetList, read it back with GetList, and get or
 * set the current page through the chartBookPage property, which adds unknown names at the top
 * through AddItem. Each selection change swaps the button images between active and inactive
 * forms. The owner-drawn tooltip is painted by a shared helper and shows the combo box text.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DorteRo.commonManagement;

#endregion

namespace DorteRo.BaseControls
{
	/// <summary>
	/// Drop-down selector for chart book pages with next/previous buttons.
	/// </summary>
	public class ChartBookPageControl : System.Windows.Forms.UserControl
	{
		public BaseContextControl parent = null;
		private System.ComponentModel.IContainer components = null;
		public static bool itIsColapsed = true;
		public System.Windows.Forms.ComboBox chartBookPageCBL;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button buttonPrevchartBookPage;
		private System.Windows.Forms.Button buttonNextchartBookPage;
		private System.Windows.Forms.ImageList imageList1;
		public static StringCollection compositesTickersList = new StringCollection();
		
		public ChartBookPageControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The designer seeds the list with one entry, so index 0 exists here; selecting it
			// also runs the selection-changed handler, which sets the button images.
			chartBookPageCBL.SelectedIndex = 0;
		}

		public StringCollection GetList()
		{
			StringCollection list = new StringCollection();

			for (int i=0; i<chartBookPageCBL.Items.Count; i++)
			{
				list.Add((string) chartBookPageCBL.Items[i]);
			}		
			
			return list;
		}

		public void SetList(StringCollection list)
		{
			// 160 is the minimum dropdown width; each name can widen it at 6 pixels per character,
			// so a 30-character name gives 180.
			int DescWidth = 160;

			for (int i=0; i<list.Count; i++)
			{
				if (DescWidth < list[i].Length*6)
				{
					DescWidth = list[i].Length*6;
				}
			}
					
			// Clearing drops the previous selection, and nothing here reselects, so SelectedIndex
			// stays -1 until a caller sets one.
			chartBookPageCBL.Items.Clear();
			if (list.Count > 0)
			{
				string[] items = new string[list.Count];
				list.CopyTo(items,0);
				chartBookPageCBL.Items.AddRange(items);
			}	
			
			chartBookPageCBL.DropDownWidth = DescWidth;
			chartBookPageCBL.Refresh();
		}

		public string chartBookPage 
		{
			get
			{
				// When nothing is selected, the upper-cased text is found or inserted through
				// AddItem, so reading this property can change the list and the selection.
				if (chartBookPageCBL.SelectedIndex == -1)  // if selection not present, then add
				{
					string item1 = chartBookPageCBL.Text.ToUpper();
					int index = AddItem(item1);
	    			if (index != -1)
					{
						chartBookPageCBL.SelectedIndex = index;
					}
				}
				
				if (chartBookPageCBL.SelectedIndex != -1)
				{
					return (string) chartBookPageCBL.Items[chartBookPageCBL.SelectedIndex];
				}
				else
				{
					return String.Empty;
				}
			}
			set
			{
				if (value != null)
				{
	  				// Values are trimmed and upper-cased before lookup, so "page 1 " matches an
	  				// existing "PAGE 1"; an empty or whitespace-only value leaves the selection
	  				// unchanged because AddItem returns -1.
	  				string item1 = value.Trim().ToUpper();
	  				int index = AddItem(item1);

	  				if (index != -1)
	  				{
	  					chartBookPageCBL.SelectedIndex = index;
					}
				}
			}			
		}

		//---------------------------------------------------------------
		// Function name : AddItem
		// Synopsis : inserts a new item at the top of the list.
		// Input : item -- item to add
		// Output : Index of the item (0 for a newly inserted one), or -1 for empty text
		//--------------------------------------------------------------
		public int AddItem(string item)
		{
			int return_value = -1;

			if (item != null && 
				item.Length > 0)
			{
				// Items.Contains and IndexOf use equality on the stored strings, so matching is
				// case-sensitive; a new item goes to index 0 and shifts every existing index up by
				// one.
				if (!chartBookPageCBL.Items.Contains(item))
				{
					chartBookPageCBL.Items.Insert(0, item);
					return_value = 0;
				}
				else
				{
					return_value = chartBookPageCBL.Items.IndexOf(item);
				}
			}

			return return_value;
		}
 
		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		private void buttonNextchartBookPage_Click(object sender, System.EventArgs e)
		{
			// Next wraps from the last item back to the first; with no selection (-1) it does
			// nothing. With three items, index 2 goes to 0.
			if (chartBookPageCBL.SelectedIndex >=0 && chartBookPageCBL.SelectedIndex < chartBookPageCBL.Items.Count - 1)
			{
				chartBookPageCBL.SelectedIndex++;
			}
			else if (chartBookPageCBL.SelectedIndex >= 0 && chartBookPageCBL.SelectedIndex == chartBookPageCBL.Items.Count - 1)
			{
				chartBookPageCBL.SelectedIndex = 0;
			}
		}

		private void buttonPrevchartBookPage_Click(object sender, System.EventArgs e)
		{
			// Previous stops at index 0 and does not wrap.
			if (chartBookPageCBL.SelectedIndex > 0)
			{
				chartBookPageCBL.SelectedIndex--;
			}
		}
		private void ChartBookPageCBL_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int numOfItem = chartBookPageCBL.Items.Count;
			int lastInd = chartBookPageCBL.Items.Count - 1;
			// Only a one-item list shows both buttons inactive; the next image stays active on the
			// last item because Next wraps around.
			if (numOfItem == 1)
			{
				buttonNextchartBookPage.BackgroundImage = global::DorteRo.Properties.Resources.next_notActive;
				buttonPrevchartBookPage.BackgroundImage = global::DorteRo.Properties.Resources.prev_notactive;
			}
			else if (chartBookPageCBL.SelectedIndex == 0)  // first item
			{
				buttonNextchartBookPage.BackgroundImage = global::DorteRo.Properties.Resources.next;
				buttonPrevchartBookPage.BackgroundImage = global::DorteRo.Properties.Resources.prev_notactive;
			}
			else
			{
				buttonNextchartBookPage.BackgroundImage = global::DorteRo.Properties.Resources.next;
				buttonPrevchartBookPage.BackgroundImage = global::DorteRo.Properties.Resources.prev;
			}
		}

		private void chartBookPageCBL_MouseEnter(object sender, System.EventArgs e)
		{
			// The tooltip text is reset on each mouse entry so it follows the current selection.
			toolTip1.SetToolTip(chartBookPageCBL, chartBookPageCBL.Text);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container holds the tooltip and image list; the base call handles the control
			// itself.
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartBookPageControl));
			this.chartBookPageCBL = new System.Windows.Forms.ComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.buttonNextchartBookPage = new System.Windows.Forms.Button();
			this.buttonPrevchartBookPage = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chartBookPageCBL
			// 
			this.chartBookPageCBL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.chartBookPageCBL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.chartBookPageCBL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chartBookPageCBL.Items.AddRange(new object[] {
            "None"});
			this.chartBookPageCBL.Location = new System.Drawing.Point(2, 1);
			this.chartBookPageCBL.Name = "chartBookPageCBL";
			this.chartBookPageCBL.Size = new System.Drawing.Size(198, 21);
			this.chartBookPageCBL.TabIndex = 0;
			this.chartBookPageCBL.SelectedIndexChanged += new System.EventHandler(this.ChartBookPageCBL_SelectedIndexChanged);
			this.chartBookPageCBL.MouseEnter += new System.EventHandler(this.chartBookPageCBL_MouseEnter);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 5;
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 5;
			this.toolTip1.OwnerDraw = true;
			this.toolTip1.ReshowDelay = 1;
			this.toolTip1.UseAnimation = false;
			this.toolTip1.UseFading = false;
			this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Expand1.bmp");
			this.imageList1.Images.SetKeyName(1, "Colaps1.bmp");
			// 
			// buttonNextchartBookPage
			// 
			this.buttonNextchartBookPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNextchartBookPage.BackgroundImage = global::DorteRo.Properties.Resources.next_notActive;
			this.buttonNextchartBookPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonNextchartBookPage.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
			this.buttonNextchartBookPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
			this.buttonNextchartBookPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNextchartBookPage.ImageIndex = 1;
			this.buttonNextchartBookPage.Location = new System.Drawing.Point(201, 12);
			this.buttonNextchartBookPage.Name = "buttonNextchartBookPage";
			this.buttonNextchartBookPage.Size = new System.Drawing.Size(15, 9);
			this.buttonNextchartBookPage.TabIndex = 38;
			this.buttonNextchartBookPage.UseVisualStyleBackColor = true;
			this.buttonNextchartBookPage.Click += new System.EventHandler(this.buttonNextchartBookPage_Click);
			// 
			// buttonPrevchartBookPage
			// 
			this.buttonPrevchartBookPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPrevchartBookPage.BackgroundImage = global::DorteRo.Properties.Resources.prev_notactive;
			this.buttonPrevchartBookPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonPrevchartBookPage.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
			this.buttonPrevchartBookPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
			this.buttonPrevchartBookPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPrevchartBookPage.ImageIndex = 0;
			this.buttonPrevchartBookPage.Location = new System.Drawing.Point(201, 2);
			this.buttonPrevchartBookPage.Name = "buttonPrevchartBookPage";
			this.buttonPrevchartBookPage.Size = new System.Drawing.Size(15, 9);
			this.buttonPrevchartBookPage.TabIndex = 37;
			this.buttonPrevchartBookPage.UseVisualStyleBackColor = true;
			this.buttonPrevchartBookPage.Click += new System.EventHandler(this.buttonPrevchartBookPage_Click);
			// 
			// ChartBookPageControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.Controls.Add(this.buttonNextchartBookPage);
			this.Controls.Add(this.buttonPrevchartBookPage);
			this.Controls.Add(this.chartBookPageCBL);
			this.Name = "ChartBookPageControl";
			this.Size = new System.Drawing.Size(218, 23);
			this.ResumeLayout(false);

		}
		#endregion
	}

	


}
