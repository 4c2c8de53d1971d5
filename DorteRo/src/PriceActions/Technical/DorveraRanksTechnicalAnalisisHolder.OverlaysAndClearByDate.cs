/*
 * Computes technical-analysis overlays with TA-Lib and plots them on TeeChart series. Linear
 * regression and the Hilbert trendline read the points already in line15, while Parabolic SAR
 * parses its own high and low values from request rows. isFirst picks whether the firstOvrPrm or
 * secondOvrPrm controls supply the parameters, so one method can fill either overlay slot. The
 * date-clearing methods cut every series down to the window between the baseDate and endDate
 * fields, trimming companion series by the count found on their group's lead series. Because the
 * line15-based overlays read line15 as it stands when called, trimming it earlier or later changes
 * their input. Axis label formats are also set here, and toolbar clicks are dispatched to zooming,
 * context menus and a navigation dialog.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using TicTacTec.TA.Library;
using DorteRo.commonManagement;
using DorteRo.KeyStats;
using KeyStatsCommon = DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.Technical
{
    public partial class DorveraRanksTechnicalAnalisisHolder : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Opens a modal local-map dialog seeded from the current action and, when the user
        /// confirms, sends a local request for the key they chose. When mainForm is null nothing
        /// happens. The toolbar tool keyed "3" calls this method.
        /// </summary>
        public void ShowMore(Object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                commonGUI.LansaroLocalMap localForm = null;
                localForm = new commonGUI.LansaroLocalMap();
                // The navigation tree is built from the first three characters of action.path, so
                // the path must be at least three characters long or Substring throws. The fourth
                // argument tells the navigation manager whether this holder sits inside a custom
                // view.
                mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(localForm.leftUltraExplorerBar, action.path.Substring(0, 3), true, this.whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomView, true);
                localForm.Init();
                localForm.currentKey = action.executeElementInd;
                // Only DialogResult.OK triggers DoLocalRequest with the dialog's selected key;
                // cancelling or closing the dialog leaves the chart unchanged.
                if (localForm.ShowDialog() == DialogResult.OK)
                    DoLocalRequest(localForm.key);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here once ShowDialog returns and any request has run.
                localForm.Dispose();
                localForm = null;
            }
        }

        #region Technical Analisis

        /// <summary>
        /// Fits a TA-Lib linear regression over line15's Y values and adds each result to the
        /// target line at the matching line15 X value. The period comes from firstOvrPrm1 when
        /// isFirst is true and from secondOvrPrm1 otherwise. The target is titled and activated
        /// only if at least one point was added.
        /// </summary>
        private void DisplayLinearRegression(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {
            int startIndex = 0;             // Starting offset. 
            // On an empty line15 endIndex becomes -1, TA-Lib returns an out-of-range code, and the
            // target line stays empty and inactive.
            int endIndex = line15.YValues.Count - 1;          // Ending offset. 
            double[] inReal = line15.YValues.Value; // This is the input data you're going to calculate.

            int optInTimePeriod = 0;        // Number of period
            int firstIndex;                 // Output parameter will be set to the beginning of the range
            int returnElements;           // Output parameter will be set to the number of returned elements
            double[] outReal = new double[line15.YValues.Count];    // This is the output array where the indicator gets written to.
            // The period is read from the numeric control and truncated to int. A value outside
            // the range TA-Lib accepts gives a non-success code, so nothing is plotted.
            optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            Core.RetCode retCode = Core.LinearReg(
                                            startIndex,  // First element index 
                                            endIndex,    // Last element index 
                                            inReal,      // Source data 
                                            optInTimePeriod,   // Number of period
                                            out firstIndex,    // Output parameter will be set to the beginning of the range
                                            out returnElements,  // Output parameter will be set to the number of returned elements
                                            outReal);    // Output Array 

            // TA-Lib gives no output for the first period - 1 inputs. With 100 values and a period
            // of 14, firstIndex is 13 and returnElements is 87, so outReal[0] is plotted at
            // line15's X value at index 13.
            if (retCode == Core.RetCode.Success)
            {
                int resultIndex = 0;
                // x caches the X count. i walks line15's X values from firstIndex, and the
                // resultIndex guard keeps reads inside the returnElements valid outputs.
                for (int x = line15.XValues.Count, i = firstIndex; i < x; i++)
                {
                    if (resultIndex < returnElements)
                    {
                        line.Add(line15.XValues[i], outReal[resultIndex]);
                        resultIndex++;
                    }
                }
            }

            // The title combines the frequency name and the period, such as "Lin.Reg.<frequency>
            // 14".
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format("Lin.Reg.{0} {1}", GetFrequencyName(), optInTimePeriod);
                line.Active = true;
            }
        }

        /// <summary>
        /// Plots TA-Lib's Parabolic SAR as points, using dates, highs and lows parsed from the
        /// request rows rather than from line15. Rows are read in two passes: the first counts
        /// usable rows so the arrays can be sized exactly, and the second parses and fills them.
        /// </summary>
        private void DisplayParabolicSAR(Steema.TeeChart.Styles.Points points, DataRow[] reqDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i;
            string date = null;
            string stringCloseData = null;
            string stringHightData = null;
            string stringLowData = null;

            int countElements = 0;

            #region get counter
            // Rows are walked from last to first, so the arrays hold them in reverse row order. A
            // row counts only if its index exists in all three value arrays and its date, close,
            // high and low strings all validate.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                date = (string)reqDate[i]["value"];


                // Dates longer than the close, high or low arrays are skipped instead of indexing
                // past their end.
                if (i >= reqCloseValue.Length || i >= reqHightValue.Length || i >= reqLowValue.Length)
                    continue;

                stringCloseData = (string)reqCloseValue[i]["value"];
                stringHightData = (string)reqHightValue[i]["value"];
                stringLowData = (string)reqLowValue[i]["value"];

                if (!CommonFunctions.ValidateDate(date) || !CommonFunctions.ValidateValue(stringCloseData) || !CommonFunctions.ValidateValue(stringHightData) || !CommonFunctions.ValidateValue(stringLowData))
                    continue;

                countElements++;
            }
            #endregion


            #region fill local variables
            DateTime[] inDateArray = new DateTime[countElements];
            double[] inHightDataArray = new double[countElements];
            double[] inLowDataArray = new double[countElements];

            int id = 0;

            // This pass must keep exactly the same skip rules as the counting pass. id then ends
            // equal to countElements; a row accepted here but not counted there would write past
            // the end of the arrays.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                date = (string)reqDate[i]["value"];

                if (i >= reqCloseValue.Length || i >= reqHightValue.Length || i >= reqLowValue.Length)
                    continue;

                stringHightData = (string)reqHightValue[i]["value"];
                stringLowData = (string)reqLowValue[i]["value"];
                stringCloseData = (string)reqCloseValue[i]["value"];

                if (!CommonFunctions.ValidateDate(date) || !CommonFunctions.ValidateValue(stringCloseData) || !CommonFunctions.ValidateValue(stringHightData) || !CommonFunctions.ValidateValue(stringLowData))
                    continue;

                inDateArray[id] = Convert.ToDateTime(date);
                inHightDataArray[id] = Convert.ToDouble(stringHightData);
                inLowDataArray[id] = Convert.ToDouble(stringLowData);



                id++;
            }
            #endregion

            int startIndex = 0; // Starting offset
            // With no usable rows, id is 0 and endIndex is -1. Sar then returns a non-success code
            // and no points are added.
            int endIndex = id - 1;   // Ending offset
            // For either slot, the acceleration step comes from the second parameter control and
            // the maximum from the first. Both are cast from the controls' values to double.
            double optInAcceleration = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;  // Acceleration factor used up to the Maximum value, format is XX.XX percent
            double optInMaximum = isFirst ? (double)firstOvrPrm1.Value : (double)secondOvrPrm1.Value;     // Acceleration factor maximum value, format is XX.XX percent                                         

            int outBegIdx;              // Output parameter will be set to the beginning of the range
            int outNBElement;         // Output parameter will be set to the number of returned elements
            double[] outReal = new double[id];              // This is the output array where the indicator gets written to
            Core.RetCode retCode = Core.Sar(
                                            startIndex,                  // First element index 
                                            endIndex,                    // Last element index
                                            inHightDataArray,            // Source data 
                                            inLowDataArray,              // Source data 
                                            optInAcceleration,  // Acceleration factor used up to the Maximum value, format is XX.XX percent
                                            optInMaximum, // Acceleration factor maximum value, format is XX.XX percent                                         
                                            out outBegIdx,                // Output parameter will be set to the beginning of the range
                                            out outNBElement,           // Output parameter will be set to the number of returned elements
                                            outReal);                // Output Array

            // SAR needs one prior bar. With 50 usable rows, outBegIdx is 1 and outNBElement is 49,
            // so outReal[0] is plotted at inDateArray[1] and the last result at inDateArray[49].
            if (retCode == Core.RetCode.Success)
            {
                int resultIndex = 0;
                for (i = outBegIdx; i < countElements; i++)
                {
                    if (resultIndex < outNBElement)
                    {
                        points.Add(inDateArray[i], outReal[resultIndex]);
                        resultIndex++;
                    }
                }
            }

            if (points.XValues.Count > 0)
            {
                // The title shows the maximum before the acceleration, in the same order as the
                // two values passed to string.Format.
                points.Title = string.Format("SAR {0} ({1}, {2})", GetFrequencyName(), optInMaximum, optInAcceleration);
                points.Active = true;
            }
        }

        /// <summary>
        /// Plots TA-Lib's Hilbert Transform instantaneous trendline of line15's Y values into the
        /// given line, aligned with line15's X values. The indicator takes no tunable parameters.
        /// Its warm-up is long, so outBegIdx sits well past zero, and a short line15 may give no
        /// output and leave the line inactive.
        /// </summary>
        private void DisplayHilbertTransformTrendline(Steema.TeeChart.Styles.Line line, DataRow[] reqDate)
        {
            int startIndex = 0;             // Starting offset. 
            int endIndex = line15.YValues.Count - 1;          // Ending offset. 
            double[] inReal = line15.YValues.Value; // This is the input data you're going to calculate.

            int outBegIdx;                 // Output parameter will be set to the beginning of the range
            int outNbElement;            // Output parameter will be set to the number of returned elements
            double[] outReal = new double[line15.YValues.Count];    // This is the output array where the indicator gets written to.

            Core.RetCode retCode = Core.HtTrendline(
                                                startIndex,  // First element index 
                                                endIndex,    // Last element index 
                                                inReal,      // Source data 
                                                out outBegIdx,     // Output parameter will be set to the beginning of the range
                                                out outNbElement,   // Output parameter will be set to the number of returned elements
                                                outReal);    // Output Array 

            if (retCode == Core.RetCode.Success)
            {
                int resultIndex = 0;
                // Result k is plotted at line15's X index outBegIdx + k. The resultIndex guard
                // stops the reads after the outNbElement valid results.
                for (int x = line15.XValues.Count, i = outBegIdx; i < x; i++)
                {
                    if (resultIndex < outNbElement)
                    {
                        line.Add(line15.XValues[i], outReal[resultIndex]);
                        resultIndex++;
                    }
                }
            }

            if (line.XValues.Count > 0)
            {
                line.Title = "H.Trendline " + GetFrequencyName();
                line.Active = true;
            }
        }
        #endregion

        #region ClearChart
        /// <summary>
        /// Removes the leading points dated before baseDate from every chart series. For each
        /// group, it counts points from the start up to the first one dated on or after baseDate,
        /// then removes that many from the front. This relies on X values being in ascending date
        /// order, because points after the first kept one are never checked. For example, with
        /// points on days 1 to 4 and baseDate on day 3, i becomes 2 and days 1 and 2 are removed.
        /// </summary>
        private void ClearChartByBaseDate()
        {
            int i = 0;
            int j = 0;

            DateTime d = DateTime.Now;

            for (j = 0; j < line15.XValues.Count; j++)
            {
                d = Utils.DateTime(line15.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                // Y and X are trimmed by the same count so that values stay paired by index.
                line15.YValues.RemoveRange(0, i);
                line15.XValues.RemoveRange(0, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = 0; j < line1.XValues.Count; j++)
            {
                d = Utils.DateTime(line1.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                line1.YValues.RemoveRange(0, i);
                line1.XValues.RemoveRange(0, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = 0; j < candle1.XValues.Count; j++)
            {
                d = Utils.DateTime(candle1.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                // A candle series keeps several value lists, one each for date, open, high, low
                // and close. Every list is trimmed so that the bars stay aligned.
                for (j = 0; j < candle1.ValuesLists.Count; j++)
                    candle1.ValuesLists[j].RemoveRange(0, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = 0; j < candle2.XValues.Count; j++)
            {
                d = Utils.DateTime(candle2.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                for (j = 0; j < candle2.ValuesLists.Count; j++)
                    candle2.ValuesLists[j].RemoveRange(0, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = 0; j < volume1.XValues.Count; j++)
            {
                d = Utils.DateTime(volume1.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                volume1.YValues.RemoveRange(0, i);
                volume1.XValues.RemoveRange(0, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = 0; j < line2.XValues.Count; j++)
            {
                d = Utils.DateTime(line2.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            // line3 and line4 have no scan of their own; they are trimmed by the count found on
            // line2. This is correct only if they hold the same X positions as line2, because
            // otherwise points are dropped by position and not by date.
            if (i > 0)
            {
                line2.YValues.RemoveRange(0, i);
                line2.XValues.RemoveRange(0, i);
                line3.YValues.RemoveRange(0, i);
                line3.XValues.RemoveRange(0, i);
                line4.YValues.RemoveRange(0, i);
                line4.XValues.RemoveRange(0, i);

            }

            // Only i needs resetting here: the for loop sets j, and d is overwritten before it is
            // read.
            i = 0;
            for (j = 0; j < points1.XValues.Count; j++)
            {
                d = Utils.DateTime(points1.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                points1.YValues.RemoveRange(0, i);
                points1.XValues.RemoveRange(0, i);
            }

            i = 0;
            for (j = 0; j < line5.XValues.Count; j++)
            {
                d = Utils.DateTime(line5.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            // line6 and line7 are trimmed by line5's count, the same way line3 and line4 follow
            // line2.
            if (i > 0)
            {
                line5.YValues.RemoveRange(0, i);
                line5.XValues.RemoveRange(0, i);
                line6.YValues.RemoveRange(0, i);
                line6.XValues.RemoveRange(0, i);
                line7.YValues.RemoveRange(0, i);
                line7.XValues.RemoveRange(0, i);
            }

            i = 0;
            for (j = 0; j < points2.XValues.Count; j++)
            {
                d = Utils.DateTime(points2.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                points2.YValues.RemoveRange(0, i);
                points2.XValues.RemoveRange(0, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = 0; j < line9.XValues.Count; j++)
            {
                d = Utils.DateTime(line9.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            // line9's count also trims line10, line11, bar3D1 and bar2. Removing bar2's colors by
            // the same count keeps each per-point color with its bar.
            if (i > 0)
            {
                line9.YValues.RemoveRange(0, i);
                line9.XValues.RemoveRange(0, i);
                line10.YValues.RemoveRange(0, i);
                line10.XValues.RemoveRange(0, i);
                line11.YValues.RemoveRange(0, i);
                line11.XValues.RemoveRange(0, i);
                bar3D1.YValues.RemoveRange(0, i);
                bar3D1.XValues.RemoveRange(0, i);
                bar2.YValues.RemoveRange(0, i);
                bar2.XValues.RemoveRange(0, i);
                bar2.Colors.RemoveRange(0, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = 0; j < line12.XValues.Count; j++)
            {
                d = Utils.DateTime(line12.XValues[j]);
                if (DateTime.Compare(baseDate, d) <= 0)
                    break;

                i++;
            }
            // line12's count also trims line13, line14 and bar3D2, so all four must share line12's
            // X positions.
            if (i > 0)
            {
                line12.YValues.RemoveRange(0, i);
                line12.XValues.RemoveRange(0, i);
                line13.YValues.RemoveRange(0, i);
                line13.XValues.RemoveRange(0, i);
                line14.YValues.RemoveRange(0, i);
                line14.XValues.RemoveRange(0, i);
                bar3D2.YValues.RemoveRange(0, i);
                bar3D2.XValues.RemoveRange(0, i);
            }
        }

        /// <summary>
        /// Mirrors the base-date trim at the other end. Counting back from the last point, it stops
        /// at the first point dated on or before endDate and removes the trailing points after it.
        /// For example, with points on days 1 to 5 and endDate on day 3, i becomes 2 and days 4 and
        /// 5 are removed.
        /// </summary>
        private void ClearChartByEndDate()
        {
            // The early return needs endDate to equal DateTime.Today exactly, which is midnight.
            // An endDate of today that carries a time of day still goes through the trim.
            if (DateTime.Compare(endDate, DateTime.Today) == 0)
                return;

            int i = 0;
            int j = 0;

            DateTime d = DateTime.Now;

            for (j = line15.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(line15.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                // Y is trimmed first, using X's count as the start. That removal leaves X
                // unchanged, so Count - i is still the right start for the second removal.
                // Removing X first would shift the start used for Y.
                line15.YValues.RemoveRange(line15.XValues.Count - i, i);
                line15.XValues.RemoveRange(line15.XValues.Count - i, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = line1.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(line1.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                line1.YValues.RemoveRange(line1.XValues.Count - i, i);
                line1.XValues.RemoveRange(line1.XValues.Count - i, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = candle1.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(candle1.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                // Each value list computes its start from its own Count, so the offset stays
                // correct for every list.
                for (j = 0; j < candle1.ValuesLists.Count; j++)
                    candle1.ValuesLists[j].RemoveRange(candle1.ValuesLists[j].Count - i, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = candle2.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(candle2.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                for (j = 0; j < candle2.ValuesLists.Count; j++)
                    candle2.ValuesLists[j].RemoveRange(candle2.ValuesLists[j].Count - i, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = volume1.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(volume1.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                volume1.YValues.RemoveRange(volume1.XValues.Count - i, i);
                volume1.XValues.RemoveRange(volume1.XValues.Count - i, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = line2.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(line2.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                line2.YValues.RemoveRange(line2.XValues.Count - i, i);
                line2.XValues.RemoveRange(line2.XValues.Count - i, i);

                line3.YValues.RemoveRange(line3.XValues.Count - i, i);
                line3.XValues.RemoveRange(line3.XValues.Count - i, i);

                line4.YValues.RemoveRange(line4.XValues.Count - i, i);
                line4.XValues.RemoveRange(line4.XValues.Count - i, i);
            }

            i = 0;
            for (j = points1.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(points1.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                points1.YValues.RemoveRange(points1.XValues.Count - i, i);
                points1.XValues.RemoveRange(points1.XValues.Count - i, i);
            }

            i = 0;
            for (j = line5.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(line5.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                line5.YValues.RemoveRange(line5.XValues.Count - i, i);
                line5.XValues.RemoveRange(line5.XValues.Count - i, i);
                line6.YValues.RemoveRange(line6.XValues.Count - i, i);
                line6.XValues.RemoveRange(line6.XValues.Count - i, i);
                line7.YValues.RemoveRange(line7.XValues.Count - i, i);
                line7.XValues.RemoveRange(line7.XValues.Count - i, i);
            }

            i = 0;
            for (j = points2.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(points2.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                points2.YValues.RemoveRange(points2.XValues.Count - i, i);
                points2.XValues.RemoveRange(points2.XValues.Count - i, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = line9.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(line9.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                line9.YValues.RemoveRange(line9.XValues.Count - i, i);
                line9.XValues.RemoveRange(line9.XValues.Count - i, i);
                line10.YValues.RemoveRange(line10.XValues.Count - i, i);
                line10.XValues.RemoveRange(line10.XValues.Count - i, i);
                line11.YValues.RemoveRange(line11.XValues.Count - i, i);
                line11.XValues.RemoveRange(line11.XValues.Count - i, i);
                // As in the base-date trim, bar2 and its colors are trimmed here too.
                bar3D1.YValues.RemoveRange(bar3D1.XValues.Count - i, i);
                bar3D1.XValues.RemoveRange(bar3D1.XValues.Count - i, i);
                bar2.YValues.RemoveRange(bar2.XValues.Count - i, i);
                bar2.XValues.RemoveRange(bar2.XValues.Count - i, i);
                // bar2's colors are trimmed from their own count, so the last i colors go along
                // with the last i bars.
                bar2.Colors.RemoveRange(bar2.Colors.Count - i, i);
            }

            i = 0; j = 0; d = DateTime.Now;
            for (j = line12.XValues.Count - 1; j >= 0; j--)
            {
                d = Utils.DateTime(line12.XValues[j]);
                if (DateTime.Compare(endDate, d) >= 0)
                    break;

                i++;
            }
            if (i > 0)
            {
                line12.YValues.RemoveRange(line12.XValues.Count - i, i);
                line12.XValues.RemoveRange(line12.XValues.Count - i, i);
                line13.YValues.RemoveRange(line13.XValues.Count - i, i);
                line13.XValues.RemoveRange(line13.XValues.Count - i, i);
                line14.YValues.RemoveRange(line14.XValues.Count - i, i);
                line14.XValues.RemoveRange(line14.XValues.Count - i, i);
                bar3D2.YValues.RemoveRange(bar3D2.XValues.Count - i, i);
                bar3D2.XValues.RemoveRange(bar3D2.XValues.Count - i, i);

            }
            return;

        }
        #endregion


        #region Display Chart
        /// <summary>
        /// Sets the legend to list series and picks axis label formats by frequency. Intraday shows
        /// two decimals on both axes and deactivates line1 and line8 when they hold no points.
        /// Every other frequency shows whole numbers on the left axis and two decimals on the
        /// right, because the TechnicalAnalisis case and the default set identical formats.
        /// </summary>
        void DisplayCorrectPresentation()
        {
            topChart.Legend.LegendStyle = LegendStyles.Series;
            if (frequency == KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay)
            {
                topChart.Axes.Right.Labels.ValueFormat = "##0.#0";
                topChart.Axes.Left.Labels.ValueFormat = "##0.#0";

                if (line1.YValues.Count == 0)
                    line1.Active = false;
                if (line8.YValues.Count == 0)
                    line8.Active = false;
            }
            else
                switch (keyFirstPart)
                {
                    #region Technical Analisis
                    case "TechnicalAnalisis":
                        topChart.Axes.Left.Labels.ValueFormat = "#0";
                        topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                        break;
                    #endregion
                    default:
                        topChart.Axes.Left.Labels.ValueFormat = "#0";
                        topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                        break;
                }
        }
        #endregion

        #region TOOLBARS
        /// <summary>
        /// Dispatches toolbar clicks by tool key. ChartZoom, History, Frequency and Data open their
        /// short context menus against topChart. "3" opens the ShowMore dialog. "2" and any key not
        /// listed do nothing.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Zoom":

                    // Zoom acts only when this holder is part of a custom view that has a
                    // customHolder; otherwise the click is ignored. panelControls is hidden before
                    // customHolder.DoZoom receives this holder, and the toolbar captions are
                    // refreshed after that call.
                    if (whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomView &&
                        customHolder != null)
                    {
                        panelControls.Visible = false;
                        customHolder.DoZoom(this);
                        CorrectButtonsCaptionsOnToolBar();
                    }
                    break;
                case "ChartZoom":
                    displayShortContMenu(ShortMenu.ChartZoom, topChart, e.Tool);
                    break;
                case "History":
                    displayShortContMenu(ShortMenu.History, topChart, e.Tool);
                    break;
                case "Frequency":
                    displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
                    break;
                case "Data":
                    displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
                    break;
                case "3":
                    this.ShowMore(sender, e);
                    break;
                case "2":
                    break;
            }
        }
        #endregion
    }
}
