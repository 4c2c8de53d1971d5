// Designer code of DorveraConsensusSummary, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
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
			// Captions of the cells DataDescriptionForZCS.xml fills (the code writes values only).
			this.fpSpread1_Sheet1.Cells.Get(1, 12).Value = "Fiscal Year End";
			this.fpSpread1_Sheet1.Cells.Get(2, 12).Value = "Next Report Date";
			this.fpSpread1_Sheet1.Cells.Get(7, 2).Value = "Consensus EPS FY1 / FY2";
			this.fpSpread1_Sheet1.Cells.Get(8, 2).Value = "# of Estimates FY1 / FY2";
			this.fpSpread1_Sheet1.Cells.Get(16, 8).Value = "EPS FY1 / FY2 Current";
			this.fpSpread1_Sheet1.Cells.Get(20, 8).Value = "EPS FY1 90 Days Ago";
			this.fpSpread1_Sheet1.Cells.Get(24, 2).Value = "Annual Consensus FY1 / FY2";
			this.fpSpread1_Sheet1.Cells.Get(25, 2).Value = "Long Term Growth";
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread1.Sheets.Add(this.fpSpread1_Sheet1);
			this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
			this.frequencyToolStripMenuItem.Text = "Frequency";
			this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
			this.monthlyToolStripMenuItem.Text = "Monthly";
			this.Resize += this.DorveraConsensusSummary_Resize;
			this.fpSpread1.CellDoubleClick += this.fpSpread1_CellDoubleClick;
			this.rightPanel.Resize += this.rightPanel_Resize;
			this.Controls.Add(this.rightPanel);
			this.Controls.Add(this.fpSpread1);
			this.Name = "DorveraConsensusSummary";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
