/*
 * Turns request-manager responses into the top price chart: it sets the date range, trims stored
 * data to a look-back window, writes the header, and plots either actual-plus-estimate lines or a
 * line relative to a second instrument. InitBaseDate and InitDataByBaseDate work on the shared
 * request-manager dictionaries keyed by keyFirstPart or keyRelativeFirstPart plus a group id.
 * correctTopView is the drawing entry point. Without a relative context it fills actual data and,
 * if enabled, estimates joined to the last actual point. With one, it aligns both date series,
 * builds ratio and difference tables, and plots one of them according to localContext.displayAs.
 * InitTitles reads the bottom axis afterwards, so it reflects the plotted range when the axis
 * minimum is positive.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Export;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using TextShape = Steema.TeeChart.Drawing.TextShape;

using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinEditors;

using DorteRo.CustomChart;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Initialize the min and max dates from the top series
        /// </summary>
        private void InitBaseDate()
        {
            // A compare code containing "COMPOSIT" anywhere is read from the composite cell; any
            // other code is read from the ticker cell. The same test is repeated in the methods
            // below.
            bool itCompositeTicker = (localContext.compareCode.IndexOf("COMPOSIT") == -1) ? false : true;
            String compareType = itCompositeTicker ? "cmpFakeCell" : "tkrFakeCell";
            String reqKeyTop = keyFirstPart + localContext.currentGroupID;
            String keyTop = "Main" + localContext.currentGroupID;
            // Reads the date column ("D") of the main series, e.g. key "Main1" for group 1. An
            // empty response leaves minDate and maxDate unchanged.
            DataRow[] respDate = dictOfRequestManagers[reqKeyTop].GetResponseByKey(keyTop, keyTop, null, compareType, "D");
            if (respDate.Length > 0)
            {
                // The first row is taken as the maximum date and the last row as the minimum. An
                // invalid date string leaves that bound untouched while the other may still be
                // set.
                if (CommonFunctions.ValidateDate((String)respDate[0]["value"]))
                    this.maxDate = Convert.ToDateTime(respDate[0]["value"]);
                if (CommonFunctions.ValidateDate((String)respDate[respDate.Length - 1]["value"]))
                    this.minDate = Convert.ToDateTime(respDate[respDate.Length - 1]["value"]);
            }
        }

        /// <summary>
        /// Filter Top Data By baseDate Date
        /// </summary>
        private void InitDataByBaseDate()
        {

            // Any exception from the lookups or trims below is shown in a message box and
            // swallowed. Steps after the failing call are skipped, so the relative side may stay
            // untrimmed.
            try
            {
                bool itCompositeTicker = (localContext.compareCode.IndexOf("COMPOSIT") == -1) ? false : true;
                String compareType = itCompositeTicker ? "cmpFakeCell" : "tkrFakeCell";
                String reqKeyTop = keyFirstPart + localContext.currentGroupID;
                String keyTop = "Main" + localContext.currentGroupID;
                String keyConsensusTop = "MainConsensus" + localContext.currentGroupID;

                // dateHelper is baseDate moved back far enough to cover the history each display
                // mode needs before its first plotted point. Modes not listed keep offset 0 and
                // trim exactly at baseDate.
                DateTime dateHelper = baseDate;
                int offset = 0;

                if (localContext.displayAs == ContextBase.DisplayAs.changeP2P || localContext.displayAs == ContextBase.DisplayAs.prcChangeP2P || localContext.displayAs == ContextBase.DisplayAs.relative3MoDiff || localContext.displayAs == ContextBase.DisplayAs.relative3MoPrcChange)
                {
                    // Three-month change modes need three months of data before the base date so
                    // the first plotted point has a value to compare against.
                    offset = -3;
                }
                else if (localContext.displayAs == ContextBase.DisplayAs.absExcess3MoPrc || localContext.displayAs == ContextBase.DisplayAs.relativeExcess3MoPrc)
                {
                    // Excess 3-month modes take a 3-month change of a 3-month change, as
                    // relativeExcess3MoPrc does below, so they need six months of prior data.
                    offset = -6;
                }
                else if (localContext.displayAs == ContextBase.DisplayAs.changeP2PminYear || localContext.displayAs == ContextBase.DisplayAs.prcChangeP2PminYear || localContext.displayAs == ContextBase.DisplayAs.relative1YrDiff || localContext.displayAs == ContextBase.DisplayAs.relative1YrPrcChange)
                {
                    // One-year change modes need twelve months of prior data.
                    offset = -12;
                }
                else if (localContext.displayAs == ContextBase.DisplayAs.absExcess1YrPrcChange || localContext.displayAs == ContextBase.DisplayAs.relativeExcess1YrPrcChange)
                {
                    // Excess one-year modes chain two 12-month comparisons, so they need 24
                    // months.
                    offset = -24;
                }

                // AddMonths keeps the day where possible. For example, a base date on the 31st
                // moved back 3 months into a 30-day month lands on the 30th.
                dateHelper = dateHelper.AddMonths(offset);

                // Forces the day to fit within the target month by clamping it to that month's
                // last day.
                if (DateTime.DaysInMonth(dateHelper.Year, dateHelper.Month) < dateHelper.Day)
                {
                    dateHelper = new DateTime(dateHelper.Year, dateHelper.Month,
                        DateTime.DaysInMonth(dateHelper.Year, dateHelper.Month));
                }

                // Consensus (estimate) data is trimmed only from dateHelper onward, whatever
                // endDate is, because estimates lie beyond the actual data.
                dictOfRequestManagers[reqKeyTop].ClearDataByBaseDate(dateHelper, keyConsensusTop, keyConsensusTop, compareType);

                // A past endDate means a custom window, so the main and price series are cut to
                // the range from dateHelper to endDate. Otherwise they are only cut from
                // dateHelper.
                if (DateTime.Compare(this.endDate, DateTime.Today) < 0)
                {
                    // The main series uses the composite or ticker cell chosen above. The open,
                    // high and low series are trimmed only in this branch.
                    dictOfRequestManagers[reqKeyTop].ClearDataByMinMaxDate(dateHelper, endDate, keyTop, keyTop, compareType);
                    // PriceAndDividend, PriceOnly, open, high and low are always read from
                    // tkrFakeCell, even for composite compare codes.
                    dictOfRequestManagers[reqKeyTop].ClearDataByMinMaxDate(dateHelper, endDate, "PriceAndDividend", "PriceAndDividend", "tkrFakeCell");
                    dictOfRequestManagers[reqKeyTop].ClearDataByMinMaxDate(dateHelper, endDate, "PriceOnly", "PriceOnly", "tkrFakeCell");
                    dictOfRequestManagers[reqKeyTop].ClearDataByMinMaxDate(dateHelper, endDate, "PriceOpen", "PriceOpen", "tkrFakeCell");
                    dictOfRequestManagers[reqKeyTop].ClearDataByMinMaxDate(dateHelper, endDate, "PriceHigh", "PriceHigh", "tkrFakeCell");
                    dictOfRequestManagers[reqKeyTop].ClearDataByMinMaxDate(dateHelper, endDate, "PriceLow", "PriceLow", "tkrFakeCell");
                }
                else
                {
                    // With an end date of today or later, only the main, price-and-dividend and
                    // price-only series are trimmed. Open, high and low keep their earlier range.
                    dictOfRequestManagers[reqKeyTop].ClearDataByBaseDate(dateHelper, keyTop, keyTop, compareType);
                    dictOfRequestManagers[reqKeyTop].ClearDataByBaseDate(dateHelper, "PriceAndDividend", "PriceAndDividend", "tkrFakeCell");
                    dictOfRequestManagers[reqKeyTop].ClearDataByBaseDate(dateHelper, "PriceOnly", "PriceOnly", "tkrFakeCell");
                }

                // The relative instrument has its own context, key prefix and request managers. It
                // is trimmed with the same dateHelper so both sides cover the same window.
                if (this.localRelativeContext != null)
                {
                    itCompositeTicker = (localRelativeContext.compareCode.IndexOf("COMPOSIT") == -1) ? false : true;
                    compareType = itCompositeTicker ? "cmpFakeCell" : "tkrFakeCell";
                    reqKeyTop = keyRelativeFirstPart + localRelativeContext.currentGroupID;
                    keyTop = "Main" + localRelativeContext.currentGroupID;
                    keyConsensusTop = "MainConsensus" + localRelativeContext.currentGroupID;

                    // Mirrors the main side: consensus is cut at the base date, and the main
                    // series is cut either to the custom end date or from the base date onward.
                    dictOfRelativeRequestManagers[reqKeyTop].ClearDataByBaseDate(dateHelper, keyConsensusTop, keyConsensusTop, compareType);
                    if (DateTime.Compare(this.endDate, DateTime.Today) < 0)
                    {
                        dictOfRelativeRequestManagers[reqKeyTop].ClearDataByMinMaxDate(dateHelper, endDate, keyTop, keyTop, compareType);
                    }
                    else
                    {
                        dictOfRelativeRequestManagers[reqKeyTop].ClearDataByBaseDate(dateHelper, keyTop, keyTop, compareType);
                    }


                }

            }
            catch (Exception exception)
            {
                // The full exception text, including the stack trace, is shown to the user. The
                // method then returns normally.
                MessageBox.Show(exception.ToString());
            }
        }




        /// <summary>
        /// Retrieve the base line name by main series code
        /// </summary>
        /// <param name="mainKey">The main series code, for ex. Main1</param>
        /// <returns></returns>
        protected override String GetBaseName(String mainKey)
        {
            // Returns the stored title for a main key such as "Main1", or an empty string when the
            // key is not registered, so callers never get null.
            if (dictOfMainActionDescription.ContainsKey(mainKey))
            {
                return dictOfMainActionDescription[mainKey].title;
            }

            return String.Empty;
        }

        /// <summary>
        /// Initalize titles/captions by the baseDate date and available base lines information
        /// </summary>
        protected override void InitTitles()
        {

            // The header date defaults to baseDate. It is replaced by the bottom axis minimum only
            // when that minimum is positive, i.e. the axis already holds plotted dates.
            DateTime dateTitle = baseDate;
            // MinXValue is a TeeChart date double; Utils.DateTime converts it back before
            // formatting as MM/dd/yy.
            if (topChart.Axes.Bottom.MinXValue > 0)
            {
                dateTitle = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
            }

            if (dictOfMainSeries.Count > 0)
            {
                ((TextShape)topChart.Header).Lines[0] = "Price Action Since " + dateTitle.ToString("MM/dd/yy");
                // The name comes from context.ticker, not localContext.
                String title = CommonFunctions.GetTickerName(context.ticker);
                // If the looked-up name does not already include the symbol, the symbol is
                // appended. For example, a name "Name Inc" with ticker "XYZ" becomes "Name Inc
                // (XYZ)".
                if (!title.Contains(context.ticker))
                {
                    title = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
                }
                ((TextShape)topChart.Header).Lines[1] = title;
            }
            else
            {
                ((TextShape)topChart.Header).Lines[0] = "Price Action";
                ((TextShape)topChart.Header).Lines[1] = String.Empty;
            }
        }

        /// <summary>
        /// Helper data for top chart
        /// </summary>
        private void correctTopView()
        {
            // Picks the data cell for the main instrument, as in InitBaseDate.
            bool itCompositeTicker = (localContext.compareCode.IndexOf("COMPOSIT") == -1) ? false : true;
            String compareType = itCompositeTicker ? "cmpFakeCell" : "tkrFakeCell";

            // Without a relative instrument, the chart shows actual values and, if the global
            // setting allows, estimates joined to them.
            if (localRelativeContext == null)
            {
                FillActualData(compareType, dictOfMainSeries);

                // Estimates are filled after actual data because the joining step reads the last
                // point already plotted on the main line.
                if (AdditionalServices.Default.ShowEstimates)
                {
                    this.FillEstimateDataAndConnectToActual(compareType, dictOfMainConsensusSeries, dictOfMainSeries);
                }
            }
            else
            {
                // The relative instrument may be a composite while the main one is not, so its
                // cell is chosen separately.
                bool itCompositeRelativeTicker = (localRelativeContext.compareCode.IndexOf("COMPOSIT") == -1) ? false : true;
                string compareRelativeType = itCompositeRelativeTicker ? "cmpFakeCell" : "tkrFakeCell";

                // In relative mode no estimate data is drawn; the consensus line is cleared inside
                // this call and left empty.
                FillRelativeLineWithActualAndEstimateData(compareType, compareRelativeType, dictOfMainConsensusSeries, dictOfMainSeries);
            }
        }


        /// <summary>
        /// Builds one relative line from the main and relative instruments. It fetches each side's
        /// date and value arrays and converts one side to index values when exactly one side is an
        /// index. It aligns the two date series, fills ratio and difference tables, and hands them
        /// to DisplayRelativeLineByContextAS to plot on the main line.
        /// </summary>
        private void FillRelativeLineWithActualAndEstimateData(String cellName, String cellNameRelative, Dictionary<String, Series> consencusDictionary, Dictionary<String, Series> mainDictionary)
        {

            DataRow[] reqDateMain = null;
            DataRow[] reqValueMain = null;
            DataRow[] reqRelativeDateMain = null;
            DataRow[] reqRelativeValueMain = null;

            // Main-side keys come from localContext and relative-side keys from
            // localRelativeContext. For group 2 on both sides, for example, both series keys would
            // be "Main2", but under different request managers.
            String reqRelativeMainKey = keyFirstPart + localContext.currentGroupID;
            String keyTop = "Main" + localContext.currentGroupID;
            String keyConsensusTop = "MainConsensus" + localContext.currentGroupID;
            String reqRelativeRelativeKey = keyRelativeFirstPart + localRelativeContext.currentGroupID;
            String keyRelativeTop = "Main" + localRelativeContext.currentGroupID;

            Line mainLine = null;

            // The main series is cleared only when it exists and is a Line, so the relative points
            // replace, rather than add to, earlier data.
            if (mainDictionary.ContainsKey(keyTop))
            {
                if (mainDictionary[keyTop] is Line)
                {
                    mainLine = (Line)mainDictionary[keyTop];
                    mainLine.Clear();
                }
            }

            Line consensusLine = null;

            // The consensus line is cleared so no stale estimates remain visible in relative mode.
            if (consencusDictionary.ContainsKey(keyConsensusTop))
            {
                consensusLine = (Line)consencusDictionary[keyConsensusTop];
                consensusLine.Clear();
            }

            // Date ("D") and value ("V") arrays for one key are fetched separately and are matched
            // by position, so index i in one refers to index i in the other.
            reqDateMain = dictOfRequestManagers[reqRelativeMainKey].GetResponseByKey(keyTop, keyTop, null, cellName, "D");
            reqValueMain = dictOfRequestManagers[reqRelativeMainKey].GetResponseByKey(keyTop, keyTop, null, cellName, "V");

            reqRelativeDateMain = dictOfRelativeRequestManagers[reqRelativeRelativeKey].GetResponseByKey(keyRelativeTop, keyRelativeTop, null,
                cellNameRelative, "D");
            reqRelativeValueMain = dictOfRelativeRequestManagers[reqRelativeRelativeKey].GetResponseByKey(keyRelativeTop, keyRelativeTop, null,
                cellNameRelative, "V");

            DataRow[] selected_reqRelativeValueMain = null;
            DataRow[] selected_reqValueMain = null;
            // Mixing an index with a non-index would compare unlike scales, so the non-index side
            // is rebased into a freshly allocated array of the same length. If both or neither are
            // indices, raw values are used.
            if (localContext.internalState != ContextBase.InternalState.indices && localRelativeContext.internalState == ContextBase.InternalState.indices)
            {
                selected_reqRelativeValueMain = reqRelativeValueMain;
                selected_reqValueMain = new DataRow[reqValueMain.Length];
                // The new array starts with every slot null. Slots ConvertToIndexValues leaves
                // unset stay null and are skipped in FillRelativeTables.
                CommonFunctions.ConvertToIndexValues(reqDateMain, reqValueMain, selected_reqValueMain);
            }
            else if (localContext.internalState == ContextBase.InternalState.indices && localRelativeContext.internalState != ContextBase.InternalState.indices)
            {
                selected_reqValueMain = reqValueMain;
                selected_reqRelativeValueMain = new DataRow[reqRelativeValueMain.Length];
                // Same conversion, applied to the relative side when only the main side is an
                // index.
                CommonFunctions.ConvertToIndexValues(reqRelativeDateMain, reqRelativeValueMain, selected_reqRelativeValueMain);
            }
            else
            {
                selected_reqValueMain = reqValueMain;
                selected_reqRelativeValueMain = reqRelativeValueMain;
            }

            // Only these internal states produce a relative line. Any other state leaves the main
            // line cleared and empty.
            if (localRelativeContext.internalState == ContextBase.InternalState.stockTicker ||
                localRelativeContext.internalState == ContextBase.InternalState.tickerETF ||
                localRelativeContext.internalState == ContextBase.InternalState.EMPTY ||
                localRelativeContext.internalState == ContextBase.InternalState.tickerMF ||
                localRelativeContext.internalState == ContextBase.InternalState.composites ||
                localRelativeContext.internalState == ContextBase.InternalState.economic ||
                 localRelativeContext.internalState == ContextBase.InternalState.indices)
            {
                DataTable tableRelative = null;
                DataTable tableRelativeDiff = null;
                int startCompare = 0;
                int start = 0;
                int end = 0;
                int start2 = 0;

                // Both date arrays and the main value array must be non-empty before aligning.
                // Otherwise the tables stay null and the method returns below with empty lines.
                if (((reqDateMain != null) && (reqDateMain.Length != 0)) && ((reqValueMain.Length != 0) &&
                    (((reqRelativeDateMain != null))) && (reqRelativeDateMain.Length != 0)))
                {
                    // GetStartPeriods yields startCompare, a starting search index into the
                    // relative dates, and start2, the first main index used. GetEndPeriods yields
                    // end, the last main index used.
                    CommonFunctions.GetStartPeriods(reqDateMain, reqRelativeDateMain, ref startCompare, ref start2);
                    CommonFunctions.GetEndPeriods(reqDateMain, reqRelativeDateMain, ref start, ref end);
                  
                    // Clone copies only the column layout of the response table, so the new tables
                    // accept rows with the same "value" and "dateOfValue" columns.
                    tableRelative = reqDateMain[0].Table.Clone();
                    tableRelativeDiff = reqDateMain[0].Table.Clone();
                    
                }

                // Stops when there was nothing to align or the relative side has no values.
                if ((tableRelative == null) || (reqRelativeValueMain.Length == 0))
                {
                    return;
                }

                // start2 becomes FillRelativeTables' lower bound on main rows, and startCompare
                // the first relative index searched.
                FillRelativeTables(reqDateMain, selected_reqValueMain, reqRelativeDateMain, selected_reqRelativeValueMain, tableRelative, tableRelativeDiff, startCompare, start2, end);

                // The plotting mode comes from localContext.displayAs, and points go onto the main
                // line cleared above.
                DisplayRelativeLineByContextAS(tableRelative, tableRelativeDiff, mainLine, localContext);
            }
        }


        /// <summary>
        /// Plots the aligned relative data on line in the form chosen by lineContext.displayAs,
        /// then picks an axis label format from the plotted value span. Ratio-based modes read
        /// tableRelative and the difference mode reads tableRelativeDiff.
        /// </summary>
        private void DisplayRelativeLineByContextAS(DataTable tableRelative, DataTable tableRelativeDiff,
            Line line, ContextBase lineContext)
        {

            String reqDate = null;
            String reqValue = null;
            double absValue = 0;
            DataRow[] reqRelativeValueMain = null;
            DataRow[] reqRelativeDateMain = null;

            if (tableRelative == null)
            {
                return;
            }

            // Dates and values are read from the same table, so row i pairs its "dateOfValue" with
            // its "value".
            reqRelativeValueMain = tableRelative.Select();
            reqRelativeDateMain = tableRelative.Select();

            Line secondLine = null;

            // Ratio, difference and the default case plot stored values directly. The other modes
            // derive changes over 3 or 12 months from the ratio table through CommonFunctions
            // helpers.
            switch (lineContext.displayAs)
            {
                case ContextBase.DisplayAs.relativeRatio:
                    {

                        // Rows with an invalid value or date string (such as the "N/A"
                        // placeholder) are skipped.
                        for (int i = 0; i < reqRelativeValueMain.Length; i++)
                        {
                            reqDate = (String)reqRelativeDateMain[i]["dateOfValue"];
                            reqValue = (String)reqRelativeValueMain[i]["value"];

                            if (CommonFunctions.ValidateValue(reqValue) && CommonFunctions.ValidateDate(reqDate))
                            {
                                DateTime actualDate = Convert.ToDateTime(reqDate);
                                absValue = Convert.ToDouble(reqValue);
                                // Infinite and NaN results are dropped so they never reach the
                                // chart.
                                if (!(double.IsInfinity(absValue) || double.IsNaN(absValue)))
                                {
                                    line.Add(actualDate, absValue);
                                }
                            }
                        }

                        // Spans up to 10 get two decimals and wider ones get thousands separators.
                        // For example, a span of 3.5 gives "0.00" and a span of 250 gives "#,##0".
                        if (line.MaxYValue() - line.MinYValue() <= 10)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "#,##0";
                        }
                        break;
                    }
                case ContextBase.DisplayAs.relativeDifference:
                    {

                        // The difference mode switches both arrays to the difference table built
                        // alongside the ratio table.
                        reqRelativeValueMain = tableRelativeDiff.Select();
                        reqRelativeDateMain = tableRelativeDiff.Select();

                        for (int i = 0; i < reqRelativeValueMain.Length; i++)
                        {
                            reqDate = (String)reqRelativeDateMain[i]["dateOfValue"];
                            reqValue = (String)reqRelativeValueMain[i]["value"];

                            if (CommonFunctions.ValidateValue(reqValue) && CommonFunctions.ValidateDate(reqDate))
                            {
                                DateTime actualDate = Convert.ToDateTime(reqDate);
                                absValue = Convert.ToDouble(reqValue);
                                if (!(double.IsInfinity(absValue) || double.IsNaN(absValue)))
                                {
                                    line.Add(actualDate, absValue);
                                }
                            }
                        }

                        if (line.MaxYValue() - line.MinYValue() <= 10)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "#,##0";
                        }

                        break;
                    }
                case ContextBase.DisplayAs.relativePerformance:
                    {

                        // Growth is computed from the ratio table, not the difference table.
                        CommonFunctions.DisplayGrowthLine(line, reqRelativeDateMain, reqRelativeValueMain, true);

                        // Percentage modes use two decimals when the span is under 0.1, i.e. under
                        // ten percentage points. For example, a span of 0.04 gives "0.00%" and a
                        // span of 0.35 gives "0%".
                        if (line.MaxYValue() - line.MinYValue() < 0.1)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00%";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0%";
                        }
                        break;
                    }
                case ContextBase.DisplayAs.relative3MoPrcChange:
                    {
                        CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line, reqRelativeDateMain, reqRelativeValueMain, true);

                        if (line.MaxYValue() - line.MinYValue() < 0.1)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00%";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0%";
                        }
                        break;
                    }
                case ContextBase.DisplayAs.relative3MoDiff:
                    {
                        CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, line, reqRelativeDateMain, reqRelativeValueMain, true);

                        if (line.MaxYValue() - line.MinYValue() <= 10)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "#,##0";
                        }
                        break;
                    }
                case ContextBase.DisplayAs.relativeExcess3MoPrc:
                    {
                        // secondLine is used only as a scratch series to hold 3-month percentage
                        // changes before they are differenced.
                        secondLine = new Line();

                        CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, secondLine, reqRelativeDateMain, reqRelativeValueMain, true);

                        // Walks from the newest point backward. Each point is paired with the
                        // nearest earlier point at least 3 months older, and their difference is
                        // added to line, so points are added newest first.
                        for (int i = secondLine.YValues.Count - 1; i >= 0; --i)
                        {
                            DateTime dateActual = Convert.ToDateTime(Utils.DateTimeToStr(secondLine.XValues[i])); 

                            DateTime prevDateActual = dateActual.AddMonths(-3);

                            // Points with no earlier point 3 or more months back add nothing, so
                            // the oldest three months of changes produce no output.
                            for (int s = i - 1; s >= 0; --s)
                            {
                                DateTime prevDateDb = Convert.ToDateTime(Utils.DateTimeToStr(secondLine.XValues[s])); 

                                // A date on or before the target counts. For example, a change of
                                // 0.05 now and 0.02 three months earlier plots 0.03.
                                if (DateTime.Compare(prevDateDb, prevDateActual) <= 0)
                                {
                                    // X values are TeeChart date doubles, converted to DateTime
                                    // through a string round trip before comparison.
                                    line.Add(dateActual, secondLine.YValues[i] - secondLine.YValues[s]);
                                    break;
                                }
                            }
                        }

                        if (line.MaxYValue() - line.MinYValue() < 0.1)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00%";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0%";
                        }

                        break;
                    }

                case ContextBase.DisplayAs.relative1YrPrcChange:
                    {
                        CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line, reqRelativeDateMain, reqRelativeValueMain, true);

                        if (line.MaxYValue() - line.MinYValue() < 0.1)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00%";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0%";
                        }
                        break;
                    }
                case ContextBase.DisplayAs.relative1YrDiff:
                    {
                        CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, line, reqRelativeDateMain, reqRelativeValueMain, true);

                        if (line.MaxYValue() - line.MinYValue() <= 10)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "#,##0";
                        }
                        break;
                    }
                case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                    {
                        secondLine = new Line();

                        // Same two-stage computation as the 3-month excess case, but with 12-month
                        // changes compared 12 months apart, which is why InitDataByBaseDate
                        // reaches back 24 months.
                        CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, secondLine, reqRelativeDateMain, reqRelativeValueMain, true);

                        for (int i = secondLine.YValues.Count - 1; i >= 0; --i)
                        {
                            DateTime dateActual = Convert.ToDateTime(Utils.DateTimeToStr(secondLine.XValues[i])); 

                            DateTime prevDateActual = dateActual.AddMonths(-12);

                            for (int s = i - 1; s >= 0; --s)
                            {
                                DateTime prevDateDb = Convert.ToDateTime(Utils.DateTimeToStr(secondLine.XValues[s])); 

                                if (DateTime.Compare(prevDateDb, prevDateActual) <= 0)
                                {
                                    line.Add(dateActual, secondLine.YValues[i] - secondLine.YValues[s]);
                                    break;
                                }
                            }
                        }

                        if (line.MaxYValue() - line.MinYValue() < 0.1)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00%";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0%";
                        }

                        break;
                    }
                // Unknown display modes plot the ratio.
                default:
                    {

                        // Writes relativeRatio back into the context, so later calls and anything
                        // else reading this context see ratio as the mode.
                        lineContext.displayAs = ContextBase.DisplayAs.relativeRatio;


                        for (int i = 0; i < reqRelativeValueMain.Length; i++)
                        {
                            reqDate = (String)reqRelativeDateMain[i]["dateOfValue"];
                            reqValue = (String)reqRelativeValueMain[i]["value"];

                            if (CommonFunctions.ValidateValue(reqValue) && CommonFunctions.ValidateDate(reqDate))
                            {
                                DateTime actualDate = Convert.ToDateTime(reqDate);
                                absValue = Convert.ToDouble(reqValue);
                                if (!(double.IsInfinity(absValue) || double.IsNaN(absValue)))
                                {
                                    line.Add(actualDate, absValue);
                                }
                            }
                        }

                        if (line.MaxYValue() - line.MinYValue() <= 10)
                        {
                            line.GetVertAxis.Labels.ValueFormat = "0.00";
                        }
                        else
                        {
                            line.GetVertAxis.Labels.ValueFormat = "#,##0";
                        }
                        break;
                    }
            }
        }


        /// <summary>
        /// Fills the ratio and difference tables with one row per main date in the range from start
        /// to end that matches a relative date. Each row is seeded with "N/A" and then passed to
        /// CalculateRelativeValue, which receives the relative value first and the main value
        /// second.
        /// </summary>
        private static void FillRelativeTables(DataRow[] reqDateMain, DataRow[] reqValueMain, DataRow[] reqRelativeDateMain, DataRow[] reqRelativeValueMain, DataTable tableRelative, DataTable tableRelativeDiff, int startCompare, int start, int end)
        {
            int j = 0;
            int countValuesMain = reqDateMain.Length;
            string myRelativeValueO;
            string myRelativeValue;
            // j is the current search position in the relative dates. It starts at startCompare
            // and advances with each lookup.
            j = startCompare;

            string actualDate;

            // Main rows before start are skipped, and rows after end stop the loop, so end is
            // inclusive.
            for (int i = 0; i < countValuesMain; ++i)
            {
                if (i < start)
                {
                    continue;
                }

                if (i > end)
                {
                    break;
                }

                // Null slots appear when the values came from the index conversion; such dates are
                // skipped.
                if (reqValueMain[i] == null)
                {
                    continue;
                }

                actualDate = (String)reqDateMain[i]["value"];

                // Each lookup starts from the previous match, so the search only moves forward
                // through the relative dates.
                if (j == startCompare)
                {
                    j = CommonFunctions.GetIndexForCalculateRelativeFast(actualDate, reqRelativeDateMain, startCompare);
                }
                else if (j != -1)
                {
                    j = CommonFunctions.GetIndexForCalculateRelativeFast(actualDate, reqRelativeDateMain, j);
                }

                // When startCompare is not -1, a -1 result sticks: neither branch runs the lookup
                // again, so every later main row is skipped.
                if (j == -1)
                {
                    continue;
                }

                // Rows are added with "N/A" before the calculation, so each aligned date gets a
                // row even if CalculateRelativeValue does not set a number. The display filter
                // drops those rows.
                DataRow myRowRatio = tableRelative.NewRow();
                myRowRatio["value"] = "N/A";
                myRowRatio["dateOfValue"] = actualDate;
                tableRelative.Rows.Add(myRowRatio);

                DataRow myRowDiff = tableRelativeDiff.NewRow();
                myRowDiff["value"] = "N/A";
                myRowDiff["dateOfValue"] = actualDate;
                tableRelativeDiff.Rows.Add(myRowDiff);

                // Main values are read at i and relative values at the matched j. The date written
                // is the main row's date.
                myRelativeValue = (String)reqValueMain[i]["value"];
                myRelativeValueO = (String)reqRelativeValueMain[j]["value"];

                // The calculation writes into both new rows: the ratio row and the difference row.
                CommonFunctions.CalculateRelativeValue(myRelativeValueO, myRelativeValue, myRowRatio, myRowDiff);
            }

        }



        /// <summary>
        /// Fills the consensus (estimate) line for the main group and joins it to the actual line.
        /// It optionally turns each estimate into coefficient divided by estimate. It fetches
        /// compound date and value arrays covering actual and consensus keys and plots them,
        /// scaling by 10 for the EPS10 prefix. It then drops estimates not later than the last
        /// actual point and appends that point so the two lines meet.
        /// </summary>
        private void FillEstimateDataAndConnectToActual(String cellName, Dictionary<String, Series> consencusDictionary, Dictionary<String, Series> mainDictionary)
        {

            DataRow[] reqDateConsensusMain = null;
            DataRow[] reqValueConsensusMain = null;

            String reqKeyTop = keyFirstPart + localContext.currentGroupID;
            String keyConsensusTop = "MainConsensus" + localContext.currentGroupID;
            String keyTop = "Main" + localContext.currentGroupID;

            StringBuilder bufTickers = new StringBuilder();
            int startTickerMain = 0;
            int endTickerMain = 0;

            if (consencusDictionary.ContainsKey(keyConsensusTop))
            {

                // For accumulated mixed requests, each consensus value is replaced by the helper
                // coefficient divided by it, formatted "#0.00". For example, k = 20 and an
                // estimate of 2.5 give "8.00".
                if (dictOfRequestManagers[reqKeyTop].itAccomulatedMixRequests)
                {
                    DataRow[] eps = dictOfRequestManagers[reqKeyTop].GetResponseByKey(keyConsensusTop, keyConsensusTop, null, cellName, "V");

                    if (eps.Length > 0)
                    {
                        string markerHelper = "Coefficient";
                        // The coefficient is always read from the ticker cell. If it is missing or
                        // invalid, the estimates are left as fetched.
                        DataRow[] Coefficient = dictOfRequestManagers[reqKeyTop].GetResponseByKey("HelpersValues", markerHelper, null, "tkrFakeCell", "V");
                        if (Coefficient.Length > 0 && CommonFunctions.ValidateValue((String)Coefficient[0]["value"]))
                        {
                            double k = Convert.ToDouble((String)Coefficient[0]["value"]);
                            for (int i = 0; i < eps.Length; i++)
                            {
                                string epsValue = (String)eps[i]["value"];
                                if (CommonFunctions.ValidateValue(epsValue))
                                {
                                    double t = Convert.ToDouble(epsValue);
                                    // Values with magnitude 0.001 or less are left unchanged to
                                    // avoid dividing by zero or near-zero.
                                    if (Math.Abs(t) > 0.001)
                                    {
                                        // The result is written back into the returned rows' value
                                        // field.
                                        eps[i]["value"] = ((k / t)).ToString("#0.00");
                                    }

                                }
                            }

                        }
                    }
                }


                // The same bufTickers and start/end indices are passed by ref to both calls, so
                // the value call receives whatever the date call left in them.
                dictOfRequestManagers[reqKeyTop].GetCompaundDateArrayForInteractiveChart(keyTop, keyTop, keyConsensusTop, keyConsensusTop, cellName, "D", ref bufTickers, null, ref startTickerMain, ref endTickerMain, ref reqDateConsensusMain);

                // The value array is fetched with the same keys as the date array so the two stay
                // paired by position.
                dictOfRequestManagers[reqKeyTop].GetCompaundValueArrayForInteractiveChart(keyTop, keyTop, keyConsensusTop, keyConsensusTop, cellName, "V", ref bufTickers, null, ref startTickerMain, ref endTickerMain, ref reqValueConsensusMain);
                // filling consensus chart serie
                Line consensusLine = (Line)consencusDictionary[keyConsensusTop];
                // Cleared even when nothing is plotted next, so a custom end date or empty
                // consensus leaves no stale estimates.
                consensusLine.Clear();

                // continue only if consensus is not empty and no custom end date is set

                if ((reqDateConsensusMain.Length > 0 && reqValueConsensusMain.Length > 0) && !customEndDate)
                {
                    // Consensus points are plotted with the same display-mode logic as the main
                    // series.
                    DisplayLineByContextAS(reqDateConsensusMain, reqValueConsensusMain, consensusLine);

                    // Only for the "EPS10" prefix, every plotted estimate is multiplied by 10. For
                    // example, 1.23 becomes 12.3.
                    if (keyFirstPart == "EPS10" )
                    {
                        for (int i = 0; i < consensusLine.YValues.Count; ++i)
                        {
                            consensusLine.YValues[i] = consensusLine.YValues[i] * 10;
                        }

                    }

                    // connect the actual with estimates, overriding DataBase issue with visible gap
                    String key = keyTop;

                    // The main line is looked up with the actual series key, whose last point is
                    // the join target.
                    Line mainLine = (Line)mainDictionary[key];

                    int indexMain = 0;
                    int indexConsensus = 0;

                    if (mainLine.YValues.Count > 0)  // chart does not have actual data, so no point to continue
                    {
                        indexMain = mainLine.YValues.Count - 1;
                        indexConsensus = consensusLine.XValues.Count - 1;

                        // Walks from the end so RemoveAt does not shift indices still to be
                        // visited.
                        for (; indexConsensus >= 0; --indexConsensus)
                        {

                            // Every estimate dated on or before the last actual date is removed,
                            // so estimates only extend beyond the actual data.
                            if (mainLine.XValues[indexMain] >= consensusLine.XValues[indexConsensus])
                            {
                                consensusLine.XValues.RemoveAt(indexConsensus);
                                consensusLine.YValues.RemoveAt(indexConsensus);
                            }
                        }

                        // Appends the last actual point to the consensus line so the estimate line
                        // starts exactly where the actual line ends, without a visible gap.
                        consensusLine.Add(mainLine.XValues[indexMain], mainLine.YValues[indexMain]);
                    }

                }

            }



        }


    }
}
