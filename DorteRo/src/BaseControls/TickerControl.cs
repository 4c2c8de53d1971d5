/*
 * Pairs a "Ticker" label with an upper-casing text box. Clicking the label opens a ticker lookup
 * dialog over the full universe list, and on OK fills the box with the chosen ticker or, if the
 * lookup asks for it, with an aggregate ticker picked in a second explorer dialog. Every text
 * change strips apostrophes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DorteRo.commonManagement;
using DorteRo.commonGUI;

namespace DorteRo.BaseControls
{
	public class TickerControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panelPad;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxTicker;
		public System.Windows.Forms.Label label1;
		/// <summary>
		/// Set while the handler rewrites the text itself, so the nested TextChanged event it
		/// raises returns at once.
		/// </summary>
		private bool clear = false;

		public TickerControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public string Ticker 
		{
			get { return textBoxTicker.Text;}
			set { textBoxTicker.Text = value;}
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
			TickerListLookUp TL = new TickerListLookUp();
			TL.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
			TL.parent = CommonFunctions.main;
			// The wait cursor shows only while the full universe list loads, before the modal
			// dialog opens.
			this.Cursor = Cursors.WaitCursor;
			TL.InitSearchByFullUniverseList();
			this.Cursor = Cursors.Default;
			if (TL.ShowDialog() == DialogResult.OK)
			{
				// In this branch the box changes only if the explorer dialog also returns OK;
				// otherwise it keeps its old text.
				if (TL.startAggExplorer == true)
				{
					IndustryExplorer IE = new IndustryExplorer();
					IE.mainForm = CommonFunctions.main;

					if (IE.ShowDialog() == DialogResult.OK)
					{
						textBoxTicker.Text = IE.selectedAggTicker;
					}
				}
				else
				{
					textBoxTicker.Text = TL.tickerToSet;
				}
			}
		}

		private void textBoxTicker_TextChanged(object sender, System.EventArgs e)
		{
			if (clear)
				return;
			if (textBoxTicker.Text.IndexOf("'") != -1)
			{
				clear = true;
				textBoxTicker.Text = textBoxTicker.Text.Replace("'", "");
				clear = false;
			}
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerControl));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panelPad = new System.Windows.Forms.Panel();
			this.textBoxTicker = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panelPad.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Search.ico");
			this.imageList1.Images.SetKeyName(1, "lookup-blue3b.bmp");
			// 
			// panelPad
			// 
			this.panelPad.BackColor = System.Drawing.Color.Lavender;
			this.panelPad.Controls.Add(this.textBoxTicker);
			this.panelPad.Controls.Add(this.label1);
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPad.Location = new System.Drawing.Point(0, 0);
			this.panelPad.Name = "panelPad";
			this.panelPad.Size = new System.Drawing.Size(108, 27);
			this.panelPad.TabIndex = 29;
			// 
			// textBoxTicker
			// 
			this.textBoxTicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxTicker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxTicker.Location = new System.Drawing.Point(53, 3);
			this.textBoxTicker.Name = "textBoxTicker";
			this.textBoxTicker.Size = new System.Drawing.Size(50, 20);
			this.textBoxTicker.TabIndex = 30;
			this.textBoxTicker.TextChanged += new System.EventHandler(this.textBoxTicker_TextChanged);
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.ImageIndex = 0;
			this.label1.ImageList = this.imageList1;
			this.label1.Location = new System.Drawing.Point(1, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 20);
			this.label1.TabIndex = 29;
			this.label1.Text = "Ticker";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// TickerControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panelPad);
			this.Name = "TickerControl";
			this.Size = new System.Drawing.Size(108, 27);
			this.panelPad.ResumeLayout(false);
			this.panelPad.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
