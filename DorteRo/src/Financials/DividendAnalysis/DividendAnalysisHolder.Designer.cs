// Designer code of DividendAnalysisHolder (plain layout; the captions of the cells the code fills).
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
            this.fpSpread1.Sheets[0].ColumnHeader.Visible = false;
            this.fpSpread1.Sheets[0].RowHeader.Visible = false;
            this.fpSpread1.Sheets[0].Columns[0].Width = 150F;
            this.fpSpread1.Sheets[0].Cells.Get(0, 0).Value = "Dividend Analysis";
            this.fpSpread1.Sheets[0].Cells.Get(2, 0).ColumnSpan = 2;
            this.fpSpread1.Sheets[0].Cells.Get(1, 7).Value = "1 Year";
            this.fpSpread1.Sheets[0].Cells.Get(1, 8).Value = "3 Years";
            this.fpSpread1.Sheets[0].Cells.Get(1, 9).Value = "5 Years";
            this.fpSpread1.Sheets[0].Cells.Get(2, 4).Value = "Annualized Dividend Growth";
            this.fpSpread1.Sheets[0].Cells.Get(2, 4).ColumnSpan = 3;
            this.fpSpread1.Sheets[0].Cells.Get(3, 4).Value = "Number of Dividend Increases";
            this.fpSpread1.Sheets[0].Cells.Get(3, 4).ColumnSpan = 3;
            this.fpSpread1.Sheets[0].Cells.Get(2, 10).Value = "Indicated Annual Dividend";
            this.fpSpread1.Sheets[0].Cells.Get(2, 10).ColumnSpan = 2;
            this.fpSpread1.Sheets[0].Cells.Get(3, 10).Value = "Indicated Yield";
            this.fpSpread1.Sheets[0].Cells.Get(3, 10).ColumnSpan = 2;
            this.fpSpread1.Sheets[0].Cells.Get(4, 0).Value = "Fiscal Quarter";
            this.fpSpread1.Sheets[0].Cells.Get(4, 3).Value = "% Chg";
            this.fpSpread1.Sheets[0].Cells.Get(4, 5).Value = "% Chg";
            this.fpSpread1.Sheets[0].Cells.Get(4, 7).Value = "% Chg";
            this.fpSpread1.Sheets[0].Cells.Get(4, 9).Value = "% Chg";
            this.fpSpread1.Sheets[0].Cells.Get(4, 11).Value = "% Chg";
            this.fpSpread1.Sheets[0].Cells.Get(6, 0).Value = "   Ex-Dividend Date";
            this.fpSpread1.Sheets[0].Cells.Get(8, 0).Value = "   Ex-Dividend Date";
            this.fpSpread1.Sheets[0].Cells.Get(10, 0).Value = "   Ex-Dividend Date";
            this.fpSpread1.Sheets[0].Cells.Get(12, 0).Value = "   Ex-Dividend Date";
            this.fpSpread1.Sheets[0].Cells.Get(13, 0).Value = "Annual Dividend";
            this.fpSpread1.Sheets[0].Cells.Get(14, 0).Value = "Dividend Yield";
            this.fpSpread1.Sheets[0].Cells.Get(15, 0).Value = "Payout Ratio";
            this.fpSpread1.Sheets[0].Cells.Get(16, 0).Value = "Payout / Free Cash Flow";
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
