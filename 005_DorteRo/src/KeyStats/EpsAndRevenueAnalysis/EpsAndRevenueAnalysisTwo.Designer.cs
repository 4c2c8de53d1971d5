// Designer code of EpsAndRevenueAnalysisTwo, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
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
			this.fpSpread1.Sheets[0].RowCount = 4;
			this.fpSpread1.Sheets[0].ColumnCount = 18;
			this.fpSpreadEPS.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpreadEpsChg.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpreadRevenue.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpreadRevenueChg.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadEPS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadEpsChg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadRevenue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadRevenueChg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hScrollBarPageManagement.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPerShare.Click += this.buttonPerShare_Click;
			this.buttonSize.Click += this.buttonSize_Click;
			this.hScrollBarPageManagement.Scroll += this.hScrollBarPageManagement_Scroll;
			this.rightPanel.Resize += this.rightPanel_Resize;
			this.Controls.Add(this.buttonPerShare);
			this.Controls.Add(this.buttonSize);
			this.Controls.Add(this.fpSpread1);
			this.Controls.Add(this.fpSpreadEPS);
			this.Controls.Add(this.fpSpreadEpsChg);
			this.Controls.Add(this.fpSpreadRevenue);
			this.Controls.Add(this.fpSpreadRevenueChg);
			this.Controls.Add(this.hScrollBarPageManagement);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.rightPanel);
			this.Name = "EpsAndRevenueAnalysisTwo";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
