/*
 * Loads the chart's main price series for the current group and redraws it, as either a line or
 * OHLC candles, from the responses held by a request manager. It then refreshes the technical
 * overlays, indicators and volume that depend on that series. FillActualData is the entry point:
 * it clears and refills the series, then hands line data to DisplayLineByContextAS, which turns
 * date/value rows into points according to the context's display mode. The three Clear...Date
 * methods trim points outside the baseDate..endDate window from volume and indicator series,
 * matching points across sibling series by position. State is shared through fields such as D, V,
 * mainBaseSeries, ziroPoint, startPoint, baseDate and endDate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Newtonsoft.Json;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTree;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Properties;
using FarPoint.Win;
using Infragistics.Shared;
using Infragistics.Win;
using Steema.TeeChart.Animation;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Refills the series stored under "Main" + currentGroupID, reading responses from the
        /// request manager at keyFirstPart + currentGroupID. When that key is absent, nothing else
        /// happens and mainBaseSeries is left null.
        /// </summary>
        private void FillActualData(string cellName, Dictionary<string, Series> dictionary)
        {
            // Reset first so that mainBaseSeries is null whenever the main key is missing. It is
            // set again further down only when the technical key matches or volume is shown.
            mainBaseSeries = null;

            if (dictionary.ContainsKey("Main" + localContext.currentGroupID))
            {
                // The request manager is chosen by keyFirstPart, but the response and the series
                // are both looked up by mainKey.
                var key = keyFirstPart + localContext.currentGroupID;
                var mainKey = "Main" + localContext.currentGroupID;

                // A Line series takes the single-value path. Any other series is treated as a
                // Candle in the else branch.
                if (dictionary[mainKey] is Line)
                {
                    var line = (Line)dictionary[mainKey];
                    // D holds date rows and V holds value rows, and both are fields. The branches
                    // below may overwrite them with other responses before they are drawn.
                    D = dictOfRequestManagers[key].GetResponseByKey(mainKey, mainKey, null, cellName, "D");
                    V = dictOfRequestManagers[key].GetResponseByKey(mainKey, mainKey, null, cellName, "V");

                    // The line is cleared only when both responses have rows. With empty data, the
                    // previously drawn points stay on the chart.
                    if (D.Length > 0 && V.Length > 0)
                    {
                        line.Clear();

                        // This is the total-return performance case: price plus dividend, shown as
                        // performance, and not returns performance. It needs both the
                        // price-and-dividend and the price-only responses, which are read under
                        // the "tkrFakeCell" cell name.
                        if (localContext.displayAs == ContextBase.DisplayAs.performance && localContext.itIsPricePlusDividend && !itIsReturnsPerformance)
                        {
                            DataRow[] d2 = null;
                            DataRow[] v2 = null;
                            DataRow[] d3 = null;
                            DataRow[] v3 = null;

                            d2 = dictOfRequestManagers[key].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "D");
                            v2 = dictOfRequestManagers[key].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "V");
                            d3 = dictOfRequestManagers[key].GetResponseByKey("PriceOnly", "PriceOnly", null, "tkrFakeCell", "D");
                            v3 = dictOfRequestManagers[key].GetResponseByKey("PriceOnly", "PriceOnly", null, "tkrFakeCell", "V");

                            // The total-return drawing runs only when the price-only dates and the
                            // price-and-dividend dates and values are present. Otherwise the line
                            // falls back to the plain D/V display for the current mode.
                            if (d3 != null && d3.Length > 0 && d2 != null && v2.Length > 0)
                            {
                                DateTime zPoint = CommonFunctions.DisplayTotalReturnPerformanceFromStartPointDate(line, d2, v2, d3, v3, startPoint);

                                // This moves ziroPoint to the returned zero date. While ziroPoint
                                // still equals startPoint, a later zPoint is accepted; once it has
                                // moved, only an earlier zPoint replaces it. Example: start =
                                // ziroPoint = day 1; a zPoint of day 5 gives day 5, then day 3
                                // gives day 3, then day 10 leaves day 3.
                                if (DateTime.Compare(ziroPoint, startPoint) == 0 && DateTime.Compare(zPoint, ziroPoint) > 0)
                                {
                                    ziroPoint = zPoint;
                                }
                                else if (DateTime.Compare(ziroPoint, zPoint) > 0)
                                {
                                    ziroPoint = zPoint;
                                }
                            }
                            else
                            {
                                DisplayLineByContextAS(D, V, line);
                            }
                        }
                        else
                        {
                            // For price plus dividend, D and V are replaced by the
                            // PriceAndDividend responses. The exception is tickerMF, which
                            // re-reads the main key and so keeps the same data as above.
                            if (localContext.itIsPricePlusDividend)
                            {
                                if (localContext.internalState != ContextBase.InternalState.tickerMF)
                                {
                                    D = dictOfRequestManagers[key].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "D");
                                    V = dictOfRequestManagers[key].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "V");
                                }
                                else
                                {
                                    D = dictOfRequestManagers[key].GetResponseByKey(mainKey, mainKey, null, cellName, "D");
                                    V = dictOfRequestManagers[key].GetResponseByKey(mainKey, mainKey, null, cellName, "V");
                                }
                            }

                            DisplayLineByContextAS(D, V, line);

                            // EPS10 values are scaled after drawing, one point at a time. For
                            // example, a plotted 1.25 becomes 12.5.
                            if (keyFirstPart == "EPS10")
                            {
                                for (var i = 0; i < line.YValues.Count; i++)
                                {
                                    line.YValues[i] = line.YValues[i] * 10;    
                                }                                                             
                            }
                        }
                    }
                }
                else
                {
                    // The candle is cleared before its data is checked. If any of the eight
                    // responses is empty, the candle stays empty and is not activated.
                    var candle = (Candle)dictionary[mainKey];

                    candle.Clear();
                    D = dictOfRequestManagers[key].GetResponseByKey(mainKey, mainKey, null, cellName, "D");
                    V = dictOfRequestManagers[key].GetResponseByKey(mainKey, mainKey, null, cellName, "V");

                    // The open, high and low responses come from fixed keys under the
                    // "tkrFakeCell" cell name. The main key supplies the dates and the remaining
                    // value series.
                    DataRow[] dO = dictOfRequestManagers[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "D");
                    DataRow[] vO = dictOfRequestManagers[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
                    DataRow[] dH = dictOfRequestManagers[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "D");
                    DataRow[] vH = dictOfRequestManagers[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
                    DataRow[] dL = dictOfRequestManagers[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "D");
                    DataRow[] vL = dictOfRequestManagers[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

                    // Candle colours are set only for the "lightDefault" palette. Other palettes
                    // keep whatever colours the candle already has.
                    if (Settings.Default.CurrentBasePalette == "lightDefault")
                    {
                        candle.Brush.Color = CommonFunctions.commonReportPalete.taPriceColor;
                        candle.HighLowPen.Color = CommonFunctions.commonReportPalete.taHiLoColor;
                        candle.UpCloseColor = CommonFunctions.commonReportPalete.taUpCloseColor;
                        candle.DownCloseColor = CommonFunctions.commonReportPalete.taDownCloseColor;
                    }

                    // All eight arrays must be non-empty. Only D is passed as the dates; dO, dH
                    // and dL are checked here but not handed on, so their rows are taken to line
                    // up with D.
                    if ((D.Length > 0) && (V.Length > 0) && (dO.Length > 0) && (vO.Length > 0) && (dH.Length > 0) && (vH.Length > 0) && (dL.Length > 0) && (vL.Length > 0))
                    {
                        // The prcOHLCBars setting draws bars, and every other price presentation
                        // draws candlesticks.
                        if (localContext.pricePresentAs == ContextBase.PricePresentAs.prcOHLCBars)
                        {
                            CommonFunctions.DisplayCompanyOHLCPriceData(candle, CandleStyles.CandleBar, D, vO, vH, vL, V);
                        }
                        else
                        {
                            CommonFunctions.DisplayCompanyOHLCPriceData(candle, CandleStyles.CandleStick, D, vO, vH, vL, V);
                        }
                        candle.Active = true;
                    }
                }

                var optionOne = 19;
                var optionTwo = 2;
                // The right axis end position is truncated to an int and passed into, and replaced
                // by, UpdateTechOvrAndInd.
                var posEndMainSer = (int)topChart.Axes.Right.EndPosition;

                // Indicators are rebuilt only when this main key is the one the technical analysis
                // is based on. Interval price data is prepared first, then indicator price data,
                // and only then are the overlays and indicators updated.
                if (currentTechnicalMainKey == mainKey)
                {
                    mainBaseSeries = dictOfMainSeries[mainKey];

                    PrepareIntervalPriceData(currentTechnicalMainKey);
                    PreparePriceDataForTecnicalIndicatorsAndOverlays(currentTechnicalMainKey);

                    posEndMainSer = UpdateTechOvrAndInd(currentTechnicalMainKey, optionOne, optionTwo, posEndMainSer);
                }

                // With volume hidden, the method stops here. mainBaseSeries keeps the value set
                // for the technical key, or stays null.
                if (!localContext.viewVolume)
                {
                    return;
                }

                // mainBaseSeries is set here even when the technical key did not match. Volume is
                // cleared and then prepared for this key before the volume fields are read.
                mainBaseSeries = dictOfMainSeries[mainKey];
                ClearVolume();
                PrepareVolumeData(mainKey);

                // A null volume date array hides both the volume series and its axis. A non-null
                // but empty array changes neither.
                if (reqDailyVolumeDate != null)
                {
                    if ((reqDailyVolumeDate.Length > 0) && (reqDailyVolumeValue.Length > 0))
                    {
                        CommonFunctions.DisplayCompanyVolumeData(volume1, reqDailyVolumeDate, reqDailyVolumeValue);
                        // The volume is trimmed to baseDate only after it is drawn, and then the
                        // series is activated and its axis is captioned with the ticker.
                        ClearVolumeByBaseDate();
                        volume1.Active = true;
                        axis1.Title.Caption = string.Format("Volume ({0})", localContext.ticker);
                        ClearOverlaysAndIndicatorsByMainPrice(true, false);
                    }
                }
                else
                {
                    volume1.Active = false;
                    axis1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Adds points to the line from date and value rows, chosen by localContext.displayAs. The
        /// line is not cleared here, so callers that refill it clear it first. A display mode not
        /// listed in the switch adds nothing.
        /// </summary>
        private void DisplayLineByContextAS(DataRow[] reqDate, DataRow[] reqValue, Line line)
        {
            var itIsMonthly = false;
            var helperLine = (Line)null;

            switch (localContext.displayAs)
            {
                case ContextBase.DisplayAs.performance:

                    // Returns performance takes its own growth-line routine. Otherwise growth is
                    // measured from startPoint and ziroPoint is updated by the same rule as in
                    // FillActualData.
                    if (itIsReturnsPerformance)
                    {
                        CommonFunctions.DisplayReturnsGrowthLine(line, reqDate, reqValue, false, false);
                    }
                    else
                    {
                        DateTime zPoint = CommonFunctions.DisplayGrowthLineFromStartPointDate(line, reqDate, reqValue, startPoint);

                        if (DateTime.Compare(ziroPoint, startPoint) == 0 && DateTime.Compare(zPoint, ziroPoint) > 0)
                        {
                            ziroPoint = zPoint;
                        }
                        else if (DateTime.Compare(ziroPoint, zPoint) > 0)
                        {
                            ziroPoint = zPoint;
                        }
                    }

                    break;

                case ContextBase.DisplayAs.value:

                    if (itIsReturnsPerformance)
                    {
                        CommonFunctions.DisplayReturnsIndexLine(line, reqDate, reqValue, localContext.displayAs);
                    }
                    else
                    {
                        CommonFunctions.DisplayCompanyData(line, reqDate, reqValue, false);
                    }

                    break;

                // The 3 and 12 passed to the period-to-period routines are the same figures the
                // absExcess cases pair with three- and twelve-month lookbacks.
                case ContextBase.DisplayAs.prcChangeP2P:

                    if (itIsReturnsPerformance)
                    {
                        CommonFunctions.DisplayReturnsIndexLine(line, reqDate, reqValue, localContext.displayAs);
                    }
                    else
                    {
                        CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line, reqDate, reqValue, false);
                    }

                    break;
                case ContextBase.DisplayAs.prcChangeP2PminYear:

                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line, reqDate, reqValue, false);

                    break;
                case ContextBase.DisplayAs.changeP2P:

                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, line, reqDate, reqValue, false);

                    break;

                case ContextBase.DisplayAs.changeP2PminYear:

                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, line, reqDate, reqValue, false);

                    break;
                // First builds the 3-period percentage change in a throwaway helper line. Each
                // point then becomes the difference between its value and the value at the latest
                // earlier point dated on or before three months back. Example: a helper value of
                // 5.0 against 2.0 three months earlier adds 3.0.
                case ContextBase.DisplayAs.absExcess3MoPrc:

                    //prepare data for prcChangeP2P
                    helperLine = new Line();
                    // For a monthly series, the lookback date is always moved to the last day of
                    // its month. This lets month-end points match.
                    itIsMonthly = CommonFunctions.TSIsMonthly(reqDate, false);

                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, helperLine, reqDate, reqValue, false);

                    // Points are walked from newest to oldest, so the output is added in
                    // descending date order. A point with no earlier match, such as any point in
                    // the first three months, adds nothing.
                    for (var i = helperLine.YValues.Count - 1; i >= 0; i--)
                    {
                        // The date is recovered from the numeric X value by way of its string
                        // form, so it can be compared with the DateTime lookback.
                        var d1 = Convert.ToDateTime(Utils.DateTimeToStr(helperLine.XValues[i]));
                        var d2 = d1.AddMonths(-3);
                        
                        if ((DateTime.DaysInMonth(d2.Year, d2.Month) < d2.Day) || itIsMonthly)
                        {
                            d2 = new DateTime(d2.Year, d2.Month, DateTime.DaysInMonth(d2.Year, d2.Month));
                        }   

                        // The backward scan takes the first point at or before d2, which assumes
                        // the helper line is in ascending date order. Each point rescans earlier
                        // points, so the work grows with the square of the point count.
                        for (var j = i - 1; j >= 0; j--)
                        {
                            var d3 = Convert.ToDateTime(Utils.DateTimeToStr(helperLine.XValues[j]));

                            if (DateTime.Compare(d3, d2) <= 0)
                            {
                                line.Add(d1, helperLine.YValues[i] - helperLine.YValues[j]);

                                break;
                            }
                        }
                    }

                    break;
                // This is the same procedure as the 3-month case, with the 12-period change and a
                // twelve-month lookback.
                case ContextBase.DisplayAs.absExcess1YrPrcChange:

                    //prepare data for prcChangeP2P
                    helperLine = new Line();
                    itIsMonthly = CommonFunctions.TSIsMonthly(reqDate, false);

                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, helperLine, reqDate, reqValue, false);

                    for (var i = helperLine.YValues.Count - 1; i >= 0; i--)
                    {
                        var d1 = Convert.ToDateTime(Utils.DateTimeToStr(helperLine.XValues[i]));
                        var d2 = d1.AddMonths(-12);

                        if ((DateTime.DaysInMonth(d2.Year, d2.Month) < d2.Day) || itIsMonthly)
                        {
                            d2 = new DateTime(d2.Year, d2.Month, DateTime.DaysInMonth(d2.Year, d2.Month));
                        }

                        for (var j = i - 1; j >= 0; j--)
                        {
                            var d3 = Convert.ToDateTime(Utils.DateTimeToStr(helperLine.XValues[j]));

                            if (DateTime.Compare(d3, d2) <= 0)
                            {
                                line.Add(d1, helperLine.YValues[i] - helperLine.YValues[j]);

                                break;                                                            
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Removes the leading volume points dated before baseDate and stops at the first point on
        /// or after it. Example: dates day-2, day-1, day, day+1 with baseDate = day give
        /// countDelete 2. Because only the leading run is removed, dates must ascend; an empty
        /// series is left unchanged.
        /// </summary>
        private void ClearVolumeByBaseDate()
        {
            int countDelete = 0;
            int i = 0;
            DateTime first = DateTime.Now;
            for (i = 0; i < volume1.XValues.Count; i++)
            {
                first = Utils.DateTime(volume1.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                // Y and X lists are cut by the same count so that values stay paired with their
                // dates.
                volume1.YValues.RemoveRange(0, countDelete);
                volume1.XValues.RemoveRange(0, countDelete);
            }
        }

        /// <summary>
        /// Applies the leading baseDate trim to every indicator series. Within each group, the
        /// count is measured on the first series only and applied to its siblings. Those siblings
        /// must be positionally aligned with the first series and hold at least countDelete points.
        /// </summary>
        private void ClearTechByBaseDate()
        {
            int countDelete = 0;
            int i = 0;

            DateTime first = DateTime.Now;
            for (i = 0; i < line1.XValues.Count; i++)
            {
                first = Utils.DateTime(line1.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                line1.YValues.RemoveRange(0, countDelete);
                line1.XValues.RemoveRange(0, countDelete);
            }

            countDelete = 0;
            i = 0;
            first = DateTime.Now;
            for (i = 0; i < volume1.XValues.Count; i++)
            {
                first = Utils.DateTime(volume1.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                volume1.YValues.RemoveRange(0, countDelete);
                volume1.XValues.RemoveRange(0, countDelete);
            }

            countDelete = 0;
            i = 0;
            first = DateTime.Now;
            for (i = 0; i < line2.XValues.Count; i++)
            {
                first = Utils.DateTime(line2.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            // The count from line2 is also applied to line3 and line4.
            if (countDelete > 0)
            {
                line2.YValues.RemoveRange(0, countDelete);
                line2.XValues.RemoveRange(0, countDelete);
                line3.YValues.RemoveRange(0, countDelete);
                line3.XValues.RemoveRange(0, countDelete);
                line4.YValues.RemoveRange(0, countDelete);
                line4.XValues.RemoveRange(0, countDelete);
            }

            countDelete = 0;
            i = 0;
            first = DateTime.Now;
            for (i = 0; i < points1.XValues.Count; i++)
            {
                first = Utils.DateTime(points1.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                points1.YValues.RemoveRange(0, countDelete);
                points1.XValues.RemoveRange(0, countDelete);
            }

            countDelete = 0;
            i = 0;
            first = DateTime.Now;
            for (i = 0; i < line5.XValues.Count; i++)
            {
                first = Utils.DateTime(line5.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            // The count from line5 also cuts line6 and line7.
            if (countDelete > 0)
            {
                line5.YValues.RemoveRange(0, countDelete);
                line5.XValues.RemoveRange(0, countDelete);
                line6.YValues.RemoveRange(0, countDelete);
                line6.XValues.RemoveRange(0, countDelete);
                line7.YValues.RemoveRange(0, countDelete);
                line7.XValues.RemoveRange(0, countDelete);
            }

            countDelete = 0;
            i = 0;
            first = DateTime.Now;
            for (i = 0; i < points2.XValues.Count; i++)
            {
                first = Utils.DateTime(points2.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                points2.YValues.RemoveRange(0, countDelete);
                points2.XValues.RemoveRange(0, countDelete);
            }

            countDelete = 0;
            i = 0;
            first = DateTime.Now;
            for (i = 0; i < line9.XValues.Count; i++)
            {
                first = Utils.DateTime(line9.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            // The count from line9 also cuts line10, line11 and bar3D1. The per-point colour list
            // is cut only when the bar holds custom colours, since an empty list has nothing to
            // remove.
            if (countDelete > 0)
            {
                line9.YValues.RemoveRange(0, countDelete);
                line9.XValues.RemoveRange(0, countDelete);
                line10.YValues.RemoveRange(0, countDelete);
                line10.XValues.RemoveRange(0, countDelete);
                line11.YValues.RemoveRange(0, countDelete);
                line11.XValues.RemoveRange(0, countDelete);
                bar3D1.YValues.RemoveRange(0, countDelete);
                bar3D1.XValues.RemoveRange(0, countDelete);
                if (bar3D1.Colors.Count > 0)
                {
                    bar3D1.Colors.RemoveRange(0, countDelete);
                }                
            }

            countDelete = 0;
            i = 0;
            first = DateTime.Now;
            for (i = 0; i < line12.XValues.Count; i++)
            {
                first = Utils.DateTime(line12.XValues[i]);
                if (DateTime.Compare(baseDate, first) <= 0)
                {
                    break;
                }
                countDelete++;
            }
            // The count from line12 also cuts line13, line14 and bar3D2, and cuts bar3D2's colours
            // under the same non-empty check.
            if (countDelete > 0)
            {
                line12.YValues.RemoveRange(0, countDelete);
                line12.XValues.RemoveRange(0, countDelete);
                line13.YValues.RemoveRange(0, countDelete);
                line13.XValues.RemoveRange(0, countDelete);
                line14.YValues.RemoveRange(0, countDelete);
                line14.XValues.RemoveRange(0, countDelete);
                bar3D2.YValues.RemoveRange(0, countDelete);
                bar3D2.XValues.RemoveRange(0, countDelete);
                if (bar3D2.Colors.Count > 0)
                {
                    bar3D2.Colors.RemoveRange(0, countDelete);
                }
            }
        }

        /// <summary>
        /// The end-date counterpart of ClearTechByBaseDate. It removes trailing points dated after
        /// endDate from each indicator series, and it includes line15, which the base-date trim
        /// does not touch.
        /// </summary>
        private void ClearTechByEndDate()
        {
            // No trim happens when endDate exactly equals DateTime.Today, which is midnight. An
            // endDate of today with a time part still trims.
            if (DateTime.Compare(endDate, DateTime.Today) == 0) { return; }

            int countDelete = 0;
            int i = 0;

            DateTime last = DateTime.Now;
            // This counts from the end backwards and stops at the first point on or before
            // endDate. Example: dates ending e, e+1, e+2 with endDate = e give countDelete 2.
            for (i = line15.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(line15.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                // The start index is computed from the current count, so RemoveRange(Count - n, n)
                // drops exactly the last n points. Y is cut while X still has its full count, and
                // X's own count is read before it is cut.
                line15.YValues.RemoveRange(line15.XValues.Count - countDelete, countDelete);
                line15.XValues.RemoveRange(line15.XValues.Count - countDelete, countDelete);
            }

            countDelete = 0;
            i = 0;
            last = DateTime.Now;
            for (i = line1.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(line1.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                line1.YValues.RemoveRange(line1.XValues.Count - countDelete, countDelete);
                line1.XValues.RemoveRange(line1.XValues.Count - countDelete, countDelete);
            }

            countDelete = 0;
            i = 0;
            last = DateTime.Now;
            for (i = volume1.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(volume1.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                volume1.YValues.RemoveRange(volume1.XValues.Count - countDelete, countDelete);
                volume1.XValues.RemoveRange(volume1.XValues.Count - countDelete, countDelete);
            }

            countDelete = 0;
            i = 0;
            last = DateTime.Now;
            for (i = line2.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(line2.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            // As with the base-date trim, line2's trailing count is applied to line3 and line4.
            if (countDelete > 0)
            {
                line2.YValues.RemoveRange(line2.XValues.Count - countDelete, countDelete);
                line2.XValues.RemoveRange(line2.XValues.Count - countDelete, countDelete);
                line3.YValues.RemoveRange(line3.XValues.Count - countDelete, countDelete);
                line3.XValues.RemoveRange(line3.XValues.Count - countDelete, countDelete);
                line4.YValues.RemoveRange(line4.XValues.Count - countDelete, countDelete);
                line4.XValues.RemoveRange(line4.XValues.Count - countDelete, countDelete);
            }

            countDelete = 0;
            i = 0;
            last = DateTime.Now;
            for (i = points1.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(points1.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                points1.YValues.RemoveRange(points1.XValues.Count - countDelete, countDelete);
                points1.XValues.RemoveRange(points1.XValues.Count - countDelete, countDelete);
            }

            countDelete = 0;
            i = 0;
            last = DateTime.Now;
            for (i = line5.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(line5.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            // line5's trailing count also cuts line6 and line7.
            if (countDelete > 0)
            {
                line5.YValues.RemoveRange(line5.XValues.Count - countDelete, countDelete);
                line5.XValues.RemoveRange(line5.XValues.Count - countDelete, countDelete);
                line6.YValues.RemoveRange(line6.XValues.Count - countDelete, countDelete);
                line6.XValues.RemoveRange(line6.XValues.Count - countDelete, countDelete);
                line7.YValues.RemoveRange(line7.XValues.Count - countDelete, countDelete);
                line7.XValues.RemoveRange(line7.XValues.Count - countDelete, countDelete);
            }

            countDelete = 0;
            i = 0;
            last = DateTime.Now;
            for (i = points2.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(points2.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            if (countDelete > 0)
            {
                points2.YValues.RemoveRange(points2.XValues.Count - countDelete, countDelete);
                points2.XValues.RemoveRange(points2.XValues.Count - countDelete, countDelete);
            }

            countDelete = 0;
            i = 0;
            last = DateTime.Now;
            for (i = line9.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(line9.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            // line9's trailing count also cuts line10, line11 and bar3D1. Unlike the base-date
            // trim, the bar colours are not touched here.
            if (countDelete > 0)
            {
                line9.YValues.RemoveRange(line9.XValues.Count - countDelete, countDelete);
                line9.XValues.RemoveRange(line9.XValues.Count - countDelete, countDelete);
                line10.YValues.RemoveRange(line10.XValues.Count - countDelete, countDelete);
                line10.XValues.RemoveRange(line10.XValues.Count - countDelete, countDelete);
                line11.YValues.RemoveRange(line11.XValues.Count - countDelete, countDelete);
                line11.XValues.RemoveRange(line11.XValues.Count - countDelete, countDelete);
                bar3D1.YValues.RemoveRange(bar3D1.XValues.Count - countDelete, countDelete);
                bar3D1.XValues.RemoveRange(bar3D1.XValues.Count - countDelete, countDelete);
            }

            countDelete = 0;
            i = 0;
            last = DateTime.Now;
            for (i = line12.XValues.Count - 1; i >= 0; i--)
            {
                last = Utils.DateTime(line12.XValues[i]);
                if (DateTime.Compare(endDate, last) >= 0)
                {
                    break;
                }
                countDelete++;
            }
            // line12's trailing count also cuts line13, line14 and bar3D2, again without cutting
            // the bar colours.
            if (countDelete > 0)
            {
                line12.YValues.RemoveRange(line12.XValues.Count - countDelete, countDelete);
                line12.XValues.RemoveRange(line12.XValues.Count - countDelete, countDelete);
                line13.YValues.RemoveRange(line13.XValues.Count - countDelete, countDelete);
                line13.XValues.RemoveRange(line13.XValues.Count - countDelete, countDelete);
                line14.YValues.RemoveRange(line14.XValues.Count - countDelete, countDelete);
                line14.XValues.RemoveRange(line14.XValues.Count - countDelete, countDelete);
                bar3D2.YValues.RemoveRange(bar3D2.XValues.Count - countDelete, countDelete);
                bar3D2.XValues.RemoveRange(bar3D2.XValues.Count - countDelete, countDelete);
            }
        }
    }
}//end namespace
