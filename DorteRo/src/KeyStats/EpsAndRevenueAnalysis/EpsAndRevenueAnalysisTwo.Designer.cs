// Designer code of EpsAndRevenueAnalysisTwo (plain layout: the table, the four period grids placed over it by rightPanel_Resize and the page scroll bar in the panel it sizes them in, with the captions of the cells the code reads).
using Steema.TeeChart.Drawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using System.Xml;
using DorteRo.Constants;
using System.Reflection;
using System.Resources;
using DorteRo.PriceActions;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
	partial class EpsAndRevenueAnalysisTwo
	{
		public EpsAndRevenueAnalysisTwo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonPerShare = new System.Windows.Forms.Button();
			this.buttonSize = new System.Windows.Forms.Button();
			this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadEPS = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadEpsChg = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadRevenue = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadRevenueChg = new FarPoint.Win.Spread.FpSpread();
			this.hScrollBarPageManagement = new System.Windows.Forms.HScrollBar();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.fpSpread1.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpread1.Sheets[0].RowCount = 28;
			this.fpSpread1.Sheets[0].ColumnCount = 18;
			this.fpSpread1.Sheets[0].ColumnHeader.Visible = false;
			this.fpSpread1.Sheets[0].RowHeader.Visible = false;
			this.fpSpread1.Sheets[0].Columns.Default.Width = 71F;
			this.fpSpread1.Sheets[0].Columns.Get(0).Width = 0F;
			this.fpSpread1.Sheets[0].Columns.Get(9).Width = 0F;
			this.fpSpread1.Sheets[0].Rows.Default.Height = 15F;
			this.fpSpread1.Sheets[0].HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpread1.Sheets[0].VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpread1.Sheets[0].Rows.Get(0).Height = 6F;
			this.fpSpread1.Sheets[0].Rows.Get(1).Height = 22F;
			this.fpSpread1.Sheets[0].Rows.Get(2).Height = 20F;
			this.fpSpread1.Sheets[0].Rows.Get(3).Height = 22F;
			this.fpSpread1.Sheets[0].Rows.Get(15).Height = 22F;
			this.fpSpread1.Sheets[0].Rows.Get(27).Height = 20F;
			this.fpSpread1.Sheets[0].Cells.Get(1, 1).ColumnSpan = 8;
			this.fpSpread1.Sheets[0].Cells.Get(2, 1).ColumnSpan = 8;
			this.fpSpread1.Sheets[0].Cells.Get(1, 15).ColumnSpan = 2;
			this.fpSpread1.Sheets[0].Cells.Get(1, 15).Value = "Fiscal Year End:";
			this.fpSpread1.Sheets[0].Cells.Get(1, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1.Sheets[0].Cells.Get(2, 15).ColumnSpan = 2;
			this.fpSpread1.Sheets[0].Cells.Get(2, 15).Value = "Next Report Date:";
			this.fpSpread1.Sheets[0].Cells.Get(2, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1.Sheets[0].Cells.Get(3, 1).ColumnSpan = 8;
			this.fpSpread1.Sheets[0].Cells.Get(3, 1).Value = "Earnings Per Share";
			this.fpSpread1.Sheets[0].Cells.Get(3, 10).ColumnSpan = 8;
			this.fpSpread1.Sheets[0].Cells.Get(3, 10).Value = "Revenues Per Share";
			this.fpSpread1.Sheets[0].Cells.Get(15, 1).ColumnSpan = 8;
			this.fpSpread1.Sheets[0].Cells.Get(15, 1).Value = "Growth Y/Y %";
			this.fpSpread1.Sheets[0].Cells.Get(15, 10).ColumnSpan = 8;
			this.fpSpread1.Sheets[0].Cells.Get(15, 10).Value = "Growth Y/Y %";
			this.fpSpreadEPS.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpreadEPS.Sheets[0].RowCount = 7;
			this.fpSpreadEPS.Sheets[0].ColumnHeader.Visible = false;
			this.fpSpreadEPS.Sheets[0].RowHeader.Visible = false;
			this.fpSpreadEPS.Sheets[0].FrozenColumnCount = 2;
			this.fpSpreadEPS.Sheets[0].Columns.Get(0).Width = 95F;
			this.fpSpreadEPS.Sheets[0].Columns.Get(1).Width = 0F;
			this.fpSpreadEPS.Sheets[0].Rows.Get(0).Height = 2F;
			this.fpSpreadEPS.Sheets[0].Cells.Get(6, 0).Value = "Fiscal Year";
			this.fpSpreadEPS.Size = new System.Drawing.Size(565, 141);
			this.fpSpreadEpsChg.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpreadEpsChg.Sheets[0].RowCount = 7;
			this.fpSpreadEpsChg.Sheets[0].ColumnHeader.Visible = false;
			this.fpSpreadEpsChg.Sheets[0].RowHeader.Visible = false;
			this.fpSpreadEpsChg.Sheets[0].FrozenColumnCount = 2;
			this.fpSpreadEpsChg.Sheets[0].Columns.Get(0).Width = 95F;
			this.fpSpreadEpsChg.Sheets[0].Columns.Get(1).Width = 0F;
			this.fpSpreadEpsChg.Sheets[0].Rows.Get(0).Height = 2F;
			this.fpSpreadEpsChg.Sheets[0].Cells.Get(6, 0).Value = "Fiscal Year";
			this.fpSpreadEpsChg.Size = new System.Drawing.Size(565, 141);
			this.fpSpreadRevenue.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpreadRevenue.Sheets[0].RowCount = 7;
			this.fpSpreadRevenue.Sheets[0].ColumnHeader.Visible = false;
			this.fpSpreadRevenue.Sheets[0].RowHeader.Visible = false;
			this.fpSpreadRevenue.Sheets[0].FrozenColumnCount = 2;
			this.fpSpreadRevenue.Sheets[0].Columns.Get(0).Width = 95F;
			this.fpSpreadRevenue.Sheets[0].Columns.Get(1).Width = 0F;
			this.fpSpreadRevenue.Sheets[0].Rows.Get(0).Height = 2F;
			this.fpSpreadRevenue.Sheets[0].Cells.Get(6, 0).Value = "Fiscal Year";
			this.fpSpreadRevenue.Size = new System.Drawing.Size(565, 141);
			this.fpSpreadRevenueChg.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpreadRevenueChg.Sheets[0].RowCount = 7;
			this.fpSpreadRevenueChg.Sheets[0].ColumnHeader.Visible = false;
			this.fpSpreadRevenueChg.Sheets[0].RowHeader.Visible = false;
			this.fpSpreadRevenueChg.Sheets[0].FrozenColumnCount = 2;
			this.fpSpreadRevenueChg.Sheets[0].Columns.Get(0).Width = 95F;
			this.fpSpreadRevenueChg.Sheets[0].Columns.Get(1).Width = 0F;
			this.fpSpreadRevenueChg.Sheets[0].Rows.Get(0).Height = 2F;
			this.fpSpreadRevenueChg.Sheets[0].Cells.Get(6, 0).Value = "Fiscal Year";
			this.fpSpreadRevenueChg.Size = new System.Drawing.Size(565, 141);
			this.buttonPerShare.Text = "Per Share";
			this.buttonPerShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSize.Text = "Size";
			this.buttonSize.Left = 80;
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Height = 21;
			this.panelButtons.Visible = false;
			this.fpSpreadEPS.Name = "fpSpreadEPS";
			this.fpSpreadRevenue.Name = "fpSpreadRevenue";
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonPerShare.Click += this.buttonPerShare_Click;
			this.buttonSize.Click += this.buttonSize_Click;
			this.hScrollBarPageManagement.Scroll += this.hScrollBarPageManagement_Scroll;
			this.rightPanel.Resize += this.rightPanel_Resize;
			this.panelButtons.Controls.Add(this.buttonPerShare);
			this.panelButtons.Controls.Add(this.buttonSize);
			this.rightPanel.Controls.Add(this.fpSpread1);
			this.rightPanel.Controls.Add(this.fpSpreadEPS);
			this.rightPanel.Controls.Add(this.fpSpreadEpsChg);
			this.rightPanel.Controls.Add(this.fpSpreadRevenue);
			this.rightPanel.Controls.Add(this.fpSpreadRevenueChg);
			this.rightPanel.Controls.Add(this.hScrollBarPageManagement);
			this.rightPanel.Controls.Add(this.panelButtons);
			this.Controls.Add(this.rightPanel);
			this.Name = "EpsAndRevenueAnalysisTwo";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
