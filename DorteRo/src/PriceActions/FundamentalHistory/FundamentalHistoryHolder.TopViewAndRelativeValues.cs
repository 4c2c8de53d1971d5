/*
 * Loads ticker and compare series for one fundamental metric from the request manager, keyed by
 * keyFirstPart and the cell names "tkrFakeCell" and "cmpFakeCell", and turns them into chart
 * series and a relative table. FillDataByKeys sets the date bounds, trims cached data in relative
 * states and applies zoom. It then builds tblRelative either as a plain ratio or as a ratio of
 * growth-based index levels, picked by a service setting. correctTop rebuilds titles and series:
 * actual values go to line1, line2 and the bars; consensus estimates go to line4 and line5, joined
 * at the last actual point; line3 comes from tblRelative and line6 from line4 divided by line5.
 * correctBottomView then fills the spread from either the raw ticker response or tblRelative, so
 * the relative table has to be built before either view is refreshed.
 */
using System;
using FarPoint.Win.Spread;
using Steema.TeeChart;
using DorteRo.commonManagement;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Styles;
using System.Data;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundamentalHistoryHolder : BaseHolderControl
    {
        /// <summary>
        /// The relative table is rebuilt before CorrectViews because both the relative chart line
        /// and the table shown in relative states read tblRelative.
        /// </summary>
        private void FillDataByKeys()
        {
            InitBaseDate();

            // ClearDataByMinMaxDate is called for the ticker and compare cells with the current
            // baseDate and endDate only in relative states. Absolute states keep the responses as
            // they are.
            if (holderTopState == HolderTopState.hsLineRelative || holderTopState == HolderTopState.hsBarRelative)
            {
                InitDataByBaseDate();
            }

            InitDataByZoom();

            // The setting picks between a plain ratio of raw values and a ratio of growth-based
            // index levels. Both methods reset tblRelative and rebuild it.
            if (!AdditionalServices.Default.IndexRelativeChartMethodology)
            {
                CalculateRelativeValues();
            }
            else
            {
                CalculateRelativeValuesIndex();
            }

            CorrectViews();
        }

        /// <summary>
        /// The chart is refreshed before the table. correctBottomView reads holderTopState, the
        /// responses and tblRelative, not the series that correctTop fills.
        /// </summary>
        private void CorrectViews()
        {
            correctTop();
            correctBottomView();
        }

        /// <summary>
        /// The first response row sets maxDate and the last row sets minDate, so the date rows are
        /// taken as newest first. An empty response, or an invalid date at either end, leaves that
        /// bound at its previous value.
        /// </summary>
        private void InitBaseDate()
        {
            // Here and in the other methods the "D" response is read as date rows and the "V"
            // response as value rows for the same key and cell.
            DataRow[] forChartDates = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");

            if (forChartDates.Length > 0)
            {
                if (CommonFunctions.ValidateDate((string)forChartDates[0]["value"]))
                {
                    maxDate = Convert.ToDateTime(forChartDates[0]["value"]);
                }

                if (CommonFunctions.ValidateDate((string)forChartDates[forChartDates.Length - 1]["value"]))
                {
                    minDate = Convert.ToDateTime(forChartDates[forChartDates.Length - 1]["value"]);
                }            
            }
        }

        /// <summary>
        /// Any exception from trimming is shown in a message box and then swallowed, so
        /// FillDataByKeys carries on with whatever data remains.
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void SetLegendsWidth()
        {
            topChart.Legend.ColumnWidthAuto = true;
        }

        /// <summary>
        /// The request fields are cleared so that they stay null unless FillActualData finds a
        /// valid row in this pass.
        /// </summary>
        private void correctTop()
        {
            reqValueMain = null;
            reqDateMain = null;
            reqValueCompare = null;
            reqDateCompare = null;
            // InitTitles writes the second header line first. CorrectTitlesByState then swaps its
            // "vs." or "relative to" wording and sets the right label for the current state, so
            // these two calls cannot be swapped.
            InitTitles();
            CorrectTitlesByState();
            // FillRelativeLine clears line3 and line6 and refills line3 from tblRelative before
            // the compare pass. The relative estimate appends line3's last point and adds to line6
            // without clearing it.
            FillRelativeLine();
            
            // The ticker pass has to run before the compare pass, because the compare pass trims
            // line5 against line4 and divides by it.
            correctTopView("tkrFakeCell");
            correctTopView("cmpFakeCell");

            // Visibility is decided last, after every series is filled, because it hides any
            // series that ended up without points.
            DisplayCorrectPresentation();
            SetLegendsWidth();
        }

        /// <summary>
        /// Builds the ticker display name once and reuses it for the header and the series titles.
        /// A looked-up name that lacks the ticker gets it appended, e.g. name "Alpha Holdings" with
        /// ticker "ALH" gives "Alpha Holdings (ALH)". The equity risk premium key replaces the name
        /// with a fixed title.
        /// </summary>
        private void InitTitles()
        {
            string tickerDisplayName = CommonFunctions.GetTickerName(context.ticker);

            if (action.initStateKey == "EquityRiskPremium")
            {
                tickerDisplayName = "Dorvera Equity Risk Premium";
            }
            else if (!tickerDisplayName.Contains(context.ticker))
                tickerDisplayName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);

            // The compare display name follows the same append rule but has no equity risk premium
            // override.
            string compareDisplayName = CommonFunctions.GetTickerName(context.compareTicker);

            if (!compareDisplayName.Contains(context.compareTicker))
                compareDisplayName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);

            // The known codes name an industry, sector, index or peer group, and any other code
            // goes to the default branch. NONE sets no line2 title, so the titles built after the
            // switch reuse whatever line2.Title already held.
            switch (context.compareCode)
            {
                case "XIND":
                    topChart.Header.Lines[1] = tickerDisplayName + "   vs.  " + CommonFunctions.GetXIndustryName(this); ;
                    line2.Title = CommonFunctions.GetXIndustryName(this);
                    break;
                case "MIND":
                    topChart.Header.Lines[1] = tickerDisplayName + "   vs.  " + CommonFunctions.GetMIndustryName(this);
                    line2.Title = CommonFunctions.GetMIndustryName(this);
                    break;
                case "SECT":
                    topChart.Header.Lines[1] = tickerDisplayName + "   vs.  " + CommonFunctions.GetXSectorName(this); ;
                    line2.Title = CommonFunctions.GetXSectorName(this);
                    break;
                case "GSECT":
                    topChart.Header.Lines[1] = tickerDisplayName + "   vs.  " + CommonFunctions.GetGSectorName(this); ;
                    line2.Title = CommonFunctions.GetGSectorName(this);
                    break;
                case "SP500":
                    topChart.Header.Lines[1] = tickerDisplayName + "   vs.  " + "S&P 500";
                    line2.Title = "S&P 500 ETF Eq (SP5E)";
                    break;
                case "SP500MW":
                    topChart.Header.Lines[1] = tickerDisplayName + "   vs.  " + "S&P 500";
                    line2.Title = "S&P 500 ETF Mkt (SP5M)";
                    break;
                case "PeerGroup":
                    topChart.Header.Lines[1] = tickerDisplayName + "   vs.  " + "Peer Group";
                    line2.Title = "Peer Group";
                    break;
                case "NONE":
                    topChart.Header.Lines[1] = action.initStateKey == "EquityRiskPremium" ? "" : tickerDisplayName;
                    break;
                default:
                    // A full composite name is used when the lookup returns a non-empty string;
                    // otherwise the display name is used. The series title always uses the compare
                    // display name.
                    string main = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                    string compare = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);

                    string mainName = main.Length == 0 ? tickerDisplayName : main;
                    string compareName = compare.Length == 0 ? compareDisplayName : compare;

                    topChart.Header.Lines[1] = mainName + "   vs.  " + compareName;

                    line2.Title = compareDisplayName;
                    break;
            }

            line1.Title = tickerDisplayName;
            // The relative line and relative candle titles are built from line2.Title after the
            // switch, so they name the comparison chosen above.
            line3.Title = tickerDisplayName + " relative to " + line2.Title;

            line1.Title = tickerDisplayName;
            candle3.Title = tickerDisplayName + " relative to " + line2.Title;

            SetLegendsWidth();
        }

        /// <summary>
        /// Runs once per cell. The ticker pass resets line1 and line4 and the compare pass resets
        /// line2 and line5. Actual data is then loaded for that cell, and estimates too when they
        /// are allowed.
        /// </summary>
        private void correctTopView(string cellName)
        {
            switch (cellName)
            {
                case "tkrFakeCell":
                    line1.Clear();
                    line4.Clear();
                    break;
                case "cmpFakeCell":
                    line2.Clear();
                    line5.Clear();
                    // With no comparison, the compare-related series are switched off and the
                    // header shows only the ticker, or nothing for the equity risk premium. The
                    // method returns before any compare data is loaded, so line2 and line5 stay
                    // empty.
                    if (context.compareCode == "NONE")
                    {
                        line2.Active = false;
                        line3.Active = false;
                        line6.Active = false;
                        line5.Active = false;

                        string tickerDisplayName = CommonFunctions.GetTickerName(context.ticker);

                        if (!tickerDisplayName.Contains(context.ticker))
                            tickerDisplayName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);

                        topChart.Header.Lines[1] = action.initStateKey == "EquityRiskPremium" ? "" : tickerDisplayName;

                        return;
                    }
                    else
                    {
                        line2.Active = true;
                    }
                    break;
            }
            
            FillActualData(cellName);
            
            bool displayEstimate = ActivateConsensus();
            // Estimates are added only when the consensus line is wanted and shown, no custom end
            // date is set and a line state is active. Bar states get no estimate lines here.
            if (displayEstimate && !customEndDate && holderTopState != HolderTopState.hsBarAbsolute && holderTopState != HolderTopState.hsBarRelative)
            {
                FillEstimateDataAndConnectToActual(cellName);
                // Only the compare pass builds the relative estimate, since it needs line4 from
                // the earlier ticker pass and the line5 just filled.
                if (cellName == "cmpFakeCell")
                {
                    ClearCompareEstimateAndCalculateRelative();
                }
            }
        }

        /// <summary>
        /// Trims the compare estimate against the ticker estimate, then builds line6 point by point
        /// from the two estimate lines. It adds to line6 without clearing it, relying on
        /// FillRelativeLine having cleared it earlier in correctTop.
        /// </summary>
        private void ClearCompareEstimateAndCalculateRelative()
        {
            int i = 0;
            // Estimate points dated more than 20 days after the last ticker estimate are removed,
            // so the compare estimate never runs past the ticker estimate; within 20 days they are
            // kept as a tolerance for dates that are close but not equal.
            if (line4.XValues.Count > 0)
            {
                int j = line4.XValues.Count - 1;
                // Utils.DateTime turns the chart's numeric X value back into a DateTime. Example:
                // with the last ticker estimate at day 0, a compare point 15 days later stays and
                // one 90 days later is removed.
                DateTime dt = Utils.DateTime(line4.XValues[j]);

                // Walks backwards so RemoveAt does not shift the indexes still to be visited.
                for (i = line5.XValues.Count - 1; i >= 0; i--)
                {
                    DateTime compDt = Utils.DateTime(line5.XValues[i]);

                    if (DateTime.Compare(dt, compDt) < 0)
                    {
                        if ((compDt - dt).TotalDays > 20)
                        {
                            line5.XValues.RemoveAt(i);
                            line5.YValues.RemoveAt(i);
                        }
                    }
                }
            }
            else
            {
                // With no ticker estimate there is nothing to compare against, so the compare
                // estimate line is dropped entirely.
                line5.Clear();
            }

            // Needs at least two points on each line; index 0 of line4 is never used, so a
            // single-point estimate yields no relative estimate.
            if (line4.XValues.Count > 1 && line5.XValues.Count > 1)
            {
                for (i = line4.XValues.Count - 1; i >= 1; i--)
                {
                    double dt = line4.XValues[i];
                    // The compare index for this date is searched from position 0 of line5's X
                    // values. A result of -1 means no pairing, and the point is left out of line6.
                    int k = CommonFunctions.GetIndexForCalculateRelative(dt, line5.XValues, 0);

                    // A zero compare value is skipped instead of producing an infinite ratio.
                    if (k != -1 && line5.YValues[k] != 0)
                    {
                        // Relative estimate is ticker estimate divided by compare estimate on the
                        // matching date, e.g. 12 / 8 = 1.5.
                        line6.Add(dt, line4.YValues[i] / line5.YValues[k]);
                    }
                }

                // Appends the last point of the relative actual line so the relative estimate line
                // joins it.
                if (line6.XValues.Count > 0 && line3.XValues.Count > 0)
                {
                    // Points are added in descending date order followed by this connecting point;
                    // the chart series decides the drawing order.
                    line6.Add(line3.XValues[line3.XValues.Count - 1], line3.YValues[line3.YValues.Count - 1]);
                }
            }
        }

        /// <summary>
        /// Loads consensus dates and values for one cell, adds the valid pairs to line4 or line5,
        /// and then ties that estimate line to the last actual point. On a percent axis the values
        /// are divided by 100, e.g. 12.5 becomes 0.125.
        /// </summary>
        private void FillEstimateDataAndConnectToActual(string cellName)
        {
            DataRow[] estimateDate = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "D");
            DataRow[] estimateValue = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "V");

            // Date and value rows are read by the same index, so both arrays are assumed to hold
            // the same periods in the same order.
            if (estimateDate.Length > 0 && estimateValue.Length > 0)
            {
                int cnt = estimateDate.Length;

                for (int i = 0; i < cnt; i++)
                {
                    string date = (string)estimateDate[i]["value"];
                    string value = (string)estimateValue[i]["value"];

                    // Rows with an invalid date or value are skipped, so an estimate line can have
                    // fewer points than the response has rows.
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        switch (cellName)
                        {
                            case "tkrFakeCell":
                                if (leftAxesIsPercent)
                                    line4.Add(Convert.ToDateTime(date), Convert.ToDouble(value) / 100);
                                else
                                    line4.Add(Convert.ToDateTime(date), Convert.ToDouble(value));
                                break;
                            case "cmpFakeCell":
                                if (leftAxesIsPercent)
                                    line5.Add(Convert.ToDateTime(date), Convert.ToDouble(value) / 100);
                                else
                                    line5.Add(Convert.ToDateTime(date), Convert.ToDouble(value));
                                break;
                        }
                    }
                }

                int index = 0;
                int j = 0;

                // Estimate points dated on or before the last actual point are removed, and that
                // last actual point is added to the estimate line so the two lines meet without
                // overlapping.
                if (cellName == "tkrFakeCell")
                {
                    // When the actual line is empty, the estimate line keeps all its points and
                    // gets no connecting point.
                    if (line1.YValues.Count > 0)
                    {
                        index = line1.YValues.Count - 1;
                        j = line4.XValues.Count - 1;
                        
                        // Descending loop keeps RemoveAt from disturbing the remaining indexes.
                        for (; j >= 0; j--)
                        {
                            // Only estimates strictly later than the last actual date survive.
                            if (line1.XValues[index] < line4.XValues[j])
                                continue;
                            
                            line4.XValues.RemoveAt(j);
                            line4.YValues.RemoveAt(j);
                        }
                        
                        line4.Add(line1.XValues[index], line1.YValues[index]);
                    }
                }
                else if (cellName == "cmpFakeCell")
                {
                    // The compare branch applies the same trimming and joining to line5, measured
                    // against the compare actual line2.
                    if (line2.YValues.Count > 0)
                    {
                        index = line2.YValues.Count - 1;
                        j = line5.XValues.Count - 1;
                        
                        for (; j >= 0; j--)
                        {
                            if (line2.XValues[index] < line5.XValues[j])
                                continue;
                            
                            line5.XValues.RemoveAt(j);
                            line5.YValues.RemoveAt(j);
                        }
                        
                        line5.Add(line2.XValues[index], line2.YValues[index]);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the actual line for one cell from the date and value responses, reading both
        /// arrays at the same index. The bars get the same rows through FillBar.
        /// </summary>
        private void FillActualData(string cellName)
        {
            int i = 0;
            string xNumberDate = null;
            string yNumberValue = null;
            DataRow[] forChartDates = null;
            DataRow[] forChartValues = null;

            forChartDates = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
            forChartValues = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");
            // Both responses must be non-empty. Otherwise neither bars nor line points are added
            // for this cell, and the matching request fields stay null.
            if (forChartDates.Length > 0 && (forChartValues.Length > 0))
            {

                // FillBar receives the raw rows, and bar series are filled whatever the line
                // validation below decides.
                FillBar(forChartDates, forChartValues, candle1, candle2, points1, baseDate, endDate);

                int cnt = forChartDates.Length;
                for (i = 0; i < cnt; i++)
                {
                    xNumberDate = (string)forChartDates[i]["value"];
                    yNumberValue = (string)forChartValues[i]["value"];
                    // Rows with an invalid date or value are skipped, so the line can hold fewer
                    // points than the response has rows.
                    if (CommonFunctions.ValidateDate(xNumberDate) && CommonFunctions.ValidateValue(yNumberValue))
                    {
                        switch (cellName)
                        {
                            case "tkrFakeCell":
                                // The arrays are reassigned on every valid row, but they are
                                // always the same arrays; they stay null when no row is valid.
                                reqValueMain = forChartValues;
                                reqDateMain = forChartDates;
                                // On a percent axis the value is divided by 100, the same as in
                                // the estimate branches, so actuals and estimates share one scale.
                                if (leftAxesIsPercent)
                                    line1.Add(Convert.ToDateTime(xNumberDate), Convert.ToDouble(yNumberValue) / 100);
                                else
                                    line1.Add(Convert.ToDateTime(xNumberDate), Convert.ToDouble(yNumberValue));
                                break;
                            case "cmpFakeCell":
                                reqValueCompare = forChartValues;
                                reqDateCompare = forChartDates;
                                if (leftAxesIsPercent)
                                    line2.Add(Convert.ToDateTime(xNumberDate), Convert.ToDouble(yNumberValue) / 100);
                                else
                                    line2.Add(Convert.ToDateTime(xNumberDate), Convert.ToDouble(yNumberValue));
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the rows for the bottom spread from holderTopState. Absolute bar and line states
        /// show the raw ticker response, and relative states show tblRelative. When the chosen data
        /// is missing or empty, the spread is cleared instead of keeping old values; any other
        /// state leaves the spread as it is.
        /// </summary>
        private void correctBottomView()
        {
            int monthForMinRange = 12;
            // The default of 12 is always replaced by the fiscal month end value.
            monthForMinRange = Convert.ToInt32(CommonFunctions.GetFiscalMonthEnd(this));

            DataRow[] resDates = null;
            DataRow[] resValues = null;
            // Absolute states fill the table from the raw ticker response, and relative states
            // fill it from tblRelative, which the relative calculation builds; that calculation
            // must run first.
            switch (holderTopState)
            {
                case HolderTopState.hsBarAbsolute:
                    resDates = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
                    resValues = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
                    if (resDates.Length > 0 && resValues.Length > 0)
                    {
                        FillSpread(resDates, resValues);
                    }
                    else
                    {
                        ClearSpread();
                    }
                    return;
                case HolderTopState.hsBarRelative:
                    // A null tblRelative means the relative calculation found no usable ticker and
                    // compare data.
                    if (tblRelative != null)
                    {
                        resValues = tblRelative.Select();
                        if (resValues != null && resValues.Length > 0)
                        {
                            // Relative rows carry their date in dateOfValue, so no separate date
                            // array is passed.
                            FillSpread(null, resValues);
                        }
                        else
                        {
                            ClearSpread();
                        }
                    }
                    else
                    {
                        ClearSpread();
                    }
                    return;
                case HolderTopState.hsLineAbsolute:
                    resDates = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
                    resValues = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
                    if (resDates.Length > 0 && resValues.Length > 0)
                    {
                        FillSpread(resDates, resValues);
                    }
                    else
                    {
                        ClearSpread();
                    }
                    return;
                case HolderTopState.hsLineRelative:
                    if (tblRelative != null)
                    {
                        resValues = tblRelative.Select();
                        if (resValues != null && resValues.Length > 0)
                        {
                            FillSpread(null, resValues);
                        }
                        else
                        {
                            ClearSpread();
                        }
                    }
                    else
                    {
                        ClearSpread();
                    }
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Index method. Both sides are converted to growth rows. Then each ticker period in the
        /// start-to-end range is paired with a compare period, and the ratio of their index levels
        /// is stored as text in tblRelative. Two StatisticsManager steps bracket the preparation
        /// and the ratio loop.
        /// </summary>
        private void CalculateRelativeValuesIndex()
        {
            DataRow[] resDates = null;
            DataRow[] resValues = null;
            DataRow[] compDates = null;
            DataRow[] compValues = null;

            string key = keyFirstPart;
            resDates = requestManager.GetResponseByKey(keyFirstPart, key, null, "tkrFakeCell", "D");
            resValues = requestManager.GetResponseByKey(keyFirstPart, key, null, "tkrFakeCell", "V");

            compDates = requestManager.GetResponseByKey(keyFirstPart, key, null, "cmpFakeCell", "D");
            compValues = requestManager.GetResponseByKey(keyFirstPart, key, null, "cmpFakeCell", "V");
            DataRow[] growthTickerValues = null;
            DataRow[] growthCompValues = null;     
            
            int compStart = 0;
            int tickerStart = 0;
            int compEnd = 0;
            int tickerEnd = 0;

            // Reset so a failed or empty calculation leaves no stale relative table for the bottom
            // view.
            tblRelative = null;

            StepPerformance step = null;
            step = StatisticsManager.currentAction.AddStep("Prepare Growth Lines");
  
            if (resDates != null && resDates.Length > 0 && resValues.Length > 0 && compDates != null && compDates.Length > 0)
            {
                CommonFunctions.GetStartPeriods(resDates, compDates, ref compStart, ref tickerStart);
                // Unlike the plain ratio method, this method finds the end periods with baseDate,
                // and the resulting end indexes are passed to the growth conversion.
                CommonFunctions.GetEndPeriodsByBaseDate(resDates, compDates, ref compEnd, ref tickerEnd, baseDate);

                // Clone copies the response table's columns without its rows, so tblRelative
                // starts empty with the value and dateOfValue columns that the loop below writes.
                tblRelative = resDates[0].Table.Clone();

                // The growth arrays start out all null. Slots the conversion leaves null mark
                // periods with no growth value, and the loop skips them.
                growthTickerValues = new DataRow[resValues.Length];

                // Each side is converted to growth using the other side's end index as passed
                // here; the growth arrays have the same length and indexing as the value arrays.
                CommonFunctions.ConvertToGrowthValuesFromIndex(resDates, resValues, growthTickerValues, tickerEnd);

                growthCompValues = new DataRow[compValues.Length];

                CommonFunctions.ConvertToGrowthValuesFromIndex(compDates, compValues, growthCompValues, compEnd);
            }

            // The step is finished on every path before the early return.
            step.FinishStep();

            if (tblRelative == null)
            {
                return;
            }

            step = StatisticsManager.currentAction.AddStep("Calculate Relative Line");

            int count = resDates.Length;
            string yNumberComp = null;
            string yNumberMain = null;
            int compIndex = compStart;
            string xDate = null;

            for (int i = 0; i < count; i++)
            {
                // Only ticker periods from tickerStart to tickerEnd inclusive can produce rows.
                if (i >= tickerStart && i <= tickerEnd)
                {
                    // Periods without a growth value get no table row at all, not an N/A row.
                    if (growthTickerValues[i] == null)
                        continue;

                    xDate = (string)resDates[i]["value"];

                    // The first lookup starts searching at the compare start index, and later
                    // lookups resume from the last match; once a lookup returns -1, no later
                    // period is matched.
                    if (compIndex == compStart)
                    {
                        compIndex = CommonFunctions.GetIndexForCalculateRelativeFast(xDate, compDates, compStart);
                    }
                    else if (compIndex != -1)
                    {
                        compIndex = CommonFunctions.GetIndexForCalculateRelativeFast(xDate, compDates, compIndex);
                    }

                    if (compIndex != -1)
                    {
                        DataRow rw = tblRelative.NewRow();
                        // The row is added as N/A first, so every failed check below leaves N/A in
                        // the table.
                        rw["value"] = "N/A";
                        rw["dateOfValue"] = xDate;

                        tblRelative.Rows.Add(rw);

                        yNumberMain = (string)growthTickerValues[i]["value"];
                        // A compare slot without a growth row gives null here, and that leads to
                        // the N/A branch.
                        yNumberComp = growthCompValues[compIndex] != null ? (string)growthCompValues[compIndex]["value"] : null;

                        if (CommonFunctions.ValidateValue(yNumberMain))
                        {
                            if (yNumberComp != null && CommonFunctions.ValidateValue(yNumberComp))
                            {
                                double mainValue = Convert.ToDouble(yNumberMain);
                                double compValue = Convert.ToDouble(yNumberComp);

                                double rel = 0;
                                // Growth values are fractions; each is turned into an index level
                                // of 100 plus the growth, e.g. ticker 0.10 and compare 0.05 give
                                // 110 / 105 = 1.0476. Compare growth of -1 (-100%) would divide by
                                // zero and gives N/A.
                                if ((compValue * 100 + 100) == 0)
                                {
                                    rw["value"] = "N/A";
                                }
                                else
                                {
                                    rel = (mainValue * 100 + 100) / (compValue * 100 + 100);
                                    // Unlike the ratio path, this value is not formatted to two
                                    // decimals.
                                    rw["value"] = CommonFunctions.CorrectRelativeResult(rel).ToString();
                                }
                            }
                            else
                            {
                                rw["value"] = "N/A";
                            }
                        }
                        else
                        {
                            rw["value"] = "N/A";
                        }
                    }
                }
            }

            step.FinishStep();
        }

        /// <summary>
        /// Plain ratio method. Ticker and compare values on paired periods are divided directly,
        /// with no growth conversion, and the end periods come from GetEndPeriods without baseDate.
        /// Rows are added only where a compare period is found, and N/A marks invalid values or a
        /// zero compare value.
        /// </summary>
        private void CalculateRelativeValues()
        {
            tblRelative = null;
            DataRow[] resDates = null;
            DataRow[] resValues = null;
            DataRow[] compDates = null;
            DataRow[] compValues = null;
            resDates = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
            resValues = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");

            compDates = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
            compValues = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");

            int compStart = 0;
            int tickerStart = 0;
            int compEnd = 0;
            int tickerEnd = 0;

            // resValues and compValues are read through Length without a null check, so
            // GetResponseByKey is relied on to return arrays.
            if (resDates != null && resDates.Length > 0 && resValues.Length > 0 && compDates != null && compDates.Length > 0)
            {
                tblRelative = resDates[0].Table.Clone();
                CommonFunctions.GetStartPeriods(resDates, compDates, ref compStart, ref tickerStart);
                CommonFunctions.GetEndPeriods(resDates, compDates, ref compEnd, ref tickerEnd);
            }

            // Needs compare values as well as compare dates before any ratio is computed.
            if (tblRelative == null || compValues.Length == 0)
            {
                return;
            }

            int count = resDates.Length;

            string yNumberComp = null;
            string yNumberMain = null;

            int compIndex = compStart;
            string xDate = null;
            for (int i = 0; i < count; i++)
            {
                if (i >= tickerStart && i <= tickerEnd)
                {
                    // The row date comes from the ticker side; the compare side supplies only its
                    // value.
                    xDate = (string)resDates[i]["value"];

                    // The lookup chain works as in the index method: after a miss compIndex stays
                    // -1, and no later period gets a row.
                    if (compIndex == compStart)
                    {
                        compIndex = CommonFunctions.GetIndexForCalculateRelativeFast(xDate, compDates, compStart);
                    }
                    else if (compIndex != -1)
                    {
                        compIndex = CommonFunctions.GetIndexForCalculateRelativeFast(xDate, compDates, compIndex);
                    }

                    if (compIndex != -1)
                    {
                        DataRow rw = tblRelative.NewRow();
                        rw["value"] = "N/A";
                        rw["dateOfValue"] = xDate;

                        tblRelative.Rows.Add(rw);

                        yNumberMain = (string)resValues[i]["value"];
                        // compIndex is found among the compare date rows and then used directly on
                        // the compare value rows.
                        yNumberComp = (string)compValues[compIndex]["value"];

                        if (CommonFunctions.ValidateValue(yNumberMain))
                        {
                            if (CommonFunctions.ValidateValue(yNumberComp))
                            {
                                double mainValue = Convert.ToDouble(yNumberMain);
                                double compValue = Convert.ToDouble(yNumberComp);
                                if (compValue == 0)
                                {
                                    rw["value"] = "N/A";
                                }
                                else
                                {
                                    // Plain ratio of the raw values, e.g. 15 / 10 = 1.50, stored
                                    // as text with two decimals.
                                    rw["value"] = (CommonFunctions.CorrectRelativeResult(mainValue / compValue).ToString("#0.00"));
                                }
                            }
                            else
                            {
                                rw["value"] = "N/A";
                            }
                        }
                        else
                        {
                            rw["value"] = "N/A";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the spread to an empty grid: the column count comes from settings, the colours
        /// from the normal or report palette, and each data cell from column 2 onward is emptied
        /// and restyled. FillSpread later reads this column count to decide how many of the oldest
        /// years to drop.
        /// </summary>
        private void ClearSpread()
        {
            fpSpread1.SuspendLayout();
            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
            Color backColor = CommonFunctions.commonPalete.backColor;
            Color labelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color fontColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            // Report holders use the report palette for background, labels and body text.
            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                labelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                fontColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }
            string value = string.Empty;

            int w = 60;
            int colCount = Properties.Settings.Default.CountColumnByHist;
            fpSpread1.Sheets[0].ColumnCount = colCount;
            // Columns 0 and 1 are left unchanged; only the data columns from index 2 are cleared,
            // and the column count is reset from settings first.
            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (int j = 2; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    // Every data column from index 2 on is given a width of 60.
                    fpSpread1.Sheets[0].Columns[j].Width = w;
                    // Row 0 holds period labels, so it uses the underlined label style; the other
                    // rows use the body colour and a two-decimal number format.
                    if (i == 0)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = labelsColor;
                    }
                    else
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = fontColor;

                    fpSpread1.Sheets[0].Cells[i, j].BackColor = backColor;
                    // Setting each value to an empty string removes earlier period labels and
                    // numbers.
                    fpSpread1.Sheets[0].Cells[i, j].Value = value;
                    if (i > 0)
                    {
                        // A cell type is created only when missing, so an existing GeneralCellType
                        // is reused; a cell holding any other type would fail the cast below.
                        if (fpSpread1.Sheets[0].Cells[i, j].CellType == null)
                            fpSpread1.Sheets[0].Cells[i, j].CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
                        ((FarPoint.Win.Spread.CellType.GeneralCellType)fpSpread1.Sheets[0].Cells[i, j].CellType).FormatString = "#.00";
                    }
                }
            }
            // Layout resumes once, after all cells have been restyled.
            fpSpread1.ResumeLayout(true);
        }
    }
}
