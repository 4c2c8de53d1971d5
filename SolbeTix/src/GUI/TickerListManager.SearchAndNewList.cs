/*
 * Manages the new-list side of the ticker list form and its universe search grid, using
 * Infragistics grids. The search grid (ultraGridFull) shows SearchTickerList, which is filled from
 * the parent form's full, ETF, MF or cash table depending on typesComboBox. It is filtered from
 * the typed text by a single condition whose direction follows the active sort indicator. The new
 * list (ultraGridNew, bound to dataTableNew) gains rows through addButton_Click after the ticker
 * is resolved and validated. It loses them through a "ticker IN (...)" expression handed to
 * RemoveGroupOfTickers, or all at once through the clear button. PrepereWrapers turns every
 * dataTableNew row into a PortfolioLineWraper in CommonFunctions.importList. Edits set
 * listHasBeenModified, which CheckForModification reads before asking whether to save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using SolbeTix.Management;

namespace SolbeTix.GUI
{
    public partial class TickerListManager : Form
    {


        /// <summary>
        /// Removes either every selected row or, when none is selected, the active row. Each
        /// removed row is named by its cell at position 3, wrapped in single quotes, inside one
        /// filter expression. Afterwards the row at the old first index becomes active, pulled back
        /// to the last row when it no longer exists.
        /// </summary>
        private void removeCurrentFromNewListButton_Click(object sender, EventArgs e)
        {
            if (ultraGridNew.Selected.Rows.Count > 0)
            {
                // Captured before removal, because after RemoveGroupOfTickers the selected rows no
                // longer exist to read an index from.
                int firstRowIndex = ultraGridNew.Selected.Rows[0].Index;

                UltraGridRow currentRow = null;

                StringBuilder sb = new StringBuilder();

                sb.Append("ticker IN ( ");

                // Each ticker is followed by a comma or, for the last one, the closing bracket;
                // selecting "AAA" and "BBB" yields "ticker IN ( 'AAA', 'BBB' )".
                for (int i = 0; i < ultraGridNew.Selected.Rows.Count; i++)
                {
                    currentRow = ultraGridNew.Selected.Rows[i];

                    sb.Append("'"+currentRow.Cells[3].Text + "'");

                    if (i < ultraGridNew.Selected.Rows.Count - 1)
                    {
                        sb.Append(", ");
                    }
                    else
                    {
                        sb.Append(" )");
                    }
                }

                RemoveGroupOfTickers(sb.ToString());

                // Button states are refreshed only after the rows are gone, so they reflect the
                // shorter list.
                SetEnabledToActionButtons();

                if (ultraGridNew.Rows.Count > 0)
                {
                    // Clamps to the new end of the list: removing row 4 from five rows leaves
                    // four, 4 is not below 4, so row 3 becomes active.
                    firstRowIndex = firstRowIndex < ultraGridNew.Rows.Count ? firstRowIndex : ultraGridNew.Rows.Count - 1;
                    ultraGridNew.ActiveRow = ultraGridNew.Rows[firstRowIndex];
                }
            }
            else if (ultraGridNew.ActiveRow != null)
            {
                // Fallback for a focused row that is not selected; it builds the same expression
                // with a single quoted ticker, such as "ticker IN ( 'AAA' )".
                int firstRowIndex = ultraGridNew.ActiveRow.Index;

                StringBuilder sb = new StringBuilder();

                sb.Append("ticker IN ( ");
                sb.Append("'" + ultraGridNew.ActiveRow.Cells[3].Text + "'");

                sb.Append(" )");

                RemoveGroupOfTickers(sb.ToString());

                SetEnabledToActionButtons();

                if (ultraGridNew.Rows.Count > 0)
                {
                    firstRowIndex = firstRowIndex < ultraGridNew.Rows.Count ? firstRowIndex : ultraGridNew.Rows.Count - 1;
                    ultraGridNew.ActiveRow = ultraGridNew.Rows[firstRowIndex];
                }
            }

        }

        /// <summary>
        /// Empties the whole new list, restores the bare " List" caption and marks the list as
        /// modified so that CheckForModification can still prompt. Focus then returns to the
        /// portfolio name box.
        /// </summary>
        private void clearNewListButton_Click(object sender, EventArgs e)
        {
            dataTableNew.Rows.Clear();
            // Commits the table after the clear, so no pending change state remains on it.
            dataTableNew.AcceptChanges();
            ultraGridNew.Text = " List";

            listHasBeenModified = true;
            SetEnabledToActionButtons();
            textBoxPortfolioName.Focus();

        }

        /// <summary>
        /// Rebuilds CommonFunctions.importList with one wrapper per dataTableNew row, in row order.
        /// Every wrapper gets the same group, subgroup, cleaned portfolio code, empty client name
        /// and the form's current snapshot date. Numeric columns that hold DBNull become
        /// double.NaN. String columns that hold DBNull are left unassigned, and the ones that are
        /// set have each apostrophe replaced by a space.
        /// </summary>
        private void PrepereWrapers(string groupName, string subGroupName, string portfolioCode)
        {
            // Cleared first so that keys restart at 0 and no wrapper from an earlier call survives
            // next to the new ones.
            CommonFunctions.importList.Clear();

            for (int i = 0; i < dataTableNew.Rows.Count; i++)
            {
                PortfolioLineWraper shell = new PortfolioLineWraper();

                shell.GroupName = groupName;
                shell.SubGroupName = subGroupName;
                shell.ClientName = "";
                shell.PortfolioCode = CommonFunctions.ClearAccountCode(portfolioCode);

                string currentDate = currentDateOfSnapShot;

                shell.DateOfSnapShot = currentDate;

                // The cast needs the column to hold a string whenever it is not DBNull; the same
                // holds for every string column read below.
                if (!(dataTableNew.Rows[i]["LastPurchaseDate"] is DBNull))
                {
                    shell.LastPurchaseDate = (string)dataTableNew.Rows[i]["LastPurchaseDate"];
                }

                // TickerOriginal wins whenever it is present; a row with Ticker "X" and
                // TickerOriginal "Y" is exported as "Y".
                string tmpTicker = (string)dataTableNew.Rows[i]["Ticker"];
                if (!(dataTableNew.Rows[i]["TickerOriginal"] is DBNull))
                {
                    tmpTicker = (string)dataTableNew.Rows[i]["TickerOriginal"];
                }
                // A ticker typed as "O'X" is exported as "O X".
                shell.Ticker = tmpTicker.Replace("'", " ");

                string tmpTickerType = null;
                if (!(dataTableNew.Rows[i]["SecurityTypeCode"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["SecurityTypeCode"];
                    shell.SecurityTypeCode = tmpTickerType.Replace("'", " ");
                }

                // tmpTickerType is reused as a scratch string for every text column from here on.
                // SecurityName defaults to an empty string, so the Replace call below always has a
                // string to work on even when both name columns are DBNull.
                tmpTickerType = dataTableNew.Rows[i]["SecurityName"] is DBNull ? string.Empty : (string)dataTableNew.Rows[i]["SecurityName"];
                if (!(dataTableNew.Rows[i]["SecurityNameOriginal"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["SecurityNameOriginal"];
                }
                shell.SecurityName = tmpTickerType.Replace("'", " ");

                // NaN marks a missing number. Values that are present must be boxed doubles, or
                // the cast throws InvalidCastException.
                shell.Shares = dataTableNew.Rows[i]["Shares"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["Shares"];
                shell.CostBasisPerShare = dataTableNew.Rows[i]["CostBasisPerShare"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["CostBasisPerShare"];
                shell.CostBasisTotal = dataTableNew.Rows[i]["CostBasisTotal"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["CostBasisTotal"];
                shell.QuarterlyTimeWeightedReturn = dataTableNew.Rows[i]["QuarterlyTimeWeightedReturn"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["QuarterlyTimeWeightedReturn"];
                shell.QuarterlyWeights = dataTableNew.Rows[i]["QuarterlyWeights"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["QuarterlyWeights"];
                shell.MonthlyTimeWeightedReturn = dataTableNew.Rows[i]["MonthlyTimeWeightedReturn"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["MonthlyTimeWeightedReturn"];
                shell.MonthlyWeights = dataTableNew.Rows[i]["MonthlyWeights"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["MonthlyWeights"];
                shell.DailyTimeWeightedReturn = dataTableNew.Rows[i]["DailyTimeWeightedReturn"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["DailyTimeWeightedReturn"];
                shell.DailyWeightsPercentAsset = dataTableNew.Rows[i]["DailyWeightsPercentAsset"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["DailyWeightsPercentAsset"];
                shell.YTDTimeWeightedReturns = dataTableNew.Rows[i]["YTDTimeWeightedReturns"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["YTDTimeWeightedReturns"];
                shell.YTDWeights = dataTableNew.Rows[i]["YTDWeights"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["YTDWeights"];
                shell.QTDTimeWeightedReturns = dataTableNew.Rows[i]["QTDTimeWeightedReturns"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["QTDTimeWeightedReturns"];
                shell.QTDWeights = dataTableNew.Rows[i]["QTDWeights"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["QTDWeights"];
                shell.MTDTimeWeightedReturns = dataTableNew.Rows[i]["MTDTimeWeightedReturns"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["MTDTimeWeightedReturns"];
                shell.MTDWeights = dataTableNew.Rows[i]["MTDWeights"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["MTDWeights"];

                // CUSIP is copied as is, without the apostrophe replacement used for the other
                // text columns.
                if (!(dataTableNew.Rows[i]["SecurityCUSIP"] is DBNull))
                {
                    shell.SecurityCUSIP = (string)dataTableNew.Rows[i]["SecurityCUSIP"];
                }

                if (!(dataTableNew.Rows[i]["SecurityTypeCode"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["SecurityTypeCode"];
                    shell.SecurityTypeCode = tmpTickerType.Replace("'", " ");
                }

                if (!(dataTableNew.Rows[i]["Split_ExDate"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["Split_ExDate"];
                    shell.Split_ExDate = tmpTickerType.Replace("'", " ");
                }

                if (!(dataTableNew.Rows[i]["Split_Factor"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["Split_Factor"];
                    shell.Split_Factor = tmpTickerType.Replace("'", " ");
                }

                shell.IRR = dataTableNew.Rows[i]["IRR"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["IRR"];
                shell.AverageCapitalBase = dataTableNew.Rows[i]["AverageCapitalBase"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["AverageCapitalBase"];
                shell.RealizedGainorLoss = dataTableNew.Rows[i]["RealizedGainorLoss"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["RealizedGainorLoss"];
                shell.UnrealizedGainorLoss = dataTableNew.Rows[i]["UnrealizedGainorLoss"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["UnrealizedGainorLoss"];
                shell.InterestPlusDividends = dataTableNew.Rows[i]["InterestPlusDividends"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["InterestPlusDividends"];
                shell.Price = dataTableNew.Rows[i]["Price"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["Price"];
                shell.DividendRate = dataTableNew.Rows[i]["DividendRate"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["DividendRate"];
                shell.BeginningMarketValue = dataTableNew.Rows[i]["BeginningMarketValue"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["BeginningMarketValue"];
                shell.EndingMarketValue = dataTableNew.Rows[i]["EndingMarketValue"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["EndingMarketValue"];
                shell.RealizedGainToLossPerc = dataTableNew.Rows[i]["RealizedGainToLossPerc"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["RealizedGainToLossPerc"];
                shell.UnrealizedGainToLossPerc = dataTableNew.Rows[i]["UnrealizedGainToLossPerc"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["UnrealizedGainToLossPerc"];
                shell.SumOfAdditionalPurchases = dataTableNew.Rows[i]["SumOfAdditionalPurchases"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["SumOfAdditionalPurchases"];
                shell.SumOfWithdrawSales = dataTableNew.Rows[i]["SumOfWithdrawSales"] is DBNull ? double.NaN : (double)dataTableNew.Rows[i]["SumOfWithdrawSales"];

                if (!(dataTableNew.Rows[i]["SecurityTypeDescription"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["SecurityTypeDescription"];
                    shell.SecurityTypeDescription = tmpTickerType.Replace("'", " ");
                }

                if (!(dataTableNew.Rows[i]["SecurityTypeGroup"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["SecurityTypeGroup"];
                    shell.SecurityTypeGroup = tmpTickerType.Replace("'", " ");
                }

                if (!(dataTableNew.Rows[i]["IndustryGroup"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["IndustryGroup"];
                    shell.IndustryGroup = tmpTickerType.Replace("'", " ");
                }

                if (!(dataTableNew.Rows[i]["IndustrySector"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["IndustrySector"];
                    shell.IndustrySector = tmpTickerType.Replace("'", " ");
                }

                if (!(dataTableNew.Rows[i]["AssetClass"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["AssetClass"];
                    shell.AssetClass = tmpTickerType.Replace("'", " ");
                }

                if (!(dataTableNew.Rows[i]["FirstPurchaseDate"] is DBNull))
                {
                    tmpTickerType = (string)dataTableNew.Rows[i]["FirstPurchaseDate"];
                    shell.FirstPurchaseDate = tmpTickerType.Replace("'", " ");
                }

                // The key is the count before adding, so the rows get keys 0, 1, 2 and so on in
                // table order.
                CommonFunctions.importList.Add(CommonFunctions.importList.Count, shell);
            }
        }

        /// <summary>
        /// Accepts the dialog unless weights mode is on and the grid's DailyWeightsPercentAsset
        /// summary is above 100. Weights of 60 and 45 sum to 105 and are rejected with the form
        /// kept open; a sum of exactly 100.0 passes.
        /// </summary>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            if (rbTickersWeight.Checked && Convert.ToDouble(ultraGridNew.Rows.SummaryValues["DailyWeightsPercentAsset"].Value) > 100.0)
            {
                MessageBox.Show("Sum of weights can not be more than 100.00.", "Portfolio Monitor",
            MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }
            // Commits any cell still being edited to dataTableNew before the dialog result is set
            // and the form closes.
            ultraGridNew.UpdateData();
            DialogResult = DialogResult.OK;

            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true only when the user answers Yes. The prompt appears only if the form is not
        /// in the viewEditConsolidate state, the selected snapshot date counts as a manual model
        /// date, the list has been modified, and it still has at least one row. An empty list or a
        /// No answer gives false.
        /// </summary>
        private bool CheckForModification()
        {
            bool result = false;
            if (State != InternalState.viewEditConsolidate && CommonFunctions.ThisIsManualModelSnapShotDate(comboBoxListOfSnapshotDates.Text) && listHasBeenModified)
            {
                if (dataTableNew.Rows.Count > 0)
                {
                    if (MessageBox.Show("Do you want to save the changes to account?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Points the form's full, MF and ETF universe tables at the parent's. The cash table is
        /// not held here; InitSearchByCombobox reads it from parent each time.
        /// </summary>
        private void loadUniversLists()
        {
            this.dataTableFull = parent.dataTableFull;

            this.dataTableMF = parent.dataTableMF;
            this.dataTableETF = parent.dataTableETF;
        }

        /// <summary>
        /// Resets the search to the first type entry and refills the universe grid. enableEvent
        /// stays false while SelectedIndex is set and the grid is filled, and is restored at the
        /// end.
        /// </summary>
        public void InitSearch()
        {
            enableEvent = false;
            typesComboBox.SelectedIndex = 0;
            InitSearchByCombobox();
            SelectFirstRow();
            enableEvent = true;
        }

        /// <summary>
        /// Same reset as InitSearch, except that a portfolio name holding only whitespace is
        /// emptied first.
        /// </summary>
        public void InitSearchByFullPortfolioList()
        {
            if (textBoxPortfolioName.Text.Trim().Length == 0)
            {
                textBoxPortfolioName.Text = String.Empty;
            }

            enableEvent = false;
            typesComboBox.SelectedIndex = 0;
            InitSearchByCombobox();
            SelectFirstRow();
            enableEvent = true;
        }

        /// <summary>
        /// Picks the source table from the combo index: 1 gives ETF, 2 gives MF and 3 gives the
        /// parent's cash table. Any other index, including 0, uses the full table, which is also
        /// the only source read with longName set. The type word is passed on for the grid title.
        /// </summary>
        public void InitSearchByCombobox()
        {
            bool longName = false;
            string ticker = string.Empty;
            DataRow[] rows = null;
            string tickerType = "companies";

            switch (typesComboBox.SelectedIndex)
            {
                default:
                    longName = true;
                    rows = dataTableFull.Select(ticker);
                    tickerType = "companies";
                    break;
                case 1:
                    rows = dataTableETF.Select();
                    tickerType = "funds";
                    break;
                case 2:
                    rows = dataTableMF.Select();
                    tickerType = "funds";
                    break;
                case 3:
                    rows = parent.dataTableCash.Select();

                    tickerType = "cash";
                    break;
            }

            FillSearchTable(rows, true, tickerType, longName);
        }

        /// <summary>
        /// Copies column 0 of each source row as the ticker. The name comes from column 7 when
        /// longName is set and from column 1 otherwise. With clear set to false the rows would be
        /// appended to those already present. The title is rewritten afterwards so its count
        /// includes every row in SearchTickerList.
        /// </summary>
        private void FillSearchTable(DataRow[] rows, bool clear, string partOfTitle, bool longName)
        {
            ultraGridFull.PerformLayout();
            if (clear)
            {
                SearchTickerList.Rows.Clear();
            }

            for (int i = 0; i < rows.Length; i++)
            {
                DataRow dataRowNew = SearchTickerList.NewRow();

                dataRowNew[0] = rows[i][0];
                if (longName)
                {
                    dataRowNew[1] = rows[i][7];
                }
                else
                {
                    dataRowNew[1] = rows[i][1];
                }

                SearchTickerList.Rows.Add(dataRowNew);
            }

            // Passing true makes the grid perform its layout once the rows have been added.
            ultraGridFull.ResumeLayout(true);

            SetTitleOnSearchGrid(partOfTitle);
        }

        /// <summary>
        /// Three fund rows give the caption " Universe list: ( 3 funds )".
        /// </summary>
        private void SetTitleOnSearchGrid(string partOfTitle)
        {
            ultraGridFull.Text = String.Format(" Universe list: ( {0} {1} )", SearchTickerList.Rows.Count, partOfTitle);
        }

        /// <summary>
        /// Keeps a sort indicator on only one of the Ticker and Company columns, chosen by the
        /// search option (index 0 means Ticker). The chosen column defaults to ascending when it
        /// has no indicator, and an existing descending indicator is kept. The filter builders read
        /// this indicator to choose their comparison direction.
        /// </summary>
        private void InitIndicators(UltraGridBand band)
        {
            if (ultraOptionSet2.CheckedIndex == 0)
            {
                band.Columns["Company"].SortIndicator = SortIndicator.None;
                if (band.Columns["Ticker"].SortIndicator == SortIndicator.None)
                {
                    band.Columns["Ticker"].SortIndicator = SortIndicator.Ascending;
                }
            }
            else
            {
                band.Columns["Ticker"].SortIndicator = SortIndicator.None;
                if (band.Columns["Company"].SortIndicator == SortIndicator.None)
                {
                    band.Columns["Company"].SortIndicator = SortIndicator.Ascending;
                }
            }
        }

        /// <summary>
        /// Ticker searches are forced to upper case and company searches keep the typed casing. The
        /// search text is emptied so an old term is not applied to the other column, and the sort
        /// indicators are reset to match the new mode.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            if (ultraOptionSet2.CheckedIndex == 0)
            {
                SearchTextBox.CharacterCasing = CharacterCasing.Upper;
            }
            else
            {
                SearchTextBox.CharacterCasing = CharacterCasing.Normal;
            }

            UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
            SearchTextBox.Text = String.Empty;

            InitIndicators(band);
        }

        /// <summary>
        /// Reapplies the filter, then activates the first row shown in the scroll region and makes
        /// it the only selected row. The null check covers a filter that leaves no row visible.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            SynchronizeToFullList();

            ultraGridFull.ActiveRow = ultraGridFull.ActiveRowScrollRegion.FirstRow;

            if (ultraGridFull.ActiveRow != null)
            {
                ultraGridFull.ActiveRow.Selected = true;
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { ultraGridFull.ActiveRow });
            }
        }

        private void tickerTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so pressing Enter in the ticker box works the same as the Add
            // button.
            if (e.KeyChar == 13)
            {
                addButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Filters are cleared on every call, so at most one condition is ever active. Text that is
        /// empty or only whitespace leaves the universe list unfiltered. Option 0 filters the
        /// Ticker column and any other option filters Company.
        /// </summary>
        private void SynchronizeToFullList()
        {
            FilterCondition fc = null;
            UltraGridBand band = ClearFilters();

            band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            if (SearchTextBox.Text.Trim().Length != 0)
            {
                if (ultraOptionSet2.CheckedIndex == 0)
                {
                    fc = SysnchronizeByTicker(fc, band, SearchTextBox.Text.Trim());
                }
                else
                {
                    fc = SinchronizeByCompany(fc, band, SearchTextBox.Text.Trim());
                }
            }
        }

        /// <summary>
        /// Resets the sort indicators before clearing, so a later filter's direction matches the
        /// column now in use.
        /// </summary>
        private UltraGridBand ClearFilters()
        {
            UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];

            InitIndicators(band);

            band.ColumnFilters.ClearAllFilters();
            return band;
        }

        //Add ByCompany filter to band
        private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
        {
            // In ascending order the filter keeps names at or after the typed text, so the visible
            // list starts where that text would sort. Typing "MA" hides "APEX" and keeps "MACRO"
            // and every later name. In descending order the filter keeps names at or before the
            // text instead.
            if (band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
            {
                fc = new FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.GreaterThanOrEqualTo, company);
            }
            else if (band.Columns["Company"].SortIndicator == SortIndicator.Descending)
            {
                fc = new FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.LessThanOrEqualTo, company);
            }

            band.ColumnFilters["Company"].FilterConditions.Add(fc);
            return fc;
        }

        //Add by ticker filter to band
        private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker)
        {
            // Same rule on the Ticker column: typing "G" in ascending order hides "F" tickers, so
            // the first visible row, which SearchTextBox_TextChanged then activates, is the first
            // ticker sorting at or after "G".
            if (band.Columns["Ticker"].SortIndicator == SortIndicator.Ascending)
            {
                fc = new FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.GreaterThanOrEqualTo, ticker);
            }
            else if (band.Columns["Ticker"].SortIndicator == SortIndicator.Descending)
            {
                fc = new FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.LessThanOrEqualTo, ticker);
            }

            band.ColumnFilters["Ticker"].FilterConditions.Add(fc);
            return fc;
        }

        /// <summary>
        /// Adds the typed ticker to the new list. Apostrophes become spaces. GetTickerInformation
        /// may rewrite ticker, row and companyName through its ref parameters and returns the
        /// ticker's category. tickerOriginal keeps the text as typed. An unknown ticker stops
        /// everything with an error message. A duplicate is reported and located in the grid
        /// instead of being added.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            string ticker = tickerTextBox.Text.Trim().Replace("'", " ");
            DataRow row = null;
            string companyName = string.Empty;
            string tickerOriginal = ticker;


            CommonFunctions.TypeOfPortfoliosTicker tickerType = CommonFunctions.GetTickerInformation(ref ticker, ref row, tickerOriginal, ref companyName, dataTableMF, dataTableETF, dataTableFull, parent.dataTableCash);


            DataRow[] foundRows = null;

            #region check if ticker is in System

            // On failure the method returns before SetEnabledToActionButtons, leaving the list and
            // the buttons as they were.
            bool TickerInSystem = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);

            if (!TickerInSystem)
            {
                string strMessage = String.Format("Stock {0} is not in system, if you believe the ticker is correct\r\n" +
                    "please contact Customer Support (800-555-0100), or if you are\r\n" +
                    "          not sure of the ticker use the \"Ticker Look Up\".", ticker);

                MessageBox.Show(strMessage, "Portfolio Monitor",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            #endregion

            // Cash entries are looked up and stored under the text as typed, while every other
            // category uses the resolved ticker.
            if (tickerType == CommonFunctions.TypeOfPortfoliosTicker.cash)
            {
                foundRows = dataTableNew.Select(" ticker = '" + tickerOriginal + "'");
            }
            else
            {
                foundRows = dataTableNew.Select(" ticker = '" + ticker + "'");
            }

            // A result with no rows means the ticker is new to the list.
            if (foundRows != null && foundRows.Length == 0)
            {
                DataRow dataRowNew = dataTableNew.NewRow();

                if (tickerType == CommonFunctions.TypeOfPortfoliosTicker.cash)
                {
                    dataRowNew["Ticker"] = tickerOriginal;
                }
                else
                {
                    dataRowNew["Ticker"] = ticker;
                }

                dataRowNew["SecurityName"] = companyName;
                // The stored snapshot date is currentDateOfSnapShot passed through the conversion
                // from the new format to the old one.
                dataRowNew["DateOfSnapShot"] = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(currentDateOfSnapShot);

                // Each known category gets its label, and any other category value is stored as
                // "Custom".
                switch (tickerType)
                {
                    case CommonFunctions.TypeOfPortfoliosTicker.mutualFunds:
                        dataRowNew["TickerType"] = "MF";
                        break;
                    case CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds:
                        dataRowNew["TickerType"] = "ETF";
                        break;
                    case CommonFunctions.TypeOfPortfoliosTicker.individualCompanies:
                        dataRowNew["TickerType"] = "Stock";
                        break;
                    case CommonFunctions.TypeOfPortfoliosTicker.cash:
                        dataRowNew["TickerType"] = "Cash";
                        break;
                    default:
                        dataRowNew["TickerType"] = "Custom";
                        break;
                }

                dataTableNew.Rows.Add(dataRowNew);

                // The grid's last row is taken as the row just added, is made active and is opened
                // for editing straight away.
                UltraGridRow row2 = ultraGridNew.GetRow(ChildRow.Last);
                ultraGridNew.ActiveRow = row2;
                ultraGridNew.PerformAction(UltraGridAction.EnterEditMode);

                listHasBeenModified = true;

                // The box is emptied and focused again so the next ticker can be typed at once.
                tickerTextBox.Text = String.Empty;
                tickerTextBox.Select();

            }
            else
            {
                // When the resolved ticker differs from the typed one, both are shown, so the user
                // sees which existing entry their input matched.
                if (tickerOriginal == ticker)
                {
                    MessageBox.Show("Account already includes ticker: " + ticker.ToUpper() + ".", "Portfolio Monitor",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Account already includes ticker: " + ticker.ToUpper() + ".\r\nWhich corresponds to ticker: " + tickerOriginal.ToUpper() + ".", "Portfolio Monitor",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                tickerTextBox.SelectAll();
                UltraGridRow existingRow = null;
                // Walks the grid deselecting rows until the first row whose cell at position 0
                // equals the resolved ticker, then stops.
                for (int i = 0; i < ultraGridNew.Rows.Count; i++)
                {
                    ultraGridNew.Rows[i].Selected = false;
                    if (ultraGridNew.Rows[i].Cells[0].Text == ticker)
                    {
                        existingRow = ultraGridNew.Rows[i];
                        break;
                    }
                }
                // The matching row is activated and selected, and then the grid's LastRowInGrid
                // action is performed.
                if (existingRow != null)
                {
                    ultraGridNew.ActiveRow = existingRow;
                    existingRow.Selected = true;
                    ultraGridNew.PerformAction(UltraGridAction.LastRowInGrid);
                }

            }

            // Reached after both a new row and a duplicate, so button states reflect the list
            // after either path.
            SetEnabledToActionButtons();

        }

        /// <summary>
        /// Empty search text is what SynchronizeToFullList treats as having no filter.
        /// </summary>
        private void clearFilterButton_Click(object sender, EventArgs e)
        {
            SearchTextBox.Text = String.Empty;
        }

    }
}
