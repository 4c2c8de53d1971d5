/*
 * Keeps the overlay and indicator parameter inputs of the chart holder in step with the chosen
 * overlay or indicator. Each selection handler first hides all three parameter inputs of its slot
 * and puts them back to a whole-number 0..365 range, then a switch on the selected index sets the
 * slot's overlay or indicator state field and applies that choice's defaults, bounds and
 * visibility. Each handler ends by rebuilding the tooltips of both slots of its kind. Those
 * tooltips take their period wording from the shared `frequency` field, so the same choice reads
 * as days, weeks or months depending on the chart's frequency.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;

using static DorteRo.ContextBase;
using DorteRo.commonManagement;
using DorteRo.BaseControls;


namespace DorteRo.CustomChart {
	public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl {        
		/// <summary>
		/// Runs when the first overlay combo changes; it updates `firstOverlayState` and the three
		/// first-overlay parameter inputs to match the new selection.
		/// </summary>
		private void firstOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e) {
			//First overlay----------------------------------------------
			System.Int32 firstOverlayIndex = firstOverlayCB.SelectedIndex;
			// Every input starts hidden, so each case only has to show the inputs its overlay
			// uses; the rest stay hidden.
			firstOvrPrm1.Visible = false;
			firstOvrPrm2.Visible = false;
			firstOvrPrm3.Visible = false;

			// Bounds and precision go back to integer 0..365 before the switch, so a case starts
			// from the same baseline whatever was picked before; for example, going from SAR (two
			// decimals, 0..1) to SMA removes the fractional setup.
			firstOvrPrm1.DecimalPlaces = 0;
			firstOvrPrm1.Maximum = 365;
			firstOvrPrm1.Minimum = 0M;
			firstOvrPrm1.Increment = 1M;

			firstOvrPrm2.DecimalPlaces = 0;
			firstOvrPrm2.Maximum = 365;
			firstOvrPrm2.Minimum = 0M;
			firstOvrPrm2.Increment = 1M;

			firstOvrPrm3.DecimalPlaces = 0;
			firstOvrPrm3.Maximum = 365;
			firstOvrPrm3.Minimum = 0M;
			firstOvrPrm3.Increment = 1M;

			// Each combo index maps to one OverlayType; the cases assume the combo lists its items
			// in this order.
			switch (firstOverlayIndex) {
				// Index 0 means no overlay, and all three values are zeroed so stale parameters
				// don't carry over.
				case 0 : 
					firstOverlayState = OverlayType.ovNone;
					firstOvrPrm1.Value = 0;
					firstOvrPrm2.Value = 0;
					firstOvrPrm3.Value = 0;
					break;
				case 1 : 
					firstOverlayState = OverlayType.ovSMA;
					// SMA and EMA allow a period of up to 730, while Linear Regression keeps the
					// baseline limit of 365.
					firstOvrPrm1.Maximum = 730;
					firstOvrPrm1.Value = 30;
					firstOvrPrm2.Value = 0;
					firstOvrPrm3.Value = 0;
					firstOvrPrm1.Visible = true;
					break;
				case 2 : 
					firstOverlayState = OverlayType.ovEMA;
					firstOvrPrm1.Maximum = 730;
					firstOvrPrm1.Value = 30;
					firstOvrPrm2.Value = 0;
					firstOvrPrm3.Value = 0;
					firstOvrPrm1.Visible = true;
					break;
				case 3 : 
					// Bollinger Band uses a period of 20 and a multiplier of 1 in the two visible
					// inputs.
					firstOverlayState = OverlayType.ovBollingerBand;
					firstOvrPrm1.Value = 20;
                    firstOvrPrm2.Value = 1;
					firstOvrPrm3.Value = 1;
					// The third input is limited to 0..1 and set to 1 but stays hidden; its
					// tooltip describes it as the moving-average type (0 simple, 1 exponential).
					firstOvrPrm3.Minimum = 0M;
					firstOvrPrm3.Maximum = 1M;
					
					firstOvrPrm1.Visible = true;
					firstOvrPrm2.Visible = true;
					firstOvrPrm3.Visible = false;
					break;
				case 4 : 
					firstOverlayState = OverlayType.ovLinRegr;
					firstOvrPrm1.Value = 30;
					firstOvrPrm2.Value = 0;
					firstOvrPrm3.Value = 0;
					firstOvrPrm1.Visible = true;
					break;
				// The Hilbert trend line sets only the state: all inputs stay hidden and keep
				// whatever values they already held.
				case 5 :  //HTTrend
					firstOverlayState = OverlayType.ovHTTrendLine;
					break;
				case 6 : 
					firstOverlayState = OverlayType.ovSAR;
					// SAR needs fractional inputs, so the first two switch to two decimals, a 0..1
					// range and steps of 0.01.
					firstOvrPrm1.DecimalPlaces = 2;
					firstOvrPrm1.Maximum = (Decimal)1.0;
					firstOvrPrm1.Minimum = (Decimal)0.0;
					firstOvrPrm1.Increment = (Decimal)0.01;

					firstOvrPrm2.DecimalPlaces = 2;
					firstOvrPrm2.Maximum = (Decimal)1.0;
					firstOvrPrm2.Minimum = (Decimal)0.0;
					firstOvrPrm2.Increment = (Decimal)0.01;

					// The values are set after the new bounds, so 0.2 and 0.02 fall inside the
					// 0..1 range instead of being measured against the baseline settings.
					firstOvrPrm1.Value = (Decimal)0.2;
					firstOvrPrm2.Value = (Decimal)0.02;
					firstOvrPrm3.Value = 0;

					firstOvrPrm1.Visible = true;
					firstOvrPrm2.Visible = true;
					break;
				// Any other index, including -1 when nothing is selected, counts as no overlay,
				// but the values are not zeroed as they are in case 0.
				default : 
					firstOverlayState = OverlayType.ovNone;
					break;				
			} //end switch

			// Called after the state and inputs are settled, so the tooltips match the current
			// selection.
			CorrectOverlaysToolTips();		
		} //End of firstOverlayCB_SelectedIndexChanged

		/// <summary>
		/// Mirrors the first-overlay handler for the second slot, writing `secondOverlayState` and
		/// the second-overlay inputs with the same defaults.
		/// </summary>
		private void secondOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e) {			
			//Second overlay----------------------------------------------------
			System.Int32 secondOverlayIndex = secondOverlayCB.SelectedIndex;
			secondOvrPrm1.Visible = false;
			secondOvrPrm2.Visible = false;
			secondOvrPrm3.Visible = false;

			secondOvrPrm1.DecimalPlaces = 0;
			secondOvrPrm1.Maximum = 365;
			secondOvrPrm1.Minimum = 0M;
			secondOvrPrm1.Increment = 1M;

			secondOvrPrm2.DecimalPlaces = 0;
			secondOvrPrm2.Maximum = 365;
			secondOvrPrm2.Minimum = 0M;
			secondOvrPrm2.Increment = 1M;

			secondOvrPrm3.DecimalPlaces = 0;
			secondOvrPrm3.Maximum = 365;
			secondOvrPrm3.Minimum = 0M;
			secondOvrPrm3.Increment = 1M;

			switch (secondOverlayIndex) {
				case 0:
					secondOverlayState = OverlayType.ovNone;
					secondOvrPrm1.Value = 0;
					secondOvrPrm2.Value = 0;
					secondOvrPrm3.Value = 0;
					break;
				case 1: 
					secondOverlayState = OverlayType.ovSMA;
					secondOvrPrm1.Maximum = 730;
					secondOvrPrm1.Value = 30;
					secondOvrPrm2.Value = 0;
					secondOvrPrm3.Value = 0;
					secondOvrPrm1.Visible = true;
					break;
				case 2: 
					secondOverlayState = OverlayType.ovEMA;
					secondOvrPrm1.Maximum = 730;
					secondOvrPrm1.Value = 30;
					secondOvrPrm2.Value = 0;
					secondOvrPrm3.Value = 0;
					secondOvrPrm1.Visible = true;
					break;
				case 3: 
					secondOverlayState = OverlayType.ovBollingerBand;
					secondOvrPrm1.Value = 20;
                    secondOvrPrm2.Value = 1;
                    // Only in this slot does the Bollinger multiplier's precision depend on
                    // `CommonFunctions.existNewPoint`: two decimals when it is set, whole numbers
                    // otherwise. The baseline reset above already sets zero decimals on each call.
                    if (CommonFunctions.existNewPoint) {
                        secondOvrPrm2.DecimalPlaces = 2;
                    }
                    else {
                        secondOvrPrm2.DecimalPlaces = 0;
                    }
					secondOvrPrm3.Value = 1;
					secondOvrPrm3.Minimum = 0M;
					secondOvrPrm3.Maximum = 1M;
					
					secondOvrPrm1.Visible = true;
					secondOvrPrm2.Visible = true;
					secondOvrPrm3.Visible = false;
					break;
				case 4: 
					secondOverlayState = OverlayType.ovLinRegr;
					secondOvrPrm1.Value = 30;
					secondOvrPrm2.Value = 0;
					secondOvrPrm3.Value = 0;
					secondOvrPrm1.Visible = true;
					break;
				case 5:  //HTTrend
					secondOverlayState = OverlayType.ovHTTrendLine;
					break;
				case 6: 
					secondOverlayState = OverlayType.ovSAR;
					secondOvrPrm1.DecimalPlaces = 2;
					secondOvrPrm1.Maximum = (Decimal)1.0;
					secondOvrPrm1.Minimum = (Decimal)0.0;
					secondOvrPrm1.Increment = (Decimal)0.01;

					secondOvrPrm2.DecimalPlaces = 2;
					secondOvrPrm2.Maximum = (Decimal)1.0; 
					secondOvrPrm2.Minimum = (Decimal)0.0;
					secondOvrPrm2.Increment = (Decimal)0.01;

					secondOvrPrm1.Value = (Decimal)0.2;
					secondOvrPrm2.Value = (Decimal)0.02;
					secondOvrPrm3.Value = 0;

					secondOvrPrm1.Visible = true;
					secondOvrPrm2.Visible = true;
					break;
				default: 
					secondOverlayState = OverlayType.ovNone;
					break;				
			} //end switch

			CorrectOverlaysToolTips();
		} //End of secondOverlayCB_SelectedIndexChanged

		/// <summary>
		/// Rebuilds the tooltips of both indicator combos and their parameter inputs from the
		/// current selections, so calling it after either slot changes refreshes both.
		/// </summary>
		private void CorrectIndicatorsToolTips() {
			// The period text is computed once and reused for every period-type input in both
			// slots.
			string periodToolTip = GetPeriodToolTip();

			//Set empty "" first, because otherwise they won't dissappear if working indicator is not selected: 			
			toolTip1.SetToolTip(this.firstIndCB, "");
			toolTip1.SetToolTip(this.firstIndPrm1, "");
			toolTip1.SetToolTip(this.firstIndPrm2, "");
			toolTip1.SetToolTip(this.firstIndPrm3, "");
			
			// The tooltip indices match the ones the indicator handler maps to IndicatorType, so
			// each tooltip describes the parameter that index actually uses.
			int indexFirst = firstIndCB.SelectedIndex;
			switch (indexFirst) {
				case 1:
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					toolTip1.SetToolTip(this.firstIndCB, "RSI - Relative Strength Index");
					break;
				case 2:
					toolTip1.SetToolTip(this.firstIndCB, "MACD - Moving Average Convergence/Divergence");
					// The fast and slow inputs get the period text plus a suffix; with a weekly
					// frequency the first input reads "Number of period (weeks) for the fast MA".
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip + " for the fast MA");
					toolTip1.SetToolTip(this.firstIndPrm2, periodToolTip + " for the slow MA");
					toolTip1.SetToolTip(this.firstIndPrm3, "Smoothing for the signal line (nb of period)");
					break;
				case 3:
					toolTip1.SetToolTip(this.firstIndCB, "PPO - Percentage Price Oscillator");
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip + " for the fast MA");
					toolTip1.SetToolTip(this.firstIndPrm2, periodToolTip + " for the slow MA");
					// For PPO the third input is a 0/1 switch rather than a period, which matches
					// the 0..1 range the handler gives it.
					toolTip1.SetToolTip(this.firstIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
					break;
				case 4:
					toolTip1.SetToolTip(this.firstIndCB, "CCI - Commodity Channel Index");
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 5:
					toolTip1.SetToolTip(this.firstIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100");
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 6:
					toolTip1.SetToolTip(this.firstIndCB, "ULTOSC - Ultimate Oscillator");
					toolTip1.SetToolTip(this.firstIndPrm1, "Number of bars for 1rd period");
					toolTip1.SetToolTip(this.firstIndPrm2, "Number of bars for 2rd period");
					toolTip1.SetToolTip(this.firstIndPrm3, "Number of bars for 3rd period");
					break;
				case 7:
					toolTip1.SetToolTip(this.firstIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA");
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 8:
					toolTip1.SetToolTip(this.firstIndCB, "STOCHF - Stochastic Fast");
					toolTip1.SetToolTip(this.firstIndPrm1, "Time period for building the Fast-K line");
					toolTip1.SetToolTip(this.firstIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
					toolTip1.SetToolTip(this.firstIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;
				case 9:
					toolTip1.SetToolTip(this.firstIndCB, "Aroon Indicator");
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 10:
					toolTip1.SetToolTip(this.firstIndCB, "Aroon Oscillator");
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 11:
					toolTip1.SetToolTip(this.firstIndCB, "Williams %R");
					toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				// PMI sets only the combo tooltip, since its handler shows no parameter inputs.
				case 12:
					toolTip1.SetToolTip(this.firstIndCB, "PMI - Price Momentum Index");
					break;
				// Index 0, -1 or any unlisted index leaves all four tooltips empty after the reset
				// above.
				default:
					break;
			} //end switch index


			//Set empty "" first, because otherwise they won't dissappear if working indicator is not selected: 			
			toolTip1.SetToolTip(this.secondIndCB, "");
			toolTip1.SetToolTip(this.secondIndPrm1, "");
			toolTip1.SetToolTip(this.secondIndPrm2, "");
			toolTip1.SetToolTip(this.secondIndPrm3, "");

			// The second slot repeats the same mapping on its own controls; its tooltips are
			// cleared first for the same reason as the first slot's.
			int indexSecond = secondIndCB.SelectedIndex;
			switch (indexSecond) {
				case 1:
					toolTip1.SetToolTip(this.secondIndCB, "RSI - Relative Strength Index");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 2:
					toolTip1.SetToolTip(this.secondIndCB, "MACD - Moving Average Convergence/Divergence");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip + " for the fast MA");
					toolTip1.SetToolTip(this.secondIndPrm2, periodToolTip + " for the slow MA");
					toolTip1.SetToolTip(this.secondIndPrm3, "Smoothing for the signal line (nb of period)");
					break;
				case 3:
					toolTip1.SetToolTip(this.secondIndCB, "PPO - Percentage Price Oscillator");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip + " for the fast MA");
					toolTip1.SetToolTip(this.secondIndPrm2, periodToolTip + " for the slow MA");
					toolTip1.SetToolTip(this.secondIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
					break;
				case 4:
					toolTip1.SetToolTip(this.secondIndCB, "CCI - Commodity Channel Index");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 5:
					toolTip1.SetToolTip(this.secondIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100 ");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 6:
					toolTip1.SetToolTip(this.secondIndCB, "ULTOSC - Ultimate Oscillator");
					toolTip1.SetToolTip(this.secondIndPrm1, "Number of bars for 1rd period");
					toolTip1.SetToolTip(this.secondIndPrm2, "Number of bars for 2rd period");
					toolTip1.SetToolTip(this.secondIndPrm3, "Number of bars for 3rd period");
					break;
				case 7:
					toolTip1.SetToolTip(this.secondIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA ");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 8:
					toolTip1.SetToolTip(this.secondIndCB, "STOCHF - Stochastic Fast");
					toolTip1.SetToolTip(this.secondIndPrm1, "Time period for building the Fast-K line");
					toolTip1.SetToolTip(this.secondIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
					toolTip1.SetToolTip(this.secondIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;
				case 9:
					toolTip1.SetToolTip(this.secondIndCB, "Aroon Indicator");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 10:
					toolTip1.SetToolTip(this.secondIndCB, "Aroon Oscillator");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 11:
					toolTip1.SetToolTip(this.secondIndCB, "Williams %R");
					toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 12:
					toolTip1.SetToolTip(this.secondIndCB, "PMI - Price Momentum Index");
					break;
				default:
					break;
			} //end switch index
		}


		/// <summary>
		/// Rebuilds the overlay tooltips for both slots; both overlay handlers call it, so changing
		/// one overlay also refreshes the other slot's tooltips.
		/// </summary>
		private void CorrectOverlaysToolTips() {
			string periodToolTip = GetPeriodToolTip();

			//Set empty first, because otherwise they won't dissappear if working indicator is not selected: 			
			toolTip1.SetToolTip(this.firstOverlayCB, "");
			toolTip1.SetToolTip(this.firstOvrPrm1, "");
			toolTip1.SetToolTip(this.firstOvrPrm2, "");
			toolTip1.SetToolTip(this.firstOvrPrm3, "");

			// The indices follow the same order as the overlay handlers' switch.
			int indexFirst = firstOverlayCB.SelectedIndex;
			switch (indexFirst) {
				case 1:
					toolTip1.SetToolTip(this.firstOverlayCB, "Simple Moving Average");
					toolTip1.SetToolTip(this.firstOvrPrm1, periodToolTip);
					break;
				case 2:
					toolTip1.SetToolTip(this.firstOverlayCB, "Exponential Moving Average");
					toolTip1.SetToolTip(this.firstOvrPrm1, periodToolTip);
					break;
				case 3:
					toolTip1.SetToolTip(this.firstOverlayCB, "Bollinger Band");
					toolTip1.SetToolTip(this.firstOvrPrm1, periodToolTip);
					// The Bollinger tooltips also cover the hidden third input, which only matters
					// if that input is made visible.
					toolTip1.SetToolTip(this.firstOvrPrm2, "Standard Deviation multiplier for upper/lower band");
					toolTip1.SetToolTip(this.firstOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
					break;
				case 4:
					toolTip1.SetToolTip(this.firstOverlayCB, "Linear Regression");
					toolTip1.SetToolTip(this.firstOvrPrm1, periodToolTip);
					break;
				case 5:
					toolTip1.SetToolTip(this.firstOverlayCB, "Hilbert Trend Line");
					break;
				// Both SAR inputs are acceleration factors, not periods, so neither gets the
				// period text.
				case 6:
					toolTip1.SetToolTip(this.firstOverlayCB, "Parabolic SAR");
					toolTip1.SetToolTip(this.firstOvrPrm1, "Maximum value of Acceleration Factor");
					toolTip1.SetToolTip(this.firstOvrPrm2, "Acceleration Factor used up to the Maximum value");
					break;
				// No overlay or an unknown index leaves the cleared, empty tooltips.
				default:
					break;
			} //end switch firstOverlayCB.SelectedIndex


			//Set empty first, because otherwise they won't dissappear if working indicator is not selected: 			
			toolTip1.SetToolTip(this.secondOverlayCB, "");
			toolTip1.SetToolTip(this.secondOvrPrm1, "");
			toolTip1.SetToolTip(this.secondOvrPrm2, "");
			toolTip1.SetToolTip(this.secondOvrPrm3, "");

			// The second overlay slot uses the same mapping on its own controls after clearing
			// them.
			int indexSecond = secondOverlayCB.SelectedIndex;
			switch (indexSecond) {
				case 1:
					toolTip1.SetToolTip(this.secondOverlayCB, "Simple Moving Average");
					toolTip1.SetToolTip(this.secondOvrPrm1, periodToolTip);
					break;
				case 2:
					toolTip1.SetToolTip(this.secondOverlayCB, "Exponential Moving Average");
					toolTip1.SetToolTip(this.secondOvrPrm1, periodToolTip);
					break;
				case 3:
					toolTip1.SetToolTip(this.secondOverlayCB, "Bollinger Band");
					toolTip1.SetToolTip(this.secondOvrPrm1, periodToolTip);
					toolTip1.SetToolTip(this.secondOvrPrm2, "Standard Deviation multiplier for upper/lower band");
					toolTip1.SetToolTip(this.secondOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
					break;
				case 4:
					toolTip1.SetToolTip(this.secondOverlayCB, "Linear Regression");
					toolTip1.SetToolTip(this.secondOvrPrm1, periodToolTip);
					break;
				case 5:
					toolTip1.SetToolTip(this.secondOverlayCB, "Hilbert Trend Line");
					break;
				case 6:
					toolTip1.SetToolTip(this.secondOverlayCB, "Parabolic SAR");
					toolTip1.SetToolTip(this.secondOvrPrm1, "Maximum value of Acceleration Factor");
					toolTip1.SetToolTip(this.secondOvrPrm2, "Acceleration Factor used up to the Maximum value");
					break;
				default:
					break;
			} //end switch secondOverlayCB.SelectedIndex
		}

		/// <summary>
		/// Maps the holder's `frequency` field to the unit shown in period tooltips; monthly,
		/// weekly and daily each get their own wording.
		/// </summary>
		private string GetPeriodToolTip() {
			string result = null;

			switch (frequency) {
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
					result = "Number of period (months)";
					break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
					result = "Number of period (weeks)";
					break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily :
					result = "Number of period (days)";
					break;
				// Any frequency without a case here, intraDay included, is worded in months.
				default:
					result = "Number of period (months)";
					break;				
			} //end switch

			return result;
		} //End of GetPeriodToolTip function
		
		/// <summary>
		/// Turns the `frequency` field into a display name; unlike GetPeriodToolTip it has its own
		/// case for intraDay.
		/// </summary>
		private string GetFrequencyName() {
			string result = null;

			switch (frequency) {
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
					result = "Monthly";
					break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
					result = "Weekly";
					break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily :
					result = "Daily";
					break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay :
					result = "Intraday";
					break;
				// Any unlisted frequency gets the name "Monthly", the same fallback
				// GetPeriodToolTip uses.
				default:
					result = "Monthly";
					break;
			} //end switch

			return result;
		} //End of GetFrequencyName function


		/// <summary>
		/// Runs when the first indicator combo changes; it sets `firstIndState` and sets up the
		/// three first-indicator inputs, following the same hide, reset, then switch pattern as the
		/// overlay handlers.
		/// </summary>
		private void firstIndCB_SelectedIndexChanged(object sender, System.EventArgs e) {
			System.Int32 firstIndIndex = firstIndCB.SelectedIndex;

			//First indicator---------------------------------------------
			firstIndPrm1.Visible = false;
			firstIndPrm2.Visible = false;
			firstIndPrm3.Visible = false;

			// The integer 0..365 baseline is restored before the switch so bounds widened by MACD,
			// ULTOSC and similar cases (up to 10000) do not carry into a simpler indicator.
			firstIndPrm1.DecimalPlaces = 0;
			firstIndPrm1.Maximum = 365;
			firstIndPrm1.Minimum = 0M;
			firstIndPrm1.Increment = 1M;

			firstIndPrm2.DecimalPlaces = 0;
			firstIndPrm2.Maximum = 365;
			firstIndPrm2.Minimum = 0M;
			firstIndPrm2.Increment = 1M;

			firstIndPrm3.DecimalPlaces = 0;
			firstIndPrm3.Maximum = 365;
			firstIndPrm3.Minimum = 0M;
			firstIndPrm3.Increment = 1M;

			// Indices 0 to 12 map to IndicatorType values in the same order
			// CorrectIndicatorsToolTips expects.
			switch (firstIndIndex) {
				case 0 : 
					firstIndState = IndicatorType.indNone;
					firstIndPrm1.Value = 0;
					firstIndPrm2.Value = 0;
					firstIndPrm3.Value = 0;
					break;
				case 1 : 
					firstIndState = IndicatorType.indRSI;
					firstIndPrm1.Value = 14;

					firstIndPrm2.Value = 0;
					firstIndPrm3.Value = 0;

					firstIndPrm1.Visible = true;
					break;
				case 2 : //MACD - Moving Average Convergence/Divergence
					firstIndState = IndicatorType.indMACD;
					firstIndPrm1.Value = 12;
					// MACD uses the usual 12/26/9 fast, slow and signal defaults, each with a
					// range of 1..10000 so none can be zero.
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
				case 3 : //PPO - Percentage Price Oscillator
					firstIndState = IndicatorType.indPPO;
					firstIndPrm1.Value = 14;
					firstIndPrm1.Minimum = 1;
					firstIndPrm1.Maximum = 10000;

					firstIndPrm2.Value = 26;
					firstIndPrm2.DecimalPlaces = 0;
					firstIndPrm2.Minimum = 1;
					firstIndPrm2.Maximum = 10000;

					// The third PPO input is a moving-average type switch limited to 0..1; 0
					// selects a simple average, as its tooltip explains.
					firstIndPrm3.Value = 0;
					firstIndPrm3.Minimum = 0;
					firstIndPrm3.Maximum = 1;

					firstIndPrm1.Visible = true;
					firstIndPrm2.Visible = true;
					firstIndPrm3.Visible = true;
					break;
				case 4 : //CCI - Commodity Channel Index
					firstIndState = IndicatorType.indCCI;
					firstIndPrm1.Value = 14;
					firstIndPrm2.Value = 0;
					firstIndPrm3.Value = 0;
					firstIndPrm1.Visible = true;
					break;
				case 5 : //ROC - Rate of change : ((price/prevPrice)-1)*100
					firstIndState = IndicatorType.indROC;
					firstIndPrm1.Value = 10;
					firstIndPrm2.Value = 0;
					firstIndPrm3.Value = 0;
					firstIndPrm1.Visible = true;
					break;
				case 6 : //ULTOSC - Ultimate Oscillator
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
				case 7 : 
					firstIndState = IndicatorType.indTRIX;
					// TRIX raises the minimum period to 2 before setting the default of 30.
					firstIndPrm1.Minimum = 2;
					firstIndPrm1.Maximum = 10000;
					firstIndPrm1.Value = 30;
					
					firstIndPrm2.Value = 0;
					firstIndPrm3.Value = 0;
					firstIndPrm1.Visible = true;
					break;
				case 8 : //STOCHF - Stochastic Fast
					firstIndState = IndicatorType.indSTOCHF;
					firstIndPrm1.Value = 14;
					firstIndPrm1.Minimum = 1;
					firstIndPrm1.Maximum = 10000;

					firstIndPrm2.Value = 3;
					firstIndPrm2.DecimalPlaces = 0;
					firstIndPrm2.Minimum = 1;
					firstIndPrm2.Maximum = 10000;

					// As with PPO, the third Stochastic Fast input is a 0/1 moving-average type
					// for the Fast-D line, while the second defaults to 3 smoothing periods.
					firstIndPrm3.Value = 0;
					firstIndPrm3.Minimum = 0;
					firstIndPrm3.Maximum = 1;
					
					firstIndPrm1.Visible = true;
					firstIndPrm2.Visible = true;
					firstIndPrm3.Visible = true;
					break;
				case 9 : //AROON Indicator
					firstIndState = IndicatorType.indAROON;
					firstIndPrm1.Value = 14;
					firstIndPrm2.Value = 0;
					firstIndPrm3.Value = 0;

					firstIndPrm1.Visible = true;
					break;
				case 10 : //AROON Oscillator
					firstIndState = IndicatorType.indAROONOSC;
					firstIndPrm1.Value = 14;
					firstIndPrm2.Value = 0;
					firstIndPrm3.Value = 0;

					firstIndPrm1.Visible = true;
					break;
				case 11 : //Williams R
					firstIndState = IndicatorType.indWilliamsR;
					firstIndPrm1.Value = 14;
					firstIndPrm2.Value = 0;
					firstIndPrm3.Value = 0;

					firstIndPrm1.Visible = true;
					break;
				// PMI changes only the state; its inputs stay hidden and keep their previous
				// values.
				case 12 : //PMI
					firstIndState = IndicatorType.indPMI;
					break;
				// Any other index, such as -1 with no selection, falls back to no indicator
				// without zeroing the inputs.
				default:
					firstIndState = IndicatorType.indNone;
					break;
			} //end switch
						
			// Refreshes the tooltips for both indicator slots now that this slot's state and
			// inputs have been updated.
			CorrectIndicatorsToolTips();
		} //End of firstIndCB_SelectedIndexChanged()
	} //End of CustomChartIAFundamentalHistoryHolder class
} //End of namespace
