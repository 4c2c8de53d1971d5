/*
 * Draws the top chart of a holder that compares one ticker with a benchmark: its absolute series,
 * its benchmark series and the ticker-to-benchmark relative series. Responses come from
 * requestManager as parallel date ("D") and value ("V") DataRow arrays keyed by group, name,
 * consensus name and cell, where "tkrFakeCell" is the ticker and "cmpFakeCell" is the benchmark.
 * correctTopView loads the actual and consensus points for one cell and trims the consensus lines
 * so they only continue past the last actual point. CalculateRelativeValues builds ratio tables
 * that FillRelativeLines turns into line3, line9 and line11. The toolbar handler switches between
 * the absolute, benchmark and relative views through SetPresentationByState and
 * DisplayCorrectPresentation, reapplying a log scale where one was active.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeFundamentalHistoryLevelHolder : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Rebuilds the actual and consensus series for one cell. The ticker cell fills line1
        /// (keyFirstPart), line7 (PriceClose) and line4 (consensus), and the benchmark cell fills
        /// line2, line8 and line10. The method also trims line11 against line3 and acts on whatever
        /// those two series hold when it is called. The benchmark pass reads line4, which only the
        /// ticker pass fills, so a benchmark call made before the ticker call empties line10.
        /// </summary>
        private void correctTopView(string cellName)
        {
            try
            {
                // Only the series that belong to the requested cell are cleared here. An unknown
                // cell name clears nothing, and the switches below then load nothing for it
                // either.
                switch (cellName)
                {
                    case "tkrFakeCell":
                        line1.Clear();
                        line4.Clear();
                        line7.Clear();
                        break;
                    case "cmpFakeCell":
                        line2.Clear();
                        line8.Clear();
                        line10.Clear();
                        // With no benchmark selected, every benchmark and relative series is
                        // switched off and the header shows only the ticker, so nothing after this
                        // point runs for the benchmark cell.
                        if (context.compareCode == "NONE")
                        {
                            line2.Active = false;
                            line3.Active = false;
                            line11.Active = false;
                            line8.Active = false;
                            line9.Active = false;
                            line10.Active = false;
                            string tickerName = CommonFunctions.GetTickerName(context.ticker);
                            // Appends the ticker in brackets when the looked-up name does not
                            // already contain it, for example name "Name" and ticker "XYZ" give
                            // "Name (XYZ)".
                            if (!tickerName.Contains(context.ticker)) tickerName = String.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
                            this.topChart.Header.Lines[1] = tickerName;
                            return;
                        }
                        break;
                    default:
                        break;
                }

                int i = 0;
                string date = null;
                string val = null;

                DataRow[] drRequestDate = null;
                DataRow[] drRequestVal = null;
                DataRow[] drRequestDateTemp = null;
                DataRow[] drRequestValTemp = null;

                // keyFirstPart is passed as both group and name for the fundamental series. The
                // next pair uses the same group with "PriceClose" for the price series, and
                // neither pair passes a consensus name.
                drRequestDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
                drRequestVal = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");

                drRequestDateTemp = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
                drRequestValTemp = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");

                switch (cellName)
                {
                    case "tkrFakeCell":
                        // A series is drawn only when both its date and its value arrays are
                        // non-empty. Otherwise it stays as cleared above.
                        if (drRequestDateTemp.Length > 0 && drRequestValTemp.Length > 0)
                        {
                            CommonFunctions.DisplayCompanyData(this.line7, drRequestDateTemp, drRequestValTemp, false);
                        }
                        if (drRequestDate.Length > 0 && drRequestVal.Length > 0)
                        {
                            CommonFunctions.DisplayCompanyData(this.line1, drRequestDate, drRequestVal, false);
                        }
                        break;
                    case "cmpFakeCell":
                        // The benchmark series are plotted from rows produced by
                        // ConvertToGrowthValuesStandartdTo100, while the ticker branch plots the
                        // raw response rows.
                        DataRow[] dataRows = null;
                        if (drRequestDate.Length > 0 && drRequestVal.Length > 0)
                        {
                            // The output array is sized from the value array and filled in place
                            // by the conversion call before it is handed to DisplayCompanyData.
                            dataRows = new DataRow[drRequestVal.Length];
                            CommonFunctions.ConvertToGrowthValuesStandartdTo100(drRequestDate, drRequestVal, dataRows);
                            CommonFunctions.DisplayCompanyData(this.line2, drRequestDate, dataRows, false);
                        }
                        if (drRequestDateTemp.Length > 0 && drRequestValTemp.Length > 0)
                        {
                            dataRows = new DataRow[drRequestValTemp.Length];
                            CommonFunctions.ConvertToGrowthValuesStandartdTo100(drRequestDateTemp, drRequestValTemp, dataRows);
                            CommonFunctions.DisplayCompanyData(this.line8, drRequestDateTemp, dataRows, false);
                        }
                        break;
                    default:
                        break;
                }

                // Consensus points are loaded only when the consensus line is needed and estimates
                // are shown, and never when a custom end date is set.
                bool needAdd = ActivateConsensus();
                int index1 = 0, index2 = 0;

                if (needAdd && !customEndDate)
                {
                    drRequestDate = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "D");
                    drRequestVal = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "V");
                    if (drRequestDate.Length > 0 && drRequestVal.Length > 0)
                    {
                        // Dates and values are paired by index and the count comes from the date
                        // array, so the value array must be at least as long. A shorter one raises
                        // an exception that the catch below reports.
                        int count = drRequestDate.Length;
                        for (i = 0; i < count; i++)
                        {
                            date = (string)drRequestDate[i]["value"];
                            val = (string)drRequestVal[i]["value"];
                            // Pairs whose date or value fails validation are skipped rather than
                            // plotted.
                            if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(val))
                            {
                                switch (cellName)
                                {
                                    case "tkrFakeCell":
                                        this.line4.Add(Convert.ToDateTime(date), Convert.ToDouble(val));
                                        break;
                                    case "cmpFakeCell":
                                        this.line10.Add(Convert.ToDateTime(date), Convert.ToDouble(val));
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        switch (cellName)
                        {
                            case "tkrFakeCell":
                                if (line1.YValues.Count > 0)
                                {
                                    // Walks the consensus points from last to first so that
                                    // RemoveAt never shifts an index the loop still has to visit.
                                    // Every consensus point dated on or before the last actual
                                    // point is dropped, and that last actual point is then added
                                    // so the estimate line joins the actual line. For example,
                                    // with actual dates ending at 100 and consensus dates 90, 100
                                    // and 110, only 110 survives and the point at 100 is added.
                                    index1 = this.line1.YValues.Count - 1;
                                    index2 = this.line4.XValues.Count - 1;
                                    while (index2 >= 0)
                                    {
                                        if (line1.XValues[index1] >= this.line4.XValues[index2])
                                        {
                                            this.line4.XValues.RemoveAt(index2);
                                            this.line4.YValues.RemoveAt(index2);
                                        }
                                        index2--;
                                    }
                                    this.line4.Add(line1.XValues[index1], line1.YValues[index1]);
                                }
                                break;
                            case "cmpFakeCell":
                                if (line2.YValues.Count > 0)
                                {
                                    // Same trimming for the benchmark: line10 keeps only points
                                    // after the last line2 point and then gets that point added.
                                    index1 = this.line2.YValues.Count - 1;
                                    index2 = this.line10.XValues.Count - 1;
                                    while (index2 >= 0)
                                    {
                                        if (line2.XValues[index1] >= this.line10.XValues[index2])
                                        {
                                            this.line10.XValues.RemoveAt(index2);
                                            this.line10.YValues.RemoveAt(index2);
                                        }
                                        index2--;
                                    }
                                    this.line10.Add(line2.XValues[index1], line2.YValues[index1]);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // No consensus rows came back for this cell, so the relative consensus
                        // series is emptied as well.
                        line11.Clear();
                    }
                }
                // This applies the same trimming to the relative consensus line against the
                // relative line. It runs for either cell and whatever the consensus flags are.
                if (line11.XValues.Count > 0)
                {
                    if (line3.XValues.Count > 0)
                    {
                        index1 = this.line3.YValues.Count - 1;
                        index2 = this.line11.XValues.Count - 1;
                        while (index2 >= 0)
                        {
                            if (line3.XValues[index1] >= line11.XValues[index2])
                            {
                                line11.XValues.RemoveAt(index2);
                                line11.YValues.RemoveAt(index2);
                            }
                            index2--;
                        }
                        this.line11.Add(line3.XValues[line3.XValues.Count - 1], line3.YValues[line3.YValues.Count - 1]);
                    }
                }
                if (cellName == "cmpFakeCell")
                {
                    // Benchmark consensus points more than 20 days past the last ticker consensus
                    // point are removed, so the benchmark estimate does not run further than the
                    // ticker estimate. For example, with line4 ending on day 0, a line10 point on
                    // day 25 is removed, while one on day 15 or one earlier than day 0 is kept.
                    if (line4.XValues.Count > 0)
                    {
                        index1 = this.line4.XValues.Count - 1;
                        DateTime lastTickDate = Utils.DateTime(this.line4.XValues[index1]);
                        DateTime dateOfPlannedDate;
                        index2 = this.line10.XValues.Count - 1;
                        while (index2 >= 0)
                        {
                            dateOfPlannedDate = Utils.DateTime(this.line10.XValues[index2]);
                            if (DateTime.Compare(lastTickDate, dateOfPlannedDate) < 0)
                            {
                                if ((dateOfPlannedDate - lastTickDate).TotalDays > 20)
                                {
                                    line10.XValues.RemoveAt(index2);
                                    line10.YValues.RemoveAt(index2);
                                }
                            }
                            index2--;
                        }
                    }
                    else
                    {
                        // Without any ticker consensus points, the benchmark consensus line is
                        // emptied entirely.
                        line10.Clear();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is shown as a message and the method stops, which leaves the series
                // as far as they were filled.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// The three result tables are reset first, so a key that yields no data leaves its table
        /// null and FillRelativeLineByKey then empties its line. The consensus table is computed
        /// whenever the consensus line is needed and no custom end date is set, whether or not
        /// estimates are shown.
        /// </summary>
        private void CalculateRelativeValues()
        {
            this.tblRelative = null;
            this.tblRelativeConsensus = null;
            this.tblPriceRelative = null;
            CalculateRelativeValuesByKey(keyFirstPart, keyFirstPart, null, out tblRelative);
            CalculateRelativeValuesByKey(keyFirstPart, "PriceClose", null, out tblPriceRelative);
            if (needConsensusLine && !customEndDate)
            {
                CalculateRelativeValuesByKey(keyFirstPart, keyFirstPart, consensusName, out tblRelativeConsensus);
            }
        }

        /// <summary>
        /// Produces a table of ticker-to-benchmark ratios for one key, with one row per ticker date
        /// inside the overlapping period that has a matching benchmark date. The result keeps the
        /// column layout of the ticker response table, so it has the "value" and "dateOfValue"
        /// columns read later. The out table stays null when the ticker dates, the ticker values or
        /// the benchmark dates are missing.
        /// </summary>
        private void CalculateRelativeValuesByKey(string group, string name, string consName, out DataTable tableRelative)
        {
            tableRelative = null;
            DataRow[] tickerDates = null;
            DataRow[] tickerValues = null;
            DataRow[] cmpDates = null;
            DataRow[] cmpValues = null;

            tickerDates = requestManager.GetResponseByKey(group, name, consName, "tkrFakeCell", "D");
            tickerValues = requestManager.GetResponseByKey(group, name, consName, "tkrFakeCell", "V");
            cmpDates = requestManager.GetResponseByKey(group, name, consName, "cmpFakeCell", "D");
            cmpValues = requestManager.GetResponseByKey(group, name, consName, "cmpFakeCell", "V");

            DataRow[] tickerGrowthValues = null;
            DataRow[] cmpGrowthValues = null;

            int cmpStartIndex = 0, cmpEndIndex = 0;
            int tickerStartIndex = 0, tickerEndIndex = 0;
            if (tickerDates != null && tickerDates.Length > 0 && tickerValues.Length > 0 && cmpDates != null && cmpDates.Length > 0)
            {
                // The start and end index pairs bound the date range that both series cover, and
                // ticker rows outside it are skipped in the loop below.
                CommonFunctions.GetStartPeriods(tickerDates, cmpDates, ref cmpStartIndex, ref tickerStartIndex);
                CommonFunctions.GetEndPeriods(tickerDates, cmpDates, ref cmpEndIndex, ref tickerEndIndex);
                // The output table is a schema-only copy of the table behind the ticker rows, so
                // it has the same columns but no rows.
                tableRelative = tickerDates[0].Table.Clone();
                // Growth arrays are sized like the value arrays and filled in place. A null entry
                // marks a ticker row that is not used below.
                tickerGrowthValues = new DataRow[tickerValues.Length];
                CommonFunctions.ConvertToGrowthValues(tickerDates, tickerValues, tickerGrowthValues);
                cmpGrowthValues = new DataRow[cmpValues.Length];
                CommonFunctions.ConvertToGrowthValues(cmpDates, cmpValues, cmpGrowthValues);
            }
            // When the benchmark values are empty, this return still hands back the empty cloned
            // table, which later gives an empty line.
            if (tableRelative == null || cmpValues.Length == 0 || tickerGrowthValues == null)
            {
                return;
            }

            int tickerCount = tickerDates.Length;
            string tickerCurrVal = null;
            string cmpCurrVal = null;
            int cmpIndex = cmpStartIndex;

            string tickerCurrDate = null;
            for (int i = 0; i < tickerCount; i++)
            {

                if ((i >= tickerStartIndex) && (i <= tickerEndIndex) && (tickerGrowthValues[i] != null))
                {
                    tickerCurrDate = (string)tickerDates[i]["value"];
                    // The first lookup starts from cmpStartIndex. Later lookups resume from the
                    // previous match, so the benchmark dates are scanned forward only. Once a
                    // lookup returns -1, no further rows are produced for the rest of the loop.
                    if (cmpIndex == cmpStartIndex)
                    {
                        cmpIndex = CommonFunctions.GetIndexForCalculateRelativeFast(tickerCurrDate, cmpDates, cmpStartIndex);
                    }
                    else if (cmpIndex != -1)
                    {
                        cmpIndex = CommonFunctions.GetIndexForCalculateRelativeFast(tickerCurrDate, cmpDates, cmpIndex);
                    }
                    if (cmpIndex != -1)
                    {
                        // The row is added to the table straight away with "N/A" and the ticker
                        // date. The value assignments below change that same row object, so every
                        // matched date gets a row even when its inputs are invalid.
                        DataRow dr = tableRelative.NewRow();
                        dr["value"] = "N/A";
                        dr["dateOfValue"] = tickerCurrDate;
                        tableRelative.Rows.Add(dr);

                        tickerCurrVal = (string)tickerGrowthValues[i]["value"];
                        // cmpIndex indexes the benchmark growth array, which is sized like
                        // cmpValues, so the benchmark date and value arrays must line up one to
                        // one.
                        cmpCurrVal = (string)cmpGrowthValues[cmpIndex]["value"];

                        if (CommonFunctions.ValidateValue(tickerCurrVal))
                        {
                            if (CommonFunctions.ValidateValue(cmpCurrVal))
                            {
                                double tickerVal = Convert.ToDouble(tickerCurrVal);
                                double cmpVal = Convert.ToDouble(cmpCurrVal);
                                double val = 0;
                                // Treats a benchmark growth within 0.01 of -1 as having no ratio,
                                // because the divisor is then below 1 in absolute value and the
                                // result would blow up.
                                if (Math.Abs(cmpVal * 100 + 100) < 1)
                                {
                                    dr["value"] = "N/A";
                                }
                                else
                                {
                                    // The ratio compares the two growth factors. For example,
                                    // ticker growth 0.10 and benchmark growth 0.05 give (10 + 100)
                                    // / (5 + 100) ≈ 1.0476, which is then passed through
                                    // CorrectRelativeResult before being stored as text.
                                    val = ((tickerVal * 100 + 100) / (cmpVal * 100 + 100));
                                    dr["value"] = CommonFunctions.CorrectRelativeResult(val).ToString();
                                }
                            }
                            else
                            {
                                dr["value"] = "N/A";
                            }
                        }
                        else
                        {
                            dr["value"] = "N/A";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each ratio table to its series: the fundamental ratio to line3, the price ratio to
        /// line9 and the consensus ratio to line11.
        /// </summary>
        private void FillRelativeLines()
        {
            FillRelativeLineByKey(line3, keyFirstPart, keyFirstPart, tblRelative);
            FillRelativeLineByKey(line9, keyFirstPart, "PriceClose", tblPriceRelative);
            FillRelativeLineByKey(line11, keyFirstPart, consensusName, tblRelativeConsensus);
        }

        /// <summary>
        /// Refills one series from a ratio table. Clearing first means that a null table leaves the
        /// series empty rather than keeping old points.
        /// </summary>
        private void FillRelativeLineByKey(Steema.TeeChart.Styles.Line line, string group, string name, DataTable tableRelative)
        {
            line.Clear();
            if (tableRelative == null)
            {
                return;

            }
            // Select with no filter returns every row of the table.
            DataRow[] dr = tableRelative.Select();
            string currDateStr = null;
            string currValStr = null;
            DateTime currDate;
            double currValue = 0;
            int rowsCount = dr.Length;
            for (int i = 0; i < rowsCount; i++)
            {
                currDateStr = (string)dr[i]["dateOfValue"];
                currValStr = (string)dr[i]["value"];
                // Rows whose date or value fails validation are skipped, and so are values that
                // convert to infinity or NaN.
                if (CommonFunctions.ValidateValue(currValStr) && CommonFunctions.ValidateDate(currDateStr))
                {
                    currDate = Convert.ToDateTime(currDateStr);
                    currValue = Convert.ToDouble(currValStr);
                    if (!double.IsInfinity(currValue) && !double.IsNaN(currValue))
                    {
                        line.Add(currDate, currValue);
                    }
                }
            }
        }

        /// <summary>
        /// Sets which series are visible for the current top state. Each state switches on its own
        /// group and switches off the other groups. The checks after the switch then hide every
        /// series that has no points, whatever the state asked for. A state not listed in the
        /// switch changes nothing except through those checks.
        /// </summary>
        private void DisplayCorrectPresentation()
        {
            topChart.Legend.LegendStyle = LegendStyles.Series;
            bool activateConsensusInChart = ActivateConsensus();
            switch (this.holderTopState)
            {
                case RelativeFundamentalHistoryLevelHolder.RelativeTopState.hrvAbsolute:
                    this.line7.Active = true;
                    this.line1.Active = true;
                    // In the absolute view the ticker consensus line is shown only when consensus
                    // is needed and estimates are shown.
                    if (activateConsensusInChart)
                    {
                        this.line4.Active = true;
                    }
                    else
                    {
                        this.line4.Active = false;
                    }
                    this.line3.Active = false;
                    this.line11.Active = false;
                    this.line2.Active = false;
                    this.line8.Active = false;
                    this.line9.Active = false;
                    this.line10.Active = false;
                    break;
                case RelativeFundamentalHistoryLevelHolder.RelativeTopState.hrvBenchmark:
                    this.line8.Active = true;
                    // Without a benchmark, the benchmark's fundamental and consensus lines stay
                    // hidden, and only the benchmark price line is switched on.
                    this.line2.Active = string.CompareOrdinal(context.compareCode, "NONE") == 0 ? false : true;
                    this.line10.Active = string.CompareOrdinal(context.compareCode, "NONE") == 0 ? false : true;
                    this.line8.VertAxis = VerticalAxis.Both;
                    this.line2.VertAxis = VerticalAxis.Both;
                    this.line10.VertAxis = VerticalAxis.Both;
                    this.line4.Active = false;
                    this.line7.Active = false;
                    this.line1.Active = false;
                    this.line9.Active = false;
                    this.line3.Active = false;
                    this.line11.Active = false;
                    break;
                case RelativeFundamentalHistoryLevelHolder.RelativeTopState.hrvRelative:
                    this.line9.Active = true;
                    this.line3.Active = true;
                    // In the relative view line11 is switched on without checking the estimate
                    // flags. It is hidden again below only if it has no points.
                    this.line11.Active = true;
                    this.line4.Active = false;
                    this.line7.Active = false;
                    this.line1.Active = false;
                    this.line2.Active = false;
                    this.line8.Active = false;
                    this.line10.Active = false;
                    break;
            }
            // A series with no Y values is always hidden here, even if the state above switched it
            // on.
            if (this.line1.YValues.Count == 0)
            {
                this.line1.Active = false;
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
        /// Consensus is drawn only when both the need flag and the user's show-estimates toggle are
        /// set.
        /// </summary>
        private bool ActivateConsensus()
        {
            return needConsensusLine && ShowEstimates;
        }


        /// <summary>
        /// Runs the top chart's toolbar commands. The log-scale state is read before any action so
        /// that the commands which redraw or change the view can reapply a logarithmic scale
        /// afterwards.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            bool returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;

            switch (e.Tool.Key)
            {
                case "ShowEst":
                    // Toggling estimates only flips the flag and updates the tooltip. The series
                    // are then rebuilt through a full DoDisplay.
                    ShowEstimates = !ShowEstimates;
                    e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
                    DoDisplay();
                    break;
                case "company":
                    SetPresentationByState(RelativeFundamentalHistoryLevelHolder.RelativeTopState.hrvAbsolute);
                    zrsDrawings.RefreshRegressionAndStatictic();
                    break;
                case "benchmark":
                    SetPresentationByState(RelativeFundamentalHistoryLevelHolder.RelativeTopState.hrvBenchmark);
                    zrsDrawings.RefreshRegressionAndStatictic();
                    break;
                case "relative":
                    // Only the relative view restores the log scale here, after
                    // SetPresentationByState has already handled the scale itself.
                    SetPresentationByState(RelativeFundamentalHistoryLevelHolder.RelativeTopState.hrvRelative);
                    RestoreLogScale(returnToLogScale);
                    zrsDrawings.RefreshRegressionAndStatictic();
                    break;
                case "3":
                    ShowMore(sender, e);
                    break;
                case "Zoom":
                    // Zoom only works when this holder is part of a custom view that has a holder
                    // set. Otherwise the click does nothing.
                    if (this.whoI == BaseHolderControl.whoIam.partOfCustomView)
                    {
                        if (this.customHolder != null)
                        {
                            customHolder.DoZoom(this);
                            CorrectButtonsCaptionsOnToolBar();
                            RestoreLogScale(returnToLogScale);
                        }
                    }
                    break;
                case "ChartZoom":
                    displayShortContMenu(ShortMenu.ChartZoom, this.topChart, e.Tool);
                    break;
                case "History":
                    displayShortContMenu(ShortMenu.History, this.topChart, e.Tool);
                    break;
                case "Frequency":
                    displayShortContMenu(ShortMenu.Frequency, this.topChart, e.Tool);
                    break;
                case "Data":
                    displayShortContMenu(ShortMenu.Data, this.topChart, e.Tool);
                    break;
                case "Scale":
                    displayShortContMenu(ShortMenu.Scale, this.topChart, e.Tool);
                    break;
                case "Q":
                    // The tool's small image index is also its toggle state. Image 14 means
                    // quarterly mode is off, so this branch switches both frequencies to quarterly
                    // and sets the image and tooltip from originalLine, with TTM as the default.
                    // The else branch restores the original frequency and sets the image back to
                    // 14.
                    if ((int)((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Q"].SharedProps.AppearancesSmall.Appearance.Image == 14)
                    {
                        frequencyMain = KeyStatsCommonRequest.Frequency.quarterly;
                        frequencyCompare = KeyStatsCommonRequest.Frequency.quarterly;
                        int image = 16;
                        string toolTip = string.Empty;
                        switch (originalLine)
                        {
                            case KeyStatsCommonRequest.OriginalLine.Annual:
                                image = 15;
                                toolTip = "Annual";
                                break;
                            case KeyStatsCommonRequest.OriginalLine.MM:
                                image = 18;
                                toolTip = "Moving Mean";
                                break;
                            case KeyStatsCommonRequest.OriginalLine.TTM:
                                image = 16;
                                toolTip = "TTM";
                                break;
                            default:
                                image = 16;
                                toolTip = "TTM";
                                break;
                        }
                        ((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Q"].SharedProps.AppearancesSmall.Appearance.Image = image;
                        ((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Q"].SharedProps.ToolTipText = toolTip;
                    }
                    else
                    {
                        frequencyMain = frequencyOriginal;
                        frequencyCompare = frequencyOriginal;
                        ((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Q"].SharedProps.ToolTipText = "Quarterly";
                        ((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Q"].SharedProps.AppearancesSmall.Appearance.Image = 14;
                    }
                    // After either frequency change the data is reloaded and any log scale is
                    // reapplied.
                    DoDisplay();
                    RestoreLogScale(returnToLogScale);
                    break;
                case "Y":
                    // Same image-as-state toggle for the annual tool. Image 15 means annual mode
                    // is off, and the else branch returns to the original frequency and resets the
                    // image to 15.
                    if ((int)((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Y"].SharedProps.AppearancesSmall.Appearance.Image == 15)
                    {
                        frequencyMain = KeyStatsCommonRequest.Frequency.annual;
                        frequencyCompare = KeyStatsCommonRequest.Frequency.annual;
                        ((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Y"].SharedProps.AppearancesSmall.Appearance.Image = 16;
                        ((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Y"].SharedProps.ToolTipText = "Dysplay Data By History Interval";
                    }
                    else
                    {
                        frequencyMain = frequencyOriginal;
                        frequencyCompare = frequencyOriginal;
                        ((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Y"].SharedProps.ToolTipText = "Display Annual Data";
                        ((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Y"].SharedProps.AppearancesSmall.Appearance.Image = 15;
                    }
                    DoDisplay();
                    RestoreLogScale(returnToLogScale);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Switches the chart to linear and straight back to logarithmic, so that the log scale is
        /// set again on the current data. Nothing happens when the flag is false.
        /// </summary>
        private void RestoreLogScale(bool returnToLogScale)
        {
            if (returnToLogScale)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false);
            }
        }

        /// <summary>
        /// Opens the local chart map dialog for choosing another chart. Navigation is built from
        /// the first seven characters of action.path, so the path must be at least that long, and
        /// the current element is preselected. Only when the dialog returns OK is a new request
        /// made with the chosen key, and the dialog is disposed afterwards either way.
        /// </summary>
        public void ShowMore(object sender, EventArgs e)
        {
            ZrsLocalMap chartsMap = null;
            chartsMap = new ZrsLocalMap();
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(
                chartsMap.leftUltraExplorerBar,
                action.path.Substring(0, 7), true, whoI == BaseHolderControl.whoIam.partOfCustomView, true);
            chartsMap.Init();
            chartsMap.currentKey = action.executeElementInd;
            if (chartsMap.ShowDialog() == DialogResult.OK)
            {
                DoLocalRequest(chartsMap.key);
            }
            chartsMap.Dispose();
            chartsMap = null;
        }

        /// <summary>
        /// Applies a requested view state and redraws the top chart for it. When there is neither a
        /// compare code nor a compare ticker, the requested state is ignored and the absolute view
        /// is forced. A log scale is switched to linear while the series are activated, the axis
        /// labels are set and the statistics are filled. It is put back afterwards, and then the
        /// labels are corrected again and cleared.
        /// </summary>
        private void SetPresentationByState(RelativeFundamentalHistoryLevelHolder.RelativeTopState newState)
        {
            bool isEmptyCompare = context.compareCode == "NONE" && context.compareTicker.Length == 0;
            this.holderTopState = isEmptyCompare ? RelativeTopState.hrvAbsolute : newState;

            // Toolbar captions and titles are updated after the state is set, so they reflect the
            // state that was actually applied rather than the requested one.
            CorrectButtonsCaptionsOnToolBar();
            InitTitles();

            bool returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            if (returnToLogScale)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false);
            }

            DisplayCorrectPresentation();
            CorrectAxesLebels();
            FillStatistics();

            if (returnToLogScale)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false);
            }
            // Axis labels are corrected a second time because the scale may have just changed back
            // to logarithmic.
            CorrectAxesLebels();
            ClearLabelsFromAxes();
        }
    }
}
