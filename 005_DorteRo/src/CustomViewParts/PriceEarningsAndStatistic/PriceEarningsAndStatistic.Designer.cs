// Designer code of PriceEarningsAndStatistic, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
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
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.fpSpreadPriceEPS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadPriceEPS.Sheets.Add(this.fpSpreadPriceEPS_Sheet1);
            this.panelLeft.Resize += this.panelLeft_Resize;
            this.panelPad.Controls.Add(this.panelLeft);
            this.panelPad.Controls.Add(this.fpSpreadPriceEPS);
            this.Controls.Add(this.panelPad);
            this.Name = "PriceEarningsAndStatistic";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
