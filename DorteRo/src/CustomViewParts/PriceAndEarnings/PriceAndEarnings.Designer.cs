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
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadPriceEPS.Size = new System.Drawing.Size(558, 206);
			this.fpSpreadPriceEPS.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadPriceEPS.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadPriceEPS.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadPriceEPS.Sheets.Add(this.fpSpreadPriceEPS_Sheet1);
			// The sheet (558 x 206, the size panelLeft_Resize zooms from): title row 0, captions in
			// column B, the values (tkrCell C2..C9) in column C.
			this.fpSpreadPriceEPS_Sheet1.RowCount = 9;
			this.fpSpreadPriceEPS_Sheet1.ColumnCount = 4;
			this.fpSpreadPriceEPS_Sheet1.ColumnHeader.Visible = false;
			this.fpSpreadPriceEPS_Sheet1.RowHeader.Visible = false;
			this.fpSpreadPriceEPS_Sheet1.Rows.Default.Height = 22F;
			this.fpSpreadPriceEPS_Sheet1.Rows.Get(0).Height = 26F;
			this.fpSpreadPriceEPS_Sheet1.Columns.Get(0).Width = 12F;
			this.fpSpreadPriceEPS_Sheet1.Columns.Get(1).Width = 380F;
			this.fpSpreadPriceEPS_Sheet1.Columns.Get(2).Width = 154F;
			this.fpSpreadPriceEPS_Sheet1.Columns.Get(3).Width = 12F;
			this.fpSpreadPriceEPS_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadPriceEPS_Sheet1.Rows.Get(0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(0, 1).Value = "Price and Earnings";
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(1, 1).Value = "Last Close";
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(2, 1).Value = "Price Change 1 Day (%)";
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(3, 1).Value = "Price Change 4 Weeks (%)";
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(4, 1).Value = "Price Change YTD (%)";
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(5, 1).Value = "EPS Last Fiscal Year";
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(6, 1).Value = "EPS Estimate Current Fiscal Year";
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(7, 1).Value = "EPS Estimate Next Fiscal Year";
			this.fpSpreadPriceEPS_Sheet1.Cells.Get(8, 1).Value = "P/E using 12 month EPS";
			this.panelLeft.Resize += this.panelLeft_Resize;
			this.panelPad.Controls.Add(this.panelLeft);
			this.panelLeft.Controls.Add(this.fpSpreadPriceEPS);
			this.Controls.Add(this.panelPad);
			this.Name = "PriceAndEarnings";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
