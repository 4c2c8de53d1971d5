// Designer code of DorveraConsensusSummaryTwo, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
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
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread1.Sheets.Add(this.fpSpread1_Sheet1);
			this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
			this.frequencyToolStripMenuItem.Text = "Frequency";
			this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
			this.monthlyToolStripMenuItem.Text = "Monthly";
			this.Resize += this.DorveraConsensusSummaryTwo_Resize;
			this.fpSpread1.CellDoubleClick += this.fpSpread1_CellDoubleClick;
			this.rightPanel.Resize += this.rightPanel_Resize;
			this.Controls.Add(this.rightPanel);
			this.Controls.Add(this.fpSpread1);
			this.Name = "DorveraConsensusSummaryTwo";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
