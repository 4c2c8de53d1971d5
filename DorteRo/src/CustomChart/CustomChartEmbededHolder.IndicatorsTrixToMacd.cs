/*
 * Fills the chart's two indicator panes with technical indicators computed by TA-Lib's Core
 * functions from price data. DisplayIndicators resets the first-pane and second-pane lines, calls
 * one Display method per pane as chosen by firstIndState and secondIndState, and then fits axis2
 * or axis3 to the series of that pane that are active. TRIX, ROC, PPO and MACD read closing values
 * straight from mainLine and plot each result at mainLine's X value for the same bar. AROON,
 * AROONOSC and ULTOSC first join the date, close, high and low rows by date into parallel arrays.
 * Each Display method adds points only when the library returns code zero, takes its periods from
 * the firstIndPrm or secondIndPrm fields picked by isFirst, and, once its series has points, sets
 * the title, marks the series active and captions the pane's axis; DisplayAROON captions its axis
 * even when nothing was added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.CustomChart;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
    {
        #region Private Functions

        /// <summary>
        /// Renders the first pane into line9, line10 and bar3D1 under axis2, then the second pane
        /// into line12, line13 and bar3D2 under axis3; each pane's axis range is fitted right after
        /// its own indicator is drawn.
        /// </summary>
        private void DisplayIndicators(DataRow[] reqDate, DataRow[] reqDailyPriceHighDate, DataRow[] reqValueClose, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            // Put line9 back on the bottom axis with pen and pointer shown, so whichever indicator
            // is drawn next starts from the same look.
            line9.HorizAxis = HorizontalAxis.Bottom;
            line9.CustomHorizAxis = null;
            line9.LinePen.Visible = true;
            line9.Pointer.Visible = true;
            // line12 gets the same reset for the second pane.
            line12.HorizAxis = HorizontalAxis.Bottom;
            line12.CustomHorizAxis = null;
            line12.LinePen.Visible = true;
            line12.Pointer.Visible = true;
            // The first pane draws into line9, with line10 as a second line for MACD, STOCHF and
            // AROON, and bar3D1 as the MACD histogram; passing true makes each method use the
            // firstIndPrm values and caption axis2.
            switch (firstIndState)
            {
                case ContextBase.IndicatorType.indRSI:
                    DisplayRSI(line9, reqDate, true);
                    break;
                case ContextBase.IndicatorType.indMACD:
                    DisplayMACD(line9, line10, bar3D1, reqDate, true);
                    break;
                case ContextBase.IndicatorType.indPPO:
                    DisplayPPO(line9, reqDate, true);
                    break;
                case ContextBase.IndicatorType.indCCI:
                    // Indicators that need high and low prices are skipped when either array is
                    // null, so line9 stays as it was and the axis fit below may leave axis2
                    // unchanged.
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayCCI(line9, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case ContextBase.IndicatorType.indROC:
                    DisplayROC(line9, reqDate, true);
                    break;
                case ContextBase.IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayULTOSC(line9, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case ContextBase.IndicatorType.indTRIX:
                    DisplayTRIX(line9, reqDate, true);
                    break;
                case ContextBase.IndicatorType.indSTOCHF:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayStochasticFast(line9, line10, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case ContextBase.IndicatorType.indAROON:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROON(line9, line10, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case ContextBase.IndicatorType.indAROONOSC:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROONOSC(line9, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case ContextBase.IndicatorType.indWilliamsR:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayWilliamsR(line9, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case ContextBase.IndicatorType.indPMI:
                    // PMI draws into bar2, bar1, bar3 and bar4, which are not part of the axis2
                    // range calculation below.
                    DisplayPMI(line9, bar2, bar1, bar3, bar4, true);
                    break;
                // indNone draws nothing; axis2 is then fitted only if line9 is still active from
                // some earlier setting.
                case ContextBase.IndicatorType.indNone:
                    break;
            }
            // Fit axis2 to the active series, with the widest test first: MACD makes all three
            // active, STOCHF and AROON make two active, and the single-line indicators make only
            // line9 active.
            if (line9.Active && line10.Active && bar3D1.Active)
            {
                // For example, line9 maximum 70, line10 maximum 80 and bar3D1 maximum 5 give an
                // axis2 maximum of 80; the minimum is taken the same way.
                axis2.Maximum = Math.Max(Math.Max(line9.MaxYValue(), line10.MaxYValue()), bar3D1.MaxYValue());
                axis2.Minimum = Math.Min(Math.Min(line9.MinYValue(), line10.MinYValue()), bar3D1.MinYValue());
            }
            else if (line9.Active && line10.Active)
            {
                axis2.Maximum = Math.Max(line9.MaxYValue(), line10.MaxYValue());
                axis2.Minimum = Math.Min(line9.MinYValue(), line10.MinYValue());
            }
            else if (line9.Active)
            {
                // With only line9 active, its own extremes set the axis, so a flat line gives
                // equal maximum and minimum.
                axis2.Maximum = line9.MaxYValue();
                axis2.Minimum = line9.MinYValue();
            }

            // The second pane repeats the first pane's dispatch with line12, line13 and bar3D2 and
            // passes false, so the secondIndPrm values are used and axis3 gets the caption.
            switch (secondIndState)
            {
                case ContextBase.IndicatorType.indRSI:
                    DisplayRSI(line12, reqDate, false);
                    break;
                case ContextBase.IndicatorType.indMACD:
                    DisplayMACD(line12, line13, bar3D2, reqDate, false);
                    break;
                case ContextBase.IndicatorType.indPPO:
                    DisplayPPO(line12, reqDate, false);
                    break;
                case ContextBase.IndicatorType.indCCI:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayCCI(line12, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case ContextBase.IndicatorType.indROC:
                    DisplayROC(line12, reqDate, false);
                    break;
                case ContextBase.IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayULTOSC(line12, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case ContextBase.IndicatorType.indTRIX:
                    DisplayTRIX(line12, reqDate, false);
                    break;
                case ContextBase.IndicatorType.indSTOCHF:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayStochasticFast(line12, line13, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case ContextBase.IndicatorType.indAROON:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROON(line12, line13, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case ContextBase.IndicatorType.indAROONOSC:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROONOSC(line12, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case ContextBase.IndicatorType.indWilliamsR:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayWilliamsR(line12, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case ContextBase.IndicatorType.indPMI:
                    // The second pane's PMI uses bar6, bar5, bar7 and bar8, and these are also
                    // left out of the axis3 fit.
                    DisplayPMI(line12, bar6, bar5, bar7, bar8, false);
                    break;
                case ContextBase.IndicatorType.indNone:
                    break;
            }
            // Same three-way fit as for axis2, this time over line12, line13 and bar3D2.
            if (line12.Active && line13.Active && bar3D2.Active)
            {
                axis3.Maximum = Math.Max(Math.Max(line12.MaxYValue(), line13.MaxYValue()), bar3D2.MaxYValue());
                axis3.Minimum = Math.Min(Math.Min(line12.MinYValue(), line13.MinYValue()), bar3D2.MinYValue());
            }
            else if (line12.Active && line13.Active)
            {
                axis3.Maximum = Math.Max(line12.MaxYValue(), line13.MaxYValue());
                axis3.Minimum = Math.Min(line12.MinYValue(), line13.MinYValue());
            }
            else if (line12.Active)
            {
                axis3.Maximum = line12.MaxYValue();
                axis3.Minimum = line12.MinYValue();
            }

        }

        /// <summary>
        /// Plots TRIX of mainLine's Y values into lineTRIX, using a single period taken from
        /// firstIndPrm1 or secondIndPrm1.
        /// </summary>
        private void DisplayTRIX(Line lineTRIX, DataRow[] reqDate, bool isFirst)
        {
            // The range covers every point of mainLine, from index 0 to Count - 1.
            int startIdx = 0;
            int lastIdx = mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;
            double[] dblVals = new double[mainLine.YValues.Count];
            // Copy exactly Count Y values into an array of that length; the library reads this
            // copy, and the output array is sized to match.
            Array.Copy(inReal, dblVals, mainLine.YValues.Count);

            // The int cast drops any fraction of the chosen parameter value.
            int optInTimePeriod = (isFirst) ? (int)(firstIndPrm1.Value) : (int)(secondIndPrm1.Value);
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];
            TicTacTec.TA.Library.Core.RetCode retCode =
                 TicTacTec.TA.Library.Core.Trix(startIdx, lastIdx, dblVals, optInTimePeriod, out outBegIdx, out outNBElement, outReal);
            // outReal is packed from index 0, and its first value belongs to input bar outBegIdx.
            if (retCode == 0)
            {
                int retIdx = 0;
                int newXValue = mainLine.XValues.Count;
                // Result retIdx belongs to bar outBegIdx + retIdx. For example, outBegIdx 5 and
                // outNBElement 3 put points at mainLine X values 5, 6 and 7. The retIdx check
                // stops adding once all results are used.
                for (int idx = outBegIdx; idx < newXValue; idx++)
                {
                    if (retIdx < outNBElement)
                    {
                        lineTRIX.Add(mainLine.XValues[idx], outReal[retIdx]);
                        retIdx++;
                    }
                }
            }
            // The series is titled and shown only if it holds points; otherwise its Active flag
            // and the axis caption stay as they were.
            if (lineTRIX.XValues.Count > 0)
            {
                // The title joins the frequency name and the period, so with period 15 it reads
                // "TRIX", then the frequency name, then 15.
                lineTRIX.Title = string.Format("TRIX {0} {1}", GetFrequencyName(), optInTimePeriod);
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
        /// Plots Aroon Down into lineDOWN and Aroon Up into lineUP, built from high and low values
        /// that are matched to dates in reqDate. Close values are collected as well, but they only
        /// set the array length.
        /// </summary>
        private void DisplayAROON(Line lineDOWN, Line lineUP, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string dt1;
            string close = null;
            string high = null;
            string low = null;

            List<DateTime> lstDate = new List<DateTime>();
            List<double> lstClose = new List<double>();
            List<double> lstHigh = new List<double>();
            List<double> lstLow = new List<double>();
            int k = 0;
            // Both arrays are walked from their last row down. j marks where the next search in
            // reqHighDate begins, so every match moves the search past the rows already used.
            int j = reqHighDate.Length - 1;
            i = reqDate.Length - 1;
            // For each reqDate row that holds a valid date, look for the same date in reqHighDate
            // at or below j.
            while (i >= 0)
            {
                dt1 = (string)reqDate[i]["value"];
                if (CommonFunctions.ValidateDate(dt1))
                {
                    DateTime dtValue = Convert.ToDateTime(dt1);
                    // Rows in reqHighDate that are passed over before a match are never looked at
                    // again. This lines up correctly only when both arrays list their dates in the
                    // same order.
                    for (int h = j; h >= 0; h--)
                    {
                        // Each candidate date is validated before it is converted, so an invalid
                        // entry is skipped instead of being parsed.
                        if (CommonFunctions.ValidateDate((string)reqHighDate[h]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[h]["value"]), dtValue) == 0)
                        {
                            // The close value comes from reqCloseValue at the reqDate index i,
                            // while high and low come from the matched index h.
                            close = (string)reqCloseValue[i]["value"];
                            high = (string)reqHightValue[h]["value"];
                            low = (string)reqLowValue[h]["value"];
                            // A bar is added only when close, high and low all pass validation. A
                            // failed row still moves j past h.
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                lstDate.Add(dtValue);
                                lstClose.Add(Convert.ToDouble(close));
                                lstHigh.Add(Convert.ToDouble(high));
                                lstLow.Add(Convert.ToDouble(low));
                                k++;
                            }
                            // The next search starts just below this match, so each reqHighDate
                            // row can pair with at most one date.
                            j = h - 1;
                            break;
                        }
                    }
                }
                i--;
            }
            // The arrays keep the order of the walk, so element 0 is the last matched row of
            // reqDate, and the TA call sees the bars in that order.
            DateTime[] arrDate = lstDate.ToArray();
            double[] arrHigh = lstHigh.ToArray();
            double[] arrLow = lstLow.ToArray();
            double[] arrClose = lstClose.ToArray();

            int startIdx = 0;
            // With no matched rows lastIdx is -1 and newXValue below is 0, so no points are added
            // whatever the return code.
            int lastIdx = arrClose.Length - 1;
            // Only one period parameter is used for Aroon.
            int optInTimePeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outDown = new double[arrClose.Length];
            double[] outUp = new double[arrClose.Length];
            TicTacTec.TA.Library.Core.RetCode retCode =
                 TicTacTec.TA.Library.Core.Aroon(startIdx, lastIdx, arrHigh, arrLow, optInTimePeriod, out outBegIdx, out outNBElement, outDown, outUp);
            // outDown and outUp share outBegIdx and outNBElement, so both lines get points at the
            // same dates.
            if (retCode == 0)
            {
                int retIdx = 0;
                // The walk runs over the joined arrays, not over mainLine. Result retIdx is
                // plotted at arrDate[outBegIdx + retIdx].
                int newXValue = lastIdx + 1;
                for (int idx = outBegIdx; idx < newXValue; idx++)
                {
                    if (retIdx < outNBElement)
                    {
                        // lineDOWN is the first line passed in (line9 or line12), and lineUP is
                        // the second (line10 or line13).
                        lineDOWN.Add(arrDate[idx], outDown[retIdx]);
                        lineUP.Add(arrDate[idx], outUp[retIdx]);
                        retIdx++;
                    }
                }
            }
            // Each line is titled and activated on its own, though both receive the same number of
            // points.
            if (lineDOWN.XValues.Count > 0)
            {
                lineDOWN.Title = string.Format("AROON Down {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineDOWN.Active = true;
            }
            if (lineUP.XValues.Count > 0)
            {
                lineUP.Title = string.Format("AROON Up {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineUP.Active = true;
            }

            // The axis caption is set whether or not any points were added.
            if (isFirst)
            {
                axis2.Title.Caption = "AROON";
            }
            else
            {
                axis3.Title.Caption = "AROON";
            }
        }

        /// <summary>
        /// Plots the Aroon oscillator into one line, using the same date join of high and low
        /// values as DisplayAROON.
        /// </summary>
        private void DisplayAROONOSC(Line lineAROONOSC, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string dt1;
            string close = null;
            string high = null;
            string low = null;

            List<DateTime> lstDate = new List<DateTime>();
            List<double> lstClose = new List<double>();
            List<double> lstHigh = new List<double>();
            List<double> lstLow = new List<double>();
            int k = 0;
            // The same backward date join as in DisplayAROON: j limits the search in reqHighDate,
            // and close is read at index i while high and low are read at index h.
            int j = reqHighDate.Length - 1;
            i = reqDate.Length - 1;
            while (i >= 0)
            {
                dt1 = (string)reqDate[i]["value"];
                if (CommonFunctions.ValidateDate(dt1))
                {
                    DateTime dtValue = Convert.ToDateTime(dt1);
                    // A reqDate row with no matching date in the rest of reqHighDate adds nothing
                    // and leaves j where it was.
                    for (int h = j; h >= 0; h--)
                    {
                        if (CommonFunctions.ValidateDate((string)reqHighDate[h]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[h]["value"]), dtValue) == 0)
                        {
                            close = (string)reqCloseValue[i]["value"];
                            high = (string)reqHightValue[h]["value"];
                            low = (string)reqLowValue[h]["value"];
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                lstDate.Add(dtValue);
                                lstClose.Add(Convert.ToDouble(close));
                                lstHigh.Add(Convert.ToDouble(high));
                                lstLow.Add(Convert.ToDouble(low));
                                k++;
                            }
                            j = h - 1;
                            break;
                        }
                    }
                }
                i--;
            }
            DateTime[] arrDate = lstDate.ToArray();
            double[] arrHigh = lstHigh.ToArray();
            double[] arrLow = lstLow.ToArray();
            double[] arrClose = lstClose.ToArray();

            int startIdx = 0;
            // An empty join makes lastIdx -1 and leaves the loop below with nothing to run over.
            int lastIdx = arrClose.Length - 1;
            int optInTimePeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outAROONOSC = new double[arrClose.Length];
            TicTacTec.TA.Library.Core.RetCode retCode =
                 TicTacTec.TA.Library.Core.AroonOsc(startIdx, lastIdx, arrHigh, arrLow, optInTimePeriod, out outBegIdx, out outNBElement, outAROONOSC);
            if (retCode == 0)
            {
                int retIdx = 0;
                // Output retIdx maps to arrDate[outBegIdx + retIdx]; outBegIdx is where the
                // library's first result sits among the joined bars.
                int newXValue = lastIdx + 1;
                for (int idx = outBegIdx; idx < newXValue; idx++)
                {
                    if (retIdx < outNBElement)
                    {
                        lineAROONOSC.Add(arrDate[idx], outAROONOSC[retIdx]);
                        retIdx++;
                    }
                }
            }
            // Caption and activation happen only when the oscillator got points, unlike
            // DisplayAROON.
            if (lineAROONOSC.XValues.Count > 0)
            {
                lineAROONOSC.Title = string.Format("AROONOSC {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineAROONOSC.Active = true;
                if (isFirst)
                {
                    axis2.Title.Caption = "AROONOSC";
                }
                else
                {
                    axis3.Title.Caption = "AROONOSC";
                }
            }
        }

        /// <summary>
        /// Plots the Ultimate Oscillator from joined high, low and close values, using three
        /// periods that come from parameters 1, 2 and 3 of the chosen pane.
        /// </summary>
        private void DisplayULTOSC(Line lineULTOSC, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string dt1;
            string close = null;
            string high = null;
            string low = null;

            List<DateTime> lstDate = new List<DateTime>();
            List<double> lstClose = new List<double>();
            List<double> lstHigh = new List<double>();
            List<double> lstLow = new List<double>();
            int k = 0;
            // The same backward date join as in DisplayAROON; here close, high and low are all
            // passed to the library.
            int j = reqHighDate.Length - 1;
            i = reqDate.Length - 1;
            while (i >= 0)
            {
                dt1 = (string)reqDate[i]["value"];
                if (CommonFunctions.ValidateDate(dt1))
                {
                    DateTime dtValue = Convert.ToDateTime(dt1);
                    for (int h = j; h >= 0; h--)
                    {
                        if (CommonFunctions.ValidateDate((string)reqHighDate[h]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[h]["value"]), dtValue) == 0)
                        {
                            close = (string)reqCloseValue[i]["value"];
                            high = (string)reqHightValue[h]["value"];
                            low = (string)reqLowValue[h]["value"];
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                lstDate.Add(dtValue);
                                lstClose.Add(Convert.ToDouble(close));
                                lstHigh.Add(Convert.ToDouble(high));
                                lstLow.Add(Convert.ToDouble(low));
                                k++;
                            }
                            j = h - 1;
                            break;
                        }
                    }
                }
                i--;
            }
            DateTime[] arrDate = lstDate.ToArray();
            double[] arrHigh = lstHigh.ToArray();
            double[] arrLow = lstLow.ToArray();
            double[] arrClose = lstClose.ToArray();

            int startIdx = 0;
            int lastIdx = arrClose.Length - 1;
            // The three periods are read in order from Prm1, Prm2 and Prm3, and the int cast drops
            // any fraction.
            int optInTimePeriod1 = (isFirst) ? (int)(firstIndPrm1.Value) : (int)(secondIndPrm1.Value);
            int optInTimePeriod2 = (isFirst) ? (int)(firstIndPrm2.Value) : (int)(secondIndPrm2.Value);
            int optInTimePeriod3 = (isFirst) ? (int)(firstIndPrm3.Value) : (int)(secondIndPrm3.Value);
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[arrClose.Length];
            // Nothing is plotted unless the call returns zero.
            TicTacTec.TA.Library.Core.RetCode retCode =
                 TicTacTec.TA.Library.Core.UltOsc(startIdx, lastIdx, arrHigh, arrLow, arrClose, optInTimePeriod1, optInTimePeriod2, optInTimePeriod3, out outBegIdx, out outNBElement, outReal);
            if (retCode == 0)
            {
                int retIdx = 0;
                int newXValue = lastIdx + 1;
                // Results are placed from arrDate[outBegIdx] onward, one date per output value,
                // until outNBElement values are used.
                for (int idx = outBegIdx; idx < newXValue; idx++)
                {
                    if (retIdx < outNBElement)
                    {
                        lineULTOSC.Add(arrDate[idx], outReal[retIdx]);
                        retIdx++;
                    }
                }
            }
            if (lineULTOSC.XValues.Count > 0)
            {
                // All three periods appear in the title, separated by commas; for example, 7, 14
                // and 28 show as "7,14,28".
                lineULTOSC.Title = string.Format("ULTOSC {0} {1},{2},{3}", GetFrequencyName(), optInTimePeriod1, optInTimePeriod2, optInTimePeriod3);
                lineULTOSC.Active = true;
                if (isFirst)
                {
                    axis2.Title.Caption = "ULTOSC";
                }
                else
                {
                    axis3.Title.Caption = "ULTOSC";
                }
            }
        }

        /// <summary>
        /// Plots the rate of change of mainLine's Y values into lineROC, using a single period.
        /// </summary>
        private void DisplayROC(Line lineROC, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int lastIdx = mainLine.YValues.Count - 1;
            // The series is copied into an array of exactly Count values, as in DisplayTRIX.
            double[] inReal = mainLine.YValues.Value;
            double[] dblVals = new double[mainLine.YValues.Count];
            Array.Copy(inReal, dblVals, mainLine.YValues.Count);

            int optInTimePeriod = (isFirst) ? (int)(firstIndPrm1.Value) : (int)(secondIndPrm1.Value);
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];
            TicTacTec.TA.Library.Core.RetCode retCode =
                 TicTacTec.TA.Library.Core.Roc(startIdx, lastIdx, dblVals, optInTimePeriod, out outBegIdx, out outNBElement, outReal);
            if (retCode == 0)
            {
                int retIdx = 0;
                int newXValue = mainLine.XValues.Count;
                // The result for bar outBegIdx + retIdx is plotted at mainLine's X value for that
                // bar.
                for (int idx = outBegIdx; idx < newXValue; idx++)
                {
                    if (retIdx < outNBElement)
                    {
                        lineROC.Add(mainLine.XValues[idx], outReal[retIdx]);
                        retIdx++;
                    }
                }
            }
            // The series is titled and shown only when it received points.
            if (lineROC.XValues.Count > 0)
            {
                lineROC.Title = string.Format("ROC {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineROC.Active = true;
                if (isFirst)
                {
                    axis2.Title.Caption = "ROC";
                }
                else
                {
                    axis3.Title.Caption = "ROC";
                }
            }
        }

        /// <summary>
        /// Plots the percentage price oscillator of mainLine's Y values into linePPO, using a fast
        /// period, a slow period and a moving-average type.
        /// </summary>
        private void DisplayPPO(Line linePPO, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int lastIdx = mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;
            double[] dblVals = new double[mainLine.YValues.Count];
            Array.Copy(inReal, dblVals, mainLine.YValues.Count);

            int optInFastPeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInSlowPeriod = (isFirst) ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // The third parameter is cast to the library's MAType enum, so its integer picks the
            // average type.
            TicTacTec.TA.Library.Core.MAType optInMAType = (TicTacTec.TA.Library.Core.MAType)((isFirst) ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value);
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];
            TicTacTec.TA.Library.Core.RetCode retCode =
                 TicTacTec.TA.Library.Core.Ppo(startIdx, lastIdx, dblVals, optInFastPeriod, optInSlowPeriod, optInMAType, out outBegIdx, out outNBElement, outReal);
            // On a non-zero return code linePPO gets no points and is left untitled and as it was.
            if (retCode == 0)
            {
                int retIdx = 0;
                int newXValue = mainLine.XValues.Count;
                // Results line up with mainLine bars starting at outBegIdx, as in DisplayTRIX.
                for (int idx = outBegIdx; idx < newXValue; idx++)
                {
                    if (retIdx < outNBElement)
                    {
                        linePPO.Add(mainLine.XValues[idx], outReal[retIdx]);
                        retIdx++;
                    }
                }
            }
            if (linePPO.XValues.Count > 0)
            {
                // The title shows the MA type as its integer, not as its name.
                linePPO.Title = string.Format("PPO {0} {1},{2},{3}", GetFrequencyName(), optInFastPeriod, optInSlowPeriod, (int)optInMAType);
                linePPO.Active = true;
                if (isFirst)
                {
                    axis2.Title.Caption = "PPO";
                }
                else
                {
                    axis3.Title.Caption = "PPO";
                }
            }
        }

        /// <summary>
        /// Plots the MACD line, the signal line and the histogram from mainLine's Y values, all on
        /// the same bars, with fast, slow and signal periods taken from parameters 1 to 3.
        /// </summary>
        private void DisplayMACD(Line lineMACD, Line lineSignal, Bar3D histogram, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int lastIdx = mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;
            double[] dblVals = new double[mainLine.YValues.Count];
            // The series is copied into an array of exactly Count values; the three output arrays
            // share that length.
            Array.Copy(inReal, dblVals, mainLine.YValues.Count);

            int optInFastPeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInSlowPeriod = (isFirst) ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // The signal period is read from Prm3 of the chosen pane.
            int optInSignalPeriod = (isFirst) ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outMACD = new double[mainLine.YValues.Count];
            double[] outMACDSignal = new double[mainLine.YValues.Count];
            double[] outMACDHist = new double[mainLine.YValues.Count];
            TicTacTec.TA.Library.Core.RetCode retCode =
                 TicTacTec.TA.Library.Core.Macd(startIdx, lastIdx, dblVals, optInFastPeriod, optInSlowPeriod, optInSignalPeriod, out outBegIdx, out outNBElement, outMACD, outMACDSignal, outMACDHist);
            // All three outputs share outBegIdx and outNBElement, so the lines and the bars stay
            // aligned bar for bar.
            if (retCode == 0)
            {
                int retIdx = 0;
                int newXValue = mainLine.XValues.Count;
                for (int idx = outBegIdx; idx < newXValue; idx++)
                {
                    if (retIdx < outNBElement)
                    {
                        // Each bar outBegIdx + retIdx gets one point on each of the three series
                        // at mainLine's X value.
                        lineMACD.Add(mainLine.XValues[idx], outMACD[retIdx]);
                        lineSignal.Add(mainLine.XValues[idx], outMACDSignal[retIdx]);
                        histogram.Add(mainLine.XValues[idx], outMACDHist[retIdx]);
                        retIdx++;
                    }
                }
            }
            // Setup runs only when the MACD line got points, and in that case the signal line and
            // histogram did too.
            if (lineMACD.XValues.Count > 0)
            {
                // Colors every point in the histogram: values at or below zero are red, values
                // above zero are green, so a value of exactly 0 shows red.
                for (int i = 0; i < histogram.Count; i++)
                {
                    histogram.Colors[i] = (histogram.YValues[i] <= 0) ? Color.Red : Color.Green;
                }
                // Only the MACD line carries the periods in its title; the signal line gets a
                // fixed title.
                lineMACD.Title = string.Format("MACD {0} {1},{2},{3}", GetFrequencyName(), optInFastPeriod, optInSlowPeriod, optInSignalPeriod);
                lineSignal.Title = "MACD Signal";
                lineMACD.Active = true;
                lineSignal.Active = true;
                histogram.Active = true;
                // axis2 or axis3 is captioned "MACD" according to isFirst.
                if (isFirst)
                {
                    axis2.Title.Caption = "MACD";
                }
                else
                {
                    axis3.Title.Caption = "MACD";
                }
            }
        }

        #endregion
    }
}
