using DorteRo.BaseControls;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Steema.TeeChart;
using System.Data;
using DorteRo.commonManagement;

namespace DorteRo.Financials.Statements.FinancialStatements
{
    // The tabs, the chart menu handlers and the clearing and filling of the spread, as in the sibling statement views (FinancialStatements, FinancialRatioStatements).
    public partial class ValuationRatioFinancialStatements : BaseHolderControl
    {
        private void InitTabsView(string initStateKey)
        {
            FinancialRatioStatements.FinancialRatioStatements.InitTabsView(initStateKey, buttonIncome, buttonBalance, buttonCach, buttonFinancial, buttonValuation, buttonEPSReconciliation);
        }

        private void barToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bar1.Active == false)
            {
                if (GetScale() != TypeOfScale.isLinear)
                    scaleToolStripMenuItem_Click(sender, e);

                line1.Active = false;
                bar1.Active = true;
                this.barToolStripMenuItem.Text = "As Line";
            }
            else
            {
                line1.Active = true;
                bar1.Active = false;
                this.barToolStripMenuItem.Text = "As Bar";
            }
        }

        /// <summary>
        /// Scales the tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            topChart.Axes.Left.Automatic = true;
            if (GetScale() == TypeOfScale.isLinear)
            {
                if (bar1.Active)
                {
                    barToolStripMenuItem_Click(sender, e);
                }

                SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }
        }

        /// <summary>
        /// Handles the Click event of the setHistoryBaseDateToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

            if (toolStripMenuItem != null)
            {
                string interval = FinancialRatioStatements.FinancialRatioStatements.CheckHistoryItem(toolStripMenuItem, fiscalYearsEnd, rbAnnual.Checked);
                CommonFunctions.SetTimeIncrement(topChart, frequency);
                InitHistoryForChart(interval);
            }
        }

        private void fpSpreadTitle_Resize(object sender, EventArgs e)
        {
            int widthSheet = fpSpreadTitle.Width;
            if (widthSheet > 644)
            {
                int resWidth = widthSheet - 644;
                fpSpreadTitle.Sheets[0].Columns[1].Width = 167 + resWidth;
            }
            else
            {
                fpSpreadTitle.Sheets[0].Columns[1].Width = 167;
            }
        }

        /// <summary>
        /// Removes the statement rows and period columns; the three header rows and the three
        /// title columns stay.
        /// </summary>
        private void ClearSpread()
        {
            fpSpread1.Sheets[0].RowCount = 3;
            fpSpread1.Sheets[0].ColumnCount = 3;
        }

        /// <summary>
        /// Shows the lines once their data are in (the cell name is the fake header cell the
        /// request descriptions use).
        /// </summary>
        private void correctTopView(string cellName)
        {
            FillSpread();
        }

        private void FillSpread()
        {
            FinancialRatioStatements.FinancialRatioStatements.FillStatementSpread(fpSpread1, dataContainer, rbAnnual.Checked, rbDescendingDate.Checked, 0);
        }

        /// <summary>
        /// The dates and values of one line for the chosen period type, as they came from the
        /// server (the float chart draws them).
        /// </summary>
        private void PrepereCalculationLikeDataRows(out DataRow[] arrDate, out DataRow[] arrValue, int index)
        {
            StatmentLineDataContainer line = rbAnnual.Checked ? dataContainer.dataA[index] : dataContainer.dataQ[index];
            arrDate = line.responseDate;
            arrValue = line.responseValue;
        }
    }
}
