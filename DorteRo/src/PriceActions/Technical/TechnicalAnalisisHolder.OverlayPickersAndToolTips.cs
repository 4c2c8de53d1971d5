/*
 * Reacts to changes in the chart's overlay pickers and keeps the pickers' parameter boxes and
 * tooltips consistent with what is selected. When either primary overlay combo changes, its
 * handler puts the three numeric parameter boxes back to an integer range of 0 to 365. It then
 * records an overlay state, loads defaults for the chosen overlay, shows only the boxes that
 * overlay uses, and updates the clear button from all four overlay combos. The tooltip builders
 * read the selected indexes and take their period wording from the shared frequency field. A chart
 * resize handler re-applies any logarithmic scale, and a save helper builds a description before
 * writing the view state.
 */
using System;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Windows.Forms;
using System.Data.SQLite;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

using DorteRo.commonManagement;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;



#pragma warning disable IDE1006, IDE0044, IDE0051

namespace DorteRo.PriceActions
{
    namespace Technical
    {
        public partial class TechnicalAnalisisHolder : BaseHolderControl
        {
            #region Vars
            #endregion
            /// <summary>
            /// Runs when the first overlay combo changes and rebuilds the first overlay's parameter
            /// boxes from scratch, so nothing carries over from the previous selection except
            /// values the chosen case leaves alone.
            /// </summary>
            private void firstOverlayCB_SelectedIndexChanged(object sender,
                EventArgs e)
            {
                // All three boxes start hidden, and each case below shows only the ones its
                // overlay reads; for example, SMA shows only the first box.
                firstOvrPrm1.Visible = false;
                firstOvrPrm2.Visible = false;
                firstOvrPrm3.Visible = false;

                // Puts every box back to a whole-number 0..365 range with step 1, because the SAR
                // case narrows the range to 0..1 with two decimals and that would otherwise stay
                // in place for the next overlay.
                firstOvrPrm1.DecimalPlaces = 0;
                firstOvrPrm1.Maximum = 365;
                firstOvrPrm1.Minimum = 0;
                firstOvrPrm1.Increment = 1;

                firstOvrPrm2.DecimalPlaces = 0;
                firstOvrPrm2.Maximum = 365;
                firstOvrPrm2.Minimum = 0;
                firstOvrPrm2.Increment = 1;

                firstOvrPrm3.DecimalPlaces = 0;
                firstOvrPrm3.Maximum = 365;
                firstOvrPrm3.Minimum = 0;
                firstOvrPrm3.Increment = 1;

                // The indexes follow the combo's item order: 0 none, 1 SMA, 2 EMA, 3 Bollinger
                // band, 4 linear regression, 5 Hilbert trend line and 6 parabolic SAR, matching
                // the cases in the overlay tooltip builder.
                switch (firstOverlayCB.SelectedIndex)
                {
                    // With no overlay, the state is set to none and all three values are zeroed,
                    // so the hidden boxes hold no leftover settings.
                    case 0:
                        firstOverlayState = ContextBase.OverlayType.ovNone;

                        firstOvrPrm1.Value = 0;
                        firstOvrPrm2.Value = 0;
                        firstOvrPrm3.Value = 0;
                        break;
                    // The moving averages are the only overlays that raise the first box's ceiling
                    // to 730. Every other overlay keeps the 365 limit set above.
                    case 1:
                        firstOverlayState = ContextBase.OverlayType.ovSMA;
                        // The maximum is raised before the default is written, and the default of
                        // 30 bars then sits well inside the 0..730 range.
                        firstOvrPrm1.Maximum = 730;
                        firstOvrPrm1.Value = 30;
                        firstOvrPrm2.Value = 0;
                        firstOvrPrm3.Value = 0;
                        firstOvrPrm1.Visible = true;
                        break;
                    case 2:
                        firstOverlayState = ContextBase.OverlayType.ovEMA;
                        firstOvrPrm1.Maximum = 730;
                        firstOvrPrm1.Value = 30;
                        firstOvrPrm2.Value = 0;
                        firstOvrPrm3.Value = 0;
                        firstOvrPrm1.Visible = true;
                        break;
                    // The Bollinger band uses a period of 20 and a deviation multiplier of 1 as
                    // its defaults. The third box keeps a moving-average type that the user cannot
                    // see.
                    case 3:
                        firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                        firstOvrPrm1.Value = 20;
                        firstOvrPrm2.Value = 1;
                        firstOvrPrm3.Value = 1;
                        // The third box is narrowed to 0..1 and left at 1, and it stays hidden.
                        // The tooltip builder labels this value 0 for simple and 1 for
                        // exponential, so this overlay always uses the value 1.
                        firstOvrPrm3.Minimum = 0;
                        firstOvrPrm3.Maximum = 1;
                        firstOvrPrm1.Visible = true;
                        firstOvrPrm2.Visible = true;
                        firstOvrPrm3.Visible = false;
                        break;
                    case 4:
                        firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                        firstOvrPrm1.Value = 30;
                        firstOvrPrm2.Value = 0;
                        firstOvrPrm3.Value = 0;
                        firstOvrPrm1.Visible = true;
                        break;
                    // The Hilbert trend line takes no parameters. The boxes stay hidden with the
                    // default ranges from above, and their values are not rewritten.
                    case 5:
                        firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                        break;
                    // Parabolic SAR works with fractional acceleration factors, so the first two
                    // boxes switch to two decimals, a range of 0..1 and steps of 0.01 before their
                    // values are set.
                    case 6:
                        firstOverlayState =
                            ContextBase.OverlayType.ovSAR;
                        firstOvrPrm1.DecimalPlaces = 2;
                        firstOvrPrm1.Maximum = 1;
                        firstOvrPrm1.Minimum = 0;
                        firstOvrPrm1.Increment = 0.01M;

                        firstOvrPrm2.DecimalPlaces = 2;
                        firstOvrPrm2.Maximum = 1;
                        firstOvrPrm2.Minimum = 0;
                        firstOvrPrm2.Increment = 0.01M;

                        // Defaults are a maximum acceleration of 0.2 and a step factor of 0.02,
                        // matching the labels in the tooltip builder. The third box is zeroed
                        // because SAR does not use it.
                        firstOvrPrm1.Value = 0.2m;
                        firstOvrPrm2.Value = 0.02m;
                        firstOvrPrm3.Value = 0;

                        firstOvrPrm1.Visible = true;
                        firstOvrPrm2.Visible = true;

                        break;
                    // Any index outside 0..6, including -1 when nothing is selected, counts as no
                    // overlay. In that case the boxes keep their values and stay hidden.
                    default:
                        firstOverlayState = ContextBase.OverlayType.ovNone;
                        break;
                }
                // The clear button depends on all four overlay combos, not only this one. For
                // example, if only secondOverlayCB2 is at index 3, the button still shows.
                buttonClearOvl.Visible = (firstOverlayCB.SelectedIndex != 0 || firstOverlayCB2.SelectedIndex != 0 ||
                                            secondOverlayCB.SelectedIndex != 0 || secondOverlayCB2.SelectedIndex != 0);
                // Tooltips are rebuilt after the state and boxes change, so the texts match the
                // new selection.
                CorrectOverlaysToolTips();
            }
            /// <summary>
            /// Handles the second overlay combo the same way as the first one, working on the
            /// secondOvrPrm boxes and the secondOverlayState field.
            /// </summary>
            private void secondOverlayCB_SelectedIndexChanged(object sender,
                EventArgs e)
            {
                // Hides all three boxes and, below, restores the 0..365 whole-number ranges before
                // the new overlay's settings are applied.
                secondOvrPrm1.Visible = false;
                secondOvrPrm2.Visible = false;
                secondOvrPrm3.Visible = false;

                secondOvrPrm1.DecimalPlaces = 0;
                secondOvrPrm1.Maximum = 365;
                secondOvrPrm1.Minimum = 0;
                secondOvrPrm1.Increment = 1;

                secondOvrPrm2.DecimalPlaces = 0;
                secondOvrPrm2.Maximum = 365;
                secondOvrPrm2.Minimum = 0;
                secondOvrPrm2.Increment = 1;

                secondOvrPrm3.DecimalPlaces = 0;
                secondOvrPrm3.Maximum = 365;
                secondOvrPrm3.Minimum = 0;
                secondOvrPrm3.Increment = 1;

                // The case indexes and overlay types are the same as in the first overlay handler.
                switch (secondOverlayCB.SelectedIndex)
                {
                    case 0:
                        secondOverlayState = ContextBase.OverlayType.ovNone;

                        secondOvrPrm1.Value = 0;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm3.Value = 0;
                        break;
                    case 1:
                        secondOverlayState = ContextBase.OverlayType.ovSMA;
                        secondOvrPrm1.Maximum = 730;
                        secondOvrPrm1.Value = 30;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm3.Value = 0;
                        secondOvrPrm1.Visible = true;
                        break;
                    case 2:
                        secondOverlayState = ContextBase.OverlayType.ovEMA;
                        secondOvrPrm1.Maximum = 730;
                        secondOvrPrm1.Value = 30;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm3.Value = 0;
                        secondOvrPrm1.Visible = true;
                        break;
                    // The Bollinger defaults and the hidden moving-type value of 1 are the same as
                    // in the first handler, with one difference in how the multiplier box is
                    // shown.
                    case 3:
                        secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
                        secondOvrPrm1.Value = 20;
                        secondOvrPrm2.Value = 1;
                        // For this overlay only, the multiplier box shows two decimals when
                        // CommonFunctions.existNewPoint is set and whole numbers otherwise. The
                        // first overlay's multiplier always stays at zero decimals.
                        if (CommonFunctions.existNewPoint) { secondOvrPrm2.DecimalPlaces = 2; }
                        else { secondOvrPrm2.DecimalPlaces = 0; }
                        secondOvrPrm3.Value = 1;
                        secondOvrPrm3.Minimum = 0;
                        secondOvrPrm3.Maximum = 1;
                        secondOvrPrm1.Visible = true;
                        secondOvrPrm2.Visible = true;
                        secondOvrPrm3.Visible = false;
                        break;
                    // Linear regression takes only a period, with a default of 30, and shows only
                    // the first box.
                    case 4:
                        secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                        secondOvrPrm1.Value = 30;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm1.Visible = true;
                        break;
                    // No parameters are used here; the boxes stay hidden and keep their values.
                    case 5:
                        secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                        break;
                    // SAR switches the first two boxes to two decimals in a 0..1 range with steps
                    // of 0.01, the same as the first overlay's SAR case.
                    case 6:
                        secondOverlayState =
                            ContextBase.OverlayType.ovSAR;
                        secondOvrPrm1.DecimalPlaces = 2;
                        secondOvrPrm1.Maximum = 1;
                        secondOvrPrm1.Minimum = 0;
                        secondOvrPrm1.Increment = 0.01M;

                        secondOvrPrm2.DecimalPlaces = 2;
                        secondOvrPrm2.Maximum = 1;
                        secondOvrPrm2.Minimum = 0;
                        secondOvrPrm2.Increment = 0.01M;

                        // Sets a maximum acceleration of 0.2 and a step of 0.02, and clears the
                        // unused third box.
                        secondOvrPrm1.Value = 0.2m;
                        secondOvrPrm2.Value = 0.02m;
                        secondOvrPrm3.Value = 0;

                        secondOvrPrm1.Visible = true;
                        secondOvrPrm2.Visible = true;

                        break;
                    // An unknown or missing selection counts as no overlay.
                    default:
                        secondOverlayState = ContextBase.OverlayType.ovNone;
                        break;
                }
                // Uses the same check on all four combos as the first handler, so the clear button
                // looks the same whichever handler ran last.
                buttonClearOvl.Visible = (firstOverlayCB.SelectedIndex != 0 || firstOverlayCB2.SelectedIndex != 0 ||
                                            secondOverlayCB.SelectedIndex != 0 || secondOverlayCB2.SelectedIndex != 0);
                // Refreshes both overlay pairs' tooltips, including those of the first overlay,
                // which did not change.
                CorrectOverlaysToolTips();
            }
            /// <summary>
            /// Rebuilds the tooltips of both indicator pickers and their three parameter boxes from
            /// the selected indexes. Each picker is cleared before it is filled in.
            /// </summary>
            private void CorrectIndicatorsToolTips()
            {
                // The period text is looked up once and shared by every period-type box. With
                // daily frequency, MACD's first box reads "Number of period (days) for the fast
                // MA".
                string s = GetPeriodToolTip();
                // Clearing first removes text left by the previous indicator. If the new indicator
                // uses fewer boxes, the unused ones end up with no tooltip.
                toolTip1.SetToolTip(firstIndCB, "");
                toolTip1.SetToolTip(firstIndPrm1, "");
                toolTip1.SetToolTip(firstIndPrm2, "");
                toolTip1.SetToolTip(firstIndPrm3, "");
                // Index 0 and any index not listed leave all four first-indicator tooltips empty.
                switch (firstIndCB.SelectedIndex)
                {
                    case 1://RSI
                        toolTip1.SetToolTip(firstIndPrm1, s);
                        toolTip1.SetToolTip(firstIndCB, "RSI - Relative Strength Index");
                        break;
                    case 2://Macd
                        toolTip1.SetToolTip(firstIndCB, "MACD - Moving Average Convergence/Divergence");
                        toolTip1.SetToolTip(firstIndPrm1, s + " for the fast MA");
                        toolTip1.SetToolTip(firstIndPrm2, s + " for the slow MA");
                        toolTip1.SetToolTip(firstIndPrm3, "Smoothing for the signal line (nb of period)");
                        break;
                    case 3://PPO
                        toolTip1.SetToolTip(firstIndCB, "PPO - Percentage Price Oscillator");
                        toolTip1.SetToolTip(firstIndPrm1, s + " for the fast MA");
                        toolTip1.SetToolTip(firstIndPrm2, s + " for the slow MA");
                        toolTip1.SetToolTip(firstIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
                        break;
                    case 4://CCI
                        toolTip1.SetToolTip(firstIndCB, "CCI - Commodity Channel Index");
                        toolTip1.SetToolTip(firstIndPrm1, s);
                        break;
                    case 5://ROC
                        toolTip1.SetToolTip(firstIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100");
                        toolTip1.SetToolTip(firstIndPrm1, s);
                        break;
                    case 6: //ULTOSC
                        toolTip1.SetToolTip(firstIndCB, "ULTOSC - Ultimate Oscillator");
                        toolTip1.SetToolTip(firstIndPrm1, "Number of bars for 1rd period");
                        toolTip1.SetToolTip(firstIndPrm2, "Number of bars for 2rd period");
                        toolTip1.SetToolTip(firstIndPrm3, "Number of bars for 3rd period");
                        break;
                    case 7://TRIX
                        toolTip1.SetToolTip(firstIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA");
                        toolTip1.SetToolTip(firstIndPrm1, s);
                        break;
                    case 8://STOCHF
                        toolTip1.SetToolTip(firstIndCB, "STOCHF - Stochastic Fast");
                        toolTip1.SetToolTip(firstIndPrm1, "Time period for building the Fast-K line");
                        toolTip1.SetToolTip(firstIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
                        toolTip1.SetToolTip(firstIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
                        break;
                    case 9://Aroon Indicator
                        toolTip1.SetToolTip(firstIndCB, "Aroon Indicator");
                        toolTip1.SetToolTip(firstIndPrm1, s);
                        break;
                    case 10://Aroon Oscillator
                        toolTip1.SetToolTip(firstIndCB, "Aroon Oscillator");
                        toolTip1.SetToolTip(firstIndPrm1, s);
                        break;
                    case 11://Williams %R
                        toolTip1.SetToolTip(firstIndCB, "Williams %R");
                        toolTip1.SetToolTip(firstIndPrm1, s);
                        break;
                    // PMI labels only the combo; its parameter boxes keep the empty tooltips set
                    // above.
                    case 12://PMI
                        toolTip1.SetToolTip(firstIndCB, "PMI - Price Momentum Index");
                        break;

                    default:
                        break;
                }
                // The second indicator picker is cleared and filled in on its own, with the same
                // index mapping as the first.
                toolTip1.SetToolTip(secondIndCB, "");
                toolTip1.SetToolTip(secondIndPrm1, "");
                toolTip1.SetToolTip(secondIndPrm2, "");
                toolTip1.SetToolTip(secondIndPrm3, "");
                // The second indicator's cases mirror the first indicator's, so both pickers
                // describe the same indicators at the same indexes.
                switch (secondIndCB.SelectedIndex)
                {
                    case 1://RSI
                        toolTip1.SetToolTip(secondIndCB, "RSI - Relative Strength Index");
                        toolTip1.SetToolTip(secondIndPrm1, s);
                        break;
                    case 2://Macd
                        toolTip1.SetToolTip(secondIndCB, "MACD - Moving Average Convergence/Divergence");
                        toolTip1.SetToolTip(secondIndPrm1, s + " for the fast MA");
                        toolTip1.SetToolTip(secondIndPrm2, s + " for the slow MA");
                        toolTip1.SetToolTip(secondIndPrm3, "Smoothing for the signal line (nb of period)");
                        break;
                    case 3://PPO
                        toolTip1.SetToolTip(secondIndCB, "PPO - Percentage Price Oscillator");
                        toolTip1.SetToolTip(secondIndPrm1, s + " for the fast MA");
                        toolTip1.SetToolTip(secondIndPrm2, s + " for the slow MA");
                        toolTip1.SetToolTip(secondIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
                        break;
                    case 4://CCI
                        toolTip1.SetToolTip(secondIndCB, "CCI - Commodity Channel Index");
                        toolTip1.SetToolTip(secondIndPrm1, s);
                        break;
                    case 5://ROC
                        toolTip1.SetToolTip(secondIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100 ");
                        toolTip1.SetToolTip(secondIndPrm1, s);
                        break;
                    case 6: //ULTOSC
                        toolTip1.SetToolTip(secondIndCB, "ULTOSC - Ultimate Oscillator");
                        toolTip1.SetToolTip(secondIndPrm1, "Number of bars for 1rd period");
                        toolTip1.SetToolTip(secondIndPrm2, "Number of bars for 2rd period");
                        toolTip1.SetToolTip(secondIndPrm3, "Number of bars for 3rd period");
                        break;
                    case 7://TRIX
                        toolTip1.SetToolTip(secondIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA ");
                        toolTip1.SetToolTip(secondIndPrm1, s);
                        break;
                    case 8://STOCHF
                        toolTip1.SetToolTip(secondIndCB, "STOCHF - Stochastic Fast");
                        toolTip1.SetToolTip(secondIndPrm1, "Time period for building the Fast-K line");
                        toolTip1.SetToolTip(secondIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
                        toolTip1.SetToolTip(secondIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
                        break;
                    case 9://Aroon Indicator
                        toolTip1.SetToolTip(secondIndCB, "Aroon Indicator");
                        toolTip1.SetToolTip(secondIndPrm1, s);
                        break;
                    case 10://Aroon Oscillator
                        toolTip1.SetToolTip(secondIndCB, "Aroon Oscillator");
                        toolTip1.SetToolTip(secondIndPrm1, s);
                        break;
                    case 11://Williams %R
                        toolTip1.SetToolTip(secondIndCB, "Williams %R");
                        toolTip1.SetToolTip(secondIndPrm1, s);
                        break;
                    case 12://PMI
                        toolTip1.SetToolTip(secondIndCB, "PMI - Price Momentum Index");
                        break;

                    default:
                        break;
                }
            }
            /// <summary>
            /// Rebuilds the tooltips for all four overlay combos: the first and second overlays and
            /// their "2" partners. Each combo has its three parameter boxes.
            /// </summary>
            private void CorrectOverlaysToolTips()
            {
                // The period wording comes from the current frequency, so a change of frequency
                // only shows in these tooltips once this method runs again.
                string s = GetPeriodToolTip();
                // All eight first-pair controls are cleared before either switch runs, so overlays
                // without parameters, such as the Hilbert trend line, leave no stale text behind.
                toolTip1.SetToolTip(firstOverlayCB, "");
                toolTip1.SetToolTip(firstOvrPrm1, "");
                toolTip1.SetToolTip(firstOvrPrm2, "");
                toolTip1.SetToolTip(firstOvrPrm3, "");
                toolTip1.SetToolTip(firstOverlayCB2, "");
                toolTip1.SetToolTip(firstOvrPrm12, "");
                toolTip1.SetToolTip(firstOvrPrm22, "");
                toolTip1.SetToolTip(firstOvrPrm32, "");
                // Each switch uses the same index order as the overlay handlers, 1 SMA to 6 SAR.
                // Index 0 or anything else leaves the cleared tooltips as they are.
                switch (firstOverlayCB.SelectedIndex)
                {
                    case 1://SMA
                        toolTip1.SetToolTip(firstOverlayCB, "Simple Moving Average");
                        toolTip1.SetToolTip(firstOvrPrm1, s);
                        break;
                    case 2://EMA
                        toolTip1.SetToolTip(firstOverlayCB, "Exponential Moving Average");
                        toolTip1.SetToolTip(firstOvrPrm1, s);
                        break;
                    // The third box's tooltip is set even though the handler hides that box for
                    // the Bollinger band.
                    case 3://Bollinger band
                        toolTip1.SetToolTip(firstOverlayCB, "Bollinger Band");
                        toolTip1.SetToolTip(firstOvrPrm1, s);
                        toolTip1.SetToolTip(firstOvrPrm2, "Standard Deviation multiplier for upper/lower band");
                        toolTip1.SetToolTip(firstOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
                        break;
                    case 4://Linear Regression
                        toolTip1.SetToolTip(firstOverlayCB, "Linear Regression");
                        toolTip1.SetToolTip(firstOvrPrm1, s);
                        break;
                    case 5://HT_TREADLINE
                        toolTip1.SetToolTip(firstOverlayCB, "Hilbert Trend Line");
                        break;
                    case 6://SAR
                        toolTip1.SetToolTip(firstOverlayCB, "Parabolic SAR");
                        toolTip1.SetToolTip(firstOvrPrm1, "Maximum value of Acceleration Factor");
                        toolTip1.SetToolTip(firstOvrPrm2, "Acceleration Factor used up to the Maximum value");
                        break;

                    default:
                        break;
                }

                // The partner combo has its own parameter boxes, named with a trailing 2, and it
                // follows the same index mapping.
                switch (firstOverlayCB2.SelectedIndex)
                {
                    case 1://SMA
                        toolTip1.SetToolTip(firstOverlayCB2, "Simple Moving Average");
                        toolTip1.SetToolTip(firstOvrPrm12, s);
                        break;
                    case 2://EMA
                        toolTip1.SetToolTip(firstOverlayCB2, "Exponential Moving Average");
                        toolTip1.SetToolTip(firstOvrPrm12, s);
                        break;
                    case 3://Bollinger band
                        toolTip1.SetToolTip(firstOverlayCB2, "Bollinger Band");
                        toolTip1.SetToolTip(firstOvrPrm12, s);
                        toolTip1.SetToolTip(firstOvrPrm22, "Standard Deviation multiplier for upper/lower band");
                        toolTip1.SetToolTip(firstOvrPrm32, "Type of Moving Average: 0 - Simple; 1 - Exponential");
                        break;
                    case 4://Linear Regression
                        toolTip1.SetToolTip(firstOverlayCB2, "Linear Regression");
                        toolTip1.SetToolTip(firstOvrPrm12, s);
                        break;
                    case 5://HT_TREADLINE
                        toolTip1.SetToolTip(firstOverlayCB2, "Hilbert Trend Line");
                        break;
                    case 6://SAR
                        toolTip1.SetToolTip(firstOverlayCB2, "Parabolic SAR");
                        toolTip1.SetToolTip(firstOvrPrm12, "Maximum value of Acceleration Factor");
                        toolTip1.SetToolTip(firstOvrPrm22, "Acceleration Factor used up to the Maximum value");
                        break;

                    default:
                        break;
                }

                // The second pair is cleared as a group too, independently of the first pair.
                toolTip1.SetToolTip(secondOverlayCB, "");
                toolTip1.SetToolTip(secondOvrPrm1, "");
                toolTip1.SetToolTip(secondOvrPrm2, "");
                toolTip1.SetToolTip(secondOvrPrm3, "");
                toolTip1.SetToolTip(secondOverlayCB2, "");
                toolTip1.SetToolTip(secondOvrPrm12, "");
                toolTip1.SetToolTip(secondOvrPrm22, "");
                toolTip1.SetToolTip(secondOvrPrm32, "");
                // Same mapping as the first overlay's switch, applied to the second overlay's
                // combo and boxes.
                switch (secondOverlayCB.SelectedIndex)
                {
                    case 1://SMA
                        toolTip1.SetToolTip(secondOverlayCB, "Simple Moving Average");
                        toolTip1.SetToolTip(secondOvrPrm1, s);
                        break;
                    case 2://EMA
                        toolTip1.SetToolTip(secondOverlayCB, "Exponential Moving Average");
                        toolTip1.SetToolTip(secondOvrPrm1, s);
                        break;
                    case 3://Bollinger band
                        toolTip1.SetToolTip(secondOverlayCB, "Bollinger Band");
                        toolTip1.SetToolTip(secondOvrPrm1, s);
                        toolTip1.SetToolTip(secondOvrPrm2, "Standard Deviation multiplier for upper/lower band");
                        toolTip1.SetToolTip(secondOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
                        break;
                    case 4://Linear Regression
                        toolTip1.SetToolTip(secondOverlayCB, "Linear Regression");
                        toolTip1.SetToolTip(secondOvrPrm1, s);
                        break;
                    case 5://HT_TREADLINE
                        toolTip1.SetToolTip(secondOverlayCB, "Hilbert Trend Line");
                        break;
                    case 6://SAR
                        toolTip1.SetToolTip(secondOverlayCB, "Parabolic SAR");
                        toolTip1.SetToolTip(secondOvrPrm1, "Maximum value of Acceleration Factor");
                        toolTip1.SetToolTip(secondOvrPrm2, "Acceleration Factor used up to the Maximum value");
                        break;

                    default:
                        break;
                }

                // The second partner combo follows the same pattern, using its own
                // secondOvrPrm12/22/32 boxes.
                switch (secondOverlayCB2.SelectedIndex)
                {
                    case 1://SMA
                        toolTip1.SetToolTip(secondOverlayCB2, "Simple Moving Average");
                        toolTip1.SetToolTip(secondOvrPrm12, s);
                        break;
                    case 2://EMA
                        toolTip1.SetToolTip(secondOverlayCB2, "Exponential Moving Average");
                        toolTip1.SetToolTip(secondOvrPrm12, s);
                        break;
                    case 3://Bollinger band
                        toolTip1.SetToolTip(secondOverlayCB2, "Bollinger Band");
                        toolTip1.SetToolTip(secondOvrPrm12, s);
                        toolTip1.SetToolTip(secondOvrPrm22, "Standard Deviation multiplier for upper/lower band");
                        toolTip1.SetToolTip(secondOvrPrm32, "Type of Moving Average: 0 - Simple; 1 - Exponential");
                        break;
                    case 4://Linear Regression
                        toolTip1.SetToolTip(secondOverlayCB2, "Linear Regression");
                        toolTip1.SetToolTip(secondOvrPrm12, s);
                        break;
                    case 5://HT_TREADLINE
                        toolTip1.SetToolTip(secondOverlayCB2, "Hilbert Trend Line");
                        break;
                    case 6://SAR
                        toolTip1.SetToolTip(secondOverlayCB2, "Parabolic SAR");
                        toolTip1.SetToolTip(secondOvrPrm12, "Maximum value of Acceleration Factor");
                        toolTip1.SetToolTip(secondOvrPrm22, "Acceleration Factor used up to the Maximum value");
                        break;

                    default:
                        break;
                }
            }
            /// <summary>
            /// Turns the frequency field into the unit text shown on period boxes. Any value not
            /// listed falls back to the monthly wording, so the method never returns null.
            /// </summary>
            private string GetPeriodToolTip()
            {
                string returnValue = null;
                // For example, weekly gives "Number of period (weeks)". The intraday unit is
                // worded as momentums rather than a time span.
                switch (frequency)
                {
                    case KeyStatsCommonRequest.Frequency.monthly: returnValue = "Number of period (months)"; break;
                    case KeyStatsCommonRequest.Frequency.weekly: returnValue = "Number of period (weeks)"; break;
                    case KeyStatsCommonRequest.Frequency.daily: returnValue = "Number of period (days)"; break;
                    case KeyStatsCommonRequest.Frequency.intraDay: returnValue = "Number of period (momentums)"; break;
                    default: returnValue = "Number of period (months)"; break;
                }
                return returnValue;
            }
            /// <summary>
            /// Turns the frequency field into a display name. It follows the same mapping and the
            /// same monthly fallback as the period tooltip.
            /// </summary>
            private string GetFrequencyName()
            {
                string returnValue = null;
                switch (frequency)
                {
                    case KeyStatsCommonRequest.Frequency.monthly: returnValue = "Monthly"; break;
                    case KeyStatsCommonRequest.Frequency.weekly: returnValue = "Weekly"; break;
                    case KeyStatsCommonRequest.Frequency.daily: returnValue = "Daily"; break;
                    case KeyStatsCommonRequest.Frequency.intraDay: returnValue = "Intraday"; break;
                    // Any unlisted frequency is shown as Monthly, so callers always get a non-null
                    // name.
                    default: returnValue = "Monthly"; break;
                }
                return returnValue;
            }

            /// <summary>
            /// When the top chart is resized, it recomputes the axis labels, re-runs the panel
            /// visibility logic and then re-applies a logarithmic scale if one is active.
            /// </summary>
            private void topChart_SizeChanged(object sender, System.EventArgs e)
            {
                CorrectAxesLebels();
                // Calls the visibility handler directly and passes on this event's sender and
                // arguments, so its layout work also runs on resize.
                panelControls_VisibleChanged(sender, e);
                // Both the natural and the base-10 logarithmic scales count as logarithmic here,
                // and GetScale is asked once for each comparison.
                bool isCurrentLogarithmicScale = (GetScale() == DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE ||
                                                 GetScale() == DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmic10);
                // A linear scale gives false, and in that case SetLogScaleBySize changes nothing.
                SetLogScaleBySize(isCurrentLogarithmicScale);
            }
            /// <summary>
            /// When the flag is set, it switches the top chart to linear and then to natural-log
            /// scale, and repaints. The linear step comes before the log scale is set again. A
            /// base-10 scale ends up as natural log.
            /// </summary>
            private void SetLogScaleBySize(bool returnToLogScale)
            {
                // It compares the right axis size to 165. Whichever side it falls on, the steps
                // run in the same order, and when the flag is false the method does nothing.
                if (returnToLogScale && topChart.Axes.Right.IAxisSize <= 165)
                {
                    SetScale(topChart, TypeOfScale.isLinear, true, true);
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, true);
                    topChart.Invalidate();
                }
                else if (returnToLogScale && topChart.Axes.Right.IAxisSize > 165)
                {
                    SetScale(topChart, TypeOfScale.isLinear, true, true);
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, true);
                    topChart.Invalidate();
                }
            }

            /// <summary>
            /// Persists the current view in two steps run in order: the description is built, then
            /// the view state is written, and the method checks neither step's result.
            /// </summary>
            private void SaveToFileCurrentViewState()
            {
                CreateDescription();
                SaveCurrentViewStateToFile();
            }
        }
    }
}
