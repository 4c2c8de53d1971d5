// Designer code of ShortKeyStatsCenterHolderControl, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
using System.Data;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using ZBaseWrapper;
using FarPoint.Win.Spread;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCenter;
using FarPoint.Win.Spread.CellType;

namespace DorteRo.CustomViewParts.ShortKeyStatsCenter
{
	partial class ShortKeyStatsCenterHolderControl
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.KeyStatsCentralFpSpreadBottom = new FarPoint.Win.Spread.FpSpread();
			this.KeyStatsCentralFpSpreadBottom_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panelPad = new Panel();
			this.imageListHelper = new ImageList(this.components);
			this.SuspendLayout();
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KeyStatsCentralFpSpreadBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KeyStatsCentralFpSpreadBottom.Sheets.Add(this.KeyStatsCentralFpSpreadBottom_Sheet1);
			// Title column 0 and the two value columns (ticker, compare) of the 22 rows the code clears; the
			// request rows 10-19 land on rows 1-10 (the code writes row n at n - 9; row 7 is a title row).
			this.KeyStatsCentralFpSpreadBottom_Sheet1.RowCount = 22;
			this.KeyStatsCentralFpSpreadBottom_Sheet1.ColumnCount = 3;
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(1, 0).Value = "Price";
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(2, 0).Value = "Market Cap ($M)";
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(3, 0).Value = "P/E";
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(4, 0).Value = "Price/Book";
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(5, 0).Value = "EPS";
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(6, 0).Value = "EPS Estimate FY1";
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(8, 0).Value = "Dividend Yield";
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(9, 0).Value = "Beta";
			this.KeyStatsCentralFpSpreadBottom_Sheet1.Cells.Get(10, 0).Value = "Next Report Date";
			this.KeyStatsCentralFpSpreadBottom.CellDoubleClick += this.KeyStatsCentralFpSpreadBottom_CellDoubleClick;
			this.ClientSizeChanged += this.ShortKeyStatsCenterHolderControl_ClientSizeChanged;
			this.panelPad.Controls.Add(this.KeyStatsCentralFpSpreadBottom);
			this.Controls.Add(this.panelPad);
			this.Name = "ShortKeyStatsCenterHolderControl";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
