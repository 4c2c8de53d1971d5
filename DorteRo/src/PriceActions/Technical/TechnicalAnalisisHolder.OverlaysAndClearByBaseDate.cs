/*
 * Draws technical-analysis overlays on TeeChart series and trims chart data dated before a base
 * date. Each overlay method reads its input from line15 (the parabolic SAR instead reads matched
 * DataRow arrays), takes its period and other settings from the first or second set of parameter
 * controls, calls the matching TA-Lib Core function, and appends the results to the target series
 * at line15's X positions. A target series gets its title and is made active only when at least
 * one point was added. ClearChartByBaseDate removes the leading points dated before baseDate from
 * each series it handles. Series that are filled together are trimmed by one shared count so they
 * stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorteRo.commonManagement;
using System.Windows.Forms;
using System.Data;
using TicTacTec.TA.Library;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {
        #region FormVariables
        #endregion 
        #region DisplayOverlays
    
        /// <summary>
        /// Computes a simple moving average of line15's Y values and appends it to line. It adds to
        /// whatever line already holds, so any clearing must happen before the call.
        /// </summary>
        private void DisplaySMA(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst, int overlayNumber)
        {

            int startIdx = 0;
            int endIdx = 0;

            // With an empty line15, endIdx becomes -1, and TA-Lib answers with an out-of-range
            // code instead of Success, so no point is added.
            endIdx = this.line15.YValues.Count - 1;

            double[] valueList;
            valueList = this.line15.YValues.Value;

            int optInTimePeriod = 0;
            // overlayNumber chooses between the Prm1 and Prm12 controls, and isFirst chooses
            // between the first and second control sets; the cast to int drops any fractional
            // part.
            if (overlayNumber == 1)
            {
                optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            }
            else
            {
                optInTimePeriod = isFirst ? (int)firstOvrPrm12.Value : (int)secondOvrPrm12.Value;
            }
        
            int outBegIdx1 = 0;
            int outNBElem1 = 0;
            // Sized to the full input, which always fits, because TA-Lib writes at most endIdx -
            // startIdx + 1 results.
            double[] movingAverageList11 = new double[this.line15.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode movingAverageReply1 =
                Core.Sma(startIdx, endIdx, valueList, optInTimePeriod, out outBegIdx1, out outNBElem1, movingAverageList11);
            if (movingAverageReply1 == TicTacTec.TA.Library.Core.RetCode.Success && outNBElem1 > 0)
            {
                int ij1 = 0;
                // TA-Lib stores result 0 for input index outBegIdx1, so result k is plotted at X
                // index outBegIdx1 + k. For example, 10 points with period 3 give outBegIdx1 = 2
                // and outNBElem1 = 8, so the first average lands on the third date.
                for (int i = outBegIdx1; i < this.line15.XValues.Count; i++)
                {
                    if (ij1 < outNBElem1)
                    {
                        line.Add(this.line15.XValues[i], movingAverageList11[ij1]);
                        ij1++;
                    }
                }
            }
            // The title and activation are set only when points exist, so an empty result leaves
            // the series as it was.
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format("SMA {0} {1}", GetFrequencyName(), optInTimePeriod);
                line.Active = true;
            }
        }
        /// <summary>
        /// Computes an exponential moving average of line15's Y values with the same parameter
        /// selection and X alignment as DisplaySMA.
        /// </summary>
        private void DisplayEMA(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst, int overlayNumber)
        {
            int startIdx = 0;
            int endIdx = 0;

            endIdx = this.line15.YValues.Count - 1;

            double[] valueList;
            valueList = this.line15.YValues.Value;

          
            // Copies exactly Count values into an array of that length. TA-Lib reads only indices
            // 0 through endIdx anyway.
            double[] realData = new double[this.line15.YValues.Count];

            Array.Copy(valueList, realData, this.line15.YValues.Count);
            int optInTimePeriod = 0;
            if (overlayNumber == 1)
            {
                optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            }
            else
            {
                optInTimePeriod = isFirst ? (int)firstOvrPrm12.Value : (int)secondOvrPrm12.Value;
            }
        
            int outBegIdx1 = 0;
            int outNBElem1 = 0;
            double[] movingAverageList11 = new double[this.line15.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode movingAverageReply1 =
                Core.Ema(startIdx, endIdx, realData, optInTimePeriod, out outBegIdx1, out outNBElem1, movingAverageList11);
            // Unlike the SMA path, this path has no outNBElem1 check, but the ij1 < outNBElem1
            // guard below means zero results add nothing.
            if (movingAverageReply1 == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int ij1 = 0;
                for (int i = outBegIdx1; i < this.line15.XValues.Count; i++)
                {
                    if (ij1 < outNBElem1)
                    {
                        line.Add(this.line15.XValues[i],  movingAverageList11[ij1]);
                        ij1++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format("EMA {0} {1}", GetFrequencyName(), optInTimePeriod);
                line.Active = true;
            }
        }
        /// <summary>
        /// Computes Bollinger Bands over line15's Y values and fills three series from one call:
        /// upper into lineU, middle into lineM and lower into lineL.
        /// </summary>
        private void DisplayBBANDS(Steema.TeeChart.Styles.Line lineU, Steema.TeeChart.Styles.Line lineM, Steema.TeeChart.Styles.Line lineL, DataRow[] reqDate, bool isFirst, int overlayNumber)
        {
         
            int startIdx = 0;
            int endIdx = 0;

            endIdx = this.line15.YValues.Count - 1;

            int optInTimePeriod = 0;
            double optInNbDevUp = 0;
            double optInNbDevDn = 0;
            double[] valueList;
            valueList = this.line15.YValues.Value;
            double[] realData = new double[this.line15.YValues.Count];

            if (overlayNumber == 1)
            {
                optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
                optInNbDevUp = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
                // The up and down deviations are read from the same control, so the upper and
                // lower bands are always the same distance from the middle band.
                optInNbDevDn = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            }
            else
            {
           
                optInTimePeriod = isFirst ? (int)firstOvrPrm12.Value : (int)secondOvrPrm12.Value;
                optInNbDevUp = isFirst ? (double)firstOvrPrm22.Value : (double)secondOvrPrm22.Value;
                optInNbDevDn = isFirst ? (double)firstOvrPrm22.Value : (double)secondOvrPrm22.Value;

            }
           
            // The control value is cast straight to the TA-Lib MAType enum. The Prm3 controls are
            // used for both overlay numbers, and only isFirst changes the source.
            TicTacTec.TA.Library.Core.MAType maType = (TicTacTec.TA.Library.Core.MAType)(isFirst ? (int)firstOvrPrm3.Value : (int)secondOvrPrm3.Value);

            int outBegIdx1 = 0;
            int outNBElem1 = 0;
            double[] movingAverageList11 = new double[this.line15.YValues.Count];
            double[] movingAverageList12 = new double[this.line15.YValues.Count];
            double[] movingAverageList13 = new double[this.line15.YValues.Count];

            // TA-Lib returns the bands in the order upper, middle, lower, which matches the three
            // output arrays passed here.
            TicTacTec.TA.Library.Core.RetCode movingAverageReply1 =
                Core.Bbands(startIdx, endIdx, valueList, optInTimePeriod, optInNbDevUp, optInNbDevDn, maType, out outBegIdx1, out outNBElem1, movingAverageList11, movingAverageList12,movingAverageList13);
            if (movingAverageReply1 == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                // One shared index keeps all three bands at the same X position for each result.
                int ij1 = 0;
                for (int i = outBegIdx1; i < this.line15.XValues.Count; i++)
                {
                    if (ij1 < outNBElem1)
                    {
                        lineU.Add(this.line15.XValues[i], movingAverageList11[ij1]);
                        lineM.Add(this.line15.XValues[i], movingAverageList12[ij1]);
                        lineL.Add(this.line15.XValues[i], movingAverageList13[ij1]);
                        ij1++;
                    }
                }
            }
            // Only lineU is checked because all three series are filled in the same loop; all
            // three get the same title.
            if (lineU.XValues.Count > 0)
            {
                lineU.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineU.Active = true;
                lineL.Active = true;
                lineM.Active = true;

                lineL.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineM.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);
            }
        }
        /// <summary>
        /// Computes a linear-regression line over line15's Y values and plots it with the same
        /// period selection and X alignment as DisplaySMA.
        /// </summary>
        private void DisplayLinearRegression(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst, int overlayNumber)
        {
            int startIdx = 0;
            int endIdx = 0;

            endIdx = this.line15.YValues.Count - 1;

            double[] valueList;
            valueList = this.line15.YValues.Value;

            int optInTimePeriod = 0;
            if (overlayNumber == 1)
            {
                optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            }
            else
            {
                optInTimePeriod = isFirst ? (int)firstOvrPrm12.Value : (int)secondOvrPrm12.Value;
            }
        
            int outBegIdx1 = 0;
            int outNBElem1 = 0;
            double[] movingAverageList11 = new double[this.line15.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode movingAverageReply1 =
                Core.LinearReg(startIdx, endIdx, valueList, optInTimePeriod, out outBegIdx1, out outNBElem1, movingAverageList11);
            if (movingAverageReply1 == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int ij1 = 0;
                for (int i = outBegIdx1; i < this.line15.XValues.Count; i++)
                {
                    if (ij1 < outNBElem1)
                    {
                        line.Add(this.line15.XValues[i], movingAverageList11[ij1]);
                        ij1++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format("Lin.Reg.{0} {1}", GetFrequencyName(), optInTimePeriod);
                line.Active = true;
            }
        }
        /// <summary>
        /// Builds its own price arrays by matching dates across the DataRow arrays instead of using
        /// line15, then computes a parabolic SAR from high and low values and plots it as points.
        /// </summary>
        private void DisplayParabolicSAR(Steema.TeeChart.Styles.Points points, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue,
       DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst, int overlayNumber)
        {

            int i = 0;
            string gv_CurrentDate = null;
            string gv_CloseValue = null; ;
            string gv_HightValue = null; ;
            string gv_LowValue = null; ;

            List<DateTime> lstrDates = new List<DateTime>();
            List<double> priceActions = new List<double>();
            List<double> priceActions1 = new List<double>();
            List<double> priceActions2 = new List<double>();
            int counter = 0;
            // j is the upper bound of the next backward scan of reqHighDate. It only moves down
            // after a match, so the scan assumes both date arrays are in the same order.
            int j = reqHighDate.Length - 1;
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                // Walks reqDate from the last row to the first, so the lists below are filled in
                // reverse row order.
                gv_CurrentDate = (string)reqDate[i]["value"];
                if (CommonFunctions.ValidateDate(gv_CurrentDate))
                {
                    DateTime ReportedDate = System.Convert.ToDateTime(gv_CurrentDate);
                    for (int j1 = j; j1 >= 0; j1--)
                    {
                        // A date matches only when both strings pass validation and convert to
                        // equal DateTime values. A reqDate entry with no match adds nothing and
                        // leaves j unchanged.
                        if (CommonFunctions.ValidateDate((string)reqHighDate[j1]["value"]) && System.DateTime.Compare(System.Convert.ToDateTime((string)reqHighDate[j1]["value"]), ReportedDate) == 0)
                        {
                            // The close value is taken at the reqDate index i, while the high and
                            // low values are taken at the matched index j1.
                            gv_CloseValue = (string)reqCloseValue[i]["value"];
                            gv_HightValue = (string)reqHightValue[j1]["value"];
                            gv_LowValue = (string)reqLowValue[j1]["value"];

                            // A row is kept only when the close, high and low strings all pass
                            // validation, so the four lists always grow together and counter
                            // equals their length.
                            if (CommonFunctions.ValidateValue(gv_CloseValue) && CommonFunctions.ValidateValue(gv_HightValue) && CommonFunctions.ValidateValue(gv_LowValue))
                            {
                                lstrDates.Add(ReportedDate);
                                priceActions.Add(System.Convert.ToDouble(gv_CloseValue));
                                priceActions1.Add(System.Convert.ToDouble(gv_HightValue));
                                priceActions2.Add(System.Convert.ToDouble(gv_LowValue));
                                counter++;
                            }
                            // j moves below the match even when the row was rejected. For example,
                            // with reqDate dates [d3, d2, d1] and reqHighDate dates [d3, d1], d1
                            // matches at j1 = 1, d2 finds nothing at j1 = 0, and d3 matches at j1
                            // = 0, giving the lists d1 and d3.
                            j = j1 - 1;
                            break;

                        }
                    }
                }
            }

            DateTime[] dateList = lstrDates.ToArray();
            double[] high1 = priceActions1.ToArray();
            double[] low1 = priceActions2.ToArray();
            double[] realData = priceActions.ToArray();

            int startIdx = 0;
            int endIdx = 0;

            // endIdx comes from the close count. This equals the high and low counts because all
            // three lists are appended together.
            endIdx = realData.Length - 1;
           

            double optInAcceleration = 0;
            double optInMaximumValue = 0;

            // For overlay 1, acceleration comes from the Prm2 controls and the maximum from Prm1.
            // Overlay 2 uses Prm22 and Prm12.
            if (overlayNumber == 1)
            {
                optInAcceleration = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
                optInMaximumValue = isFirst ? (double)firstOvrPrm1.Value : (double)secondOvrPrm1.Value;

            }
            else
            {

                optInAcceleration = isFirst ? (double)firstOvrPrm22.Value : (double)secondOvrPrm22.Value;
                optInMaximumValue = isFirst ? (double)firstOvrPrm12.Value : (double)secondOvrPrm12.Value;
            }
                
            int outBegIdx1 = 0;
            int outNBElem1 = 0;
            double[] movingAverageList11 = new double[realData.Length];

            // The SAR is computed from the high and low arrays only. The close values affect only
            // which rows are kept and the value of endIdx.
            TicTacTec.TA.Library.Core.RetCode movingAverageReply1 =
                Core.Sar(startIdx, endIdx, high1,low1, optInAcceleration, optInMaximumValue, out outBegIdx1, out outNBElem1, movingAverageList11);
            if (movingAverageReply1 == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int j10 = 0;
                // Output k is placed at dateList[outBegIdx1 + k]. The loop stops at counter, which
                // is the length of dateList.
                for (i = outBegIdx1; i < counter; i++)
                {
                    if (j10 < outNBElem1)
                    {
                        points.Add(dateList[i], movingAverageList11[j10]);
                        j10++;
                    }
                }
            }
            if (points.XValues.Count > 0)
            {
                // The title shows the maximum first and the acceleration second.
                points.Title = string.Format("SAR {0} ({1}, {2})", GetFrequencyName(), optInMaximumValue, optInAcceleration);
                points.Active = true;
            }
        }

        /// <summary>
        /// Plots the Hilbert Transform instantaneous trendline of line15's Y values. It takes no
        /// user parameters and uses the same X alignment as the other line overlays.
        /// </summary>
        private void DisplayHilbertTransformTrendline(Steema.TeeChart.Styles.Line line, DataRow[] reqDate)
        {
            int startIdx = 0;
            int endIdx = 0;

            endIdx = this.line15.YValues.Count - 1;

            double[] valueList;
            valueList = this.line15.YValues.Value;

         
            int outBegIdx1 = 0;
            int outNBElem1 = 0;
            double[] movingAverageList11 = new double[this.line15.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode movingAverageReply1 =
                Core.HtTrendline(startIdx, endIdx, valueList, out outBegIdx1, out outNBElem1, movingAverageList11);
            if (movingAverageReply1 == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int ij1 = 0;
                for (int i = outBegIdx1; i < this.line15.XValues.Count; i++)
                {
                    if (ij1 < outNBElem1)
                    {
                        line.Add(this.line15.XValues[i], movingAverageList11[ij1]);
                        ij1++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = "H.Trendline" + GetFrequencyName();
                line.Active = true;
            }
        }

        #endregion 
        /// <summary>
        /// Drops from the front of each handled series every point whose X date is before baseDate.
        /// The count stops at the first point dated on or after baseDate, so it assumes X values
        /// are in ascending order; any earlier date that appears after that point is kept.
        /// </summary>
        private void ClearChartByBaseDate()
        {
            int i = 0;
            int j = 0;
            // ts only needs an initial value here, because each loop pass overwrites it.
            DateTime ts = System.DateTime.Now;
            // For example, with X dates Jan 1, Jan 2 and Jan 3 and baseDate set to Jan 2, the loop
            // stops at index 1 with i = 1, so only the Jan 1 point is removed.
            for (j = 0; j < line15.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(line15.XValues[j]);

                // A result of zero or less means the point's date is on or after baseDate, which
                // ends the prefix to remove.
                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            // Y and X are cut by the same count so every remaining Y value keeps its date.
            if (i > 0)
            {
                line15.YValues.RemoveRange(0, i);
                line15.XValues.RemoveRange(0, i);
            }


            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < line1.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(line1.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                line1.YValues.RemoveRange(0, i);
                line1.XValues.RemoveRange(0, i);
            }

              
            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            // Candle series hold more than an X and a Y list, so every list in ValuesLists is
            // trimmed by the same count to keep each candle's values together.
            for (j = 0; j < candle1.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(candle1.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                for (j = 0; j < candle1.ValuesLists.Count; j++)
                {
                    candle1.ValuesLists[j].RemoveRange(0, i);
                }
            }

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < candle2.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(candle2.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                for (j = 0; j < candle2.ValuesLists.Count; j++)
                {
                    candle2.ValuesLists[j].RemoveRange(0, i);
                }
            }

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < volume1.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(volume1.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                volume1.YValues.RemoveRange(0, i);
                volume1.XValues.RemoveRange(0, i);
            }
          

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            // The count is taken from line2 alone and applied to line3 and line4 too, which keeps
            // the three series aligned as long as they share the same X values.
            for (j = 0; j < line2.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(line2.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                line2.YValues.RemoveRange(0, i);
                line2.XValues.RemoveRange(0, i);
                line3.YValues.RemoveRange(0, i);
                line3.XValues.RemoveRange(0, i);
                line4.YValues.RemoveRange(0, i);
                line4.XValues.RemoveRange(0, i);
            }

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < points1.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(points1.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                points1.YValues.RemoveRange(0, i);
                points1.XValues.RemoveRange(0, i);
            }

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            // line16 sets the count for itself and for line17 and line18.
            for (j = 0; j < line16.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(line16.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                line16.YValues.RemoveRange(0, i);
                line16.XValues.RemoveRange(0, i);
                line17.YValues.RemoveRange(0, i);
                line17.XValues.RemoveRange(0, i);
                line18.YValues.RemoveRange(0, i);
                line18.XValues.RemoveRange(0, i);
            }
          

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < points5.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(points5.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                points5.YValues.RemoveRange(0, i);
                points5.XValues.RemoveRange(0, i);
            }

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            // line5 sets the count for itself and for line6 and line7.
            for (j = 0; j < line5.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(line5.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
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
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < points2.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(points2.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                points2.YValues.RemoveRange(0, i);
                points2.XValues.RemoveRange(0, i);
            }
          

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            // line19 sets the count for itself and for line20 and line21.
            for (j = 0; j < line19.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(line19.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                line19.YValues.RemoveRange(0, i);
                line19.XValues.RemoveRange(0, i);
                line20.YValues.RemoveRange(0, i);
                line20.XValues.RemoveRange(0, i);
                line21.YValues.RemoveRange(0, i);
                line21.XValues.RemoveRange(0, i);
            }
         

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < points6.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(points6.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
            if (i > 0)
            {
                points6.YValues.RemoveRange(0, i);
                points6.XValues.RemoveRange(0, i);
            }

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < line9.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(line9.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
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
                // Per-point bar colors are trimmed only when the bar series has any, so each
                // remaining bar keeps its color.
                if (((System.Collections.ArrayList)bar3D1.Colors).Count > 0)
                {
                    ((System.Collections.ArrayList)bar3D1.Colors).RemoveRange(0, i);
                }
            }

            i = 0;
            j = 0;
            ts = System.DateTime.Now;
            for (j = 0; j < line12.XValues.Count; j++)
            {
                ts = Steema.TeeChart.Utils.DateTime(line12.XValues[j]);

                if (System.DateTime.Compare(baseDate, ts) <= 0)
                {
                    break;
                }
                i++;
            }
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
                if (((System.Collections.ArrayList)bar3D2.Colors).Count > 0)
                {
                    ((System.Collections.ArrayList)bar3D2.Colors).RemoveRange(0, i);
                }
            }
        }

    }
}
