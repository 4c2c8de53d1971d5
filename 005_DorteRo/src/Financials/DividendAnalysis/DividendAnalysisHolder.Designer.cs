// Designer code of DividendAnalysisHolder, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using DorteRo.BaseControls;
using DorteRo.PriceActions;

namespace DorteRo.Financials.DividendAnalysis
{
    partial class DividendAnalysisHolder
    {
        public DividendAnalysisHolder()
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
            this.fpSpread1.Sheets[0].RowCount = 17;
            this.fpSpread1.Sheets[0].ColumnCount = 13;
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.CellClick += this.fpSpread1_CellClick;
            this.rightPanel.Resize += this.rightPanel_Resize;
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.rightPanel);
            this.Name = "DividendAnalysisHolder";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
