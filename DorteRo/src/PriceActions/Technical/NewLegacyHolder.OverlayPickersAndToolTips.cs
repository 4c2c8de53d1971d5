/*
 * Handles the two overlay pickers of the technical chart holder. When the user picks an overlay in
 * either combo box, its handler stores the matching overlay type in that slot's state field. It
 * then resets the slot's three parameter spinners to hidden whole numbers from 0 to 365 and
 * applies the chosen overlay's defaults, ranges and visibility. Each handler ends by rebuilding
 * the overlay tooltips; like the indicator tooltip routine, that rebuild clears every tooltip
 * first and then fills in texts for the current selection. The period wording in those texts comes
 * from the current frequency, and a resize of the top chart re-runs axis label correction and the
 * panel visibility handler.
 */
#region usings
using System;
using System.Windows.Forms;

using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
#endregion usings

namespace DorteRo.PriceActions.Technical
{
    public partial class NewLegacyHolder : BaseControls.BaseHolderControl
    {

        #region event methods

        /// <summary>
        /// Works in two passes: first every spinner of the first slot is put back to a common
        /// baseline, then the switch applies the chosen overlay's values. The baseline is needed
        /// because a previous Parabolic SAR choice leaves the spinners limited to 0..1. Without the
        /// reset, choosing SMA next would assign 30 above a Maximum of 1, and NumericUpDown rejects
        /// a Value outside its Minimum..Maximum range with an ArgumentOutOfRangeException.
        /// </summary>
        private void firstOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Hide all three first, so only the spinners that a case turns back on stay visible.
            firstOvrPrm1.Visible = false;
            firstOvrPrm2.Visible = false;
            firstOvrPrm3.Visible = false;

            // Ranges are set before any Value below, so each default is checked against the fresh
            // 0..365 range and not against limits left by the last overlay.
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

            // The case numbers must match the order of the combo box items and the case numbers in
            // CorrectOverlaysToolTips, or the state, the defaults and the tooltips will describe
            // different overlays.
            switch (firstOverlayCB.SelectedIndex)
            {
                // With no overlay, all three values go to 0 and no spinner is shown.
                case 0:     // none
                    firstOverlayState = ContextBase.OverlayType.ovNone;
                    firstOvrPrm1.Value = 0;
                    firstOvrPrm2.Value = 0;
                    firstOvrPrm3.Value = 0;
                    break;
                // SMA takes a single period, 30 by default; the other two values are zeroed and
                // stay hidden.
                case 1:     // SMA
                    firstOverlayState = ContextBase.OverlayType.ovSMA;
                    firstOvrPrm1.Value = 30;
                    firstOvrPrm2.Value = 0;
                    firstOvrPrm3.Value = 0;
                    firstOvrPrm1.Visible = true;
                    break;
                case 2:     // EMA
                    firstOverlayState = ContextBase.OverlayType.ovEMA;
                    firstOvrPrm1.Value = 30;
                    firstOvrPrm2.Value = 0;
                    firstOvrPrm3.Value = 0;
                    firstOvrPrm1.Visible = true;
                    break;
                // Bollinger uses a period of 20 and a multiplier of 1. The third value is set to 1
                // and its range narrowed to 0..1, but the spinner stays hidden, so the user cannot
                // change it here.
                case 3:     // Bollinger Band
                    firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                    firstOvrPrm1.Value = 20;
                    firstOvrPrm2.Value = 1;
                    firstOvrPrm3.Value = 1;     // MA Type
                    // Narrowing the range after setting Value is valid here because 1 already lies
                    // inside 0..1.
                    firstOvrPrm3.Minimum = 0;
                    firstOvrPrm3.Maximum = 1;
                    firstOvrPrm1.Visible = true;
                    firstOvrPrm2.Visible = true;
                    firstOvrPrm3.Visible = false;
                    break;
                case 4:     // Linear Regr
                    firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                    firstOvrPrm1.Value = 30;
                    firstOvrPrm2.Value = 0;
                    firstOvrPrm3.Value = 0;
                    firstOvrPrm1.Visible = true;
                    break;
                // Hilbert Trendline takes no parameters: all three spinners stay hidden, and their
                // values are not touched, so they keep whatever the previous overlay left.
                case 5:     // Hilbert Trendline
                    firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                    break;
                // Parabolic SAR needs fractions. The first two spinners switch to two decimals, a
                // range of 0..1 and steps of 0.01, so the arrows move 0.20 to 0.21 instead of
                // jumping by whole units.
                case 6:     // Parabolic SAR
                    firstOverlayState = ContextBase.OverlayType.ovSAR;
                    firstOvrPrm1.DecimalPlaces = 2;
                    firstOvrPrm1.Maximum = 1;
                    firstOvrPrm1.Minimum = 0;
                    firstOvrPrm1.Increment = 0.01M;

                    firstOvrPrm2.DecimalPlaces = 2;
                    firstOvrPrm2.Maximum = 1;
                    firstOvrPrm2.Minimum = 0;
                    firstOvrPrm2.Increment = 0.01M;

                    // The values are assigned after the range change so that 0.2 and 0.02 fall
                    // inside 0..1. The tooltips describe the first as the maximum acceleration
                    // factor and the second as the factor used up to that maximum.
                    firstOvrPrm1.Value = 0.2M;      // maximum
                    firstOvrPrm2.Value = 0.02M;
                    firstOvrPrm3.Value = 0;         // not used

                    firstOvrPrm1.Visible = true;
                    firstOvrPrm2.Visible = true;
                    break;
                // Any other index, including -1 when nothing is selected, falls back to no
                // overlay. The values stay as they were and every spinner stays hidden.
                default:
                    firstOverlayState = ContextBase.OverlayType.ovNone;
                    break;
            }
            // Tooltips are rebuilt last, so they describe the overlay just chosen rather than the
            // previous one.
            CorrectOverlaysToolTips();
        }

        /// <summary>
        /// Mirrors the first-slot handler for the second overlay slot, with the same reset, case
        /// numbers and defaults. The one difference is the display of the Bollinger multiplier.
        /// </summary>
        private void secondOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            secondOvrPrm1.Visible = false;
            secondOvrPrm2.Visible = false;
            secondOvrPrm3.Visible = false;

            // The same baseline as for the first slot. It also sets the second spinner's
            // DecimalPlaces back to 0, undoing the two decimals that the Bollinger case may have
            // applied earlier.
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

            switch (secondOverlayCB.SelectedIndex)
            {
                case 0:     // none
                    secondOverlayState = ContextBase.OverlayType.ovNone;
                    secondOvrPrm1.Value = 0;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm3.Value = 0;
                    break;
                case 1:     // SMA
                    secondOverlayState = ContextBase.OverlayType.ovSMA;
                    secondOvrPrm1.Value = 30;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm3.Value = 0;
                    secondOvrPrm1.Visible = true;
                    break;
                case 2:     // EMA
                    secondOverlayState = ContextBase.OverlayType.ovEMA;
                    secondOvrPrm1.Value = 30;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm3.Value = 0;
                    secondOvrPrm1.Visible = true;
                    break;
                case 3:     // Bollinger Band
                    secondOverlayState = ContextBase.OverlayType.ovBollingerBand;

                    secondOvrPrm1.Value = 20;
                    secondOvrPrm2.Value = 1;
                    // When CommonFunctions.existNewPoint is set, the multiplier is shown with two
                    // decimals (1.00), otherwise as a whole number (1). The increment stays at 1
                    // from the reset, so the arrows still step by whole units.
                    if (CommonFunctions.existNewPoint)
                    {
                        secondOvrPrm2.DecimalPlaces = 2;
                    }
                    else
                    {
                        secondOvrPrm2.DecimalPlaces = 0;
                    }

                    // As in the first slot, the moving-average type is fixed at 1 within 0..1 and
                    // its spinner is kept hidden.
                    secondOvrPrm3.Value = 1;    // MA Type
                    secondOvrPrm3.Minimum = 0;
                    secondOvrPrm3.Maximum = 1;
                    secondOvrPrm1.Visible = true;
                    secondOvrPrm2.Visible = true;
                    secondOvrPrm3.Visible = false;
                    break;
                case 4:     // Linear Regr
                    secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                    secondOvrPrm1.Value = 30;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm3.Value = 0;
                    secondOvrPrm1.Visible = true;
                    break;
                case 5:     // Hilbert Trendline
                    secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                    break;
                // Same fractional setup as in the first slot: two decimals, a range of 0..1 and
                // steps of 0.01 for the first two spinners, then 0.2 and 0.02 as defaults.
                case 6:     // Parabolic SAR
                    secondOverlayState = ContextBase.OverlayType.ovSAR;

                    secondOvrPrm1.DecimalPlaces = 2;
                    secondOvrPrm1.Maximum = 1;
                    secondOvrPrm1.Minimum = 0;
                    secondOvrPrm1.Increment = 0.01M;

                    secondOvrPrm2.DecimalPlaces = 2;
                    secondOvrPrm2.Maximum = 1;
                    secondOvrPrm2.Minimum = 0;
                    secondOvrPrm2.Increment = 0.01M;

                    secondOvrPrm1.Value = 0.2M;     // maximum
                    secondOvrPrm2.Value = 0.02M;
                    secondOvrPrm3.Value = 0;        // not used

                    secondOvrPrm1.Visible = true;
                    secondOvrPrm2.Visible = true;
                    break;
                // Any other index, including -1 when nothing is selected, falls back to no overlay
                // and leaves every spinner hidden.
                default:
                    secondOverlayState = ContextBase.OverlayType.ovNone;
                    break;
            }
            // Rebuilds the tooltips of both slots, because CorrectOverlaysToolTips always handles
            // the first and second overlay together.
            CorrectOverlaysToolTips();
        }

        /// <summary>
        /// Builds the tooltips of both indicator pickers and their three parameter spinners from
        /// the current selections. Each slot is cleared first and then filled by index. Index 0, -1
        /// and any index above 12 leave every tooltip of that slot empty.
        /// </summary>
        private void CorrectIndicatorsToolTips()
        {
            // The period wording is computed once and shared by both slots, so both show the same
            // unit, e.g. "Number of period (weeks)" for weekly data.
            string prmTypeStr = GetPeriodToolTip();
            // Clearing first matters because most cases set only some of the four tooltips.
            // Switching from MACD, which sets all three spinner tips, to RSI would otherwise leave
            // the old texts on the second and third spinners.
            toolTip1.SetToolTip(firstIndCB, "");
            toolTip1.SetToolTip(firstIndPrm1, "");
            toolTip1.SetToolTip(firstIndPrm2, "");
            toolTip1.SetToolTip(firstIndPrm3, "");
            int indx = firstIndCB.SelectedIndex;
			switch (indx)
            {
                case 1:
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr);
                    toolTip1.SetToolTip(firstIndCB, "RSI - Relative Strength Index");
                    break;
                case 2:
                    toolTip1.SetToolTip(firstIndCB, "MACD - Moving Average Convergence/Divergence");
                    // The unit text gets a suffix naming the moving average, e.g. for daily data
                    // "Number of period (days) for the fast MA".
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr + " for the fast MA");
                    toolTip1.SetToolTip(firstIndPrm2, prmTypeStr + " for the slow MA");
                    toolTip1.SetToolTip(firstIndPrm3, "Smoothing for the signal line (nb of period)");
                    break;

                case 3:
                    toolTip1.SetToolTip(firstIndCB, "PPO - Percentage Price Oscillator");
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr + " for the fast MA");
                    toolTip1.SetToolTip(firstIndPrm2, prmTypeStr + " for the slow MA");
                    // For PPO the third spinner holds the moving-average type, 0 or 1, not a
                    // period, so its tooltip has no unit text.
                    toolTip1.SetToolTip(firstIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
                    break;
                case 4:
                    toolTip1.SetToolTip(firstIndCB, "CCI - Commodity Channel Index");
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr);
                    break;
                case 5:
                    toolTip1.SetToolTip(firstIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100");
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr);
                    break;
                case 6:
                    toolTip1.SetToolTip(firstIndCB, "ULTOSC - Ultimate Oscillator");
					// The Ultimate Oscillator tips are fixed texts that do not change with the
					// frequency.
					toolTip1.SetToolTip(firstIndPrm1, "Number of bars for 1rd period");
					toolTip1.SetToolTip(firstIndPrm2, "Number of bars for 2rd period");
					toolTip1.SetToolTip(firstIndPrm3, "Number of bars for 3rd period");
					break;
				case 7:
                    toolTip1.SetToolTip(firstIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA");
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr);
					break;
				case 8:
                    toolTip1.SetToolTip(firstIndCB, "STOCHF - Stochastic Fast");
                    // The Stochastic Fast tips are also fixed, so they read the same at every
                    // frequency.
                    toolTip1.SetToolTip(firstIndPrm1, "Time period for building the Fast-K line");
					toolTip1.SetToolTip(firstIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
					toolTip1.SetToolTip(firstIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;
				case 9:   // AROON
                    toolTip1.SetToolTip(firstIndCB, "Aroon Indicator");
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr);
					break;
				case 10:   // AROONOSC
                    toolTip1.SetToolTip(firstIndCB, "Aroon Oscillator");
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr);
					break;
				case 11:   // WILLR   WilliamsR
                    toolTip1.SetToolTip(firstIndCB, "Williams %R");
                    toolTip1.SetToolTip(firstIndPrm1, prmTypeStr);
					break;
				// PMI sets only the combo box tooltip; its spinners keep the empty texts from the
				// clearing step.
				case 12:   // PMI
                    toolTip1.SetToolTip(firstIndCB, "PMI - Price Momentum Index");
					break;
				default:
					break;
			}

            // The second slot is cleared separately so that the first slot's tips are left as just
            // set.
            toolTip1.SetToolTip(secondIndCB, "");
            toolTip1.SetToolTip(secondIndPrm1, "");
            toolTip1.SetToolTip(secondIndPrm2, "");
            toolTip1.SetToolTip(secondIndPrm3, "");

            // The second slot reuses the same index mapping and texts as the first, so adding an
            // indicator means extending both switches.
            indx = secondIndCB.SelectedIndex;
            switch (indx)
            {
                case 1:
                    toolTip1.SetToolTip(secondIndCB, "RSI - Relative Strength Index");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr);
                    break;
                case 2:
                    toolTip1.SetToolTip(secondIndCB, "MACD - Moving Average Convergence/Divergence");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr + " for the fast MA");
                    toolTip1.SetToolTip(secondIndPrm2, prmTypeStr + " for the slow MA");
                    toolTip1.SetToolTip(secondIndPrm3, "Smoothing for the signal line (nb of period)");
                    break;

                case 3:
                    toolTip1.SetToolTip(secondIndCB, "PPO - Percentage Price Oscillator");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr + " for the fast MA");
                    toolTip1.SetToolTip(secondIndPrm2, prmTypeStr + " for the slow MA");
                    toolTip1.SetToolTip(secondIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
                    break;
                case 4:
                    toolTip1.SetToolTip(secondIndCB, "CCI - Commodity Channel Index");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr);
                    break;
                case 5:
                    toolTip1.SetToolTip(secondIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100 ");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr);
                    break;
                case 6:
                    toolTip1.SetToolTip(secondIndCB, "ULTOSC - Ultimate Oscillator");
					toolTip1.SetToolTip(secondIndPrm1, "Number of bars for 1rd period");
					toolTip1.SetToolTip(secondIndPrm2, "Number of bars for 2rd period");
					toolTip1.SetToolTip(secondIndPrm3, "Number of bars for 3rd period");
					break;
				case 7:
                    toolTip1.SetToolTip(secondIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA ");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr);
					break;
				case 8:
                    toolTip1.SetToolTip(secondIndCB, "STOCHF - Stochastic Fast");
                    toolTip1.SetToolTip(secondIndPrm1, "Time period for building the Fast-K line");
					toolTip1.SetToolTip(secondIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
					toolTip1.SetToolTip(secondIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;
				case 9:   // AROON
                    toolTip1.SetToolTip(secondIndCB, "Aroon Indicator");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr);
					break;
				case 10:   // AROONOSC
                    toolTip1.SetToolTip(secondIndCB, "Aroon Oscillator");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr);
					break;
				case 11:   // WILLR   WilliamsR
                    toolTip1.SetToolTip(secondIndCB, "Williams %R");
                    toolTip1.SetToolTip(secondIndPrm1, prmTypeStr);
					break;
				case 12:   // PMI
                    toolTip1.SetToolTip(secondIndCB, "PMI - Price Momentum Index");
					break;
				default:
					break;
			}	
		}		

        /// <summary>
        /// Same clear-then-fill pattern for the two overlay slots. The case numbers follow the
        /// overlay handlers' switches, so a tooltip is set only where the handler shows a spinner,
        /// with one exception: the hidden Bollinger type spinner.
        /// </summary>
        private void CorrectOverlaysToolTips()
        {
            string prmTypeStr = GetPeriodToolTip();
            // Clearing first removes, for example, the second-spinner tip left by Bollinger or
            // Parabolic SAR when the user switches to a single-parameter overlay such as SMA.
            toolTip1.SetToolTip(firstOverlayCB, "");
            toolTip1.SetToolTip(firstOvrPrm1, "");
            toolTip1.SetToolTip(firstOvrPrm2, "");
            toolTip1.SetToolTip(firstOvrPrm3, "");
            int indx = firstOverlayCB.SelectedIndex;
            switch (indx)
            {
                case 1:
                    toolTip1.SetToolTip(firstOverlayCB, "Simple Moving Average");
                    toolTip1.SetToolTip(firstOvrPrm1, prmTypeStr);
                    break;

                case 2:
                    toolTip1.SetToolTip(firstOverlayCB, "Exponential Moving Average");
                    toolTip1.SetToolTip(firstOvrPrm1, prmTypeStr);
                    break;

                // The third tooltip is assigned even though both handlers keep that spinner hidden
                // for Bollinger, so it shows only if other code makes the spinner visible.
                case 3:
                    toolTip1.SetToolTip(firstOverlayCB, "Bollinger Band");
                    toolTip1.SetToolTip(firstOvrPrm1, prmTypeStr);
                    toolTip1.SetToolTip(firstOvrPrm2, "Standard Deviation multiplier for upper/lower band");
                    toolTip1.SetToolTip(firstOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
                    break;
                case 4:
                    toolTip1.SetToolTip(firstOverlayCB, "Linear Regression");
                    toolTip1.SetToolTip(firstOvrPrm1, prmTypeStr);
                    break;
                // Hilbert Trend Line gets only a combo box tooltip, matching its handler, which
                // shows no spinner.
                case 5:
                    toolTip1.SetToolTip(firstOverlayCB, "Hilbert Trend Line");
                    break;
                // The Parabolic SAR spinner tips are fixed texts and do not use the period
                // wording, since these values are acceleration factors in 0..1 and not bar counts.
                case 6:
                    toolTip1.SetToolTip(firstOverlayCB, "Parabolic SAR");
                    toolTip1.SetToolTip(firstOvrPrm1, "Maximum value of Acceleration Factor");
                    toolTip1.SetToolTip(firstOvrPrm2, "Acceleration Factor used up to the Maximum value");
                    break;
                default:
                    break;
            }

            // The second slot is cleared on its own, after the first slot's switch has finished.
            toolTip1.SetToolTip(secondOverlayCB, "");
            toolTip1.SetToolTip(secondOvrPrm1, "");
            toolTip1.SetToolTip(secondOvrPrm2, "");
            toolTip1.SetToolTip(secondOvrPrm3, "");

            indx = secondOverlayCB.SelectedIndex;
            switch (indx)
            {
                case 1:
                    toolTip1.SetToolTip(secondOverlayCB, "Simple Moving Average");
                    toolTip1.SetToolTip(secondOvrPrm1, prmTypeStr);
                    break;
                case 2:
                    toolTip1.SetToolTip(secondOverlayCB, "Exponential Moving Average");
                    toolTip1.SetToolTip(secondOvrPrm1, prmTypeStr);
                    break;
                case 3:
                    toolTip1.SetToolTip(secondOverlayCB, "Bollinger Band");
                    toolTip1.SetToolTip(secondOvrPrm1, prmTypeStr);
                    toolTip1.SetToolTip(secondOvrPrm2, "Standard Deviation multiplier for upper/lower band");
                    toolTip1.SetToolTip(secondOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
                    break;
                case 4:
                    toolTip1.SetToolTip(secondOverlayCB, "Linear Regression");
                    toolTip1.SetToolTip(secondOvrPrm1, prmTypeStr);
                    break;
                case 5:
                    toolTip1.SetToolTip(secondOverlayCB, "Hilbert Trend Line");
                    break;
                case 6:
                    toolTip1.SetToolTip(secondOverlayCB, "Parabolic SAR");
                    toolTip1.SetToolTip(secondOvrPrm1, "Maximum value of Acceleration Factor");
                    toolTip1.SetToolTip(secondOvrPrm2, "Acceleration Factor used up to the Maximum value");
                    break;
                default:
                    break;
            }	
        }

        /// <summary>
        /// Maps the holder's frequency field to the unit label used in the parameter tooltips.
        /// Every branch assigns a string, so the initial null is never returned.
        /// </summary>
        private string GetPeriodToolTip()
        {
            string retVal = null;

            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    retVal = "Number of period (months)";
                    break;

                case KeyStatsCommonRequest.Frequency.weekly:
                    retVal = "Number of period (weeks)";
                    break;
 
                case KeyStatsCommonRequest.Frequency.daily:
                    retVal = "Number of period (days)";
                    break;

                // Intraday periods are labelled as momentums, not as a unit of time.
                case KeyStatsCommonRequest.Frequency.intraDay:
                    retVal = "Number of period (momentums)";
                    break;

                // Any other frequency value falls back to the monthly wording, the same text as
                // the monthly case.
                default:
                    retVal = "Number of period (months)";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Maps the same frequency field to a display name, using the same branches as
        /// GetPeriodToolTip, so the two stay consistent when a frequency is added to both.
        /// </summary>
        private string GetFrequencyName()
        {
            string retVal = null;

            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    retVal = "Monthly";
                    break;

                case KeyStatsCommonRequest.Frequency.weekly:
                    retVal = "Weekly";
                    break;

                case KeyStatsCommonRequest.Frequency.daily:
                    retVal = "Daily";
                    break;

                case KeyStatsCommonRequest.Frequency.intraDay:
                    retVal = "Intraday";
                    break;

                // As in GetPeriodToolTip, an unlisted frequency falls back to "Monthly", so the
                // method never returns null.
                default:
                    retVal = "Monthly";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// After the top chart is resized, it re-runs CorrectAxesLebels and then calls
        /// panelControls_VisibleChanged. The chart's own sender and event arguments are passed on,
        /// so that handler receives the chart as sender, not the panel.
        /// </summary>
        private void topChart_SizeChanged(object sender, System.EventArgs e)
        {
            CorrectAxesLebels();
            panelControls_VisibleChanged(sender, e);
        }

        #endregion event methods
	}
}
