/*
 * Keeps the price-action chart's cursor, legend titles and value shifts in step with other chart
 * holders. A cursor position from another holder arrives through CursorChange, which moves
 * cursorTool1 while its Change handler is detached and then calls that handler once itself. The
 * handler runs DisplayData only while dataIsDisplayed is set. DisplayData uses GetIndex to find
 * each series' nearest point and writes that value into the series Title, which acts as a live
 * legend readout. The shift region moves all main and consensus series by a shared delta, and
 * FormatValueByState subtracts that delta again when the scale is not linear, so displayed values
 * stay unshifted.
 */
using System;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Called when another holder moves its cursor. It returns at once when this holder started
        /// the update, so an event it raised itself does not come back and loop between holders.
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }

            // cursorTool should be moved to the exact area of existing values
            cursorTool1.Change -= cursorTool1_Change;
            // The detach just above keeps any Change event raised by these assignments from
            // reaching cursorTool1_Change before the event args are ready; the handler is
            // reattached at the end.
            cursorTool1.XValue = e.XValue;
            // NaN marks the case where neither vertical axis is visible, and then the cursor's Y
            // position is left as it was.
            double yValue = double.NaN;
            if (topChart.Axes.Left.Visible)
            {
                // Puts the horizontal part of the cursor at the middle of the axis range, e.g.
                // Minimum 10 and Maximum 30 give 10 + 20/2 = 20.
                yValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
            }
            else if (topChart.Axes.Right.Visible)
            {
                yValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
            }

            if (!double.IsNaN(yValue))
            {
                cursorTool1.YValue = yValue;
            }
            cursorTool1.Invalidate();

            // Turns the shared X value into a pixel position on this chart's bottom axis, so the
            // args passed on carry this chart's own coordinate rather than the sender's.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            
            // Called by hand because the handler is still detached, so the legend readout
            // refreshes exactly once for the new position. Reattaching afterwards lets user-driven
            // cursor moves update it again.
            cursorTool1_Change(sender, e);
            cursorTool1.Change += cursorTool1_Change;
        }

        /// <summary>
        /// Applies a display-data state requested by another holder. It returns early when this
        /// holder started the update, for the same echo reason as CursorChange.
        /// </summary>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed)
            {
                return;
            }

            // Stores the opposite of the requested state before running the menu item's click
            // routine. That routine is called with null sender and args, so it must not rely on
            // either.
            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);

        }

        /// <summary>
        /// Finds the index of the point nearest to xvalue, assuming XValues is sorted ascending. It
        /// returns -1 only for an empty list. With XValues [10, 20, 30]: 5 gives 0, 14 gives 0 (14
        /// &lt;= 15), 16 gives 1, 35 gives 2. A value exactly at a midpoint, such as 15, goes to
        /// the earlier point.
        /// </summary>
        public int GetIndex(ValueList XValues, double xvalue)
        {
            int index = -1;
            for (int i = 0; i < XValues.Count; i++)
            {
                if (xvalue <= XValues[i]) //value is in given day, - first day
                {
                    // check the case when second day exists
                    if (i == 0)
                    {
                        index = i;
                        break; // first day
                    }

                    // The gap between the first point at or above xvalue and the point before it.
                    // Half of this gap is the boundary that decides which neighbour is nearer.
                    double diff = XValues[i] - XValues[i - 1]; // difference
                    if (xvalue <= (XValues[i - 1] + diff / 2)) // value before middle
                    {
                        index = i - 1;
                        break;
                    }

                    index = i; //value is after middle, we should take second day
                    break;
                }
            }
            // No point is at or above xvalue, so the value lies past the last point and the last
            // index is used.
            if (index == -1 && XValues.Count > 0)
            {
                //Value is in the last day
                index = XValues.Count - 1;
            }
            return index;
        }

        #region service

        /// <summary>
        /// Cursor handler. While the data display is off, moving the cursor leaves the series
        /// titles unchanged.
        /// </summary>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
            {
                DisplayData(e.XValue);
            }
        }

        /// <summary>
        /// Writes the values at XValue into series titles. Each series gets its own GetIndex lookup
        /// because the series may hold different X arrays. Every block checks for -1 so that empty
        /// series are skipped.
        /// </summary>
        protected override void DisplayData(double XValue)
        {
            int index;
            foreach (var pairMain in dictOfMainSeries)
            {
                string baseName = null;
                int dayIndex = -1;
                int dayIndexConsensus = -1;
                // The default is true, so a Line whose VertAxis is none of Both, Right or Left is
                // formatted as a percent. Candles pass false explicitly.
                Boolean isPercent = true;
                if (pairMain.Value is Line)
                {
                    Line avgLine = (Line)pairMain.Value;
                    if (avgLine.VertAxis == VerticalAxis.Both || avgLine.VertAxis == VerticalAxis.Right) //percent
                    {
                        // A series counts as percent when its axis label format contains "%". That
                        // choice decides whether FormatValueByState multiplies the value by 100.
                        isPercent = topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") != -1;
                    }
                    else if (avgLine.VertAxis == VerticalAxis.Left)
                    {
                        isPercent = topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") != -1;
                    }

                    baseName = GetBaseName(pairMain.Key);
                    dayIndex = GetIndex(avgLine.XValues, XValue);
                    // The consensus key is built from the main key by text replacement, and
                    // Replace changes every occurrence of "Main", not only the first.
                    string keyConsensus = pairMain.Key.Replace("Main", "MainConsensus");
                    Series avgLineConsensus = null;
                    if (dayIndex > -1)
                    {
                        // The title becomes the base name, the formatted value and the point's
                        // date. The X value goes through Utils.DateTimeToStr and back through
                        // Convert.ToDateTime, then out as MM/dd/yy.
                        avgLine.Title = baseName + ": " + FormatValueByState(avgLine.ValueMarkText(dayIndex), isPercent) + " " + Convert.ToDateTime(Utils.DateTimeToStr(avgLine.XValues[dayIndex])).ToString("MM/dd/yy");
                    }

                    if (dictOfMainConsensusSeries.TryGetValue(keyConsensus, out avgLineConsensus))
                    {
                        dayIndexConsensus = GetIndex(avgLineConsensus.XValues, XValue);
                    }

                    // When a matching consensus series exists and its nearest point is past its
                    // first one, the consensus value and date replace the title just written from
                    // the main line.
                    if (dayIndexConsensus > 0)
                    {

                        avgLine.Title = baseName + ": " + FormatValueByState(avgLineConsensus.ValueMarkText(dayIndexConsensus), isPercent) + " " + Convert.ToDateTime(Utils.DateTimeToStr(avgLineConsensus.XValues[dayIndexConsensus])).ToString("MM/dd/yy");
                    }

                }
                else if (pairMain.Value is Candle)
                {
                    Candle candle = (Candle)pairMain.Value;
                    baseName = GetBaseName(pairMain.Key);
                    dayIndex = GetIndex(candle.XValues, XValue);
                    if (dayIndex > -1)
                    {
                        // Candles show the close value, which FormatValueByState never treats as a
                        // percent.
                        candle.Title = baseName + ": " + FormatValueByState(candle.CloseValues[dayIndex].ToString(),false) + " " + Convert.ToDateTime(Utils.DateTimeToStr(candle.XValues[dayIndex])).ToString("MM/dd/yy");
                    }
                }
            }

            // Reset so that a value from an earlier block is never used when the next series is
            // inactive.
            index = -1; //in case smth is turned off - set this to default
            if (line2.Active)
            {
                index = GetIndex(line2.XValues, XValue);
                if (index > -1)
                {
                    int indexMiddle, indexUp, indexDown;
                    double deltaBand;

                    // The period shown in each title is firstOvrPrm1.Value cast to int, so any
                    // fraction is dropped.
                    switch (firstOverlayState)
                    {
                        case ContextBase.OverlayType.ovNone:
                            break;
                        case ContextBase.OverlayType.ovSMA:
                            line2.Title = String.Format("{0} {1}: {2}", "SMA", (int)firstOvrPrm1.Value, line2.ValueMarkText(index));
                            break;
                        case ContextBase.OverlayType.ovEMA:
                            line2.Title = String.Format("{0} {1}: {2}", "EMA", (int)firstOvrPrm1.Value, line2.ValueMarkText(index));
                            break;
                        // Bollinger bands are three lines: line2 and line4 give the half-width and
                        // line3 carries the title. For example, line2 at 110 and line4 at 90 give
                        // ±10.00 around line3's value. line2 and line4 are hidden from the legend
                        // so that only the single line3 entry shows.
                        case ContextBase.OverlayType.ovBollingerBand:
                            indexUp = GetIndex(line2.XValues, XValue);
                            indexMiddle = GetIndex(line3.XValues, XValue);
                            indexDown = GetIndex(line4.XValues, XValue);
                            deltaBand = (line2.YValues[indexUp] - line4.YValues[indexDown]) / 2;
                            line2.ShowInLegend = false;
                            line4.ShowInLegend = false;
                            line3.Title = String.Format("{0} {1}: {2}  ±{3}", "B.Bands", (int)firstOvrPrm1.Value, line3.YValues[indexMiddle].ToString("0.00"), deltaBand.ToString("0.00"));
                            break;
                        case ContextBase.OverlayType.ovLinRegr:
                            line2.Title = String.Format("{0}{1}: {2}", "Lin.Reg.", (int)firstOvrPrm1.Value, line2.ValueMarkText(index));
                            break;
                        case ContextBase.OverlayType.ovHTTrendLine:
                            line2.Title = String.Format("{0}: {1}", "H.Trendline", line2.ValueMarkText(index));
                            break;

                    }
                }
            }

            // The second overlay works like the first one, using line5 to line7 and secondOvrPrm1.
            if (line5.Active)
            {
                index = GetIndex(line5.XValues, XValue);
                if (index > -1)
                {
                    switch (secondOverlayState)
                    {
                        case ContextBase.OverlayType.ovNone:
                            break;
                        case ContextBase.OverlayType.ovSMA:
                            line5.Title = String.Format("{0} {1}: {2}", "SMA", (int)secondOvrPrm1.Value, line5.ValueMarkText(index));
                            break;
                        case ContextBase.OverlayType.ovEMA:
                            line5.Title = String.Format("{0} {1}: {2}", "EMA", (int)secondOvrPrm1.Value, line5.ValueMarkText(index));
                            break;
                        case ContextBase.OverlayType.ovBollingerBand:
                            line5.ShowInLegend = false;
                            line7.ShowInLegend = false;
                            int indexUp2 = GetIndex(line5.XValues, XValue);
                            int indexMiddle2 = GetIndex(line6.XValues, XValue);
                            int indexDown2 = GetIndex(line7.XValues, XValue);
                            double deltaBand2 = (line5.YValues[indexUp2] - line7.YValues[indexDown2]) / 2;
                            line6.Title = String.Format("{0} {1}: {2}  ±{3}", "B.Bands", (int)secondOvrPrm1.Value, line6.YValues[indexMiddle2].ToString("0.00"), deltaBand2.ToString("0.00"));
                            break;
                        case ContextBase.OverlayType.ovLinRegr:
                            line5.Title = String.Format("{0}{1}: {2}", "Lin.Reg.", (int)secondOvrPrm1.Value, line5.ValueMarkText(index));
                            break;
                        case ContextBase.OverlayType.ovHTTrendLine:
                            line5.Title = String.Format("{0}: {1}", "H.Trendline", line5.ValueMarkText(index));
                            break;

                    }
                }
            }

            // The first indicator writes its title to line9. MACD, STOCHF and AROON also title a
            // companion line10 with its own lookup.
            if (line9.Active)
            {
                index = GetIndex(line9.XValues, XValue);
                if (index > -1)
                {
                    switch (firstIndState)
                    {
                        case ContextBase.IndicatorType.indNone:
                            break;
                        case ContextBase.IndicatorType.indRSI:
                            line9.Title = String.Format("{0} {1}: {2}", "RSI", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indMACD:
                            line9.Title = String.Format("{0}: {1}", "MACD", line9.ValueMarkText(index));
                            if (line10.Active)
                            {
                                // index is overwritten here, which is harmless because the case
                                // ends right after.
                                index = GetIndex(line10.XValues, XValue);
                                if (index > -1)
                                {
                                    line10.Title = String.Format("{0}: {1}", "MACD Signal", line10.ValueMarkText(index));
                                }
                            }
                            break;
                        case ContextBase.IndicatorType.indPPO:
                            line9.Title = String.Format("{0} {1},{2},{3}: {4}", "PPO", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value, line9.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indCCI:
                            line9.Title = String.Format("{0} {1}: {2}", "CCI", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indROC:
                            line9.Title = String.Format("{0} {1}: {2}", "ROC", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indULTOSC:
                            line9.Title = String.Format("{0} {1},{2},{3}: {4}", "ULTOSC", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value, line9.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indTRIX:
                            line9.Title = String.Format("{0} {1}: {2}", "TRIX", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indSTOCHF:
                            line9.Title = String.Format("{0} {1}: {2}", "Fast-K", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
                            if (line10.Active)
                            {
                                index = GetIndex(line10.XValues, XValue);
                                if (index > -1)
                                {
                                    line10.Title = String.Format("{0} {1}: {2}", "Fast-D", (int)firstIndPrm2.Value, line10.ValueMarkText(index));
                                }
                            }
                            break;
                        case ContextBase.IndicatorType.indAROON:
                            line9.Title = String.Format("{0} {1}: {2}", "AROON Down", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
                            if (line10.Active)
                            {
                                index = GetIndex(line10.XValues, XValue);
                                if (index > -1)
                                {
                                    line10.Title = String.Format("{0} {1}: {2}", "AROON Up", (int)firstIndPrm1.Value, line10.ValueMarkText(index));
                                }
                            }
                            break;
                        case ContextBase.IndicatorType.indAROONOSC:
                            line9.Title = String.Format("{0} {1}: {2}", "AROONOSC", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indWilliamsR:
                            line9.Title = String.Format("{0} {1}: {2}", "Williams %R", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indPMI:
                            // PMI shows the point's date in place of a period parameter.
                            string dateValue = Convert.ToDateTime(Utils.DateTimeToStr(line9.XValues[index])).ToString("MM/dd/yy");
                            line9.Title = string.Format("{0} {1} : {2}", "PMI", line9.ValueMarkText(index), dateValue);
                            break;
                    }

                }
            }

            // The second indicator works like the first one, using line12 and companion line13
            // with the secondIndPrm values.
            if (line12.Active)
            {
                index = GetIndex(line12.XValues, XValue);
                if (index > -1)
                {
                    switch (secondIndState)
                    {
                        case ContextBase.IndicatorType.indNone:
                            break;
                        case ContextBase.IndicatorType.indRSI:
                            line12.Title = String.Format("{0} {1}: {2}", "RSI", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indMACD:
                            line12.Title = String.Format("{0}: {1}", "MACD", line12.ValueMarkText(index));
                            if (line13.Active)
                            {
                                index = GetIndex(line13.XValues, XValue);
                                if (index > -1)
                                {
                                    line13.Title = String.Format("{0}: {1}", "MACD Signal", line13.ValueMarkText(index));
                                }
                            }
                            break;
                        case ContextBase.IndicatorType.indPPO:
                            line12.Title = String.Format("{0} {1},{2},{3}: {4}", "PPO", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value, line12.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indCCI:
                            line12.Title = String.Format("{0} {1}: {2}", "CCI", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indROC:
                            line12.Title = String.Format("{0} {1}: {2}", "ROC", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indULTOSC:
                            line12.Title = String.Format("{0} {1},{2},{3}: {4}", "ULTOSC", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value, line12.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indTRIX:
                            line12.Title = String.Format("{0} {1}: {2}", "TRIX", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indSTOCHF:
                            line12.Title = String.Format("{0} {1}: {2}", "Fast-K", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                            if (line13.Active)
                            {
                                index = GetIndex(line13.XValues, XValue);
                                if (index > -1)
                                {
                                    line13.Title = String.Format("{0} {1}: {2}", "Fast-D", (int)secondIndPrm2.Value, line13.ValueMarkText(index));
                                }
                            }
                            break;
                        case ContextBase.IndicatorType.indAROON:
                            line12.Title = String.Format("{0} {1}: {2}", "AROON Down", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                            if (line13.Active)
                            {
                                index = GetIndex(line13.XValues, XValue);
                                if (index > -1)
                                {
                                    line13.Title = String.Format("{0} {1}: {2}", "AROON Up", (int)secondIndPrm1.Value, line13.ValueMarkText(index));
                                }
                            }
                            break;
                        case ContextBase.IndicatorType.indAROONOSC:
                            line12.Title = String.Format("{0} {1}: {2}", "AROONOSC", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indWilliamsR:
                            line12.Title = String.Format("{0} {1}: {2}", "Williams %R", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                            break;
                        case ContextBase.IndicatorType.indPMI:
                            string dateValue = Convert.ToDateTime(Utils.DateTimeToStr(line12.XValues[index])).ToString("MM/dd/yy");
                            line12.Title = string.Format("{0} {1} : {2}", "PMI", line12.ValueMarkText(index), dateValue);
                            break;
                    }

                }
            }

        }

        private string FormatValueByState(string value, Boolean axesIsPercent)
        {
            double dValue = Convert.ToDouble(value);
            if (GetScale() != TypeOfScale.isLinear)
            {
                dValue = dValue - (commonDeltaPanelOne + standardDelta);
            }

            if (axesIsPercent)
            {
                // Percent axes hold fractions, so 0.1234 is shown as "12.34%".
                return String.Format("{0}%", (dValue * 100).ToString("#0.00"));
            }
            return dValue.ToString("#0.00");
        }

        #endregion

        #region shift

        /// <summary>
        /// Passes the negated current deltas to the same update routines used for shifting up.
        /// Every non-Line main series is cast to Candle, and every consensus series is cast to
        /// Line.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            foreach (var pair in dictOfMainSeries)
            {
                if (pair.Value is Line)
                {
                    Line ln = (Line)pair.Value;
                    UpdateLineByDelta(ln, -commonDeltaPanelOne, -standardDelta);
                }
                else
                {
                    Candle cndl = (Candle)pair.Value;
                    UpdateCandleByDelta(cndl, -commonDeltaPanelOne, -standardDelta);
                }
            }

            foreach (var pair in dictOfMainConsensusSeries)
            {
                Line ln = (Line)pair.Value;
                UpdateLineByDelta(ln, -commonDeltaPanelOne, -standardDelta);
            }

            // Cleared only after both loops, because they read it. From then on FormatValueByState
            // subtracts standardDelta alone.
            commonDeltaPanelOne = 0.0;
        }

        /// <summary>
        /// The common delta is the largest CalculateDeltaFromLine result over all Lines in the main
        /// and consensus series. Candles count as 0, and since the maximum starts at 0 the result
        /// is never negative. For example, line deltas 0.5 and 2.0 give 2.0.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double deltaPanel = 0.0;
            double commonDelta = 0.0;

            foreach (var pair in dictOfMainSeries)
            {
                if (pair.Value is Line)
                {
                    Line ln = (Line)pair.Value;
                    deltaPanel = CalculateDeltaFromLine(ln);
                }
                else
                {
                    deltaPanel = 0.0;
                }
                commonDelta = Math.Max(deltaPanel, commonDelta); // calculate max delta
            }

            foreach (var pair in dictOfMainConsensusSeries)
            {
                Line ln = (Line)pair.Value;
                deltaPanel = CalculateDeltaFromLine(ln);
                commonDelta = Math.Max(deltaPanel, commonDelta);
            }

            // Stored before any series is shifted, so that the shift and FormatValueByState use
            // the same amount.
            commonDeltaPanelOne = commonDelta;

            foreach (var pair in dictOfMainSeries)
            {
                if (pair.Value is Line)
                {
                    Line ln = (Line)pair.Value;
                    UpdateLineByDelta(ln, commonDeltaPanelOne, standardDelta);
                }
                else
                {
                    Candle cndl = (Candle)pair.Value;
                    UpdateCandleByDelta(cndl, commonDeltaPanelOne, standardDelta);
                }
            }

            foreach (var pair in dictOfMainConsensusSeries)
            {
                Line ln = (Line)pair.Value;
                UpdateLineByDelta(ln, commonDeltaPanelOne, standardDelta);
            }

        }

        #endregion

        /// <summary>
        /// Toggles the top chart between linear and natural-log scale. The menu text always names
        /// the scale a further click would switch to.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetScale() == TypeOfScale.isLinear)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                scaleToolStripMenuItem.Text = "Linear Scale";
                chartWasChanged = true;
            }
            else
            {
                // Only the switch back to linear also calls DoDisplay. Both branches set
                // chartWasChanged.
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                DoDisplay();
                scaleToolStripMenuItem.Text = "Log Scale";
                chartWasChanged = true;
            }
        }
    }
}
