/*
 * Draws indicator and overlay series for the fundamental history chart. DisplayPMI reads weekly
 * closes and turns them into smoothed multi-week returns. It standardises those into z-scores and
 * draws them as a hidden-pen line plus four stacked bar series split at ±1. The overlay methods
 * pass the main line's Y values, or close/high/low rows joined by date for SAR, to TA-Lib
 * functions and copy each result back onto the chart series they receive. Where isFirst is
 * present, it chooses which set of parameter controls (first… or second…) supplies the periods and
 * receives PMI's clamped values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Infragistics.Win.UltraWinToolbars;
using TicTacTec.TA.Library;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;


using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Recomputes PMI from the rows reqWeeklyPriceCloseDate and reqWeeklyPriceCloseValue.
        /// linePMI carries the z-score, and the four bars draw the same value split into the part
        /// within ±1 (middle colour) and the part beyond it (red above, green below). It returns
        /// early, with the bars cleared and nothing activated, when fewer than 10 weekly values
        /// load.
        /// </summary>
        void DisplayPMI(
            Line linePMI, Bar UpBar, Bar midlleBarPlus, Bar midlleBarMinus, Bar buttomBar, bool isFirst
            )
        {
            // cMiddel becomes a blue shade for reports and for the light palette and stays yellow
            // otherwise; the bar points added below take their colour from these locals, not only
            // from the pens.
            Color cMiddel = Color.Yellow;
            Color cUp = Color.Red;
            Color cDown = Color.Green;

            axis5.Increment = Utils.GetDateTimeStep(DateTimeSteps.OneWeek);
            topChart.Axes.Bottom.Increment = Utils.GetDateTimeStep(DateTimeSteps.OneWeek);
            // The PMI line is plotted against the custom axis5, which gets the same one-week
            // increment as the main bottom axis; its pen and pointer are hidden, so the value
            // shows through the stacked bars.
            linePMI.HorizAxis = HorizontalAxis.Custom;
            linePMI.CustomHorizAxis = axis5;
            linePMI.LinePen.Visible = false;
            linePMI.Pointer.Visible = false;


            // Report mode is checked before the palette, and both branches give the same colours.
            if (whoI == whoIam.partOfReport)
            {
                UpBar.Pen.Color = cUp;
                cMiddel = Color.FromArgb(112, 112, 255);
                midlleBarPlus.Pen.Color = cMiddel;
                midlleBarMinus.Pen.Color = cMiddel;
                buttomBar.Pen.Color = cDown;

            }
            else if (CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                UpBar.Pen.Color = cUp;
                cMiddel = Color.FromArgb(112, 112, 255);
                midlleBarPlus.Pen.Color = cMiddel;
                midlleBarMinus.Pen.Color = cMiddel;
                buttomBar.Pen.Color = cDown;
            }
            else
            {
                UpBar.Pen.Color = cUp;
                midlleBarPlus.Pen.Color = cMiddel;
                midlleBarMinus.Pen.Color = cMiddel;
                buttomBar.Pen.Color = cDown;
            }

            // The bars are cleared and rebuilt on each call; linePMI is not cleared here, so any
            // points it already holds stay and new ones are appended.
            UpBar.Clear();
            midlleBarPlus.Clear();
            midlleBarMinus.Clear();
            buttomBar.Clear();

            // Stacking puts the middle segment and the overflow segment for one date on top of
            // each other, so a score of 1.7 shows as a middle bar of 1 with a red bar of 0.7 above
            // it.
            UpBar.MultiBar = MultiBars.Stacked;
            midlleBarPlus.MultiBar = MultiBars.Stacked;
            midlleBarMinus.MultiBar = MultiBars.Stacked;
            buttomBar.MultiBar = MultiBars.Stacked;
            double barValue = 0;
            double dblStdev = 0;
            // pmiPrepare and weeklyLine are scratch series that only hold X/Y pairs for the
            // calculation; the code never adds them to a chart.
            Line pmiPrepare = new Line();
            Line weeklyLine = new Line();

            // pmi_greater_day is the smoothing length N (11 weeks) and pmi_start_week the number
            // of weekly PMI values produced; both are later capped by the data actually loaded.
            int pmi_greater_day = 11;
            int pmi_start_week = 260;
            // The lookback in weeks follows the selected history period. Fixed periods use 52
            // weeks per year, capped at 520. "max", "custom" and explicit date ranges use the
            // whole weeks between baseDate and the end date, clamped to 2..520; for example, "max"
            // with baseDate 100 days ago gives 100 / 7 = 14 weeks.
            switch (context.HistoryPeriod.ToLower())
            {
                case "year1":
                    pmi_start_week = 52;
                    break;
                case "year2":
                    pmi_start_week = 104;
                    break;
                case "year3":
                    pmi_start_week = 156;
                    break;
                case "year5":
                    pmi_start_week = 260;
                    break;
                case "year10":
                    pmi_start_week = 520;
                    break;
                case "year15":
                    pmi_start_week = 520;
                    break;
                case "year20":
                    pmi_start_week = 520;
                    break;
                case "year25":
                    pmi_start_week = 520;
                    break;
                case "year30":
                    pmi_start_week = 520;
                    break;
                case "max":
                    TimeSpan sDiff1 = DateTime.Now - baseDate;
                    pmi_start_week = sDiff1.Days / 7;

                    if (pmi_start_week < 2)
                    {
                        pmi_start_week = 2;
                    }
                    else if (pmi_start_week > 520)
                    {
                        pmi_start_week = 520;
                    }
                    break;
                case "custom":
                    // "custom" measures up to endDate instead of now; a 3-day range gives 0 weeks,
                    // which is raised to 2.
                    TimeSpan sDiff = endDate - baseDate;
                    pmi_start_week = sDiff.Days / 7;
                    if (pmi_start_week < 2)
                    {
                        pmi_start_week = 2;
                    }
                    else if (pmi_start_week > 520)
                    {
                        pmi_start_week = 520;
                    }

                    break;
                default:
                    // Any other value is read as "from;to". A second part overwrites the endDate
                    // field (with today when it fails to parse), so later code also sees the new
                    // end; without a second part the current endDate is kept. A first part that
                    // does not parse falls back to 520 weeks.
                    var dates = context.HistoryPeriod.Split(';');
                    if (CommonFunctions.TryParseHistoryDate(dates[0], out DateTime savedFrom))
                    {
                        var sDate = savedFrom;
                        if (dates.Length > 1)
                        {
                            if (CommonFunctions.TryParseHistoryDate(dates[1], out DateTime savedTo))
                            {
                                endDate = savedTo;
                            }
                            else
                            {
                                endDate = DateTime.Today;
                            } 
                        }
                        TimeSpan sDiff2 = endDate - baseDate;
                        pmi_start_week = sDiff2.Days / 7;

                        if (pmi_start_week < 2)
                        {
                            pmi_start_week = 2;
                        }
                        else if (pmi_start_week > 520)
                        {
                            pmi_start_week = 520;
                        }
                    }
                    else
                    {
                        pmi_start_week = 520;
                    }

                    break;
            }

            // Each Maximum is set one above its value so the spin control accepts the computed
            // default; isFirst decides whether the first or the second indicator controls are
            // written.
            if (isFirst)
            {
                firstIndPrm1.Maximum = pmi_greater_day + 1;
                firstIndPrm2.Maximum = pmi_start_week + 1;

                firstIndPrm1.Value = pmi_greater_day;
                firstIndPrm2.Value = pmi_start_week;

            }
            else
            {
                secondIndPrm1.Maximum = pmi_greater_day + 1;
                secondIndPrm2.Maximum = pmi_start_week + 1;

                secondIndPrm1.Value = pmi_greater_day;
                secondIndPrm2.Value = pmi_start_week;
            }

            int r;
            // At least three rows must be present before the first two dates are inspected.
            if (reqWeeklyPriceCloseDate.Length>2)
            {

                var dtValueNext = (string)reqWeeklyPriceCloseDate[0]["value"];
                var dtValueCurr = (string)reqWeeklyPriceCloseDate[1]["value"];
                if (CommonFunctions.ValidateDate(dtValueNext)
                    && CommonFunctions.ValidateDate(dtValueCurr))
                {

                    DateTime d1 = Convert.ToDateTime(dtValueNext);
                    DateTime d2 = Convert.ToDateTime(dtValueCurr);
                    // When the first row is not a Friday but the second is, the first value is
                    // marked N/A. DisplayCompanyData then receives it as not a number.
                    if (d1.DayOfWeek != DayOfWeek.Friday && d2.DayOfWeek == DayOfWeek.Friday)
                    {
                        reqWeeklyPriceCloseValue[0]["value"] = "N/A";
                    }
                }

            }
            // DisplayCompanyData fills the temporary weeklyLine, which is the only input to the
            // calculation below.
            CommonFunctions.DisplayCompanyData(
                weeklyLine, reqWeeklyPriceCloseDate, reqWeeklyPriceCloseValue, false);

            //Check minimum numbers of weeks...
            if (weeklyLine.YValues.Count < 10)
                return;

            // Both lengths are capped to the number of loaded weeks, and the new values are
            // written back so the controls and the title show what was used. With exactly 10
            // weeks, pmi_greater_day (11) exceeds the count and becomes 8.
            if (pmi_start_week > weeklyLine.YValues.Count)
            {
                pmi_start_week = weeklyLine.YValues.Count;
                if (isFirst)
                {
                    firstIndPrm2.Value = pmi_start_week;
                }
                else
                {
                    secondIndPrm2.Value = pmi_start_week;
                }
            }

            if (pmi_greater_day > weeklyLine.YValues.Count)
            {
                pmi_greater_day = weeklyLine.YValues.Count - 2;
                if (isFirst)
                {
                    firstIndPrm1.Value = pmi_greater_day;
                }
                else
                {
                    secondIndPrm1.Value = pmi_greater_day;
                }
            }

            // out_items holds weeklyLine's values in reverse, so index 0 is weeklyLine's last
            // point and higher indexes move back through it.
            int I = 0;
            int index = weeklyLine.YValues.Count - 1;
            double[] out_items = new double[weeklyLine.YValues.Count];

            for (r = weeklyLine.YValues.Count - 1; r >= 0; r--)
            {
                out_items[I] = weeklyLine.YValues[r];
                I += 1;
            }
            // Get Returns
            int Returns = 0;
            double[] Closes = new double[weeklyLine.YValues.Count];
            // Closes[r] is the fractional change from out_items[r+1] to out_items[r]; for example,
            // 110 after 100 gives (110 - 100) / 100 = 0.1. A divisor at or below 0.00001 leaves
            // the entry at 0. Returns ends as the last index that received a value, at most Count
            // - 2.
            for (r = 0; r < out_items.Length - 1; r++)
            {
                if (out_items[r + 1] > 0.00001)
                {
                    Closes[r] = (out_items[r] - out_items[r + 1]) / out_items[r + 1];
                    Returns = r;
                }
            }
            // Calculate register MonthlyReturnsSum
            double MonthlyReturnsSum = 0;
            double[] MonthlyReturns = new double[pmi_start_week];
            // WeeklyRange is the smaller of pmi_start_week + 9 and Returns. The seed sum adds up
            // to pmi_greater_day returns counting down from that index and stops at index 0. With
            // 300 weeks, a 260-week lookback and N = 11, it sums Closes[269] down to Closes[259].
            int WeeklyRange = pmi_start_week-1+10<Returns ? pmi_start_week-1+10 : Returns;
            for (r = WeeklyRange; r > WeeklyRange - pmi_greater_day && r >= 0; r--)
            {
                MonthlyReturnsSum += Closes[r];
            }
            // The seed goes in the last slot. Each earlier slot adds that week's return and
            // removes one N-th of the following slot, giving a running sum smoothed over N weeks.
            // With N = 11, a following slot of 0.22 and a return of 0.03 give 0.03 + 0.22 - 0.02 =
            // 0.23.
            MonthlyReturns[pmi_start_week - 1] = MonthlyReturnsSum;
            // Create register MonthlyReturnsMA with length "pmi_start_week"
            for (r = pmi_start_week - 2; r >= 0; r--)
            {
                MonthlyReturns[r] = Closes[r] + MonthlyReturns[r + 1] - MonthlyReturns[r + 1] / pmi_greater_day;
            }
            // MonthlyReturnsMA Array datatype is Register
            Closes = new double[pmi_start_week];
            for (r = 0; r < MonthlyReturns.Length; r++)
            {
                Closes[r] = MonthlyReturns[r] / pmi_greater_day;
            }

            // Closes[0] is paired with weeklyLine's last X, and each later value takes the X one
            // step earlier, matching the reversed order of out_items.
            I = weeklyLine.XValues.Count - 1;

            var count = Closes.Length;
            for (r = 0; r < count; r++)
            {
                pmiPrepare.Add(weeklyLine.XValues[I], Closes[r]);
                I -= 1;
            }
            // The mean and the sample standard deviation (dividing by count - 1) of the smoothed
            // values are the reference for the z-scores below.
            double sum = 0;
            
            for (r= 0; r < pmiPrepare.YValues.Count; r++)
            {
                sum += pmiPrepare.YValues[r];
            }
            barValue = sum / pmiPrepare.YValues.Count;
            dblStdev = 0;
            double dblSum2 = 0;
            for (r = 0; r< pmiPrepare.YValues.Count; r++)
            {
                dblSum2 +=
                (pmiPrepare.YValues[r] - barValue) * (pmiPrepare.YValues[r] - barValue)
                ;
            }
            dblStdev = Math.Sqrt(dblSum2 / (pmiPrepare.YValues.Count - 1));


          
            
            // When the spread is below 0.0001, no points are added and the series stay inactive.
            if (dblStdev >= 0.0001)
            {

                double tempValue = 0;
                count = pmiPrepare.XValues.Count;
                for (r = 0; r < count; r++)
                {
                    DateTime tempDate = Utils.DateTime(pmiPrepare.XValues[r]);
                    // Only dates on or after baseDate are plotted, but older weeks still count
                    // toward the mean and the deviation.
                    if (DateTime.Compare(tempDate, baseDate) >= 0)
                    {
                        // tempValue is the z-score; for example, mean 0.002, deviation 0.01 and
                        // value 0.019 give 1.7.
                        tempValue = (pmiPrepare.YValues[r] - barValue) / dblStdev;
                        linePMI.Add(pmiPrepare.XValues[r], tempValue);
                        // Each non-negative score adds one point to both UpBar and midlleBarPlus,
                        // and each negative score adds one point to both buttomBar and
                        // midlleBarMinus, so each pair stays the same length. Above 1, the red
                        // part is score - 1, on top of a middle bar of 1. Between 0 and 1, the
                        // upper bar gets a tiny negative value in the middle colour and the middle
                        // bar carries the whole score.
                        if (tempValue >= 0)
                        {
                            //up bar
                            if (tempValue > 1)
                            {
                                //up extra 1 for red color
                                UpBar.Add(pmiPrepare.XValues[r], tempValue - 1, cUp);

                                //up 1 for gray or blue color
                                midlleBarPlus.Add(pmiPrepare.XValues[r], 1, cMiddel);
                            }
                            else if (tempValue > 0)
                            {
                                //for erace red color
                                UpBar.Add(pmiPrepare.XValues[r], -0.000001, cMiddel);

                                //add the value other
                                midlleBarPlus.Add(pmiPrepare.XValues[r], tempValue, cMiddel);
                            }
                            else
                            {
                                //add the value for red color
                                UpBar.Add(pmiPrepare.XValues[r], tempValue, cMiddel);

                                //add the value 0 for gray or blue color
                                midlleBarPlus.Add(pmiPrepare.XValues[r], tempValue, cMiddel);
                            }
                        }
                        else
                        {//bottom bar
                            // Below zero the split mirrors the upper one: -1.4 gives a middle bar
                            // of -1 and a green bar of -0.4, while a score between -1 and 0 gives
                            // the lower bar a tiny positive value in the middle colour.
                            if (tempValue <- 1)
                            {
                                //down extra 1 for green color
                                buttomBar.Add(pmiPrepare.XValues[r], tempValue + 1, cDown);

                                //down 1 for gray or blue color
                                midlleBarMinus.Add(pmiPrepare.XValues[r], -1, cMiddel);
                            }
                            else if (tempValue <0)
                            {
                                //for erace green color
                                buttomBar.Add(pmiPrepare.XValues[r], 0.000001, cMiddel);

                                //add the value other
                                midlleBarMinus.Add(pmiPrepare.XValues[r], tempValue, cMiddel);
                            }
                        }
                    }
                }
            }
            if (linePMI.XValues.Count>0)
            {
                // The title reads the control values, so it shows any clamping done above.
                linePMI.Title = string.Format(@"PMI {0}, {1}",
                  isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value,
                  isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value);

                linePMI.Active = true;
                linePMI.LinePen.Visible = false;
                linePMI.Pointer.Visible = false;
                UpBar.Active = true;
                midlleBarPlus.Active = true;
                midlleBarMinus.Active = true;
                buttomBar.Active = true;
                if (isFirst) axis2.Title.Caption = "PMI";
                else axis3.Title.Caption = "PMI";

                // points3 and points4 each get two zero-valued points at the bottom axis's current
                // minimum and maximum, a zero baseline, but only the one for this slot is
                // activated.
                points3.Add(Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0);
                points4.Add(Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0);
                points3.Add(Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0);
                points4.Add(Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0);
                if (isFirst)
                    points3.Active = true;
                else
                    points4.Active = true;
            }


        }
        /// <summary>
        /// Computes a simple moving average of the main line's Y values with TA-Lib; the period
        /// comes from the first parameter of the first or the second overlay.
        /// </summary>
        void DisplaySMA(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = this.mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;
            int optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];

            // TA-Lib writes its results starting at outReal[0], which belongs to input index
            // outBegIdx; for a period of 20 that index is 19, so the loop below starts placing X
            // values there.
            Core.RetCode with_17 = Core.Sma(startIdx, endIdx, inReal, optInTimePeriod, out outBegIdx, out outNBElement, outReal);

            if (with_17 == Core.RetCode.Success)
            {
                if (outNBElement > 0)
                {
                    int I = 0;

                    int count = mainLine.XValues.Count;
                    for (int r = outBegIdx; r < count; r++)
                    {
                        if (I < outNBElement)
                        {
                            line.Add(mainLine.XValues[r], outReal[I]);
                            I += 1;
                        }
                    }
                }
            }

            // The overlay uses the main line's vertical axis so it plots on the same scale, and it
            // is activated only when at least one point was added.
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format(@"SMA {0} {1}", GetFrequencyName(), optInTimePeriod);
                line.VertAxis = this.mainLine.VertAxis;
                line.Active = true;
            }

        }

        /// <summary>
        /// Follows the same flow as DisplaySMA, using TA-Lib's exponential moving average.
        /// </summary>
        void DisplayEMA(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {

            int startIdx = 0;
            int endIdx = this.mainLine.YValues.Count - 1;
            double[] tempArray = this.mainLine.YValues.Value;
            double[] inReal = new double[this.mainLine.YValues.Count];

            // The input passed to TA-Lib is a copy holding exactly Count values, not the YValues
            // array itself.
            Array.Copy(tempArray, inReal, this.mainLine.YValues.Count);

            int optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[this.mainLine.YValues.Count];

            Core.RetCode with_1 = Core.Ema(startIdx, endIdx, inReal, optInTimePeriod, out outBegIdx, out outNBElement, outReal);

            if (with_1 == Core.RetCode.Success)
            {
                int I = 0;

                int count = mainLine.XValues.Count;
                for (int r = outBegIdx; r < count; r++)
                {
                    if (I < outNBElement)
                    {
                        line.Add(mainLine.XValues[r], outReal[I]);
                        I += 1;
                    }
                }
            }

            if (line.XValues.Count > 0)
            {
                line.Title = string.Format(@"EMA {0} {1}", GetFrequencyName(), optInTimePeriod);
                line.VertAxis = this.mainLine.VertAxis;
                line.Active = true;
            }

        }

        /// <summary>
        /// Draws Bollinger bands: lineU, lineM and lineL receive TA-Lib's upper, middle and lower
        /// outputs for the same dates.
        /// </summary>
        void DisplayBBANDS(Steema.TeeChart.Styles.Line lineU, Steema.TeeChart.Styles.Line lineM, Steema.TeeChart.Styles.Line
            lineL, DataRow[] reqDate, bool isFirst)
        {
      
            int startIdx = 0;
            int endIdx = this.mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;
            int optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];

            // Both deviation multipliers come from the second parameter, so the bands sit
            // symmetrically around the middle line.
            double optInNbDevUp = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            double optInNbDevDn = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;

            // The third parameter's number is cast to Core.MAType to choose the moving average
            // type.
            TicTacTec.TA.Library.Core.MAType optInMAType = (Core.MAType)(isFirst ? (int)firstOvrPrm3.Value : (int)secondOvrPrm3.Value);
            double[] out_real1 = new double[mainLine.YValues.Count];
            double[] out_real2 = new double[mainLine.YValues.Count];
            double[] out_real3 = new double[mainLine.YValues.Count];

            Core.RetCode with_18 = Core.Bbands(startIdx, endIdx, inReal, optInTimePeriod, optInNbDevUp, optInNbDevDn, optInMAType,
                out outBegIdx, out outNBElement, out_real1, out_real2, out_real3);

            if (with_18 == Core.RetCode.Success)
            {
                int I = 0;

                int count = mainLine.XValues.Count;
                // One loop fills all three lines at the same X, so their point counts stay equal.
                for (int r = outBegIdx; r < count; r++)
                {
                    if (I < outNBElement)
                    {
                        lineU.Add(mainLine.XValues[r], out_real1[I]);
                        lineM.Add(mainLine.XValues[r], out_real2[I]);
                        lineL.Add(mainLine.XValues[r], out_real3[I]);
                        I += 1;
                    }
                }
            }

            // All three lines get the same title and axis, but only lineU's point count decides
            // whether they are activated.
            if (lineU.XValues.Count > 0)
            {
                lineU.Title = string.Format(@"B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineU.VertAxis = this.mainLine.VertAxis;
                lineM.VertAxis = this.mainLine.VertAxis;
                lineL.VertAxis = this.mainLine.VertAxis;
                lineU.Active = true;
                lineL.Active = true;
                lineM.Active = true;

                lineL.Title = string.Format(@"B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineM.Title = string.Format(@"B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);

            }
        }

        /// <summary>
        /// Follows the same flow with TA-Lib's linear regression; unlike the moving averages, its
        /// title has no frequency name.
        /// </summary>
        void DisplayLinearRegression(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {

            int startIdx = 0;
            int endIdx = this.mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;
            int optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];

            Core.RetCode with_1 = Core.LinearReg(startIdx, endIdx, inReal, optInTimePeriod, out outBegIdx, out outNBElement, outReal);

            if (with_1 == Core.RetCode.Success)
            {
                int I = 0;

                int count = mainLine.XValues.Count;
                for (int r = outBegIdx; r < count; r++)
                {
                    if (I < outNBElement)
                    {
                        line.Add(mainLine.XValues[r], outReal[I]);
                        I += 1;
                    }
                }
            }

            if (line.XValues.Count > 0)
            {
                line.Title = string.Format(@"Lin.Reg.{0}", optInTimePeriod);
                line.VertAxis = this.mainLine.VertAxis;
                line.Active = true;
            }

        }

        /// <summary>
        /// Parabolic SAR needs a high and a low for each date, and these come in row sets separate
        /// from the close dates; the first loop joins them by date before calling TA-Lib.
        /// </summary>
        void DisplayParabolicSAR(Steema.TeeChart.Styles.Points points, DataRow[] reqDate, DataRow[] reqHighDate,
           DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
           
            string calendarDate;
            string temValue;
            string highValue;
            string lowValue;

            var timesL = new List<DateTime>();
            var inCloseL = new List<double>();
            var inHighL = new List<double>();
            var inLowL = new List<double>();

            int historyCount = 0;

            // j is a cursor into the high/low rows. Both row sets are walked from the last row
            // back, and for each valid close date the inner loop scans down from j for an equal
            // date. After a match, j moves below it, so a match is found only at or below the
            // cursor; a close date with no match scans to the start without moving j.
            int j = reqHighDate.Length - 1;
            for (var i = reqDate.Length - 1; i >= 0; i--)
            {
                calendarDate = (string)reqDate[i]["value"];
                if (CommonFunctions.ValidateDate(calendarDate))
                {
                    DateTime reqDateT = Convert.ToDateTime(calendarDate);
                    for (var highIndex = j; highIndex >= 0; highIndex--)
                    {
                        if (CommonFunctions.ValidateDate((string)reqHighDate[highIndex]["value"]) &&
                            DateTime.Compare(Convert.ToDateTime((string)reqHighDate[highIndex]["value"]), reqDateT) == 0)
                        {
                            temValue = (string)reqCloseValue[i]["value"];
                            highValue = (string)reqHightValue[highIndex]["value"];
                            lowValue = (string)reqLowValue[highIndex]["value"];

                            // A matched date whose close, high or low fails validation is skipped,
                            // but the cursor still moves past it. The four lists are appended
                            // together, so they stay aligned by index.
                            if (CommonFunctions.ValidateValue(temValue) &&
                                CommonFunctions.ValidateValue(highValue) &&
                                CommonFunctions.ValidateValue(lowValue))
                            {
                                timesL.Add(reqDateT);
                                inCloseL.Add(Convert.ToDouble(temValue));
                                inHighL.Add(Convert.ToDouble(highValue));
                                inLowL.Add(Convert.ToDouble(lowValue));
                                historyCount++;
                            }

                            j = highIndex - 1;
                            break;
                        }
                    }
                }
            }

            var times = timesL.ToArray();
            var inHigh = inHighL.ToArray();
            var inLow = inLowL.ToArray();
            var inClose = inCloseL.ToArray();
            // Only highs and lows go into Sar, while inClose sets the range length. The
            // acceleration comes from the second parameter and the maximum from the first.
            int startIdx = 0;
            int endIdx = inClose.Length - 1;
            double optInAcceleration = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            double optInMaximum = isFirst ? (double)firstOvrPrm1.Value : (double)secondOvrPrm1.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[inClose.Length];

            Core.RetCode with_1 = Core.Sar(startIdx, endIdx, inHigh, inLow, optInAcceleration, optInMaximum, out outBegIdx, out outNBElement, outReal);

            if (with_1 == Core.RetCode.Success)
            {
                j = 0;
                // historyCount equals the length of times, so times[i] gives the date for output
                // j, starting at outBegIdx.
                for (var i = outBegIdx; i < historyCount; i++)
                {
                    if (j < outNBElement)
                    {
                        points.Add(times[i], outReal[j]);
                        j += 1;
                    }
                }
            }

            if (points.XValues.Count > 0)
            {
                // The title lists the maximum before the acceleration.
                points.Title = string.Format(@"SAR {0} ({1}, {2})",
                    GetFrequencyName(), optInMaximum, optInAcceleration);

                points.Active = true;
            }
        }

        /// <summary>
        /// Draws TA-Lib's Hilbert Transform trendline over the main line. It takes no user
        /// parameter, so there is no isFirst and the title is fixed.
        /// </summary>
        void DisplayHilbertTransformTrendline(Steema.TeeChart.Styles.Line line, DataRow[] reqDate)
        {
           
            int startIdx = 0;
            int endIdx = this.mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];

            Core.RetCode with_1 = Core.HtTrendline(startIdx, endIdx, inReal, out outBegIdx, out outNBElement, outReal);

            if (with_1 == Core.RetCode.Success)
            {
                int I = 0;

                int count = mainLine.XValues.Count;
                for (int r = outBegIdx; r < count; r++)
                {
                    if (I < outNBElement)
                    {
                        line.Add(mainLine.XValues[r], outReal[I]);
                        I += 1;
                    }
                }
            }

            if (line.XValues.Count > 0)
            {
                line.Title = "H.Trendline";
                line.VertAxis = this.mainLine.VertAxis;
                line.Active = true;
            }
        }

    }
}
