// Designer code of PriceEarningsAndStatistic, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout: the grid in the panel that panelLeft_Resize sizes it in, with the captions of the cells the code fills).
using FarPoint.Win.Spread;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using System.ComponentModel;

namespace DorteRo.CustomViewParts.PriceEarningsAndStatistic
{
    partial class PriceEarningsAndStatistic
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelPad = new System.Windows.Forms.Panel();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            this.panelLeft = new System.Windows.Forms.Panel();
            this.fpSpreadPriceEPS = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadPriceEPS_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.SuspendLayout();
            this.fpSpreadPriceEPS_Sheet1.RowCount = 10;
            this.fpSpreadPriceEPS_Sheet1.ColumnCount = 9;
            this.fpSpreadPriceEPS_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadPriceEPS_Sheet1.RowHeader.Visible = false;
            this.fpSpreadPriceEPS_Sheet1.Columns.Default.Width = 80F;
            this.fpSpreadPriceEPS_Sheet1.Columns.Get(0).Width = 150F;
            this.fpSpreadPriceEPS_Sheet1.Columns.Get(6).Width = 200F;
            this.fpSpreadPriceEPS_Sheet1.Rows.Default.Height = 24F;
            this.fpSpreadPriceEPS_Sheet1.Cells.Get(0, 0).Value = "Price";
            this.fpSpreadPriceEPS_Sheet1.Cells.Get(0, 2).Value = "Last";
            this.fpSpreadPriceEPS_Sheet1.Cells.Get(0, 3).Value = "Chg";
            this.fpSpreadPriceEPS_Sheet1.Cells.Get(0, 6).Value = "Earnings Per Share";
            this.fpSpreadPriceEPS_Sheet1.Cells.Get(1, 6).Value = "   Last Fiscal Year";
            this.fpSpreadPriceEPS_Sheet1.Cells.Get(2, 6).Value = "   Current Fiscal Year Estimate";
            this.fpSpreadPriceEPS_Sheet1.Cells.Get(3, 6).Value = "   Next Fiscal Year Estimate";
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadPriceEPS.Sheets.Add(this.fpSpreadPriceEPS_Sheet1);
            this.panelLeft.Resize += this.panelLeft_Resize;
            this.panelLeft.Controls.Add(this.fpSpreadPriceEPS);
            this.panelPad.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelPad);
            this.Name = "PriceEarningsAndStatistic";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
