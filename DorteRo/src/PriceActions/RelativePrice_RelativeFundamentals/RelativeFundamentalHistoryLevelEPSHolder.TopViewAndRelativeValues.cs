/*
 * Builds and maintains the top chart's series: actual and consensus values for the ticker, the
 * comparison instrument and their relative line, each read from requestManager as parallel date
 * ("D") and value ("V") row arrays. correctTopView fills the absolute and benchmark lines for one
 * cell at a time. CalculateRelativeValues pairs ticker rows with comparison rows into DataTables,
 * which FillRelativeLines turns into line3, line9 and line11. DisplayCorrectPresentation then
 * picks the visible lines for holderTopState, and DoLagging shifts the plotted points by one year.
 * The compare-cell pass of correctTopView reads line4 as the ticker pass left it, and reads line3
 * and line11 as FillRelativeLines left them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

using FarPoint.Win.Spread;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.Properties;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeFundamentalHistoryLevelEPSHolder : BaseHolderControl
    {
        /// <summary>
        /// Rebuilds the series owned by one cell, either the ticker or the comparison, from the
        /// cached responses. It also joins each consensus line onto the end of its actual line. Any
        /// exception is reported in a message box rather than rethrown.
        /// </summary>
        private void correctTopView(String cellName)
        {
            try
            {
                #region clear
                // Only the series owned by the given cell are cleared here, so series of the other
                // cell keep their points from an earlier call.
                switch (cellName)
                {
                    case PreferencesManager.TickerFakeCellName:
                        line1.Clear();
                        line4.Clear();
                        line5.Clear();
                        line6.Clear();
                        line7.Clear();
                        break;
                    case PreferencesManager.CompareFakeCellName:
                        line2.Clear();
                        line8.Clear();
                        line10.Clear();
                        // With no comparison instrument there is nothing to plot for the compare
                        // cell, so its lines and the relative lines are switched off. The header
                        // then names only the ticker, and the method returns before any data is
                        // fetched.
                        if (context.compareCode == "NONE")
                        {
                            line2.Active = false;
                            line3.Active = false;
                            line11.Active = false;
                            line8.Active = false;
                            line9.Active = false;
                            line10.Active = false;

                            // The code appends the ticker in parentheses only when the resolved
                            // name does not already contain it, so the header never shows the code
                            // twice.
                            String aName = CommonFunctions.GetTickerName(this.context.ticker);
                            if (!aName.Contains(this.context.ticker))
                                aName = String.Format("{0} ({1})", CommonFunctions.GetTickerName(this.context.ticker), this.context.ticker);
                            topChart.Header.Lines[1] = aName;
                            return;
                        }
                        break;
                }
                #endregion
                int i = 0;
                String dateInStr = null, valueInStr = null;
                DataRow[] dates = null, values = null;

                // These calls fetch the main series for this cell, keyed by keyFirstPart as both
                // group and name. The date array and the value array are read as parallel arrays
                // with matching indexes.
                dates = this.requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, cellName, "D");
                values = this.requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, cellName, "V");
                DataRow[] datesLine9 = null, valuesLine9 = null;

                // The close price for the same cell is fetched under the name "PriceClose".
                datesLine9 = this.requestManager.GetResponseByKey(this.keyFirstPart, "PriceClose", null, cellName, "D");
                valuesLine9 = this.requestManager.GetResponseByKey(this.keyFirstPart, "PriceClose", null, cellName, "V");


                switch (cellName)
                {
                    case PreferencesManager.TickerFakeCellName:
                        #region tkrFakeCell
                        #region Price
                        #region Close for Ticker
                        // Both arrays must be non-empty, otherwise the line stays cleared and
                        // DisplayCorrectPresentation hides it.
                        if (datesLine9.Length != 0 && valuesLine9.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData(this.line7, datesLine9, valuesLine9, false);
                        }
                        #endregion
                        #region Relative
                        if (dates.Length != 0 && values.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData(this.line1, dates, values, false);
                            // line5 is a copy of line1 with every Y multiplied by 10. For example,
                            // 2.5 is plotted as 25.
                            if (Settings.Default.ShowPriceToPerShareScale)
                            {
                                CommonFunctions.DisplayCompanyData(this.line5, dates, values, false);
                                for (i = 0; i < line5.YValues.Count; ++i)
                                {
                                    line5.YValues[i] *= 10;
                                }
                            }
                        }
                        #endregion
                        #endregion
                        #endregion
                        break;
                    case PreferencesManager.CompareFakeCellName:
                        #region cmpFakeCell
                        #region Price
                        #region Close for Benchmark
                        // For the benchmark, both price and main series are rescaled by
                        // ConvertToGrowthValuesStandartdTo100 before plotting. tempRows is sized
                        // to the value array it receives.
                        DataRow[] tempRows = null;
                        if (datesLine9.Length != 0 && valuesLine9.Length != 0)
                        {
                            tempRows = new DataRow[valuesLine9.Length];
                            CommonFunctions.ConvertToGrowthValuesStandartdTo100(datesLine9, valuesLine9, tempRows);
                            CommonFunctions.DisplayCompanyData(this.line8, datesLine9, tempRows, false);
                        }
                        #endregion
                        #endregion
                        #region Relative
                        if (dates.Length != 0 && values.Length != 0)
                        {
                            tempRows = new DataRow[values.Length];
                            CommonFunctions.ConvertToGrowthValuesStandartdTo100(dates, values, tempRows);
                            CommonFunctions.DisplayCompanyData(this.line2, dates, tempRows, false);
                        }
                        #endregion
                        #endregion
                        break;
                }

                // Consensus is drawn only when it is enabled and no custom end date is set.
                Boolean isConsensusActivated = ActivateConsensus();
                int indexCurrent = 0;
                int indexConsensus = 0;

                if (isConsensusActivated && !customEndDate)
                {
                    #region Consensus
                    dates = this.requestManager.GetConcensusResponseByKey(this.keyFirstPart, this.keyFirstPart, consensusName, cellName, "D");
                    values = this.requestManager.GetConcensusResponseByKey(this.keyFirstPart, this.keyFirstPart, consensusName, cellName, "V");

                    if (dates.Length != 0 && values.Length != 0)
                    {
                        int loopCount = dates.Length;
                        for (i = 0; i < loopCount; ++i)
                        {
                            // Rows are read as strings. Pairs that fail date or value validation
                            // are dropped instead of being plotted as zero.
                            dateInStr = (String)dates[i]["value"];
                            valueInStr = (String)values[i]["value"];

                            if (CommonFunctions.ValidateDate(dateInStr) && CommonFunctions.ValidateValue(valueInStr))
                            {
                                switch (cellName)
                                {
                                    case PreferencesManager.TickerFakeCellName:
                                        this.line4.Add(Convert.ToDateTime(dateInStr), Convert.ToDouble(valueInStr));
                                        if (Settings.Default.ShowPriceToPerShareScale)
                                        {
                                            // line6 receives the consensus values times 10,
                                            // matching the scaling of line5.
                                            this.line6.Add(Convert.ToDateTime(dateInStr), Convert.ToDouble(valueInStr) * 10);
                                        }
                                        break;
                                    case PreferencesManager.CompareFakeCellName:
                                        this.line10.Add(Convert.ToDateTime(dateInStr), Convert.ToDouble(valueInStr));
                                        break;
                                }
                            }
                        }
                        // Merge the first value of consensus with the last values of actual
                        switch (cellName)
                        {
                            case PreferencesManager.TickerFakeCellName:
                                // The merge runs only when actual values exist, because the last
                                // actual point is both the cut-off and the new first consensus
                                // point.
                                if (this.line1.YValues.Count > 0)
                                {
                                    indexCurrent = this.line1.YValues.Count-1;
                                    indexConsensus = this.line4.XValues.Count-1;
                                    // The loop walks backwards, so removing an entry never shifts
                                    // an index that has not been visited yet. Every consensus
                                    // point dated on or before the last actual point is removed.
                                    for (; indexConsensus >= 0; --indexConsensus)
                                    {
                                        if (this.line1.XValues[indexCurrent] >= this.line4.XValues[indexConsensus])
                                        {
                                            this.line4.XValues.RemoveAt(indexConsensus);
                                            this.line4.YValues.RemoveAt(indexConsensus);
                                        }
                                    }
                                    // Appending the last actual point makes the consensus line
                                    // start exactly where the actual line ends. The Add call
                                    // places it by X, so it is not required to be last in the
                                    // list.
                                    this.line4.Add(this.line1.XValues[indexCurrent], this.line1.YValues[indexCurrent]);

                                    if (Settings.Default.ShowPriceToPerShareScale)
                                    {
                                        indexConsensus = this.line6.XValues.Count - 1;
                                        for (; indexConsensus >= 0; --indexConsensus)
                                        {
                                            // indexCurrent comes from line1's count. This relies
                                            // on line5 being built from the same rows as line1, so
                                            // both lines hold the same number of points.
                                            if (this.line5.XValues[indexCurrent] >= this.line6.XValues[indexConsensus])
                                            {
                                                this.line6.XValues.RemoveAt(indexConsensus);
                                                this.line6.YValues.RemoveAt(indexConsensus);
                                            }
                                        }
                                        this.line6.Add(this.line5.XValues[indexCurrent], this.line5.YValues[indexCurrent]);
                                    }
                                }
                                break;
                            case PreferencesManager.CompareFakeCellName:
                                if (this.line2.YValues.Count > 0)
                                {
                                    indexCurrent = this.line2.YValues.Count-1;
                                    indexConsensus = this.line10.XValues.Count - 1;
                                    for (; indexConsensus >= 0; --indexConsensus)
                                    {
                                        if (this.line2.XValues[indexCurrent] >= this.line10.XValues[indexConsensus])
                                        {
                                            this.line10.XValues.RemoveAt(indexConsensus);
                                            this.line10.YValues.RemoveAt(indexConsensus);
                                        }
                                    }
                                    this.line10.Add(this.line2.XValues[indexCurrent], this.line2.YValues[indexCurrent]);
                                }
                                break;
                        }
                        #endregion
                    }
                    else
                    {
                        // If no consensus rows came back, the relative consensus line is cleared
                        // so no stale points remain.
                        this.line11.Clear();
                    }
                }
                #region Relative
                // This uses line3 and line11 as FillRelativeLines left them. It joins the relative
                // consensus line onto the last relative actual point in the same way as above.
                if (this.line11.XValues.Count > 0 && this.line3.XValues.Count > 0)
                {
                    indexCurrent = this.line3.YValues.Count - 1;
                    indexConsensus = this.line11.XValues.Count - 1;
                    for (; indexConsensus >= 0; --indexConsensus)
                    {
                        if (this.line3.XValues[indexCurrent] >= this.line11.XValues[indexConsensus])
                        {
                            this.line11.XValues.RemoveAt(indexConsensus);
                            this.line11.YValues.RemoveAt(indexConsensus);
                        }
                    }
                    // X and Y are read at the last index of line3, which is the same point as
                    // indexCurrent.
                    this.line11.Add(this.line3.XValues[this.line3.XValues.Count - 1], this.line3.YValues[this.line3.YValues.Count - 1]);
                }
                #endregion
               

                #region Merge Price and Consensus
                // For the compare cell, the benchmark consensus line is limited to the time span
                // of the ticker consensus line held in line4.
                if (cellName == PreferencesManager.CompareFakeCellName)
                {
                    // Merge the first value of consensus with the last values of actual
                        if (this.line4.XValues.Count > 0)
                        {
                            indexCurrent = this.line4.XValues.Count - 1;
                            // TeeChart stores X as a double. Utils.DateTime converts it back so
                            // whole days can be compared.
                            DateTime fromVal = Steema.TeeChart.Utils.DateTime(this.line4.XValues[indexCurrent]);

                            indexConsensus = this.line10.XValues.Count - 1;
                            for (; indexConsensus >= 0; --indexConsensus)
                            {
                                DateTime toVal = Steema.TeeChart.Utils.DateTime(this.line10.XValues[indexConsensus]);

                                int isEarlyBreak = DateTime.Compare(fromVal, toVal);
                                if (isEarlyBreak < 0)
                                {
                                    // Only points dated more than 20 days after the ticker's last
                                    // consensus point are removed. A point 15 days later is kept,
                                    // and one 30 days later is removed.
                                    if ((toVal - fromVal).TotalDays > 20)
                                    {
                                        this.line10.XValues.RemoveAt(indexConsensus);
                                        this.line10.YValues.RemoveAt(indexConsensus);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no ticker consensus there is nothing to align against, so the
                            // benchmark consensus line is cleared.
                            this.line10.Clear();
                        }
                    
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and swallowed. Any series already changed before
                // the failure keeps its partial state.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Calculate relative values by keys.
        /// </summary>
        private void CalculateRelativeValues()
        {
            // All three tables are reset first, so an input that yields nothing leaves null.
            // FillRelativeLineByKey treats null as an empty line.
            tblRelative = null;
            tblRelativeConsensus = null;
            tblPriceRelative = null;
            this.CalculateRelativeValuesByKeyAsIndex(this.keyFirstPart, this.keyFirstPart, null, out tblRelative);
            this.CalculateRelativeValuesByKeyAsIndex(this.keyFirstPart, "PriceClose", null, out tblPriceRelative);
            // The consensus table is computed under the same condition that correctTopView uses
            // for drawing consensus.
            if (this.needConsensusLine && !this.customEndDate)
            {
                this.CalculateRelativeValuesByKeyAsIndex(this.keyFirstPart, this.keyFirstPart, consensusName, out tblRelativeConsensus);
            }
        }

        /// <summary>
        /// Pairs each ticker date with the matching comparison date and stores, for every pair, the
        /// ratio of the two growth factors as a string. The result goes into a table cloned from
        /// the schema of the source rows. tableRelative stays null when either side has no data.
        /// </summary>
        private void CalculateRelativeValuesByKeyAsIndex(String group, String name, String consName, out DataTable tableRelative)
        {
            tableRelative = null;

            DataRow[] firtsCellDates = null;
            DataRow[] firtsCellValues = null;

            DataRow[] secondCellDates = null;
            DataRow[] secondCellValues = null;


            firtsCellDates = requestManager.GetResponseByKey(group, name, consName, PreferencesManager.TickerFakeCellName, "D");
            firtsCellValues = requestManager.GetResponseByKey(group, name, consName, PreferencesManager.TickerFakeCellName, "V");
            secondCellDates = requestManager.GetResponseByKey(group, name, consName, PreferencesManager.CompareFakeCellName, "D");
            secondCellValues = requestManager.GetResponseByKey(group, name, consName, PreferencesManager.CompareFakeCellName, "V");

            DataRow[] rowFirst = null;
            DataRow[] rowSecond = null;

            int cmpStartIndex = 0, tickerStartIndex = 0;
            int cmpEndIndex = 0, tickerEndIndex = 0;

            // The ticker value array and the comparison value array are not checked here for null.
            if (firtsCellDates != null && firtsCellDates.Length != 0 && firtsCellValues.Length != 0 && secondCellDates != null && secondCellDates.Length != 0)
            {
                // GetStartPeriods and GetEndPeriods set the index limits of the period the two
                // series share. tickerStartIndex and tickerEndIndex bound the loop below, and
                // cmpStartIndex seeds the search in the comparison rows.
                CommonFunctions.GetStartPeriods(firtsCellDates, secondCellDates, ref cmpStartIndex, ref tickerStartIndex);
                CommonFunctions.GetEndPeriods(firtsCellDates, secondCellDates, ref cmpEndIndex, ref tickerEndIndex);

                // Clone copies only the columns, so the new table holds the same "value" and
                // "dateOfValue" columns but no rows.
                tableRelative = firtsCellDates[0].Table.Clone();

                // ConvertToGrowthValues fills rowFirst and rowSecond position by position. Entries
                // it leaves null are skipped below.
                rowFirst = new DataRow[firtsCellValues.Length];
                CommonFunctions.ConvertToGrowthValues(firtsCellDates, firtsCellValues, rowFirst);
                rowSecond = new DataRow[secondCellValues.Length];
                CommonFunctions.ConvertToGrowthValues(secondCellDates, secondCellValues, rowSecond);
            }

            // No table, no comparison values or no growth rows means the out parameter is left as
            // it is, null or an empty table.
            if (tableRelative == null || secondCellValues.Length == 0 || rowFirst == null)
            {
                return;
            }

            int flength = firtsCellDates.Length;
            String valueInStr2 = null;
            String valueInStr1 = null;

            int cmpIndex = cmpStartIndex;
            String stringInStr = null;

            for (int i = 0; i < flength; ++i)
            {
                // Ticker rows outside the shared period, or without a growth value, produce no
                // output row.
                if (i < tickerStartIndex || i > tickerEndIndex || rowFirst[i] == null)
                    continue;

                stringInStr = (String)firtsCellDates[i]["value"];
                // calculate for each element of firtst value the next index in the secons
                if (cmpIndex == cmpStartIndex)
                {
                    // first iteration
                    cmpIndex = CommonFunctions.GetIndexForCalculateRelativeFast(stringInStr, secondCellDates, cmpStartIndex);
                }
                else if (cmpIndex != -1)
                {
                    // The search continues from the last matched comparison index, so each lookup
                    // scans forward instead of from the start. Once a lookup returns -1, neither
                    // branch runs again, and every later ticker row is skipped as well.
                    cmpIndex = CommonFunctions.GetIndexForCalculateRelativeFast(stringInStr, secondCellDates, cmpIndex );
                }

                if (cmpIndex == -1)
                    continue;


                // The row is added as "N/A" before the values are checked. Every matched date
                // therefore appears in the table, even when no ratio can be computed.
                DataRow tRow = tableRelative.NewRow();
                tRow["value"] = "N/A";
                tRow["dateOfValue"] = stringInStr;
                tableRelative.Rows.Add(tRow);

                valueInStr1 = (String)rowFirst[i]["value"];

                // A missing comparison growth row leaves this date at "N/A".
                if (rowSecond[cmpIndex] == null)
                    continue;
                valueInStr2 = (String)rowSecond[cmpIndex]["value"];

                {
                    if (CommonFunctions.ValidateValue(valueInStr1))
                    {
                        if (CommonFunctions.ValidateValue(valueInStr2))
                        {
                            Double value1 = Convert.ToDouble(valueInStr1);
                            Double value2 = Convert.ToDouble(valueInStr2);
                            Double value = 0;
                            // A denominator whose absolute value is below 1 means the comparison
                            // growth is at or near -100 per cent. Dividing by it would blow up, so
                            // the date stays "N/A".
                            if (Math.Abs(value2 * 100 + 100) < 1)
                                tRow["value"] = "N/A";
                            else
                            {
                                // The code scales each growth value to an index based at 100 and
                                // divides the two. With value1 0.2 and value2 0.1 the result is
                                // 120 / 110 ≈ 1.0909, which CorrectRelativeResult then adjusts
                                // before it is stored as text.
                                value = (value1 * 100 + 100) / (value2 * 100 + 100);
                                tRow["value"] = CommonFunctions.CorrectRelativeResult(value).ToString();
                            }
                        }
                        else
                        {
                            tRow["value"] = "N/A";
                        }
                    }
                    else
                    {
                        tRow["value"] = "N/A";
                    }

                }
            }
            return;

        }

        /// <summary>
        /// Calculate relative values by keys.
        /// </summary>
        private void CalculateRelativeValuesByKey(String group, String name, String consName, out DataTable tblRelative)
        {
            // Pairs ticker and comparison dates the same way as
            // CalculateRelativeValuesByKeyAsIndex, but on the raw values without a growth
            // conversion. CalculateRelativeValue writes the result into each row.
            tblRelative = null;

            DataRow[] firtsCellDates = null;
            DataRow[] firtsCellValues = null;

            DataRow[] secondCellDates = null;
            DataRow[] secondCellValues = null;


            firtsCellDates = this.requestManager.GetResponseByKey(group, name, consName, PreferencesManager.TickerFakeCellName, "D");
            firtsCellValues = this.requestManager.GetResponseByKey(group, name, consName, PreferencesManager.TickerFakeCellName, "V");
            secondCellDates = this.requestManager.GetResponseByKey(group, name, consName, PreferencesManager.CompareFakeCellName, "D");
            secondCellValues = this.requestManager.GetResponseByKey(group, name, consName, PreferencesManager.CompareFakeCellName, "V");

            int cmpStartIndex = 0, tickerStartIndex = 0;
            int cmpEndIndex = 0, tickerEndIndex = 0;

            // Here the comparison value array must also be non-empty before a table is created.
            if (firtsCellDates != null && firtsCellDates.Length != 0 && firtsCellValues.Length != 0
                && secondCellDates != null && secondCellDates.Length != 0 && secondCellValues.Length != 0)
            {
                CommonFunctions.GetStartPeriods(firtsCellDates, secondCellDates, ref cmpStartIndex, ref tickerStartIndex);
                CommonFunctions.GetEndPeriods(firtsCellDates, secondCellDates, ref cmpEndIndex, ref tickerEndIndex);

                if (firtsCellDates.Length != 0)
                {
                    tblRelative = firtsCellDates[0].Table.Clone();
                }
            }

            if (tblRelative == null)
            {
                return;
            }

            int flength = firtsCellDates.Length;
            String valueInStr2 = null;
            String valueInStr1 = null;
            String stringInStr = null;

            int cmpIndex = cmpStartIndex;
            for (int i = 0; i < flength; ++i)
            {
                // The null check is on the raw value row, because this variant builds no growth
                // arrays.
                if (i < tickerStartIndex || i > tickerEndIndex || firtsCellValues[i] == null)
                {
                    continue;
                }
                stringInStr = (String)firtsCellDates[i]["value"];
                // calculate for each element of firtst value the next index in the secons
                if (cmpIndex == cmpStartIndex)
                {
                    // first iteration
                    cmpIndex = CommonFunctions.GetIndexForCalculateRelativeFast(stringInStr, secondCellDates, cmpStartIndex);
                }
                else if (cmpIndex != -1)
                {
                    cmpIndex = CommonFunctions.GetIndexForCalculateRelativeFast(stringInStr, secondCellDates, cmpIndex);
                }

                // Once the forward search returns -1, cmpIndex stays -1, so the remaining ticker
                // rows are skipped.
                if (cmpIndex == -1)
                    continue;

                // The row starts as "N/A" and is added before CalculateRelativeValue runs. If that
                // call sets no value, the placeholder remains.
                DataRow tRow = tblRelative.NewRow();
                tRow["value"] = "N/A";
                tRow["dateOfValue"] = stringInStr;
                tblRelative.Rows.Add(tRow);

                valueInStr1 = (String)firtsCellValues[i]["value"];
                valueInStr2 = (String)secondCellValues[cmpIndex]["value"];

                // The comparison value is passed first and the ticker value second. The computed
                // result is written into tRow.
                CommonFunctions.CalculateRelativeValue(valueInStr2, valueInStr1, tRow, null);
            }
        }

        /// <summary>
        /// Fill relative lines with relative values
        /// </summary>
        private void FillRelativeLines()
        {
            // line3 is the relative main series, line9 is the relative close price, and line11 is
            // the relative consensus. Each line is cleared even when its table is null.
            this.FillRelativeLineByKey(this.line3, this.keyFirstPart, this.keyFirstPart, this.tblRelative);
            this.FillRelativeLineByKey(this.line9, this.keyFirstPart, "PriceClose", this.tblPriceRelative);
            this.FillRelativeLineByKey(this.line11, this.keyFirstPart, consensusName, this.tblRelativeConsensus);
        }

        private void FillRelativeLineByKey(Line line, String group, String name, DataTable tableRelative)
        {
            // Clearing comes first, so a null table leaves an empty line, which
            // DisplayCorrectPresentation later deactivates.
            line.Clear();
            if (tableRelative == null)
            {
                return;
            }

            // Select with no filter returns every row in the table's current order, which is the
            // date order in which the rows were added.
            DataRow[] dates = tableRelative.Select();
            String dateInStr = null;
            String valueInStr = null;
            Double value = 0;
            for (int i = 0; i < dates.Length; ++i)
            {
                dateInStr = (String)dates[i]["dateOfValue"];
                valueInStr = (String)dates[i]["value"];

                // Rows that fail value or date validation are skipped. The line then simply has a
                // gap at that date.
                if (CommonFunctions.ValidateValue(valueInStr) && CommonFunctions.ValidateDate(dateInStr))
                {
                    DateTime dtValue = Convert.ToDateTime(dateInStr);

                    value = Convert.ToDouble(valueInStr);
                    // Infinite or NaN ratios are also skipped, so they never reach the chart.
                    if (!Double.IsInfinity(value) && !Double.IsNaN(value))
                    {
                        line.Add(dtValue, value);
                    }
                }
            }
        }

        /// <summary>
        /// Show fisrt and second lines only if they have values, for example if not have relative peer.
        /// </summary>
        private void DisplayCorrectPresentation()
        {
            // Sets which lines are visible for the current view, then hides every line that has no
            // points.
            this.topChart.Legend.LegendStyle = LegendStyles.Series;
            Boolean isConsensusActivated = ActivateConsensus();
            switch (this.holderTopState)
            {
                // The absolute view shows the ticker's own series. line1 and line4 also depend on
                // the ShowEPSActualAndEstimateLine setting, and line4 additionally needs
                // consensus.
                case RelativeTopState.hrvAbsolute:
                    this.line7.Active = true;
                    this.line1.Active = Settings.Default.ShowEPSActualAndEstimateLine;
                    this.line5.Active = true;
                    this.line6.Active = true;
                    this.line4.Active = isConsensusActivated && Settings.Default.ShowEPSActualAndEstimateLine;
                    this.line3.Active = false;
                    this.line11.Active = false;

                    this.line2.Active = false;
                    this.line8.Active = false;
                    this.line9.Active = false;
                    this.line10.Active = false;
                    break;
                // The benchmark view shows the close-price growth line. It adds the comparison
                // series and consensus only when a comparison instrument is set.
                case RelativeTopState.hrvBenchmark:
                    this.line8.Active = true;
                    this.line2.Active = String.CompareOrdinal(context.compareCode, "NONE") != 0;
                    this.line10.Active = String.CompareOrdinal(context.compareCode, "NONE") != 0;
                    // VerticalAxis.Both attaches these series to both the left and the right axis.
                    this.line8.VertAxis = VerticalAxis.Both;
                    this.line2.VertAxis = VerticalAxis.Both;
                    this.line10.VertAxis = VerticalAxis.Both;

                    this.line4.Active = false;
                    this.line7.Active = false;
                    this.line1.Active = false;
                    this.line5.Active = false;
                    this.line6.Active = false;
                    this.line9.Active = false;
                    this.line3.Active = false;
                    this.line11.Active = false;
                    break;
                // The relative view shows only the ratio lines: close price, main series and
                // consensus.
                case RelativeTopState.hrvRelative:
                    this.line9.Active = true;
                    this.line3.Active = true;
                    this.line11.Active = true;

                    this.line4.Active = false;
                    this.line7.Active = false;
                    this.line1.Active = false;
                    this.line5.Active = false;
                    this.line6.Active = false;
                    this.line2.Active = false;
                    this.line8.Active = false;
                    this.line10.Active = false;
                    break;
            }

            // These checks run after the state switch, so an empty line stays hidden even where
            // its view would turn it on.
            if (this.line1.YValues.Count == 0)
            {
                this.line1.Active = false;
            }
            if (this.line5.YValues.Count == 0)
            {
                this.line5.Active = false;
            }
            if (this.line6.YValues.Count == 0)
            {
                this.line6.Active = false;
            }
            if (this.line2.YValues.Count == 0)
            {
                this.line2.Active = false;
            }
            if (this.line3.YValues.Count == 0)
            {
                this.line3.Active = false;
            }
            if (this.line4.YValues.Count == 0)
            {
                this.line4.Active = false;
            }
            if (this.line7.YValues.Count == 0)
            {
                this.line7.Active = false;
            }
            if (this.line8.YValues.Count == 0)
            {
                this.line8.Active = false;
            }
            if (this.line9.YValues.Count == 0)
            {
                this.line9.Active = false;
            }
            if (this.line10.YValues.Count == 0)
            {
                this.line10.Active = false;
            }
            if (this.line11.YValues.Count == 0)
            {
                this.line11.Active = false;
            }
        }

        /// <summary>
        /// Consensus is enabled by the needConsensusLine field alone. correctTopView and
        /// DisplayCorrectPresentation read it through this method.
        /// </summary>
        private Boolean ActivateConsensus()
        {
            return needConsensusLine;
        }

        private void MoveAllByYear()
        {
            this.topChart.SuspendLayout();

            Int32 i = 0;
            Double addValue;
            // GetDateTimeStep gives one year as a TeeChart X-axis offset, so it can be added
            // straight to the stored X values.
            addValue = Utils.GetDateTimeStep( DateTimeSteps.OneYear);
            // Turning the lag on subtracts one year, so each value is plotted a year earlier.
            // Turning it off adds the year back.
            if (!itIsLagging)
            {
                addValue *= -1;
                itIsLagging = true;
                // The suffix appended here must match the text passed to Replace below exactly, or
                // turning the lag off would leave it in the header.
                this.topChart.Header.Lines[0] = this.topChart.Header.Lines[0] + " ( EPS Lagged 1 Year )";
            }
            else
            {
                itIsLagging = false;
                this.topChart.Header.Lines[0] = this.topChart.Header.Lines[0].Replace(" ( EPS Lagged 1 Year )", "");
            }


            // Every point of each shifted line moves by the same offset, so the spacing within a
            // line is kept.
            for (i = 0; i < line1.XValues.Count; ++i)
            {
                line1.XValues[i] += addValue;
            }

            for (i = 0; i < line4.XValues.Count; ++i)
            {
                line4.XValues[i] += addValue;
            }

            for (i = 0; i < line5.XValues.Count; ++i)
            {
                line5.XValues[i] += addValue;
            }

            for (i = 0; i < line6.XValues.Count; ++i)
            {
                line6.XValues[i] += addValue;
            }

            for (i = 0; i < line2.XValues.Count; ++i)
            {
                line2.XValues[i] += addValue;
            }

            for (i = 0; i < line10.XValues.Count; ++i)
            {
                line10.XValues[i] += addValue;
            }

            for (i = 0; i < line3.XValues.Count; ++i)
            {
                line3.XValues[i] += addValue;
            }

            for (i = 0; i < line11.XValues.Count; ++i)
            {
                line11.XValues[i] += addValue;
            }


            // The tooltip describes the action the next click will take, which is the opposite of
            // the current state.
            ToolBase btn = this.ToolbarsManager.Toolbars[0].Tools["Lagging"];
            if (itIsLagging)
            {
                btn.SharedProps.ToolTipText = "EPS Lagged 1 Year Off  ";
            }
            else
            {
                btn.SharedProps.ToolTipText = "EPS Lagged 1 Year On  ";
            }
            // Layout is suspended while the points move. The size-changed handler is then called
            // with null arguments to lay the chart out again for the new positions.
            this.topChart.ResumeLayout(true);
            this.topChart_SizeChanged(null, null);
        }

        /// <summary>
        /// Applies the one-year lag and keeps the custom axis aligned with the left axis across the
        /// change.
        /// </summary>
        private void DoLagging()
        {

            // The shift is done on a linear scale. When the current scale is base-10 logarithmic,
            // the chart is switched to linear first.
            Boolean fIslog = GetScale() == TypeOfScale.isLogarithmic10;
            if (fIslog)
            {
                this.SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);
                // Custom axis 0 is given the same limits as the left axis, so both stay aligned
                // while the scale changes.
                this.topChart.Axes.Custom[0].SetMinMax(this.topChart.Axes.Left.Minimum, this.topChart.Axes.Left.Maximum);
            }
            // All points are moved by the year offset here, between the two scale changes.
            this.MoveAllByYear();

            if (fIslog)
            {
                // After the shift the scale is set to isLogarithmicE, and the custom axis is
                // aligned with the left axis again.
                this.SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                this.topChart.Axes.Custom[0].SetMinMax(this.topChart.Axes.Left.Minimum, this.topChart.Axes.Left.Maximum);
            }
            // Selecting the chart puts focus back on it after the toolbar action.
            this.topChart.Select();
        }
    }
}
