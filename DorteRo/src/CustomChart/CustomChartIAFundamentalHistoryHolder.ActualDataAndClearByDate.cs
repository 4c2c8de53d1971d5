/*
 * Loads fetched date and value rows into the chart's main price series and trims other series to a
 * base date. FillActualData finds the group's main series in the given dictionary and pulls rows
 * from the group's request manager. It then draws a line through DisplayLineByContextAS or fills
 * the OHLC lists of a candle series, and afterwards refreshes technical indicators and volume when
 * those apply. DisplayLineByContextAS turns raw rows into the form chosen by
 * localContext.displayAs and computes the excess-change forms itself. ClearVolumeByBaseDate and
 * ClearTechByBaseDate drop leading points dated before baseDate, so they only trim as intended on
 * series sorted by ascending date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System.Drawing;
using DorteRo.commonManagement;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using Steema.TeeChart.Tools;
using System.Data;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Export;
using DorteRo.BaseControls;


namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {

        /// <summary>
        /// Redraws the series stored under "Main" plus currentGroupID, using rows for cellName from
        /// the request manager keyed by keyFirstPart plus currentGroupID. Nothing happens when the
        /// dictionary lacks that key. Any stored series that is not a Line is cast to Candle.
        /// mainBaseSeries is reset to null first and set again only in the technical or volume
        /// branches below.
        /// </summary>
        private void FillActualData(string cellName, Dictionary<string, Steema.TeeChart.Styles.Series> dictionary)
        {
            mainBaseSeries = null;
            // reqKey selects the request manager; reqMainKey selects both the series in the
            // dictionary and the response within that manager. The "D" responses are used as dates
            // and the "V" responses as values throughout.
            string reqKey = keyFirstPart + localContext.currentGroupID;
            string reqMainKey = "Main" + localContext.currentGroupID;
            DataRow[] reqDate;
            DataRow[] reqValue;

            if (dictionary.ContainsKey(reqMainKey))
            {
                if (dictionary[reqMainKey] is Line)
                {
                    Line mainLine = (Line)dictionary[reqMainKey];
                    reqDate = dictOfRequestManagers[reqKey].GetResponseByKey(reqMainKey, reqMainKey, null, cellName, "D");
                    reqValue = dictOfRequestManagers[reqKey].GetResponseByKey(reqMainKey, reqMainKey, null, cellName, "V");

                    // The line is cleared only when both responses have rows, so an empty response
                    // leaves the previously drawn data in place.
                    if (reqDate.Length > 0 && reqValue.Length > 0)
                    {
                        mainLine.Clear();
                        // The performance view of price plus dividend, outside returns mode, is
                        // drawn as total return from the separate PriceAndDividend and PriceOnly
                        // responses. It falls back to the main rows when the price-only dates or
                        // the price-and-dividend rows are absent.
                        if (localContext.displayAs == ContextBase.DisplayAs.performance && localContext.itIsPricePlusDividend && !itIsReturnsPerformance)
                        {
                            DataRow[] priceDivDate = null;
                            DataRow[] priceDivValue = null;
                            DataRow[] priceDate = null;
                            DataRow[] priceValue = null;

                            priceDivDate = dictOfRequestManagers[reqKey].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "D");
                            priceDivValue = dictOfRequestManagers[reqKey].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "V");
                            priceDate = dictOfRequestManagers[reqKey].GetResponseByKey("PriceOnly", "PriceOnly", null, "tkrFakeCell", "D");
                            priceValue = dictOfRequestManagers[reqKey].GetResponseByKey("PriceOnly", "PriceOnly", null, "tkrFakeCell", "V");

                            if (priceDate != null && priceDate.Length > 0 && priceDivDate != null && priceDivValue.Length > 0)
                            {
                                CommonFunctions.DisplayTotalReturnPerformance(mainLine, priceDivDate, priceDivValue, priceDate, priceValue);
                            }
                            else
                            {
                                DisplayLineByContextAS(reqDate, reqValue, mainLine);
                            }
                        }
                        else
                        {
                            // In other views, price plus dividend swaps in the PriceAndDividend
                            // rows, except for tickerMF, which keeps the main rows fetched again
                            // with the same arguments.
                            if (localContext.itIsPricePlusDividend)
                            {
                                if (localContext.internalState != ContextBase.InternalState.tickerMF)
                                {
                                    reqDate = dictOfRequestManagers[reqKey].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "D");
                                    reqValue = dictOfRequestManagers[reqKey].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "V");
                                }
                                else
                                {
                                    reqDate = dictOfRequestManagers[reqKey].GetResponseByKey(reqMainKey, reqMainKey, null, cellName, "D");
                                    reqValue = dictOfRequestManagers[reqKey].GetResponseByKey(reqMainKey, reqMainKey, null, cellName, "V");
                                }
                            }

                            DisplayLineByContextAS(reqDate, reqValue, mainLine);

                            // For the EPS10 key, each plotted value is multiplied by 10 after
                            // drawing, so 1.25 becomes 12.5. Because this runs after
                            // DisplayLineByContextAS, it scales whatever the chosen display mode
                            // produced.
                            if (keyFirstPart == "EPS10")
                            {
                                for (int i = 0; i < mainLine.YValues.Count; i++)
                                {
                                    mainLine.YValues[i] = mainLine.YValues[i] * 10;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In the candle branch, the main response supplies the dates and close values,
                    // while open, high and low come from the PriceOpen, PriceHigh and PriceLow
                    // responses. All four value lists are emptied before refilling.
                    Candle mainCandle = (Candle)dictionary[reqMainKey];
                    mainCandle.Clear();

                    mainCandle.OpenValues.Clear();
                    mainCandle.CloseValues.Clear();
                    mainCandle.HighValues.Clear();
                    mainCandle.LowValues.Clear();

                    reqDate = dictOfRequestManagers[reqKey].GetResponseByKey(reqMainKey, reqMainKey, null, cellName, "D");
                    reqValue = dictOfRequestManagers[reqKey].GetResponseByKey(reqMainKey, reqMainKey, null, cellName, "V");

                    DataRow[] reqOpenDate = dictOfRequestManagers[reqKey].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "D");
                    DataRow[] reqOpenValue = dictOfRequestManagers[reqKey].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
                    DataRow[] reqHighDate = dictOfRequestManagers[reqKey].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "D");
                    DataRow[] reqHighValue = dictOfRequestManagers[reqKey].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
                    DataRow[] reqLowDate = dictOfRequestManagers[reqKey].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "D");
                    DataRow[] reqLowValue = dictOfRequestManagers[reqKey].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

                    // Palette colours are applied only for lightDefault; any other palette keeps
                    // the candle's current colours.
                    if (Settings.Default.CurrentBasePalette == "lightDefault")
                    {
                        mainCandle.Brush.Color = CommonFunctions.commonReportPalete.taPriceColor;
                        mainCandle.HighLowPen.Color = CommonFunctions.commonReportPalete.taHiLoColor;
                        mainCandle.UpCloseColor = CommonFunctions.commonReportPalete.taUpCloseColor;
                        mainCandle.DownCloseColor = CommonFunctions.commonReportPalete.taDownCloseColor;
                    }


                    // All eight arrays must have rows before anything is drawn; otherwise the
                    // candle stays empty and Active is left as it was. Only reqDate is passed as
                    // the date source for the open, high, low and close values.
                    if (reqDate.Length > 0 && reqValue.Length > 0 && reqOpenDate.Length > 0 && reqOpenValue.Length > 0 && reqHighDate.Length > 0 && reqHighValue.Length > 0 && reqLowDate.Length > 0 && reqLowValue.Length > 0)
                    {
                        // The OHLC-bars setting draws bars; any other pricePresentAs value draws
                        // candlesticks.
                        if (localContext.pricePresentAs == ContextBase.PricePresentAs.prcOHLCBars)
                        {
                            CommonFunctions.DisplayCompanyOHLCPriceData(mainCandle, CandleStyles.CandleBar, reqDate, reqOpenValue, reqHighValue, reqLowValue, reqValue);
                        }
                        else
                        {
                            CommonFunctions.DisplayCompanyOHLCPriceData(mainCandle, CandleStyles.CandleStick, reqDate, reqOpenValue, reqHighValue, reqLowValue, reqValue);
                        }
                        mainCandle.Active = true;
                    }
                }

                // These are the starting offsets handed to UpdateTechOvrAndInd; the overlay offset
                // starts at the end position of topChart's right axis.
                int preffixVolume = 19;
                int preffixTech = 2;
                int preffixOverlay = (int)topChart.Axes.Right.EndPosition;
                // Indicators and overlays are rebuilt only when the group being filled is the one
                // they are attached to. Interval price data and indicator inputs are prepared
                // before UpdateTechOvrAndInd uses them.
                if (currentTechnicalMainKey == reqMainKey)
                {
                    mainBaseSeries = dictOfMainSeries[reqMainKey];
                    PrepareIntervalPriceData(currentTechnicalMainKey);
                    PreparePriceDataForTecnicalIndicatorsAndOverlays(currentTechnicalMainKey);

                    preffixOverlay = UpdateTechOvrAndInd(currentTechnicalMainKey, preffixVolume, preffixTech, preffixOverlay); 
                }

                // Volume is cleared and reloaded for reqMainKey, with mainBaseSeries set before
                // PrepareVolumeData runs.
                if (localContext.viewVolume)
                {
                    mainBaseSeries = dictOfMainSeries[reqMainKey];
                    this.ClearVolume();
                    PrepareVolumeData(reqMainKey);
                    // A null volume response hides the volume series and its axis. Non-null but
                    // empty rows leave the volume cleared without hiding anything.
                    if (reqDailyVolumeDate != null)
                    {
                        if (reqDailyVolumeDate.Length > 0 && reqDailyVolumeValue.Length > 0)
                        {
                            CommonFunctions.DisplayCompanyVolumeData(volume1, reqDailyVolumeDate, reqDailyVolumeValue);
                            // Volume points before baseDate are trimmed after drawing, and the
                            // axis caption names the ticker. Indicators and overlays are then
                            // cleared against the main price.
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
        }


        /// <summary>
        /// Adds points to line according to localContext.displayAs and itIsReturnsPerformance. It
        /// never clears line, so the caller must clear it first, as FillActualData does. A
        /// displayAs value with no matching case leaves line unchanged.
        /// </summary>
        private void DisplayLineByContextAS(DataRow[] reqDate, DataRow[] reqValue, Line line)
        {
            bool tsIsMonthly = false;
            Line workingLine = null;
            switch (localContext.displayAs)
            {
                case ContextBase.DisplayAs.performance:
                    if (itIsReturnsPerformance)
                    {
                        bool isMutualFund = (localContext.internalState == ContextBase.InternalState.tickerMF);
                        bool isFrequencyDaily = (frequency == KeyStatsCommonRequest.Frequency.daily);
                        CommonFunctions.DisplayReturnsGrowthLine(line, reqDate, reqValue, isMutualFund, isFrequencyDaily);
                    }
                    else
                    {
                        CommonFunctions.DisplayGrowthLine(line, reqDate, reqValue, false);
                    }
                    break;
                case ContextBase.DisplayAs.value:
                    if (itIsReturnsPerformance)
                    {
                        CommonFunctions.DisplayReturnsIndexLine(line, reqDate, reqValue, localContext.displayAs);
                    }
                    else
                    {
                        // Weekly mutual-fund data is first converted by ConvertDataByFrequency,
                        // and the converted arrays replace the inputs before drawing.
                        if (localContext.internalState == ContextBase.InternalState.tickerMF && this.frequency == KeyStatsCommonRequest.Frequency.weekly)
                        {
                            DataRow[] convDate = null;
                            DataRow[] convValue = null;

                            CommonFunctions.ConvertDataByFrequency(reqDate, reqValue, out convDate, out convValue, this.frequency);

                            reqDate = convDate;
                            reqValue = convValue;
                        }
                        CommonFunctions.DisplayCompanyData(line, reqDate, reqValue, false);
                    }
                    break;
                case ContextBase.DisplayAs.prcChangeP2P:
                    if (itIsReturnsPerformance)
                    {
                        CommonFunctions.DisplayReturnsIndexLine(line, reqDate, reqValue, localContext.displayAs);
                    }
                    else
                    {
                        // The first argument is a period count: 3 here, and 12 in the min-year
                        // variants below.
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
                case ContextBase.DisplayAs.absExcess3MoPrc:
                    // Excess change: the 3-period percentage change is built in a temporary line.
                    // Each of its points then gets its own value minus the value at the newest
                    // earlier point dated no later than three months before it.
                    workingLine = new Line();
                    tsIsMonthly = CommonFunctions.TSIsMonthly(reqDate, false);
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, workingLine, reqDate, reqValue, false);

                    // The walk runs from the newest point backwards, so points are added to line
                    // in descending date order. A point with no earlier point at least three
                    // months back is skipped. For example, if a point's change is 8 and the
                    // matched earlier change is 5, the added value is 3.
                    for (int i = workingLine.YValues.Count - 1; i >= 0; i--)
                    {
                        // X values become DateTime through a string round trip with
                        // Utils.DateTimeToStr and Convert.ToDateTime.
                        DateTime actualDateTime = Convert.ToDateTime(Utils.DateTimeToStr(workingLine.XValues[i]));
                        DateTime comparizonDateTime = actualDateTime.AddMonths(-3);

                        // For a monthly series, the target is moved to the last day of its month,
                        // so any point in that month or earlier qualifies.
                        if (DateTime.DaysInMonth(comparizonDateTime.Year, comparizonDateTime.Month) < comparizonDateTime.Day || tsIsMonthly)
                        {
                            comparizonDateTime = new DateTime(comparizonDateTime.Year, comparizonDateTime.Month, DateTime.DaysInMonth(comparizonDateTime.Year, comparizonDateTime.Month));
                        }

                        // The inner scan stops at the first earlier point on or before the target,
                        // which is the newest such point.
                        for (int j = i - 1; j >= 0; j--)
                        {
                            DateTime itemDateTime = Convert.ToDateTime(Utils.DateTimeToStr(workingLine.XValues[j]));
                            if (DateTime.Compare(itemDateTime, comparizonDateTime) <= 0)
                            {
                                line.Add(actualDateTime, workingLine.YValues[i] - workingLine.YValues[j]);
                                break;
                            }
                        }
                    }
                    break;
                case ContextBase.DisplayAs.absExcess1YrPrcChange:
                    // Works like the 3-month case, but uses a 12-period change and a 12-month
                    // look-back.
                    workingLine = new Line();
                    tsIsMonthly = CommonFunctions.TSIsMonthly(reqDate, false);
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, workingLine, reqDate, reqValue, false);

                    for (int i = workingLine.YValues.Count - 1; i >= 0; i--)
                    {
                        DateTime actualDateTime = Convert.ToDateTime(Utils.DateTimeToStr(workingLine.XValues[i]));
                        DateTime comparizonDateTime = actualDateTime.AddMonths(-12);

                        if (DateTime.DaysInMonth(comparizonDateTime.Year, comparizonDateTime.Month) < comparizonDateTime.Day || tsIsMonthly)
                        {
                            comparizonDateTime = new DateTime(comparizonDateTime.Year, comparizonDateTime.Month, DateTime.DaysInMonth(comparizonDateTime.Year, comparizonDateTime.Month));
                        }

                        for (int j = i - 1; j >= 0; j--)
                        {
                            DateTime itemDateTime = Convert.ToDateTime(Utils.DateTimeToStr(workingLine.XValues[j]));
                            if (DateTime.Compare(itemDateTime, comparizonDateTime) <= 0)
                            {
                                line.Add(actualDateTime, workingLine.YValues[i] - workingLine.YValues[j]);
                                break;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes volume1's leading points dated strictly before baseDate. Counting stops at the
        /// first point on or after baseDate: dates of base minus two days, base minus one day, base
        /// and base plus one day give countDelete 2, so the first two points are removed. An
        /// earlier date that appears after that stopping point is kept.
        /// </summary>
        private void ClearVolumeByBaseDate()
        {
            int countDelete = 0;
            int i = 0;
            DateTime dt = DateTime.Now;
            for (i = 0; i < volume1.XValues.Count; i++)
            {
                dt = Utils.DateTime(volume1.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            if (countDelete > 0)
            {
                // Y and X are trimmed by the same count so the two lists stay paired.
                volume1.YValues.RemoveRange(0, countDelete);
                volume1.XValues.RemoveRange(0, countDelete);
            }
        }

        /// <summary>
        /// Trims the technical, volume and marker series to baseDate in the same way as
        /// ClearVolumeByBaseDate. Some series are handled in groups, where the count found on the
        /// first is also removed from its companions: line3 and line4 follow line2, line6 and line7
        /// follow line5, line10, line11 and bar3D1 follow line9, and line13, line14 and bar3D2
        /// follow line12. Each companion must therefore hold at least that many points, or
        /// RemoveRange fails.
        /// </summary>
        private void ClearTechByBaseDate()
        {
            int countDelete = 0;
            int i = 0;
            DateTime dt = DateTime.Now;
            for (i = 0; i < line1.XValues.Count; i++)
            {
                dt = Utils.DateTime(line1.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            if (countDelete > 0)
            {
                line1.YValues.RemoveRange(0, countDelete);
                line1.XValues.RemoveRange(0, countDelete);
            }

            // volume1 is trimmed here as well, with the same logic as ClearVolumeByBaseDate.
            countDelete = 0;
            i = 0;
            dt = DateTime.Now;
            for (i = 0; i < volume1.XValues.Count; i++)
            {
                dt = Utils.DateTime(volume1.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            if (countDelete > 0)
            {
                volume1.YValues.RemoveRange(0, countDelete);
                volume1.XValues.RemoveRange(0, countDelete);
            }

            countDelete = 0;
            i = 0;
            dt = DateTime.Now;
            for (i = 0; i < line2.XValues.Count; i++)
            {
                dt = Utils.DateTime(line2.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            // line3 and line4 lose the same number of leading points as line2, without their own
            // dates being checked.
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
            // points1 is trimmed independently, using its own dates.
            for (i = 0; i < points1.XValues.Count; i++)
            {
                dt = Utils.DateTime(points1.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            if (countDelete > 0)
            {
                points1.YValues.RemoveRange(0, countDelete);
                points1.XValues.RemoveRange(0, countDelete);
            }

            countDelete = 0;
            i = 0;
            dt = DateTime.Now;
            for (i = 0; i < line5.XValues.Count; i++)
            {
                dt = Utils.DateTime(line5.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            // line6 and line7 follow line5's count.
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
            for (i = 0; i < points2.XValues.Count; i++)
            {
                dt = Utils.DateTime(points2.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            if (countDelete > 0)
            {
                points2.YValues.RemoveRange(0, countDelete);
                points2.XValues.RemoveRange(0, countDelete);
            }
            countDelete = 0;
            i = 0;
            dt = DateTime.Now;
            for (i = 0; i < line9.XValues.Count; i++)
            {
                dt = Utils.DateTime(line9.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            // The bar series loses the same number of points as line9, so its bars stay aligned
            // with the three lines.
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
                // Per-point colours are trimmed only when the bar series holds any, which keeps
                // them aligned with the remaining bars.
                if (bar3D1.Colors.Count > 0)
                {
                    bar3D1.Colors.RemoveRange(0, countDelete);
                }
            }

            countDelete = 0;
            i = 0;
            dt = DateTime.Now;
            for (i = 0; i < line12.XValues.Count; i++)
            {
                dt = Utils.DateTime(line12.XValues[i]);
                if (DateTime.Compare(baseDate, dt) <= 0)
                    break;
                countDelete++;
            }
            // Works like the line9 group, with line12 setting the count for line13, line14 and
            // bar3D2.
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

    }
}
