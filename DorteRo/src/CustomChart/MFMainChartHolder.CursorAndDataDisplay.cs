/*
 * Drives the main chart's data readout and scale switch. A menu item toggles data display, and
 * while it is on each cursor move calls DisplayData. DisplayData finds the point nearest the
 * cursor's X value in every main, consensus and indicator series, and writes that point's value
 * (and date, for main series) into the series title. The shared flag dataIsDisplayed gates this
 * and is also pushed to AdditionalServices and to customHolder. commonDeltaPanelOne and
 * standardDelta are set by the shift methods and subtracted again by FormatValueByState when the
 * scale is not linear.
 */
using static DorteRo.ContextBase;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;
using Steema.TeeChart;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
namespace DorteRo.CustomChart
{
    public partial class MFMainChartHolder : BaseCustomChartHolderControl
    {
        #region UI Event Handlers
        /// <summary>
        /// Flips dataIsDisplayed and keeps the menu text, the cursor tool's Active state and the
        /// series titles in step with it. The menu text always names the action the next click will
        /// perform.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                colorLineCursor.Active = dataIsDisplayed;
                // Turning display off resets the titles so no stale cursor values stay in them.
                InitTitles();

                // Repaints only the areas last drawn for the cursor; an Empty rectangle means
                // nothing was drawn there.
                if (cursorRectPrev != System.Drawing.Rectangle.Empty)
                    topChart.Invalidate(cursorRectPrev);
                if (cursorRectNext != System.Drawing.Rectangle.Empty)
                    topChart.Invalidate(cursorRectNext);

                // Clearing both rectangles lets the Empty checks above skip repainting on a later
                // toggle.
                cursorRectNext = System.Drawing.Rectangle.Empty;
                cursorRectPrev = System.Drawing.Rectangle.Empty;
                RestoreSeriesTitles();
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
                colorLineCursor.Active = dataIsDisplayed;
                buttonClose_Click(sender, e);
            }

            // The global setting is written on every toggle, whichever way it goes and whoever
            // called.
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            // Only a real menu-item sender propagates the new state to customHolder; calls made
            // with any other sender update this chart alone.
            if (customHolder != null && sender is ToolStripMenuItem)
            {
                try
                {
                    // The flag is true only while SetDisplayData runs; the finally block resets it
                    // even if that call throws.
                    itIsInitiatorOfUpdateDataIsDisplayed = true;
                    customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                }
                finally
                {
                    itIsInitiatorOfUpdateDataIsDisplayed = false;
                }
            }
        }

        /// <summary>
        /// Switches between linear and natural-log scale on topChart. The menu text is then set to
        /// the scale the next click will select.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetScale() == DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLinear)
            {
                SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);

                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);

                scaleToolStripMenuItem.Text = "Log Scale";
            }
        }

        #endregion UI Events Handlers

        #region Public Interface Methods
        /// <summary>
        /// Returns the index of the X value nearest xvalue, assuming XValues is sorted ascending.
        /// It returns -1 only when the list is empty. Example with X = [10, 20, 30]: 5 gives 0, 14
        /// gives 0, 16 gives 1, 35 gives 2. The scan is linear in the number of points.
        /// </summary>
        public int GetIndex( ValueList XValues, double xvalue )
        {
            int res = -1;
            for ( int i = 0; i < XValues.Count; i++ )
            {
                // The first point at or past xvalue brackets it with the previous point; a value
                // before the first point maps to index 0.
                if ( xvalue <= XValues[i] )
                {
                    if ( i == 0 )
                    {
                        res = i;
                        break;
                    }
                    else
                    {
                        double delta = XValues[i] - XValues[i - 1];
                        // Picks the closer of the two bracketing points, with an exact tie going
                        // to the lower one. With 10 and 20 the midpoint is 15, so 15 gives i-1 and
                        // 15.1 gives i.
                        if ( xvalue <= XValues[i - 1] + (delta / 2.0d) )
                        {
                            res = i - 1;
                            break;
                        }
                        else
                        {
                            res = i;
                            break;
                        }
                    }
                }
            }
            // No point was at or past xvalue, so the cursor lies beyond the last point and is
            // clamped to it. A NaN xvalue also ends here, because every comparison with NaN is
            // false.
            if ( res == -1 && XValues.Count > 0 )
                res = XValues.Count - 1;

            return res;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Cursor movement only rewrites titles while data display is on.
        /// </summary>
        private void cursorTool1_Change( object sender, CursorChangeEventArgs e )
        {
            if (dataIsDisplayed)
                DisplayData(e.XValue);
        }

        /// <summary>
        /// Rebuilds series titles as "name: value date" for the point nearest XValue. It covers
        /// each main Line or Candle series and then the active series of the first (line9/line10)
        /// and second (line12/line13) indicator panels. Series that are neither Line nor Candle are
        /// skipped.
        /// </summary>
        protected override void DisplayData(double XValue)
        {
            foreach (KeyValuePair<string, Series> pair in this.dictOfMainSeries)
            {
                string name = null;
                int index = -1;
                int consensusIndex = -1;
                // Percent formatting is the default and is kept when the line's VertAxis is none
                // of Left, Right or Both.
                bool axesIsPercent = true;

                if (pair.Value is Line)
                {
                    Line valueLine = (Line)pair.Value;

                    // A line counts as percent when its axis label format contains "%"; a line on
                    // both axes follows the right axis.
                    if (valueLine.VertAxis == VerticalAxis.Both || valueLine.VertAxis == VerticalAxis.Right)
                        axesIsPercent = topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") == -1 ? false : true;
                    else if (valueLine.VertAxis == VerticalAxis.Left)
                        axesIsPercent = topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") == -1 ? false : true;

                    name = GetBaseName(pair.Key);
                    index = GetIndex(valueLine.XValues, XValue);

                    // Replace rewrites every occurrence of "Main" in the key, not just the first,
                    // to form the consensus key.
                    string consensusKey = pair.Key.Replace("Main", "MainConsensus");
                    Series consensus;

                    if (index > -1)
                    {
                        // The X value goes to text through TeeChart's DateTimeToStr and is parsed
                        // back with Convert.ToDateTime. Both steps use the current culture, and
                        // the result is printed as MM/dd/yy.
                        valueLine.Title = name + ": "
                                                + FormatValueByState(valueLine.ValueMarkText(index), axesIsPercent) + " "
                                                + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(valueLine.XValues[index])).ToString("MM/dd/yy");
                    }

                    // A missing consensus series leaves consensusIndex at -1, so the title built
                    // above stands.
                    if (dictOfMainConsensusSeries.TryGetValue(consensusKey, out consensus))
                    {
                        consensusIndex = GetIndex(consensus.XValues, XValue);
                    }
                    // When the consensus series has a nearest index greater than zero, its value
                    // and date overwrite the title just built from the main line.
                    if (consensusIndex > 0)
                    {
                        valueLine.Title = name + ": "
                                                + FormatValueByState(consensus.ValueMarkText(consensusIndex), axesIsPercent) + " "
                                                + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(consensus.XValues[consensusIndex])).ToString("MM/dd/yy"); ;
                    }
                }
                else if (pair.Value is Candle)
                {
                    Candle valueCandle = (Candle)pair.Value;
                    name = GetBaseName(pair.Key);
                    index = GetIndex(valueCandle.XValues, XValue);

                    if (index > -1)
                    {
                        // Candle values are always formatted as plain numbers, never as percent.
                        valueCandle.Title = name + ": "
                                                + FormatValueByState(valueCandle.ValueMarkText(index), false) + " "
                                                + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(valueCandle.XValues[index])).ToString("MM/dd/yy"); 
                    }
                }
            }

            #region First Indicator Series Title
            // The first indicator panel is only labelled while line9 is active; its title format
            // depends on firstIndState.
            if (this.line9.Active)
            {
                int index = GetIndex(this.line9.XValues, XValue);
                if (index > -1)
                {
                    // indNone, and any state without a case here, leaves line9's title unchanged.
                    // Parameter values are cast to int, so they are shown without decimals.
                    switch (this.firstIndState)
                    {
                        case IndicatorType.indNone:
                            break;

                        case IndicatorType.indRSI:
                            {
                                this.line9.Title = String.Format("RSI {0}: {1}", (int)firstIndPrm1.Value, this.line9.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indMACD:
                            {
                                this.line9.Title = String.Format("MACD: {0}", this.line9.ValueMarkText(index));
                                // The companion line may hold different X values, so its nearest
                                // index is looked up separately and replaces index.
                                if (this.line10.Active)
                                {
                                    index = GetIndex(this.line10.XValues, XValue);
                                    if (index > -1)
                                        this.line10.Title = String.Format("MACD Signal: {0}", this.line10.ValueMarkText(index));
                                }
                            }
                            break;

                        case IndicatorType.indPPO:
                            {
                                this.line9.Title = String.Format("PPO {0},{1},{2}: {3}",
                                                                 (int)firstIndPrm1.Value,
                                                                 (int)firstIndPrm2.Value,
                                                                 (int)firstIndPrm3.Value,
                                                                 this.line9.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indCCI:
                            {
                                this.line9.Title = String.Format("CCI {0}: {1}", (int)firstIndPrm1.Value, this.line9.ValueMarkText(index));

                            }
                            break;

                        case IndicatorType.indROC:
                            {
                                this.line9.Title = String.Format("ROC {0}: {1}", (int)firstIndPrm1.Value, this.line9.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indULTOSC:
                            {
                                this.line9.Title = String.Format("ULTOSC {0},{1},{2}: {3}", (int)firstIndPrm1.Value,
                                                                                          (int)firstIndPrm2.Value,
                                                                                          (int)firstIndPrm3.Value,
                                                                                          this.line9.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indTRIX:
                            {
                                this.line9.Title = String.Format("TRIX {0}: {1}", (int)firstIndPrm1.Value, this.line9.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indSTOCHF:
                            {
                                // Fast-K is labelled with the first parameter and Fast-D with the
                                // second.
                                this.line9.Title = String.Format("Fast-K {0}: {1}", (int)firstIndPrm1.Value, this.line9.ValueMarkText(index));
                                if (this.line10.Active)
                                {
                                    index = GetIndex(this.line10.XValues, XValue);
                                    if (index > -1)
                                        this.line10.Title = String.Format("Fast-D {0}: {1}", (int)firstIndPrm2.Value, this.line10.ValueMarkText(index));
                                }
                            }
                            break;

                        case IndicatorType.indAROON:
                            {
                                // AROON Down and AROON Up are both labelled with the first
                                // parameter.
                                this.line9.Title = String.Format("AROON Down {0}: {1}", (int)firstIndPrm1.Value, this.line9.ValueMarkText(index));
                                if (this.line10.Active)
                                {
                                    index = GetIndex(this.line10.XValues, XValue);
                                    if (index > -1)
                                        this.line10.Title = String.Format("AROON Up {0}: {1}", (int)firstIndPrm1.Value, this.line10.ValueMarkText(index));
                                }
                            }
                            break;

                        case IndicatorType.indAROONOSC:
                            {
                                this.line9.Title = String.Format("AROONOSC {0}: {1}", (int)firstIndPrm1.Value, this.line9.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indWilliamsR:
                            {
                                this.line9.Title = String.Format("Williams %R {0}: {1}", (int)firstIndPrm1.Value, this.line9.ValueMarkText(index));
                            }
                            break;
                    }
                }
            }
            #endregion First Indicator Series Title

            #region Second Indicator Series Title
            // The second indicator panel mirrors the first, using line12/line13, secondIndState
            // and the secondIndPrm values.
            if (this.line12.Active)
            {
                int index = GetIndex(this.line12.XValues, XValue);
                if (index > -1)
                {
                    switch (this.secondIndState)
                    {
                        case IndicatorType.indNone:
                            break;

                        case IndicatorType.indRSI:
                            {
                                this.line12.Title = String.Format("RSI {0}: {1}", (int)secondIndPrm1.Value, this.line12.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indMACD:
                            {
                                this.line12.Title = String.Format("MACD: {0}", this.line12.ValueMarkText(index));

                                if (this.line13.Active)
                                {
                                    index = GetIndex(this.line13.XValues, XValue);
                                    if (index > -1)
                                        this.line13.Title = String.Format("MACD Signal: {0}", this.line13.ValueMarkText(index));
                                }
                            }
                            break;

                        case IndicatorType.indPPO:
                            {
                                this.line12.Title = String.Format("PPO {0},{1},{2}: {3}",
                                                                  (int)secondIndPrm1.Value,
                                                                  (int)secondIndPrm2.Value,
                                                                  (int)secondIndPrm3.Value,
                                                                  this.line12.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indCCI:
                            {
                                this.line12.Title = String.Format("CCI {0}: {1}", (int)secondIndPrm1.Value, this.line12.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indROC:
                            {
                                this.line12.Title = String.Format("ROC {0}: {1}", (int)secondIndPrm1.Value, this.line12.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indULTOSC:
                            {
                                this.line12.Title = String.Format("ULTOSC {0},{1},{2}: {3}", (int)secondIndPrm1.Value,
                                                                                             (int)secondIndPrm2.Value,
                                                                                             (int)secondIndPrm3.Value,
                                                                                             this.line12.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indTRIX:
                            {
                                this.line12.Title = String.Format("TRIX {0}: {1}", (int)secondIndPrm1.Value, this.line12.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indSTOCHF:
                            {
                                this.line12.Title = String.Format("Fast-K {0}: {1}", (int)secondIndPrm1.Value, this.line12.ValueMarkText(index));
                                if (this.line13.Active)
                                {
                                    index = GetIndex(this.line13.XValues, XValue);
                                    if (index > -1)
                                        this.line13.Title = String.Format("Fast-D {0}: {1}", (int)secondIndPrm2.Value, this.line13.ValueMarkText(index));
                                }
                            }
                            break;

                        case IndicatorType.indAROON:
                            {
                                this.line12.Title = String.Format("AROON Down {0}: {1}", (int)secondIndPrm1.Value, this.line12.ValueMarkText(index));
                                if (this.line13.Active)
                                {
                                    index = GetIndex(this.line13.XValues, XValue);
                                    if (index > -1)
                                        this.line13.Title = String.Format("AROON Up {0}: {1}", (int)secondIndPrm1.Value, this.line13.ValueMarkText(index));
                                }
                            }
                            break;

                        case IndicatorType.indAROONOSC:
                            {
                                this.line12.Title = String.Format("AROONOSC {0}: {1}", (int)secondIndPrm1.Value, this.line12.ValueMarkText(index));
                            }
                            break;

                        case IndicatorType.indWilliamsR:
                            {
                                this.line12.Title = String.Format("Williams %R {0}: {1}", (int)secondIndPrm1.Value, this.line12.ValueMarkText(index));
                            }
                            break;
                    }
                }
            }
            #endregion Second Indicator Series Title
        }

        /// <summary>
        /// Turns a series mark text into display text. On a non-linear scale it first subtracts
        /// commonDeltaPanelOne + standardDelta. Example: mark 5.5 with deltas 2 and 0.5 gives 3,
        /// shown as "3". "#0.##" keeps at most two decimals and drops trailing zeros.
        /// </summary>
        private string FormatValueByState(string value, bool axesIsPercent)
        {
            double doubleValue = Convert.ToDouble(value);
            if (GetScale() != DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLinear)
            {
                // These are the same two fields the shift methods pass to UpdateLineByDelta,
                // subtracted together as one sum.
                doubleValue -= this.commonDeltaPanelOne + this.standardDelta;
            }

            // Percent values are stored as fractions: 0.1234 becomes "12.34%" and 0.05 becomes
            // "5%".
            if (axesIsPercent)
                return string.Format("{0}%", ((double)(doubleValue * 100)).ToString("#0.##"));
            else
                return doubleValue.ToString("#0.##");
        }

        /// <summary>
        /// Calls UpdateLineByDelta on every main and consensus series with both deltas negated,
        /// then zeroes commonDeltaPanelOne. standardDelta is left as it is.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            // MainSeries
            foreach (KeyValuePair<string, Series> pair in this.dictOfMainSeries)
            {
                Line series = (Line)pair.Value;
                // The call must come before commonDeltaPanelOne is zeroed, because it reads the
                // current value.
                UpdateLineByDelta(series, -this.commonDeltaPanelOne, -this.standardDelta);
            }

            foreach (KeyValuePair<string, Series> pair in this.dictOfMainConsensusSeries)
            {
                Line series = (Line)pair.Value;
                UpdateLineByDelta(series, -this.commonDeltaPanelOne, -this.standardDelta);
            }
            // After this, FormatValueByState subtracts only standardDelta.
            this.commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Computes one common delta for all main and consensus lines, stores it in
        /// commonDeltaPanelOne, and then calls UpdateLineByDelta on each of them with it and
        /// standardDelta.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double delta = 0;
            // Starting at 0 keeps the common delta from going negative; empty dictionaries leave
            // it at 0.
            double maxDelta = 0;

            // MainSeries
            foreach (KeyValuePair<string, Series> pair in this.dictOfMainSeries)
            {
                Line series = (Line)pair.Value;
                delta = CalculateDeltaFromLine(series);
                maxDelta = Math.Max(delta, maxDelta);
            }

            foreach (KeyValuePair<string, Series> pair in this.dictOfMainConsensusSeries)
            {
                Line series = (Line)pair.Value;
                delta = CalculateDeltaFromLine(series);
                maxDelta = Math.Max(delta, maxDelta);
            }

            // The largest per-line delta wins. For example, deltas 1.5, 3 and 0.2 give 3, and
            // every line is then passed 3.
            this.commonDeltaPanelOne = maxDelta;
            // MainSeries
            foreach (KeyValuePair<string, Series> pair in this.dictOfMainSeries)
            {
                Line series = (Line)pair.Value;
                // Each series gets the same common delta, so FormatValueByState can subtract one
                // shared sum whichever series it formats.
                UpdateLineByDelta(series, this.commonDeltaPanelOne, this.standardDelta);
            }

            foreach (KeyValuePair<string, Series> pair in this.dictOfMainConsensusSeries)
            {
                Line series = (Line)pair.Value;
                UpdateLineByDelta(series, this.commonDeltaPanelOne, this.standardDelta);
            }
        }
        #endregion
    }
}
