// Designer code of EpsAndRevenueAnalysis (plain layout: the grid in the panel its copy to the clipboard takes, with the captions of the cells its request description fills).
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Reflection;
using System.Xml;
using System.Text;
using System.IO;
using FarPoint.Win.Spread;
using Infragistics.Win;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Runtime.InteropServices;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
	partial class EpsAndRevenueAnalysis
	{
		public EpsAndRevenueAnalysis()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.fpSpread1.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpread1.Sheets[0].RowCount = 27;
			this.fpSpread1.Sheets[0].ColumnCount = 16;
			this.fpSpread1.Sheets[0].ColumnHeader.Visible = false;
			this.fpSpread1.Sheets[0].RowHeader.Visible = false;
			this.fpSpread1.Sheets[0].Columns.Default.Width = 62F;
			this.fpSpread1.Sheets[0].Columns.Get(0).Width = 150F;
			this.fpSpread1.Sheets[0].Columns.Get(1).Width = 75F;
			this.fpSpread1.Sheets[0].Columns.Get(11).Width = 70F;
			this.fpSpread1.Sheets[0].Cells.Get(0, 0).Value = "EPS and Revenue Analysis";
			this.fpSpread1.Sheets[0].Cells.Get(0, 0).ColumnSpan = 4;
			this.fpSpread1.Sheets[0].Cells.Get(3, 2).Value = "Revenue ($M)";
			this.fpSpread1.Sheets[0].Cells.Get(3, 2).ColumnSpan = 3;
			this.fpSpread1.Sheets[0].Cells.Get(3, 5).Value = "Net Income ($M)";
			this.fpSpread1.Sheets[0].Cells.Get(3, 5).ColumnSpan = 4;
			this.fpSpread1.Sheets[0].Cells.Get(3, 9).Value = "EPS";
			this.fpSpread1.Sheets[0].Cells.Get(3, 9).ColumnSpan = 3;
			this.fpSpread1.Sheets[0].Cells.Get(3, 12).Value = "Shares (M)";
			this.fpSpread1.Sheets[0].Cells.Get(3, 12).ColumnSpan = 3;
			this.fpSpread1.Sheets[0].Cells.Get(3, 15).Value = "Rev./Share";
			this.fpSpread1.Sheets[0].Cells.Get(4, 0).Value = "Quarter Ending";
			this.fpSpread1.Sheets[0].Cells.Get(4, 1).Value = "Reported";
			this.fpSpread1.Sheets[0].Cells.Get(4, 2).Value = "Actual";
			this.fpSpread1.Sheets[0].Cells.Get(4, 3).Value = "Year Ago";
			this.fpSpread1.Sheets[0].Cells.Get(4, 4).Value = "Y/Y %";
			this.fpSpread1.Sheets[0].Cells.Get(4, 5).Value = "Actual";
			this.fpSpread1.Sheets[0].Cells.Get(4, 6).Value = "Year Ago";
			this.fpSpread1.Sheets[0].Cells.Get(4, 7).Value = "Y/Y %";
			this.fpSpread1.Sheets[0].Cells.Get(4, 9).Value = "Actual";
			this.fpSpread1.Sheets[0].Cells.Get(4, 10).Value = "Year Ago";
			this.fpSpread1.Sheets[0].Cells.Get(4, 11).Value = "Y/Y %";
			this.fpSpread1.Sheets[0].Cells.Get(4, 12).Value = "Actual";
			this.fpSpread1.Sheets[0].Cells.Get(4, 13).Value = "Year Ago";
			this.fpSpread1.Sheets[0].Cells.Get(4, 14).Value = "Y/Y %";
			this.fpSpread1.Sheets[0].Cells.Get(4, 8).Value = "Margin %";
			this.fpSpread1.Sheets[0].Cells.Get(4, 15).Value = "Actual";
			this.fpSpread1.Sheets[0].Cells.Get(13, 0).Value = "Last 4 Quarters";
			this.fpSpread1.Sheets[0].Cells.Get(18, 0).Value = "Long Term Growth Est. %";
			this.fpSpread1.Sheets[0].Cells.Get(20, 0).Value = "Last 4 Quarters, % Change Over";
			this.fpSpread1.Sheets[0].Cells.Get(20, 0).ColumnSpan = 3;
			this.fpSpread1.Sheets[0].Cells.Get(20, 3).Value = "1 Year";
			this.fpSpread1.Sheets[0].Cells.Get(20, 4).Value = "2 Years";
			this.fpSpread1.Sheets[0].Cells.Get(20, 5).Value = "3 Years";
			this.fpSpread1.Sheets[0].Cells.Get(20, 6).Value = "4 Years";
			this.fpSpread1.Sheets[0].Cells.Get(20, 7).Value = "5 Years";
			this.fpSpread1.Sheets[0].Cells.Get(20, 8).Value = "10 Years";
			this.fpSpread1.Sheets[0].Cells.Get(20, 9).Value = "15 Years";
			this.fpSpread1.Sheets[0].Cells.Get(20, 10).Value = "20 Years";
			this.fpSpread1.Sheets[0].Cells.Get(21, 0).Value = "Revenue";
			this.fpSpread1.Sheets[0].Cells.Get(22, 0).Value = "EPS";
			this.fpSpread1.Sheets[0].Cells.Get(23, 0).Value = "Net Income";
			this.fpSpread1.Sheets[0].Cells.Get(24, 0).Value = "Net Margin (points)";
			this.fpSpread1.Sheets[0].Cells.Get(25, 0).Value = "Shares";
			this.fpSpread1.Sheets[0].Cells.Get(26, 0).Value = "Revenue per Share";
			this.fpSpread1.Name = "fpSpread1";
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightPanel.Controls.Add(this.fpSpread1);
			this.Controls.Add(this.rightPanel);
			this.Name = "EpsAndRevenueAnalysis";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
