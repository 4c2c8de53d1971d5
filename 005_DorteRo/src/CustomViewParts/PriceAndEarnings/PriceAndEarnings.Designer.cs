// Designer code of PriceAndEarnings, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Resources;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DorteRo.Constants;
using DorteRo.commonManagement;

namespace DorteRo.CustomViewParts.PriceAndEarnings
{
	partial class PriceAndEarnings
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelPad = new System.Windows.Forms.Panel();
			this.imageListHelper = new ImageList(this.components);
			this.panelLeft = new System.Windows.Forms.Panel();
			this.fpSpreadPriceEPS = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadPriceEPS_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.SuspendLayout();
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.fpSpreadPriceEPS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadPriceEPS.Sheets.Add(this.fpSpreadPriceEPS_Sheet1);
			this.panelLeft.Resize += this.panelLeft_Resize;
			this.panelPad.Controls.Add(this.panelLeft);
			this.panelPad.Controls.Add(this.fpSpreadPriceEPS);
			this.Controls.Add(this.panelPad);
			this.Name = "PriceAndEarnings";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
