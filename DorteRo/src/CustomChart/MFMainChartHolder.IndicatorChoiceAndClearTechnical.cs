/*
 * Drives the technical-analysis panel of the main chart holder: it keeps tooltips, parameter boxes
 * and indicator state in step with two indicator combo boxes and two overlay combo boxes, and
 * resets the whole panel. Each indicator combo handler hides its three parameter boxes, resets
 * their limits, and then sets the IndicatorType state, default values, wider limits and visibility
 * for the chosen index. Each handler ends by calling CorrectIndicatorsToolTips, which rebuilds the
 * tooltips for both indicator slots from GetPeriodToolTip and fixed text. CorrectOverlaysToolTips
 * does the same for the two overlay slots. ClearTechnical drops the current technical key and
 * title, empties line15 and puts every combo back on index 0.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using static DorteRo.ContextBase;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
    public partial class MFMainChartHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Rebuilds the tooltips of both indicator slots, first and then second, from the index
        /// selected in each combo. The combo and its three parameter boxes are blanked before the
        /// switch. A tip left from an earlier choice therefore cannot survive. For example,
        /// switching from MACD to RSI would otherwise leave the "slow MA" tip on the second box,
        /// which RSI keeps hidden.
        /// </summary>
        void CorrectIndicatorsToolTips()
        {
            // Base text for any box holding a period length. MACD and PPO add " for the fast MA"
            // or " for the slow MA" to it, so those two boxes get different tips from one source.
            string strToolTips = GetPeriodToolTip();
            toolTip1.SetToolTip(firstIndCB, "");
            toolTip1.SetToolTip(firstIndPrm1, "");
            toolTip1.SetToolTip(firstIndPrm2, "");
            toolTip1.SetToolTip(firstIndPrm3, "");
            // The case numbers match the combo item order used by firstIndCB_SelectedIndexChanged
            // (1 RSI, 2 MACD, ... 11 Williams %R). Reordering the combo items means changing both
            // switches here and both selection handlers.
            switch (firstIndCB.SelectedIndex)
            {
                // RSI takes one period parameter, so only the first box gets a tip.
                case 1:
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips);
                    toolTip1.SetToolTip(firstIndCB, "RSI - Relative Strength Index");
                    break;
                // MACD uses all three boxes: fast period, slow period, and signal-line smoothing.
                case 2:
                    toolTip1.SetToolTip(firstIndCB, "MACD - Moving Average Convergence/Divergence");
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips + " for the fast MA");
                    toolTip1.SetToolTip(firstIndPrm2, strToolTips + " for the slow MA");
                    toolTip1.SetToolTip(firstIndPrm3, "Smoothing for the signal line (nb of period)");
                    break;
                // For PPO the third box is a type flag, not a period. Its tip documents the 0/1
                // codes that the selection handler enforces by limiting that box to 0..1.
                case 3:
                    toolTip1.SetToolTip(firstIndCB, "PPO - Percentage Price Oscillator");
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips + " for the fast MA");
                    toolTip1.SetToolTip(firstIndPrm2, strToolTips + " for the slow MA");
                    toolTip1.SetToolTip(firstIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
                    break;
                case 4:
                    toolTip1.SetToolTip(firstIndCB, "CCI - Commodity Channel Index");
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips);
                    break;
                case 5:
                    toolTip1.SetToolTip(firstIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100");
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips);
                    break;
                // The Ultimate Oscillator uses three bar counts. Its tips replace the shared
                // period text, so all three boxes get their own wording.
                case 6:
                    toolTip1.SetToolTip(firstIndCB, "ULTOSC - Ultimate Oscillator");
                    toolTip1.SetToolTip(firstIndPrm1, "Number of bars for 1rd period");
                    toolTip1.SetToolTip(firstIndPrm2, "Number of bars for 2rd period");
                    toolTip1.SetToolTip(firstIndPrm3, "Number of bars for 3rd period");
                    break;
                case 7:
                    toolTip1.SetToolTip(firstIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA");
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips);
                    break;
                // For STOCHF the three boxes hold the Fast-K period, the Fast-D smoothing, and a
                // 0/1 moving-average type flag, which the handler limits to 0..1.
                case 8:
                    toolTip1.SetToolTip(firstIndCB, "STOCHF - Stochastic Fast");
                    toolTip1.SetToolTip(firstIndPrm1, "Time period for building the Fast-K line");
                    toolTip1.SetToolTip(firstIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
                    toolTip1.SetToolTip(firstIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
                    break;
                case 9:
                    toolTip1.SetToolTip(firstIndCB, "Aroon Indicator");
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips);
                    break;
                case 10:
                    toolTip1.SetToolTip(firstIndCB, "Aroon Oscillator");
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips);
                    break;
                case 11:
                    toolTip1.SetToolTip(firstIndCB, "Williams %R");
                    toolTip1.SetToolTip(firstIndPrm1, strToolTips);
                    break;
                // Index 0 ("none"), and any other index including -1 when nothing is selected,
                // leaves the blank tips set above.
                case 0:
                default:
                    // No additional tips
                    break;
            }
            // The second slot is blanked and rebuilt on its own terms, with the same mapping. A
            // change in either combo therefore refreshes both slots' tips.
            toolTip1.SetToolTip(secondIndCB, "");
            toolTip1.SetToolTip(secondIndPrm1, "");
            toolTip1.SetToolTip(secondIndPrm2, "");
            toolTip1.SetToolTip(secondIndPrm3, "");
            // Same index-to-indicator mapping as the first switch. Index 0 falls into default and
            // keeps the blank tips.
            switch (secondIndCB.SelectedIndex)
            {
                case 1:
                    toolTip1.SetToolTip(secondIndCB, "RSI - Relative Strength Index");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips);
                    break;
                case 2:
                    toolTip1.SetToolTip(secondIndCB, "MACD - Moving Average Convergence/Divergence");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips + " for the fast MA");
                    toolTip1.SetToolTip(secondIndPrm2, strToolTips + " for the slow MA");
                    toolTip1.SetToolTip(secondIndPrm3, "Smoothing for the signal line (nb of period)");
                    break;
                case 3:
                    toolTip1.SetToolTip(secondIndCB, "PPO - Percentage Price Oscillator");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips + " for the fast MA");
                    toolTip1.SetToolTip(secondIndPrm2, strToolTips + " for the slow MA");
                    toolTip1.SetToolTip(secondIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
                    break;
                case 4:
                    toolTip1.SetToolTip(secondIndCB, "CCI - Commodity Channel Index");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips);
                    break;
                case 5:
                    toolTip1.SetToolTip(secondIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100 ");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips);
                    break;
                case 6:
                    toolTip1.SetToolTip(secondIndCB, "ULTOSC - Ultimate Oscillator");
                    toolTip1.SetToolTip(secondIndPrm1, "Number of bars for 1rd period");
                    toolTip1.SetToolTip(secondIndPrm2, "Number of bars for 2rd period");
                    toolTip1.SetToolTip(secondIndPrm3, "Number of bars for 3rd period");
                    break;
                case 7:
                    toolTip1.SetToolTip(secondIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA ");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips);
                    break;
                case 8:
                    toolTip1.SetToolTip(secondIndCB, "STOCHF - Stochastic Fast");
                    toolTip1.SetToolTip(secondIndPrm1, "Time period for building the Fast-K line");
                    toolTip1.SetToolTip(secondIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
                    toolTip1.SetToolTip(secondIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
                    break;
                case 9:
                    toolTip1.SetToolTip(secondIndCB, "Aroon Indicator");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips);
                    break;
                case 10:
                    toolTip1.SetToolTip(secondIndCB, "Aroon Oscillator");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips);
                    break;
                case 11:
                    toolTip1.SetToolTip(secondIndCB, "Williams %R");
                    toolTip1.SetToolTip(secondIndPrm1, strToolTips);
                    break;
                default:
                    // No additional tips
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the tooltips for both overlay slots, using the same blank-then-set pattern as
        /// the indicator tips. The overlay index order here is 1 SMA, 2 EMA, 3 Bollinger, 4 linear
        /// regression, 5 Hilbert trend line, 6 Parabolic SAR. The method only sets tips; it does
        /// not change the visibility or limits of the overlay parameter boxes.
        /// </summary>
        void CorrectOverlaysToolTips()
        {
            string strToolTips = GetPeriodToolTip();
            toolTip1.SetToolTip(firstOverlayCB, "");
            toolTip1.SetToolTip(firstOvrPrm1, "");
            toolTip1.SetToolTip(firstOvrPrm2, "");
            toolTip1.SetToolTip(firstOvrPrm3, "");
            // Tips are set only for the boxes each overlay uses. Boxes it does not use keep the
            // empty tip assigned just above.
            switch (firstOverlayCB.SelectedIndex)
            {
                case 1:
                    toolTip1.SetToolTip(firstOverlayCB, "Simple Moving Average");
                    toolTip1.SetToolTip(firstOvrPrm1, strToolTips);
                    break;
                case 2:
                    toolTip1.SetToolTip(firstOverlayCB, "Exponential Moving Average");
                    toolTip1.SetToolTip(firstOvrPrm1, strToolTips);
                    break;
                // Bollinger uses all three boxes: period, standard-deviation multiplier, and a 0/1
                // moving-average type.
                case 3:
                    toolTip1.SetToolTip(firstOverlayCB, "Bollinger Band");
                    toolTip1.SetToolTip(firstOvrPrm1, strToolTips);
                    toolTip1.SetToolTip(firstOvrPrm2, "Standard Deviation multiplier for upper/lower band");
                    toolTip1.SetToolTip(firstOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
                    break;
                case 4:
                    toolTip1.SetToolTip(firstOverlayCB, "Linear Regression");
                    toolTip1.SetToolTip(firstOvrPrm1, strToolTips);
                    break;
                // The Hilbert trend line gets a combo tip only. None of its parameter boxes
                // receive text.
                case 5:
                    toolTip1.SetToolTip(firstOverlayCB, "Hilbert Trend Line");
                    break;
                // Parabolic SAR uses two boxes, for the acceleration-factor maximum and the step.
                // Neither takes the shared period text.
                case 6:
                    toolTip1.SetToolTip(firstOverlayCB, "Parabolic SAR");
                    toolTip1.SetToolTip(firstOvrPrm1, "Maximum value of Acceleration Factor");
                    toolTip1.SetToolTip(firstOvrPrm2, "Acceleration Factor used up to the Maximum value");
                    break;
                case 0:
                default:
                    // No additional tips
                    break;
            }
            toolTip1.SetToolTip(secondOverlayCB, "");
            toolTip1.SetToolTip(secondOvrPrm1, "");
            toolTip1.SetToolTip(secondOvrPrm2, "");
            toolTip1.SetToolTip(secondOvrPrm3, "");
            // Second overlay slot, same mapping and same blanking as the first.
            switch (secondOverlayCB.SelectedIndex)
            {
                case 1:
                    toolTip1.SetToolTip(secondOverlayCB, "Simple Moving Average");
                    toolTip1.SetToolTip(secondOvrPrm1, strToolTips);
                    break;
                case 2:
                    toolTip1.SetToolTip(secondOverlayCB, "Exponential Moving Average");
                    toolTip1.SetToolTip(secondOvrPrm1, strToolTips);
                    break;
                case 3:
                    toolTip1.SetToolTip(secondOverlayCB, "Bollinger Band");
                    toolTip1.SetToolTip(secondOvrPrm1, strToolTips);
                    toolTip1.SetToolTip(secondOvrPrm2, "Standard Deviation multiplier for upper/lower band");
                    toolTip1.SetToolTip(secondOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
                    break;
                case 4:
                    toolTip1.SetToolTip(secondOverlayCB, "Linear Regression");
                    toolTip1.SetToolTip(secondOvrPrm1, strToolTips);
                    break;
                case 5:
                    toolTip1.SetToolTip(secondOverlayCB, "Hilbert Trend Line");
                    break;
                case 6:
                    toolTip1.SetToolTip(secondOverlayCB, "Parabolic SAR");
                    toolTip1.SetToolTip(secondOvrPrm1, "Maximum value of Acceleration Factor");
                    toolTip1.SetToolTip(secondOvrPrm2, "Acceleration Factor used up to the Maximum value");
                    break;
                case 0:
                default:
                    // No additional tips
                    break;
            }
        }

        /// <summary>
        /// Returns the shared period tooltip text. It is a single constant string, and every caller
        /// appends to it or uses it unchanged.
        /// </summary>
        string GetPeriodToolTip()
        {
            string ret = null;
            ret = "Number of period (days)";
            return ret;
        }

        /// <summary>
        /// Configures the first indicator's three parameter boxes for the chosen combo index and
        /// records the choice in firstIndState. It hides all boxes and resets their limits to
        /// 0..365 with whole-number steps. Each case then sets the values, wider limits and
        /// visibility its indicator needs. NumericUpDown clamps or rejects values outside
        /// Minimum..Maximum, so the reset limits are what allow the defaults below to be assigned.
        /// </summary>
        private void firstIndCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Everything starts hidden. Each case then shows only the boxes its indicator reads,
            // so boxes left over from a three-parameter indicator do not stay on screen.
            this.firstIndPrm1.Visible = false;
            this.firstIndPrm2.Visible = false;
            this.firstIndPrm3.Visible = false;

            this.firstIndPrm1.DecimalPlaces = 0;
            // Lowering Maximum back to 365 clamps any larger value left by a previous choice. For
            // example, a MACD period of 5000 becomes 365 here. The case then assigns its own
            // default over it.
            this.firstIndPrm1.Maximum = 365;
            this.firstIndPrm1.Minimum = 0;
            this.firstIndPrm1.Increment = 1;

            this.firstIndPrm2.DecimalPlaces = 0;
            this.firstIndPrm2.Maximum = 365;
            this.firstIndPrm2.Minimum = 0;
            this.firstIndPrm2.Increment = 1;

            this.firstIndPrm3.DecimalPlaces = 0;
            this.firstIndPrm3.Maximum = 365;
            this.firstIndPrm3.Minimum = 0;
            this.firstIndPrm3.Increment = 1;

            switch (firstIndCB.SelectedIndex)
            {
                // With "none" all three values are zeroed and every box stays hidden.
                case 0: //is none
                    firstIndState = IndicatorType.indNone;
                    firstIndPrm1.Value = 0;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    break;
                // Single-parameter indicators set only the first box, default 14 for RSI. The
                // unused boxes are zeroed while hidden, so they carry no stale numbers.
                case 1: //RSI
                    firstIndState = IndicatorType.indRSI;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // Value 12 is assigned while the range is still 0..365. Raising Minimum to 1 and
                // Maximum to 10000 afterwards keeps it valid. The same holds for 26 and 9 on the
                // other two boxes.
                case 2: //MACD
                    firstIndState = IndicatorType.indMACD;
                    firstIndPrm1.Value = 12;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 26;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 9;
                    firstIndPrm3.Minimum = 1;
                    firstIndPrm3.Maximum = 10000;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                // PPO defaults to 14 and 26 in this first slot. The third box is limited to 0..1,
                // matching the Simple/Exponential codes shown in its tooltip.
                case 3: //PPO
                    firstIndState = IndicatorType.indPPO;
                    firstIndPrm1.Value = 14;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 26;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 0;
                    firstIndPrm3.Minimum = 0;
                    firstIndPrm3.Maximum = 1;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                case 4: //CCI
                    firstIndState = IndicatorType.indCCI;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // ROC defaults to a 10-period look-back, the only single-box default here other
                // than 14 and TRIX's 30.
                case 5: //ROC
                    firstIndState = IndicatorType.indROC;
                    firstIndPrm1.Value = 10;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // The Ultimate Oscillator defaults to 7/14/28 bars. All three values fit inside
                // the reset 0..365 range before the limits widen to 1..10000.
                case 6: //ULTOSC
                    firstIndState = IndicatorType.indULTOSC;
                    firstIndPrm1.Value = 7;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 14;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 28;
                    firstIndPrm3.Minimum = 1;
                    firstIndPrm3.Maximum = 10000;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                // Here Minimum is raised to 2 before Value is set. The default 30 lies inside
                // 2..10000, so the order does not clamp it.
                case 7: //TRIX
                    firstIndState = IndicatorType.indTRIX;
                    firstIndPrm1.Minimum = 2;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm1.Value = 30;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // STOCHF defaults to a Fast-K period of 14 and a Fast-D smoothing of 3. The third
                // box is the 0/1 moving-average type flag, limited to 0..1.
                case 8: //STOCHF
                    firstIndState = IndicatorType.indSTOCHF;
                    firstIndPrm1.Value = 14;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 3;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 0;
                    firstIndPrm3.Minimum = 0;
                    firstIndPrm3.Maximum = 1;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                case 9: //AROON
                    firstIndState = IndicatorType.indAROON;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 10: //AROONOSC
                    firstIndState = IndicatorType.indAROONOSC;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 11: //WilliamsR
                    firstIndState = IndicatorType.indWilliamsR;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // Any unlisted index, including -1 when the selection is cleared, records indNone.
                // Values are left as they are, and the boxes stay hidden.
                default:
                    firstIndState = IndicatorType.indNone;
                    break;
            }
            // Refreshes the tooltips for both indicator slots, so the new selection and its boxes
            // show matching help text.
            CorrectIndicatorsToolTips();
        }

        /// <summary>
        /// Mirror of firstIndCB_SelectedIndexChanged for the second slot, writing secondIndState
        /// and the secondIndPrm boxes. It follows the same hide, reset-limits, then per-case order,
        /// so the same clamping and range rules apply.
        /// </summary>
        private void secondIndCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.secondIndPrm1.Visible = false;
            this.secondIndPrm2.Visible = false;
            this.secondIndPrm3.Visible = false;

            this.secondIndPrm1.DecimalPlaces = 0;
            this.secondIndPrm1.Maximum = 365;
            this.secondIndPrm1.Minimum = 0;
            this.secondIndPrm1.Increment = 1;

            this.secondIndPrm2.DecimalPlaces = 0;
            this.secondIndPrm2.Maximum = 365;
            this.secondIndPrm2.Minimum = 0;
            this.secondIndPrm2.Increment = 1;

            this.secondIndPrm3.DecimalPlaces = 0;
            this.secondIndPrm3.Maximum = 365;
            this.secondIndPrm3.Minimum = 0;
            this.secondIndPrm3.Increment = 1;

            switch (secondIndCB.SelectedIndex)
            {
                case 0: //is none
                    secondIndState = IndicatorType.indNone;
                    secondIndPrm1.Value = 0;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    break;
                case 1: //RSI
                    secondIndState = IndicatorType.indRSI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 2: //MACD
                    secondIndState = IndicatorType.indMACD;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 9;
                    secondIndPrm3.Minimum = 1;
                    secondIndPrm3.Maximum = 10000;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                // In this slot PPO's fast period defaults to 12, where the first slot uses 14. The
                // slow period (26) and the 0..1 type flag match the first slot.
                case 3: //PPO
                    secondIndState = IndicatorType.indPPO;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 0;
                    secondIndPrm3.Minimum = 0;
                    secondIndPrm3.Maximum = 1;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 4: //CCI
                    secondIndState = IndicatorType.indCCI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 5: //ROC
                    secondIndState = IndicatorType.indROC;
                    secondIndPrm1.Value = 10;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 6: //ULTOSC
                    secondIndState = IndicatorType.indULTOSC;
                    secondIndPrm1.Value = 7;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 14;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 28;
                    secondIndPrm3.Minimum = 1;
                    secondIndPrm3.Maximum = 10000;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                // As in the first slot, Minimum 2 is set before the default 30, which then falls
                // inside the range.
                case 7: //TRIX
                    secondIndState = IndicatorType.indTRIX;
                    secondIndPrm1.Minimum = 2;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm1.Value = 30;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 8: //STOCHF
                    secondIndState = IndicatorType.indSTOCHF;
                    secondIndPrm1.Value = 14;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 3;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 0;
                    secondIndPrm3.Minimum = 0;
                    secondIndPrm3.Maximum = 1;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 9: //AROON
                    secondIndState = IndicatorType.indAROON;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 10: //AROONOSC
                    secondIndState = IndicatorType.indAROONOSC;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 11: //WilliamsR
                    secondIndState = IndicatorType.indWilliamsR;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // An unlisted or cleared index records indNone and leaves the boxes hidden.
                default:
                    secondIndState = IndicatorType.indNone;
                    break;
            }
            // Rebuilds the tips for both slots, not only the second.
            CorrectIndicatorsToolTips();
        }

        /// <summary>
        /// The Clear button passes true to ClearAll. All reset work happens there.
        /// </summary>
        private void buttonClear_Click(object sender, System.EventArgs e)
        {
            ClearAll(true);
        }

        /// <summary>
        /// Resets the technical panel to its empty state. It forgets the current technical key and
        /// title, calls InitAllTechAndInd, empties and deactivates line15, and returns all four
        /// combos to "none".
        /// </summary>
        protected override void ClearTechnical()
        {
            // Nulling the key and title here, before the controls are reset, means no current
            // technical selection exists while the combo changes below are handled.
            currentTechnicalMainKey = null;
            currentTechnicalTitle = null;
            InitAllTechAndInd();
            // Clearing the points and setting Active to false together leave line15 empty and not
            // drawn.
            line15.Clear();
            line15.Active = false;
            firstOverlayCB.SelectedIndex = 0;
            secondOverlayCB.SelectedIndex = 0;
            // Setting SelectedIndex to 0 raises SelectedIndexChanged only when the index actually
            // changes. When firstIndCB_SelectedIndexChanged is attached to that event, it zeroes
            // and hides the parameter boxes and sets the state to indNone. The same applies to the
            // second combo and its handler.
            firstIndCB.SelectedIndex = 0;
            secondIndCB.SelectedIndex = 0;
            volumeCheckBox.Checked = false;
            // The update button reads "Add" again, and the clear-all button is disabled, since no
            // technical item is loaded after the reset.
            updateButton.Text = "Add";
            ClearAllButtonFromTech.Enabled = false;
        }
    }
}
