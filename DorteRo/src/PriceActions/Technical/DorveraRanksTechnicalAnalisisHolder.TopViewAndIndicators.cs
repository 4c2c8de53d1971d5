/*
 * Rebuilds the top price chart and up to two indicator panes beneath it from cached request
 * responses. correctTopView clears and hides every series, then loads paired date and value rows
 * for close, open, high and low through requestManager. It draws the price as a line, bar or
 * candle series, and may append a live quote point stamped with the current time. It then fills
 * the hidden line15 with close prices, which study routines such as DisplayTRIX read, before
 * DisplayOverlays and DisplayIndicators dispatch on the two overlay and two indicator selections
 * to per-study routines. Those routines fill first-slot series (line2–line4, points1, line9,
 * line10, bar3D1) or second-slot series (line5–line7, points2, line12, line13, bar3D2), and
 * correctTopView then stacks the panes by axis position and refreshes. DisplayTRIX and
 * DisplayAROON gather inputs, call the TA-Lib Core routine and map its output back onto dates
 * starting at outBegIdx.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using TicTacTec.TA.Library;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using CandleStyles = Steema.TeeChart.Styles.CandleStyles;

namespace DorteRo.PriceActions.Technical
{
    public partial class DorveraRanksTechnicalAnalisisHolder : BaseHolderControl
    {
        /// <summary>
        /// cellName picks the response that supplies the close rows for the visible price series.
        /// The open, high and low rows, and the close rows that later fill line15, are all read
        /// from "tkrFakeCell". priceTypeState, frequency and the overlay and indicator states must
        /// be set before the call, because they decide what is drawn.
        /// </summary>
        private void correctTopView(string cellName)
        {
            // Hiding all indicator axes and giving the right axis an EndPosition of 100 hands the
            // price pane the full height. The layout step near the end then shrinks it for each
            // indicator pane that has data.
            axis1.Visible = false;
            axis2.Visible = false;
            axis3.Visible = false;
            axis4.Visible = false;
            axis2.Title.Caption = "";
            axis3.Title.Caption = "";
            topChart.Axes.Right.EndPosition = 100;

            // Every series is cleared, and most are deactivated, so a study that is not selected
            // this time leaves nothing from the previous call. The Display routines set Active
            // back to true only on the series they actually fill.
            line1.Clear();
            line8.Clear();
            line8.Active = false;
            candle1.Clear();
            candle2.Clear();
            volume1.Clear();
            line2.Clear();
            line3.Clear();
            line4.Clear();
            line5.Clear();
            line6.Clear();
            line7.Clear();
            points1.Clear();
            points2.Clear();
            points3.Clear();
            points4.Clear();
            line9.Clear();
            line10.Clear();
            line11.Clear();
            line12.Clear();
            line13.Clear();
            line14.Clear();
            bar3D1.Clear();
            bar3D2.Clear();
            line2.Active = false;
            line3.Active = false;
            line4.Active = false;
            line5.Active = false;
            line6.Active = false;
            line7.Active = false;
            line9.Active = false;
            line10.Active = false;
            line11.Active = false;
            line12.Active = false;
            line13.Active = false;
            line14.Active = false;
            points1.Active = false;
            points2.Active = false;
            bar3D1.Active = false;
            bar3D2.Active = false;
            points3.Active = false;
            points4.Active = false;
            // line16 is only cleared here; its Active flag is decided at the end, depending on
            // whether line9 has points.
            line16.Clear();

            bar1.Clear();
            bar2.Clear();
            bar3.Clear();
            bar4.Clear();
            bar5.Clear();
            bar6.Clear();
            bar7.Clear();
            bar8.Clear();

            bar1.Active = false;
            bar2.Active = false;
            bar3.Active = false;
            bar4.Active = false;
            bar5.Active = false;
            bar6.Active = false;
            bar7.Active = false;
            bar8.Active = false;

            DataRow[] reqCloseValue = null;
            DataRow[] reqDate = null;
            DataRow[] reqOpenValue = null;
            DataRow[] reqHighValue = null;
            DataRow[] reqLowValue = null;
            DataRow[] reqPriceTime = null;
            DataRow[] reqPriceTimeVolume = null;

            // Each field is fetched as a pair: the "D" key returns date rows and the "V" key
            // returns value rows, matched by index. The code reads index 0 as the newest row.
            reqPriceTime = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
            reqPriceTimeVolume = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");

            DataRow[] reqPriceOpenDate = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "D");
            DataRow[] reqPriceOpen = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");

            DataRow[] reqPriceHightDate = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "D");
            DataRow[] reqPriceHigh = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");

            DataRow[] reqPriceLowDate = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "D");
            DataRow[] reqPriceLow = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");

            // data 
            if ((reqPriceTime.Length > 0) && (reqPriceTimeVolume.Length > 0))
            {
                // validQuoteData decides whether the live quote is appended as an extra point
                // stamped now. For daily data it is set whenever both dates validate. For weekly
                // data it is set unless the newest close is not a Friday while the previous one
                // is. For monthly data it is set only when the newest close falls on the last day
                // of its month.
                bool validQuoteData = false;
                bool isPreviousData = false;
                string quotePrice = "0.0";
                string quoteOpen = "0.0";
                string quoteHigh = "0.0";
                string quoteLow = "0.0";

                quotePrice = CommonFunctions.GetDBQUOTEPrice(this);
                quoteOpen = CommonFunctions.GetDBQUOTEPriceOpen(this);
                quoteHigh = CommonFunctions.GetDBQUOTEPriceHigh(this);
                quoteLow = CommonFunctions.GetDBQUOTEPriceLow(this);

                // This reads index 1 as well as index 0; with a single close row the newest date
                // also stands in for the previous one.
                string dbValue = (string)reqPriceTime[0]["value"];
                string dbPreviosValue = reqPriceTime.Length > 1 ? (string)reqPriceTime[1]["value"] : dbValue;

                // If either date fails validation, validQuoteData stays false and no quote point
                // is appended.
                if (CommonFunctions.ValidateDate(dbValue) && CommonFunctions.ValidateDate(dbPreviosValue))
                {
                    DateTime lastDate = Convert.ToDateTime(dbValue);
                    DateTime preLastDate = Convert.ToDateTime(dbPreviosValue);

                    if (frequency == KeyStatsCommonRequest.Frequency.weekly)
                    {
                        // Example: a newest close on a Wednesday with the previous close on a
                        // Friday leaves validQuoteData false. A newest close on a Friday sets it
                        // to true.
                        if ((lastDate.DayOfWeek != DayOfWeek.Friday) && (preLastDate.DayOfWeek == DayOfWeek.Friday))
                        {
                            isPreviousData = false;
                        }
                        else
                        {
                            validQuoteData = true;
                        }
                    }
                    else
                    {
                        if (frequency == KeyStatsCommonRequest.Frequency.monthly)
                        {
                            // Example: a newest close of March 28 gives 28 != 31, so no quote
                            // point is added. March 31 matches DaysInMonth and sets
                            // validQuoteData.
                            if (lastDate.Day != DateTime.DaysInMonth(lastDate.Year, lastDate.Month))
                            {
                                isPreviousData = false;
                            }
                            else
                            {
                                validQuoteData = true;
                            }
                        }
                        else
                        {
                            validQuoteData = true;
                        }
                    }
                }

                if (isPreviousData)
                {
                    if (quotePrice != "0.0")
                    {
                        reqPriceTimeVolume[0]["value"] = quotePrice;
                        reqPriceTime[0]["value"] = DateTime.Now.ToString("MM/dd/yy");
                    }

                    if (quoteOpen != "0.0")
                    {
                        reqPriceOpen[0]["value"] = quoteOpen;
                        reqPriceOpenDate[0]["value"] = DateTime.Now.ToString("MM/dd/yy");
                    }

                    if (quoteHigh != "0.0")
                    {
                        reqPriceHigh[0]["value"] = quoteHigh;
                        reqPriceHightDate[0]["value"] = DateTime.Now.ToString("MM/dd/yy");
                    }

                    if (quoteLow != "0.0")
                    {
                        reqPriceLow[0]["value"] = quoteLow;
                        reqPriceLowDate[0]["value"] = DateTime.Now.ToString("MM/dd/yy");
                    }
                }

                // The candle series need all six open, high and low date and value arrays to be
                // non-empty. Otherwise the price mode is forced to prcLine and the combo box
                // selection to index 2, and the switch below then activates line1.
                if ((reqPriceOpenDate.Length > 0) && (reqPriceOpen.Length > 0) &&
                    (reqPriceHightDate.Length > 0) && (reqPriceHigh.Length > 0) &&
                    (reqPriceLowDate.Length > 0) && (reqPriceLow.Length > 0))
                {
                    // candle1 gets the bar style and candle2 the stick style. Both are filled, and
                    // the switch below decides which one is shown.
                    CommonFunctions.DisplayCompanyOHLCPriceData(candle1, CandleStyles.CandleBar, reqPriceTime,
                        reqPriceOpen, reqPriceHigh, reqPriceLow, reqPriceTimeVolume);
                    CommonFunctions.DisplayCompanyOHLCPriceData(candle2, CandleStyles.CandleStick, reqPriceTime,
                        reqPriceOpen, reqPriceHigh, reqPriceLow, reqPriceTimeVolume);
                }
                else
                {
                    priceTypeState = ContextBase.PricePresentAs.prcLine;
                    priceTypeCB.SelectedIndex = 2;
                }

                // line1 is filled in every price mode, because the layout step at the end reads
                // its first and last X values for points4.
                CommonFunctions.DisplayCompanyData(line1, reqPriceTime, reqPriceTimeVolume, false);

                if (validQuoteData)
                {
                    if (quotePrice != "0.0")
                    {
                        line1.Add(DateTime.Now, Convert.ToDouble(quotePrice));
                    }

                    // A quote candle needs all four quote fields, while a close-only quote still
                    // extends line1. Example: quotePrice "12.5" with quoteHigh "0.0" adds a line
                    // point but no candle.
                    if ((quotePrice != "0.0") && (quoteOpen != "0.0") && (quoteHigh != "0.0") && (quoteLow != "0.0"))
                    {
                        candle1.Add(DateTime.Now, Convert.ToDouble(quoteOpen), Convert.ToDouble(quoteHigh),
                            Convert.ToDouble(quoteLow), Convert.ToDouble(quotePrice));
                        candle2.Add(DateTime.Now, Convert.ToDouble(quoteOpen), Convert.ToDouble(quoteHigh),
                            Convert.ToDouble(quoteLow), Convert.ToDouble(quotePrice));
                    }
                }
            }

            // States not listed here leave line1 and both candle series at whatever Active values
            // they already had.
            switch (priceTypeState)
            {
                case ContextBase.PricePresentAs.prcCandlesticks:
                    line1.Active = false;
                    candle2.Active = true;
                    candle1.Active = false;
                    break;

                case ContextBase.PricePresentAs.prcOHLCBars:
                    line1.Active = false;
                    candle2.Active = false;
                    candle1.Active = true;
                    break;

                case ContextBase.PricePresentAs.prcLine:
                    line1.Active = true;
                    candle1.Active = false;
                    candle2.Active = false;
                    break;
            }

            // line15 holds close prices from "tkrFakeCell" whatever cellName is. It stays inactive
            // and serves only as input for studies such as DisplayTRIX, which read its X and Y
            // values directly.
            line15.Clear();

            // These arrays go straight to the overlay and indicator routines. A null or empty
            // reqDate leaves line15 empty.
            reqDate = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "D");
            reqCloseValue = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
            reqOpenValue = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
            reqHighValue = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
            reqLowValue = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");

            if (reqDate != null && reqDate.Length > 0)
            {
                CommonFunctions.DisplayCompanyData(line15, reqDate, reqCloseValue, false);
            }

            line15.Active = false;

            // overlay 
            DisplayOverlays(reqDate, reqCloseValue, reqHighValue, reqLowValue);

            // indicators 
            DisplayIndicators(reqDate, reqCloseValue, reqHighValue, reqLowValue);

            // The pane layout works in percent of chart height, starting at 100 and moving upward:
            // each visible indicator pane takes 30, with a gap of 2. Example: with both panes
            // shown, axis3 spans 70–100, axis2 spans 38–68 and the price axis ends at 36. With one
            // pane the price axis ends at 68, and with none at 100.
            int indHight = 30;
            int bordIndHight = 2;
            int nextStart = 100;

            // The second indicator pane is placed lowest and the first above it. A pane appears
            // only when its slot is selected and its main series was filled and activated.
            if ((secondIndState != ContextBase.IndicatorType.indNone) && (line12.Active))
            {
                axis3.Visible = true;
                axis3.StartPosition = nextStart - indHight;
                axis3.EndPosition = nextStart;
                nextStart -= indHight + bordIndHight;
            }
            else
            {
                axis3.Visible = false;
            }

            if ((firstIndState != ContextBase.IndicatorType.indNone) && (line9.Active))
            {
                axis2.Visible = true;
                axis2.StartPosition = nextStart - indHight;
                axis2.EndPosition = nextStart;
                nextStart -= indHight + bordIndHight;
            }
            else
            {
                axis2.Visible = false;
            }

            // The volume series and axis1 stay hidden in this view, whatever happened above.
            volume1.Active = false;
            axis1.Visible = false;

            topChart.Axes.Right.EndPosition = nextStart;

            // points3, points4 and line16 are cleared and rebuilt after these calls, so the helper
            // points reflect line1 and line9 as these calls leave them.
            ClearChartByBaseDate();
            ClearChartByEndDate();
            ClearChartByZoom();
            this.ClearOverlaysAndIndicatorsByMainPrice();

            points3.Clear();
            points4.Clear();
            line16.Clear();

            // points4 gets two zero-valued points at the first and last X of line1, spanning the
            // price series' date range. Nothing is added when line1 is empty.
            if (line1.XValues.Count > 0)
            {
                points4.Add(line1.XValues[0], 0);
                points4.Add(line1.XValues[line1.XValues.Count - 1], 0);
            }

            // For the first indicator, points3 pins its pane's vertical extent from 2 down to -2
            // for "DorveraRank", and to -3 otherwise. line16 draws a zero baseline across it.
            if (line9.XValues.Count > 0)
            {
                points3.Add(line9.XValues[0], 2);
                points3.Add(line9.XValues[line9.XValues.Count - 1], action.initStateKey == "DorveraRank" ? -2 : -3);

                // The baseline takes its X values from the first and last points of line9.
                line16.Add(line9.XValues[0], 0);
                line16.Add(line9.XValues[line9.XValues.Count - 1], 0);
                line16.Active = true;
                // The first pane is fixed to -2..2 for "DorveraRank" and -2..3 otherwise,
                // whichever indicator is chosen.
                axis2.SetMinMax(action.initStateKey == "DorveraRank" ? -2 : -2,
                    action.initStateKey == "DorveraRank" ? 2 : 3);
            }
            else
            {
                line16.Active = false;
            }

            // One refresh redraws the chart after all series, axes and helper points are set.
            topChart.Refresh();
        }

        /// <summary>
        /// The first overlay uses line2–line4 and points1, and the second uses line5–line7 and
        /// points2. Legend flags are reset to true first, because the Bollinger case hides two of
        /// its three lines from the legend, and that must not carry over to the next study.
        /// </summary>
        private void DisplayOverlays(DataRow[] reqDate, DataRow[] reqCloseValue, DataRow[] reqHighValue,
            DataRow[] reqLowValue)
        {
            line2.ShowInLegend = true;
            line3.ShowInLegend = true;
            line4.ShowInLegend = true;
            line5.ShowInLegend = true;
            line6.ShowInLegend = true;
            line7.ShowInLegend = true;

            switch (firstOverlayState)
            {
                case ContextBase.OverlayType.ovSMA:
                {
                    DisplaySMA(line2, reqDate, true);
                    break;
                }
                case ContextBase.OverlayType.ovEMA:
                {
                    DisplayEMA(line2, reqDate, true);
                    break;
                }
                case ContextBase.OverlayType.ovBollingerBand:
                {
                    line2.ShowInLegend = false;
                    line4.ShowInLegend = false;
                    DisplayBBANDS(line2, line3, line4, reqDate, true);
                    break;
                }

                // The SAR is drawn on a points series and needs the close, high and low rows. The
                // other overlays receive only reqDate.
                case ContextBase.OverlayType.ovSAR:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayParabolicSAR(points1, reqDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    }

                    break;
                }

                case ContextBase.OverlayType.ovLinRegr:
                {
                    DisplayLinearRegression(line2, reqDate, true);
                    break;
                }

                case ContextBase.OverlayType.ovHTTrendLine:
                {
                    // The Hilbert trendline call gets no isFirst flag, unlike the other overlay
                    // routines.
                    DisplayHilbertTransformTrendline(line2, reqDate);
                    break;
                }
            }

            // States not listed in either switch draw nothing for that overlay slot.
            switch (secondOverlayState)
            {
                case ContextBase.OverlayType.ovSMA:
                {
                    DisplaySMA(line5, reqDate, false);
                    break;
                }

                case ContextBase.OverlayType.ovEMA:
                {
                    DisplayEMA(line5, reqDate, false);
                    break;
                }
                case ContextBase.OverlayType.ovBollingerBand:
                {
                    line5.ShowInLegend = false;
                    line7.ShowInLegend = false;
                    DisplayBBANDS(line5, line6, line7, reqDate, false);
                    break;
                }

                case ContextBase.OverlayType.ovSAR:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayParabolicSAR(points2, reqDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    }

                    break;
                }

                case ContextBase.OverlayType.ovLinRegr:
                {
                    DisplayLinearRegression(line5, reqDate, false);
                    break;
                }

                case ContextBase.OverlayType.ovHTTrendLine:
                {
                    DisplayHilbertTransformTrendline(line5, reqDate);
                    break;
                }
            }
        }

        /// <summary>
        /// correctTopView shows an indicator pane only when line9 or line12 ends up Active. An
        /// indicator that adds no points, or one skipped by a null check, therefore leaves its pane
        /// hidden.
        /// </summary>
        private void DisplayIndicators(DataRow[] reqDate, DataRow[] reqCloseValue, DataRow[] reqHighValue,
            DataRow[] reqLowValue)
        {
            line9.LinePen.Visible = true;
            line9.Pointer.Visible = true;
            // line12 is set back to the bottom horizontal axis with no custom horizontal axis on
            // every call, so that setting from an earlier call does not carry over.
            line12.HorizAxis = HorizontalAxis.Bottom;
            line12.CustomHorizAxis = null;
            line12.LinePen.Visible = true;
            line12.Pointer.Visible = true;

            switch (firstIndState)
            {
                case ContextBase.IndicatorType.indRSI:
                {
                    DisplayRSI(line9, reqDate, true);
                    break;
                }

                case ContextBase.IndicatorType.indMACD:
                {
                    // MACD fills two lines plus a 3D bar series, bar3D1 for the first slot and
                    // bar3D2 for the second, which are cleared and deactivated at the top of
                    // correctTopView.
                    DisplayMACD(line9, line10, bar3D1, reqDate, true);
                    break;
                }

                case ContextBase.IndicatorType.indPPO:
                {
                    DisplayPPO(line9, reqDate, true);
                    break;
                }
                case ContextBase.IndicatorType.indCCI:
                {
                    // Studies that need high and low values run only when reqHighValue is
                    // non-null. Otherwise the slot stays empty and its pane stays hidden.
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayCCI(line9, reqDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indROC:
                {
                    DisplayROC(line9, reqDate, true);
                    break;
                }

                case ContextBase.IndicatorType.indULTOSC:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayULTOSC(line9, reqDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indTRIX:
                {
                    DisplayTRIX(line9, reqDate, true);
                    break;
                }

                case ContextBase.IndicatorType.indSTOCHF:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayStochasticFast(line9, line10, reqDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indAROON:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayAROON(line9, line10, reqDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indAROONOSC:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayAROONOSC(line9, reqDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    }

                    break;
                }
                case ContextBase.IndicatorType.indWilliamsR:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayWilliamsR(line9, reqDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    }

                    break;
                }

                // The in-house rank in the first slot goes through DisplayDorveraRanks and fills
                // bar2. In the second slot,
                // DisplayPMI is used with its own bars.
                case ContextBase.IndicatorType.indPMI:
                {
                    DisplayDorveraRanks(line9, bar2, true);
                    break;
                }
            }

            // The second slot offers the same studies with line12, line13 and bar3D2, and passes
            // false so each routine reads the second slot's parameter controls.
            switch (secondIndState)
            {
                case ContextBase.IndicatorType.indRSI:
                {
                    DisplayRSI(line12, reqDate, false);
                    break;
                }

                case ContextBase.IndicatorType.indMACD:
                {
                    DisplayMACD(line12, line13, bar3D2, reqDate, false);
                    break;
                }

                case ContextBase.IndicatorType.indPPO:
                {
                    DisplayPPO(line12, reqDate, false);
                    break;
                }
                case ContextBase.IndicatorType.indCCI:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayCCI(line12, reqDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indROC:
                {
                    DisplayROC(line12, reqDate, false);
                    break;
                }

                case ContextBase.IndicatorType.indULTOSC:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayULTOSC(line12, reqDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indTRIX:
                {
                    DisplayTRIX(line12, reqDate, false);
                    break;
                }

                case ContextBase.IndicatorType.indSTOCHF:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayStochasticFast(line12, line13, reqDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indAROON:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayAROON(line12, line13, reqDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indAROONOSC:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayAROONOSC(line12, reqDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indWilliamsR:
                {
                    if ((reqHighValue != null) && (reqHighValue != null))
                    {
                        DisplayWilliamsR(line12, reqDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    }

                    break;
                }

                case ContextBase.IndicatorType.indPMI:
                {
                    // No price arrays are passed here; the bar series go in the order bar6, bar5,
                    // bar7, bar8.
                    DisplayPMI(line12, bar6, bar5, bar7, bar8, false);
                    break;
                }
            }
        }

        /// <summary>
        /// Computes TRIX over the close values held in line15 and plots it at line15's X values.
        /// line15 must already be filled, which correctTopView does before calling
        /// DisplayIndicators.
        /// </summary>
        private void DisplayTRIX(Line lineTRIX, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;

            // Only the first Count values are copied, so localcloseData holds exactly one close
            // per plotted point.
            double[] inDoubleValues = line15.YValues.Value;
            double[] localcloseData = new double[line15.YValues.Count];
            Array.Copy(inDoubleValues, localcloseData, line15.YValues.Count);

            // The period comes from the first or the second slot's parameter control, depending on
            // isFirst.
            int optionPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outDoubleValues = new double[line15.YValues.Count];

            // Core.Trix writes outNbElement results starting at output index 0, and output 0
            // belongs to input index outBegIdx. Example: if outBegIdx is 44 and there are 100
            // closes, outNbElement is 56 and output k is plotted at the X value of point 44 + k.
            Core.RetCode retCode = Core.Trix(startIdx, endIdx, localcloseData, optionPeriod, out outBegIdx, out outNbElement,
                outDoubleValues);

            if (retCode == Core.RetCode.Success)
            {
                int outIdx = 0;

                for (int i = outBegIdx; i < line15.XValues.Count; i++)
                {
                    // Once every output has been used, the remaining input points are skipped
                    // rather than plotted.
                    if (outIdx >= outNbElement)
                    {
                        continue;
                    }

                    lineTRIX.Add(line15.XValues[i], outDoubleValues[outIdx]);
                    outIdx++;
                }
            }

            // The title and Active flag are set only when points were added. Active is what lets
            // correctTopView give this slot a pane, and the caption goes on axis2 for the first
            // slot or axis3 for the second.
            if (lineTRIX.XValues.Count > 0)
            {
                lineTRIX.Title = string.Format("TRIX {0}", optionPeriod);
                lineTRIX.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "TRIX";
                }
                else
                {
                    axis3.Title.Caption = "TRIX";
                }
            }
        }


        /// <summary>
        /// Builds chronological high and low arrays from the rows, then computes Aroon down and up
        /// lines. The rows are walked from the last index to 0 because index 0 is the newest. A row
        /// is kept only if its date, close, high and low all validate, though only high and low
        /// feed the calculation.
        /// </summary>
        private void DisplayAROON(Line lineDOWN, Line lineUP, DataRow[] reqDate, DataRow[] reqCloseValue,
            DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string dbvalue = null;
            string dbCloseValue = null;
            string dbHighValue = null;
            string dbLowValue = null;
            int counter = 0;

            // The first pass only counts valid rows, so the arrays below can be sized exactly.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                dbvalue = (string)reqDate[i]["value"];
                // Rows beyond the shortest of the close, high or low arrays are skipped.
                if ((i >= reqCloseValue.Length) || (i >= reqHightValue.Length) || (i >= reqLowValue.Length))
                {
                    continue;
                }

                dbCloseValue = (string)reqCloseValue[i]["value"];
                dbHighValue = (string)reqHightValue[i]["value"];
                dbLowValue = (string)reqLowValue[i]["value"];

                if (CommonFunctions.ValidateDate(dbvalue) &&
                    CommonFunctions.ValidateValue(dbCloseValue) &&
                    CommonFunctions.ValidateValue(dbHighValue) &&
                    CommonFunctions.ValidateValue(dbLowValue))
                {
                    counter++;
                }
            }

            // The second pass must apply the same tests as the first, so that idx finishes equal
            // to counter and never runs past the arrays. The two conditions list the same checks
            // in a different order.
            DateTime[] ReqDate = new DateTime[counter];
            double[] reqHightData = new double[counter];
            double[] reqLowData = new double[counter];
            int idx = 0;

            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                dbvalue = (string)reqDate[i]["value"];
                if ((i >= reqCloseValue.Length) || (i >= reqHightValue.Length) || (i >= reqLowValue.Length))
                {
                    continue;
                }

                dbCloseValue = (string)reqCloseValue[i]["value"];
                dbHighValue = (string)reqHightValue[i]["value"];
                dbLowValue = (string)reqLowValue[i]["value"];

                if (CommonFunctions.ValidateDate(dbvalue) &&
                    CommonFunctions.ValidateValue(dbHighValue) &&
                    CommonFunctions.ValidateValue(dbCloseValue) &&
                    CommonFunctions.ValidateValue(dbLowValue))
                {
                    ReqDate[idx] = Convert.ToDateTime(dbvalue);
                    reqHightData[idx] = Convert.ToDouble(dbHighValue);
                    reqLowData[idx] = Convert.ToDouble(dbLowValue);

                    idx++;
                }
            }

            int startIdx = 0;
            // With no valid rows, endIdx becomes -1 and the output arrays have length 0, so no
            // points are added below.
            int endIdx = idx - 1;

            int optionPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNbElement = 0;

            double[] outDownDoubleValues = new double[idx];
            double[] outUpDoubleValues = new double[idx];

            // Core.Aroon writes the down values first and the up values second, so lineDOWN
            // receives the down values and lineUP the up values.
            Core.RetCode retCode = Core.Aroon(startIdx, endIdx, reqHightData, reqLowData, optionPeriod, out outBegIdx,
                out outNbElement, outDownDoubleValues, outUpDoubleValues);
            if (retCode == Core.RetCode.Success)
            {
                idx = 0;

                // Output idx belongs to ReqDate[outBegIdx + idx]. Example: with 30 valid rows and
                // outBegIdx 14, outputs 0 to 15 are plotted at dates 14 to 29.
                int endIdxOutput = endIdx + 1;

                for (i = outBegIdx; i < endIdxOutput; i++)
                {
                    if (idx >= outNbElement)
                    {
                        continue;
                    }

                    lineDOWN.Add(ReqDate[i], outDownDoubleValues[idx]);
                    lineUP.Add(ReqDate[i], outUpDoubleValues[idx]);
                    idx++;
                }
            }

            if (lineDOWN.XValues.Count > 0)
            {
                lineDOWN.Title = string.Format("AROON Down {0}", optionPeriod);
                lineDOWN.Active = true;
            }

            if (lineUP.XValues.Count > 0)
            {
                lineUP.Title = string.Format("AROON Up {0}", optionPeriod);
                lineUP.Active = true;
            }

            // Unlike DisplayTRIX, the axis caption is set even when neither line received points.
            if (isFirst)
            {
                axis2.Title.Caption = "AROON";
            }
            else
            {
                axis3.Title.Caption = "AROON";
            }
        }
    }
}
