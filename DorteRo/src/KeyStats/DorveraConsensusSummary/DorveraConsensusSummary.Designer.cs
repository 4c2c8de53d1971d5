// Designer code of DorveraConsensusSummary (plain layout: the grid in the panel rightPanel_Resize sizes it in, with the captions of the cells the code fills).
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.KeyStats.KeyStatsCenter;

namespace DorteRo.KeyStats.DorveraConsensusSummary
{
	partial class DorveraConsensusSummary
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.SuspendLayout();
			this.fpSpread1_Sheet1.RowCount = 40;
			this.fpSpread1_Sheet1.ColumnCount = 14;
			// Captions of the cells DataDescriptionForZCS.xml fills and the code computes (the code writes values only).
			this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
			this.fpSpread1_Sheet1.RowHeader.Visible = false;
			this.fpSpread1_Sheet1.Columns.Default.Width = 55F;
			this.fpSpread1_Sheet1.Rows.Default.Height = 17F;
			this.fpSpread1_Sheet1.Rows.Get(0).Height = 6F;
			this.fpSpread1_Sheet1.Columns.Get(0).Width = 10F;
			this.fpSpread1_Sheet1.Columns.Get(1).Width = 20F;
			this.fpSpread1_Sheet1.Columns.Get(2).Width = 130F;
			this.fpSpread1_Sheet1.Columns.Get(7).Width = 20F;
			this.fpSpread1_Sheet1.Columns.Get(8).Width = 100F;
			this.fpSpread1_Sheet1.Columns.Get(13).Width = 68F;
			this.fpSpread1_Sheet1.Cells.Get(1, 1).ColumnSpan = 7;
			this.fpSpread1_Sheet1.Cells.Get(2, 1).ColumnSpan = 7;
			this.fpSpread1_Sheet1.Cells.Get(1, 10).ColumnSpan = 3;
			this.fpSpread1_Sheet1.Cells.Get(1, 10).Value = "Fiscal Year End:";
			this.fpSpread1_Sheet1.Cells.Get(1, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(2, 10).ColumnSpan = 3;
			this.fpSpread1_Sheet1.Cells.Get(2, 10).Value = "Next Report Date:";
			this.fpSpread1_Sheet1.Cells.Get(2, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpread1_Sheet1.Cells.Get(5, 1).ColumnSpan = 2;
			this.fpSpread1_Sheet1.Cells.Get(5, 1).Value = "EPS Consensus";
			this.fpSpread1_Sheet1.Cells.Get(6, 5).Value = "F(1)";
			this.fpSpread1_Sheet1.Cells.Get(6, 6).Value = "F(2)";
			this.fpSpread1_Sheet1.Cells.Get(7, 2).Value = "Consensus EPS";
			this.fpSpread1_Sheet1.Cells.Get(8, 2).Value = "# of Estimates";
			this.fpSpread1_Sheet1.Cells.Get(14, 8).ColumnSpan = 2;
			this.fpSpread1_Sheet1.Cells.Get(14, 8).Value = "EPS Estimate Trend";
			this.fpSpread1_Sheet1.Cells.Get(14, 11).Value = "F(1)";
			this.fpSpread1_Sheet1.Cells.Get(14, 12).Value = "F(2)";
			this.fpSpread1_Sheet1.Cells.Get(16, 8).Value = "Current";
			this.fpSpread1_Sheet1.Cells.Get(17, 8).Value = "7 Days Ago";
			this.fpSpread1_Sheet1.Cells.Get(18, 8).Value = "30 Days Ago";
			this.fpSpread1_Sheet1.Cells.Get(19, 8).Value = "60 Days Ago";
			this.fpSpread1_Sheet1.Cells.Get(20, 8).Value = "90 Days Ago";
			this.fpSpread1_Sheet1.Cells.Get(22, 1).ColumnSpan = 2;
			this.fpSpread1_Sheet1.Cells.Get(22, 1).Value = "Annual Estimates";
			this.fpSpread1_Sheet1.Cells.Get(22, 3).Value = "F(1)";
			this.fpSpread1_Sheet1.Cells.Get(22, 4).Value = "F(2)";
			this.fpSpread1_Sheet1.Cells.Get(24, 2).Value = "Consensus EPS";
			this.fpSpread1_Sheet1.Cells.Get(25, 2).Value = "Long Term Growth (%)";
			this.fpSpread1_Sheet1.Cells.Get(23, 8).ColumnSpan = 2;
			this.fpSpread1_Sheet1.Cells.Get(23, 8).Value = "% Change Since";
			this.fpSpread1_Sheet1.Cells.Get(23, 11).Value = "F(1)";
			this.fpSpread1_Sheet1.Cells.Get(23, 12).Value = "F(2)";
			this.fpSpread1_Sheet1.Cells.Get(25, 8).Value = "7 Days Ago";
			this.fpSpread1_Sheet1.Cells.Get(26, 8).Value = "30 Days Ago";
			this.fpSpread1_Sheet1.Cells.Get(27, 8).Value = "60 Days Ago";
			this.fpSpread1_Sheet1.Cells.Get(28, 8).Value = "90 Days Ago";
			this.fpSpread1.Name = "fpSpread1";
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread1.Sheets.Add(this.fpSpread1_Sheet1);
			this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
			this.frequencyToolStripMenuItem.Text = "Frequency";
			this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
			this.monthlyToolStripMenuItem.Text = "Monthly";
			this.Resize += this.DorveraConsensusSummary_Resize;
			this.fpSpread1.CellDoubleClick += this.fpSpread1_CellDoubleClick;
			this.rightPanel.Resize += this.rightPanel_Resize;
			this.rightPanel.Controls.Add(this.fpSpread1);
			this.Controls.Add(this.rightPanel);
			this.Name = "DorveraConsensusSummary";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
