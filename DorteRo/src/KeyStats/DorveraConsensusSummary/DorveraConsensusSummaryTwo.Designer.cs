// Designer code of DorveraConsensusSummaryTwo (plain layout: the grid in the panel rightPanel_Resize sizes it in, with the captions of the cells the code fills).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCenter;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;
using Infragistics.Win.UltraWinTree;
using DorteRo.PriceActions;
using System.Diagnostics.Eventing.Reader;
using Infragistics.Win.UltraWinGrid;

namespace DorteRo.KeyStats.DorveraConsensusSummary
{
	partial class DorveraConsensusSummaryTwo
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.frequencyToolStripMenuItem = new ToolStripMenuItem();
			this.monthlyToolStripMenuItem = new ToolStripMenuItem();
			this.rightPanel = new Panel();
			this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.SuspendLayout();
			this.fpSpread1_Sheet1.RowCount = 40;
			this.fpSpread1_Sheet1.ColumnCount = 12;
			this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
			this.fpSpread1_Sheet1.RowHeader.Visible = false;
			this.fpSpread1_Sheet1.Columns.Default.Width = 20F;
			this.fpSpread1_Sheet1.Rows.Default.Height = 17F;
			this.fpSpread1_Sheet1.Rows.Get(0).Height = 6F;
			this.fpSpread1_Sheet1.Columns.Get(0).Width = 10F;
			this.fpSpread1_Sheet1.Columns.Get(1).Width = 20F;
			this.fpSpread1_Sheet1.Columns.Get(2).Width = 150F;
			this.fpSpread1_Sheet1.Columns.Get(3).Width = 65F;
			this.fpSpread1_Sheet1.Columns.Get(4).Width = 65F;
			this.fpSpread1_Sheet1.Columns.Get(5).Width = 65F;
			this.fpSpread1_Sheet1.Columns.Get(6).Width = 65F;
			this.fpSpread1_Sheet1.Columns.Get(7).Width = 20F;
			this.fpSpread1_Sheet1.Columns.Get(10).Width = 110F;
			this.fpSpread1_Sheet1.Columns.Get(11).Width = 75F;
			this.fpSpread1_Sheet1.Cells.Get(1, 1).ColumnSpan = 7;
			this.fpSpread1_Sheet1.Cells.Get(2, 1).ColumnSpan = 7;
			this.fpSpread1_Sheet1.Cells.Get(1, 8).ColumnSpan = 3;
			this.fpSpread1_Sheet1.Cells.Get(1, 8).Value = "Fiscal Year End:";
			this.fpSpread1_Sheet1.Cells.Get(1, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(2, 8).ColumnSpan = 3;
			this.fpSpread1_Sheet1.Cells.Get(2, 8).Value = "Next Report Date:";
			this.fpSpread1_Sheet1.Cells.Get(2, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(5, 1).ColumnSpan = 2;
			this.fpSpread1_Sheet1.Cells.Get(5, 1).Value = "Quarterly EPS";
			this.fpSpread1_Sheet1.Cells.Get(6, 2).Value = "Quarter Ending";
			this.fpSpread1_Sheet1.Cells.Get(7, 2).Value = "Consensus Estimate";
			this.fpSpread1_Sheet1.Cells.Get(8, 2).Value = "Reported";
			this.fpSpread1_Sheet1.Cells.Get(9, 2).Value = "Surprise (%)";
			this.fpSpread1_Sheet1.Cells.Get(22, 1).ColumnSpan = 2;
			this.fpSpread1_Sheet1.Cells.Get(22, 1).Value = "Annual EPS";
			this.fpSpread1_Sheet1.Cells.Get(23, 2).Value = "Fiscal Year Ending";
			this.fpSpread1_Sheet1.Cells.Get(22, 4).Value = "F(1)";
			this.fpSpread1_Sheet1.Cells.Get(22, 5).Value = "F(2)";
			this.fpSpread1_Sheet1.Cells.Get(24, 2).Value = "Consensus Estimate";
			this.fpSpread1_Sheet1.Cells.Get(25, 2).Value = "Reported";
			this.fpSpread1_Sheet1.Cells.Get(26, 2).Value = "# of Estimates";
			this.fpSpread1.Name = "fpSpread1";
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread1.Sheets.Add(this.fpSpread1_Sheet1);
			this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
			this.frequencyToolStripMenuItem.Text = "Frequency";
			this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
			this.monthlyToolStripMenuItem.Text = "Monthly";
			this.Resize += this.DorveraConsensusSummaryTwo_Resize;
			this.fpSpread1.CellDoubleClick += this.fpSpread1_CellDoubleClick;
			this.rightPanel.Resize += this.rightPanel_Resize;
			this.rightPanel.Controls.Add(this.fpSpread1);
			this.Controls.Add(this.rightPanel);
			this.Name = "DorveraConsensusSummaryTwo";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
