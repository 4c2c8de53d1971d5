/*
 * Reacts to the user picking a chart overlay or a technical indicator from combo boxes, and keeps
 * the state fields, parameter spinners and tooltips in step with that choice. Each selection
 * handler follows the same path. First it hides its three NumericUpDown spinners and resets them
 * to whole numbers from 0 to 365 in steps of 1. Then, by selected index, it records the chosen
 * overlay or indicator type in a state field, loads default parameter values, widens or narrows
 * ranges where needed, and shows only the spinners that choice uses. Last it rebuilds the tooltips
 * for both the first and second combo of that kind, with period wording taken from the frequency
 * field.
 */
namespace DorteRo.CustomChart
{
	using System;
	using System.Windows.Forms;
	using DorteRo.BaseControls;
	using DorteRo.commonManagement;
	using DorteRo.KeyStats.KeyStatsCommon;

	public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
	{
		/// <summary>
		/// Handles a change of the first overlay choice. The state goes into firstOverlayState, and
		/// default parameters go into firstOvrPrm1..3.
		/// </summary>
		private void firstOverlayCB_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The reset must run before any Value is assigned, because NumericUpDown throws
			// ArgumentOutOfRangeException for a value outside Minimum..Maximum. For example, after
			// Parabolic SAR the Maximum is 1, so switching to SMA and setting Value to 30 would
			// fail unless Maximum first goes back to 365.
			this.firstOvrPrm1.Visible = false;
			this.firstOvrPrm2.Visible = false;
			this.firstOvrPrm3.Visible = false;
			this.firstOvrPrm1.DecimalPlaces = 0;
			this.firstOvrPrm1.Maximum = new decimal(365);
			this.firstOvrPrm1.Minimum = decimal.Zero;
			this.firstOvrPrm1.Increment = decimal.One;
			this.firstOvrPrm2.DecimalPlaces = 0;
			this.firstOvrPrm2.Maximum = new decimal(365);
			this.firstOvrPrm2.Minimum = decimal.Zero;
			this.firstOvrPrm2.Increment = decimal.One;
			this.firstOvrPrm3.DecimalPlaces = 0;
			this.firstOvrPrm3.Maximum = new decimal(365);
			this.firstOvrPrm3.Minimum = decimal.Zero;
			this.firstOvrPrm3.Increment = decimal.One;
			// Indices map to 0 none, 1 SMA, 2 EMA, 3 Bollinger Band, 4 linear regression, 5
			// Hilbert trend line and 6 Parabolic SAR. Any other index, including -1 when nothing
			// is selected, falls to the default branch. That branch stores ovNone and leaves the
			// spinner values untouched.
			int selectedIndex = this.firstOverlayCB.SelectedIndex;
			switch (selectedIndex)
			{
				case 0:
					// For "none", every spinner value is zeroed and all three stay hidden from the
					// reset above.
					this.firstOverlayState = ContextBase.OverlayType.ovNone;
					this.firstOvrPrm1.Value = decimal.Zero;
					this.firstOvrPrm2.Value = decimal.Zero;
					this.firstOvrPrm3.Value = decimal.Zero;
					break;
				case 1:
					this.firstOverlayState = ContextBase.OverlayType.ovSMA;
					// A single period parameter with a default of 30 is visible. The unused second
					// and third values are zeroed.
					this.firstOvrPrm1.Value = new decimal(30);
					this.firstOvrPrm2.Value = decimal.Zero;
					this.firstOvrPrm3.Value = decimal.Zero;
					this.firstOvrPrm1.Visible = true;
					break;
				case 2:
					this.firstOverlayState = ContextBase.OverlayType.ovEMA;
					this.firstOvrPrm1.Value = new decimal(30);
					this.firstOvrPrm2.Value = decimal.Zero;
					this.firstOvrPrm3.Value = decimal.Zero;
					this.firstOvrPrm1.Visible = true;
					break;
				case 3:
					this.firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
					// The defaults are a period of 20 and a multiplier of 1. The third spinner is
					// limited to 0..1 and set to 1 but kept hidden. Its tooltip describes it as
					// the moving-average type (0 simple, 1 exponential), so this fixes it at
					// exponential without the user seeing it.
					this.firstOvrPrm1.Value = new decimal(20);
					this.firstOvrPrm2.Value = decimal.One;
					this.firstOvrPrm3.Value = decimal.One;
					this.firstOvrPrm3.Minimum = decimal.Zero;
					this.firstOvrPrm3.Maximum = decimal.One;
					this.firstOvrPrm1.Visible = true;
					this.firstOvrPrm2.Visible = true;
					this.firstOvrPrm3.Visible = false;
					break;
				case 4:
					this.firstOverlayState = ContextBase.OverlayType.ovLinRegr;
					this.firstOvrPrm1.Value = new decimal(30);
					this.firstOvrPrm2.Value = decimal.Zero;
					this.firstOvrPrm3.Value = decimal.Zero;
					this.firstOvrPrm1.Visible = true;
					break;
				case 5:
					// Only the state changes here. No values are assigned and all spinners stay
					// hidden, so they keep whatever values they held from the previous choice.
					this.firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
					break;
				case 6:
					this.firstOverlayState = ContextBase.OverlayType.ovSAR;
					// SAR needs fractional inputs, so spinners 1 and 2 become two-decimal fields
					// limited to 0..1.
					this.firstOvrPrm1.DecimalPlaces = 2;
					this.firstOvrPrm1.Maximum = decimal.One;
					this.firstOvrPrm1.Minimum = decimal.Zero;
					// The decimal constructor takes (lo, mid, hi, isNegative, scale), so (1, 0, 0,
					// false, 2) is 1 × 10^-2 = 0.01, the step size.
					this.firstOvrPrm1.Increment = new decimal(1, 0, 0, false, 2);
					this.firstOvrPrm2.DecimalPlaces = 2;
					this.firstOvrPrm2.Maximum = decimal.One;
					this.firstOvrPrm2.Minimum = decimal.Zero;
					this.firstOvrPrm2.Increment = new decimal(1, 0, 0, false, 2);
					// Traced the same way, (2, 0, 0, false, 1) is 0.2 and (2, 0, 0, false, 2) is
					// 0.02. They go into spinner 1, the maximum acceleration factor, and spinner
					// 2, the acceleration factor, as the tooltips name them.
					this.firstOvrPrm1.Value = new decimal(2, 0, 0, false, 1);
					this.firstOvrPrm2.Value = new decimal(2, 0, 0, false, 2);
					this.firstOvrPrm3.Value = decimal.Zero;
					this.firstOvrPrm1.Visible = true;
					this.firstOvrPrm2.Visible = true;
					break;
				default:
					this.firstOverlayState = ContextBase.OverlayType.ovNone;
					break;
			}
			// Called after the switch so the tooltips describe the newly selected index. It also
			// rewrites the second overlay's tooltips from that combo's current index.
			this.CorrectOverlaysToolTips();
		}

		/// <summary>
		/// Does the same as the first overlay handler, but for secondOverlayCB. The state goes into
		/// secondOverlayState and the parameters into secondOvrPrm1..3.
		/// </summary>
		private void secondOverlayCB_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.secondOvrPrm1.Visible = false;
			this.secondOvrPrm2.Visible = false;
			this.secondOvrPrm3.Visible = false;
			this.secondOvrPrm1.DecimalPlaces = 0;
			this.secondOvrPrm1.Maximum = new decimal(365);
			this.secondOvrPrm1.Minimum = decimal.Zero;
			this.secondOvrPrm1.Increment = decimal.One;
			this.secondOvrPrm2.DecimalPlaces = 0;
			this.secondOvrPrm2.Maximum = new decimal(365);
			this.secondOvrPrm2.Minimum = decimal.Zero;
			this.secondOvrPrm2.Increment = decimal.One;
			this.secondOvrPrm3.DecimalPlaces = 0;
			this.secondOvrPrm3.Maximum = new decimal(365);
			this.secondOvrPrm3.Minimum = decimal.Zero;
			this.secondOvrPrm3.Increment = decimal.One;
			int selectedIndex = this.secondOverlayCB.SelectedIndex;
			switch (selectedIndex)
			{
				case 0:
					this.secondOverlayState = ContextBase.OverlayType.ovNone;
					this.secondOvrPrm1.Value = decimal.Zero;
					this.secondOvrPrm2.Value = decimal.Zero;
					this.secondOvrPrm3.Value = decimal.Zero;
					break;
				case 1:
					this.secondOverlayState = ContextBase.OverlayType.ovSMA;
					this.secondOvrPrm1.Value = new decimal(30);
					this.secondOvrPrm2.Value = decimal.Zero;
					this.secondOvrPrm3.Value = decimal.Zero;
					this.secondOvrPrm1.Visible = true;
					break;
				case 2:
					this.secondOverlayState = ContextBase.OverlayType.ovEMA;
					this.secondOvrPrm1.Value = new decimal(30);
					this.secondOvrPrm2.Value = decimal.Zero;
					this.secondOvrPrm3.Value = decimal.Zero;
					this.secondOvrPrm1.Visible = true;
					break;
				case 3:
					this.secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
					this.secondOvrPrm1.Value = new decimal(20);
					this.secondOvrPrm2.Value = decimal.One;
					// Only this handler sets the Bollinger multiplier's display precision. When
					// the shared flag CommonFunctions.existNewPoint is set, it shows two decimals,
					// for example 1.00. Its Increment stays at 1 from the reset, so the arrows
					// still move it in whole steps.
					if (CommonFunctions.existNewPoint)
					{
						this.secondOvrPrm2.DecimalPlaces = 2;
					}
					else
					{
						this.secondOvrPrm2.DecimalPlaces = 0;
					}
					this.secondOvrPrm3.Value = decimal.One;
					this.secondOvrPrm3.Minimum = decimal.Zero;
					this.secondOvrPrm3.Maximum = decimal.One;
					this.secondOvrPrm1.Visible = true;
					this.secondOvrPrm2.Visible = true;
					this.secondOvrPrm3.Visible = false;
					break;
				case 4:
					this.secondOverlayState = ContextBase.OverlayType.ovLinRegr;
					this.secondOvrPrm1.Value = new decimal(30);
					this.secondOvrPrm2.Value = decimal.Zero;
					this.secondOvrPrm3.Value = decimal.Zero;
					this.secondOvrPrm1.Visible = true;
					break;
				case 5:
					// As in the first handler, only the state is stored. The hidden spinners keep
					// their previous values.
					this.secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
					break;
				case 6:
					this.secondOverlayState = ContextBase.OverlayType.ovSAR;
					this.secondOvrPrm1.DecimalPlaces = 2;
					this.secondOvrPrm1.Maximum = decimal.One;
					this.secondOvrPrm1.Minimum = decimal.Zero;
					this.secondOvrPrm1.Increment = new decimal(1, 0, 0, false, 2);
					this.secondOvrPrm2.DecimalPlaces = 2;
					this.secondOvrPrm2.Maximum = decimal.One;
					this.secondOvrPrm2.Minimum = decimal.Zero;
					this.secondOvrPrm2.Increment = new decimal(1, 0, 0, false, 2);
					this.secondOvrPrm1.Value = new decimal(2, 0, 0, false, 1);
					this.secondOvrPrm2.Value = new decimal(2, 0, 0, false, 2);
					this.secondOvrPrm3.Value = decimal.Zero;
					this.secondOvrPrm1.Visible = true;
					this.secondOvrPrm2.Visible = true;
					break;
				default:
					this.secondOverlayState = ContextBase.OverlayType.ovNone;
					break;
			}
			// Refreshes the tooltips for both overlay combos, not just the one that changed.
			this.CorrectOverlaysToolTips();
		}

		/// <summary>
		/// Rebuilds the tooltips for both indicator combos and their three spinners each. Every
		/// control is blanked first, and then text is set only for what the current index uses. So
		/// index 0, -1 or an unknown index leaves every tooltip empty. The index cases match those
		/// in firstIndCB_SelectedIndexChanged.
		/// </summary>
		private void CorrectIndicatorsToolTips()
		{
			// Computed once and reused for both combos. It follows the frequency field at call
			// time, so tooltips change wording only when this method runs again.
			string periodToolTip = this.GetPeriodToolTip();
			// Blanking first stops a spinner from keeping a tooltip from an earlier choice that
			// used more parameters. Without it, going from MACD, which labels all three, to RSI,
			// which labels one, would leave stale text on spinners 2 and 3.
			this.toolTip1.SetToolTip(this.firstIndCB, "");
			this.toolTip1.SetToolTip(this.firstIndPrm1, "");
			this.toolTip1.SetToolTip(this.firstIndPrm2, "");
			this.toolTip1.SetToolTip(this.firstIndPrm3, "");
			int selectedIndex = this.firstIndCB.SelectedIndex;
			switch (selectedIndex)
			{
				case 1:
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					this.toolTip1.SetToolTip(this.firstIndCB, "RSI - Relative Strength Index");
					break;
				case 2:
					this.toolTip1.SetToolTip(this.firstIndCB, "MACD - Moving Average Convergence/Divergence");
					// The period text gets a suffix. With daily frequency this reads "Number of
					// period (days) for the fast MA".
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip + " for the fast MA");
					this.toolTip1.SetToolTip(this.firstIndPrm2, periodToolTip + " for the slow MA");
					this.toolTip1.SetToolTip(this.firstIndPrm3, "Smoothing for the signal line (nb of period)");
					break;
				case 3:
					this.toolTip1.SetToolTip(this.firstIndCB, "PPO - Percentage Price Oscillator");
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip + " for the fast MA");
					this.toolTip1.SetToolTip(this.firstIndPrm2, periodToolTip + " for the slow MA");
					// The hint describes a 0/1 flag. This matches the 0..1 range that the
					// selection handler gives this spinner for PPO.
					this.toolTip1.SetToolTip(this.firstIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
					break;
				case 4:
					this.toolTip1.SetToolTip(this.firstIndCB, "CCI - Commodity Channel Index");
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 5:
					this.toolTip1.SetToolTip(this.firstIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100");
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 6:
					this.toolTip1.SetToolTip(this.firstIndCB, "ULTOSC - Ultimate Oscillator");
					this.toolTip1.SetToolTip(this.firstIndPrm1, "Number of bars for 1rd period");
					this.toolTip1.SetToolTip(this.firstIndPrm2, "Number of bars for 2rd period");
					this.toolTip1.SetToolTip(this.firstIndPrm3, "Number of bars for 3rd period");
					break;
				case 7:
					this.toolTip1.SetToolTip(this.firstIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA");
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 8:
					this.toolTip1.SetToolTip(this.firstIndCB, "STOCHF - Stochastic Fast");
					this.toolTip1.SetToolTip(this.firstIndPrm1, "Time period for building the Fast-K line");
					this.toolTip1.SetToolTip(this.firstIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
					this.toolTip1.SetToolTip(this.firstIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;
				case 9:
					this.toolTip1.SetToolTip(this.firstIndCB, "Aroon Indicator");
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 10:
					this.toolTip1.SetToolTip(this.firstIndCB, "Aroon Oscillator");
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 11:
					this.toolTip1.SetToolTip(this.firstIndCB, "Williams %R");
					this.toolTip1.SetToolTip(this.firstIndPrm1, periodToolTip);
					break;
				case 12:
					// PMI gets a name tooltip but no parameter tooltips, matching the handler that
					// shows no spinners for it.
					this.toolTip1.SetToolTip(this.firstIndCB, "PMI - Price Momentum Index");
					break;
			}
			// The second indicator combo is handled with the same index mapping and texts as the
			// first.
			this.toolTip1.SetToolTip(this.secondIndCB, "");
			this.toolTip1.SetToolTip(this.secondIndPrm1, "");
			this.toolTip1.SetToolTip(this.secondIndPrm2, "");
			this.toolTip1.SetToolTip(this.secondIndPrm3, "");
			int selectedIndex2 = this.secondIndCB.SelectedIndex;
			switch (selectedIndex2)
			{
				case 1:
					this.toolTip1.SetToolTip(this.secondIndCB, "RSI - Relative Strength Index");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 2:
					this.toolTip1.SetToolTip(this.secondIndCB, "MACD - Moving Average Convergence/Divergence");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip + " for the fast MA");
					this.toolTip1.SetToolTip(this.secondIndPrm2, periodToolTip + " for the slow MA");
					this.toolTip1.SetToolTip(this.secondIndPrm3, "Smoothing for the signal line (nb of period)");
					break;
				case 3:
					this.toolTip1.SetToolTip(this.secondIndCB, "PPO - Percentage Price Oscillator");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip + " for the fast MA");
					this.toolTip1.SetToolTip(this.secondIndPrm2, periodToolTip + " for the slow MA");
					this.toolTip1.SetToolTip(this.secondIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
					break;
				case 4:
					this.toolTip1.SetToolTip(this.secondIndCB, "CCI - Commodity Channel Index");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 5:
					this.toolTip1.SetToolTip(this.secondIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100 ");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 6:
					this.toolTip1.SetToolTip(this.secondIndCB, "ULTOSC - Ultimate Oscillator");
					this.toolTip1.SetToolTip(this.secondIndPrm1, "Number of bars for 1rd period");
					this.toolTip1.SetToolTip(this.secondIndPrm2, "Number of bars for 2rd period");
					this.toolTip1.SetToolTip(this.secondIndPrm3, "Number of bars for 3rd period");
					break;
				case 7:
					this.toolTip1.SetToolTip(this.secondIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA ");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 8:
					this.toolTip1.SetToolTip(this.secondIndCB, "STOCHF - Stochastic Fast");
					this.toolTip1.SetToolTip(this.secondIndPrm1, "Time period for building the Fast-K line");
					this.toolTip1.SetToolTip(this.secondIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
					this.toolTip1.SetToolTip(this.secondIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;
				case 9:
					this.toolTip1.SetToolTip(this.secondIndCB, "Aroon Indicator");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 10:
					this.toolTip1.SetToolTip(this.secondIndCB, "Aroon Oscillator");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 11:
					this.toolTip1.SetToolTip(this.secondIndCB, "Williams %R");
					this.toolTip1.SetToolTip(this.secondIndPrm1, periodToolTip);
					break;
				case 12:
					this.toolTip1.SetToolTip(this.secondIndCB, "PMI - Price Momentum Index");
					break;
			}
		}

		/// <summary>
		/// Rebuilds the overlay tooltips for both combos. It blanks each control and then fills in
		/// only the entries the current index uses. Index 0 (none) and the default path leave
		/// everything empty.
		/// </summary>
		private void CorrectOverlaysToolTips()
		{
			string periodToolTip = this.GetPeriodToolTip();
			this.toolTip1.SetToolTip(this.firstOverlayCB, "");
			this.toolTip1.SetToolTip(this.firstOvrPrm1, "");
			this.toolTip1.SetToolTip(this.firstOvrPrm2, "");
			this.toolTip1.SetToolTip(this.firstOvrPrm3, "");
			int selectedIndex = this.firstOverlayCB.SelectedIndex;
			switch (selectedIndex)
			{
				case 1:
					this.toolTip1.SetToolTip(this.firstOverlayCB, "Simple Moving Average");
					this.toolTip1.SetToolTip(this.firstOvrPrm1, periodToolTip);
					break;
				case 2:
					this.toolTip1.SetToolTip(this.firstOverlayCB, "Exponential Moving Average");
					this.toolTip1.SetToolTip(this.firstOvrPrm1, periodToolTip);
					break;
				case 3:
					this.toolTip1.SetToolTip(this.firstOverlayCB, "Bollinger Band");
					this.toolTip1.SetToolTip(this.firstOvrPrm1, periodToolTip);
					this.toolTip1.SetToolTip(this.firstOvrPrm2, "Standard Deviation multiplier for upper/lower band");
					// Describes the hidden third Bollinger spinner, which the selection handler
					// fixes at 1.
					this.toolTip1.SetToolTip(this.firstOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
					break;
				case 4:
					this.toolTip1.SetToolTip(this.firstOverlayCB, "Linear Regression");
					this.toolTip1.SetToolTip(this.firstOvrPrm1, periodToolTip);
					break;
				case 5:
					// The Hilbert trend line takes no parameters, so only the combo gets a
					// tooltip.
					this.toolTip1.SetToolTip(this.firstOverlayCB, "Hilbert Trend Line");
					break;
				case 6:
					this.toolTip1.SetToolTip(this.firstOverlayCB, "Parabolic SAR");
					// These labels match the SAR defaults the handler loads: 0.2 in spinner 1 and
					// 0.02 in spinner 2.
					this.toolTip1.SetToolTip(this.firstOvrPrm1, "Maximum value of Acceleration Factor");
					this.toolTip1.SetToolTip(this.firstOvrPrm2, "Acceleration Factor used up to the Maximum value");
					break;
			}
			// The second overlay combo follows the same mapping as the first.
			this.toolTip1.SetToolTip(this.secondOverlayCB, "");
			this.toolTip1.SetToolTip(this.secondOvrPrm1, "");
			this.toolTip1.SetToolTip(this.secondOvrPrm2, "");
			this.toolTip1.SetToolTip(this.secondOvrPrm3, "");
			int selectedIndex2 = this.secondOverlayCB.SelectedIndex;
			switch (selectedIndex2)
			{
				case 1:
					this.toolTip1.SetToolTip(this.secondOverlayCB, "Simple Moving Average");
					this.toolTip1.SetToolTip(this.secondOvrPrm1, periodToolTip);
					break;
				case 2:
					this.toolTip1.SetToolTip(this.secondOverlayCB, "Exponential Moving Average");
					this.toolTip1.SetToolTip(this.secondOvrPrm1, periodToolTip);
					break;
				case 3:
					this.toolTip1.SetToolTip(this.secondOverlayCB, "Bollinger Band");
					this.toolTip1.SetToolTip(this.secondOvrPrm1, periodToolTip);
					this.toolTip1.SetToolTip(this.secondOvrPrm2, "Standard Deviation multiplier for upper/lower band");
					this.toolTip1.SetToolTip(this.secondOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
					break;
				case 4:
					this.toolTip1.SetToolTip(this.secondOverlayCB, "Linear Regression");
					this.toolTip1.SetToolTip(this.secondOvrPrm1, periodToolTip);
					break;
				case 5:
					this.toolTip1.SetToolTip(this.secondOverlayCB, "Hilbert Trend Line");
					break;
				case 6:
					this.toolTip1.SetToolTip(this.secondOverlayCB, "Parabolic SAR");
					this.toolTip1.SetToolTip(this.secondOvrPrm1, "Maximum value of Acceleration Factor");
					this.toolTip1.SetToolTip(this.secondOvrPrm2, "Acceleration Factor used up to the Maximum value");
					break;
			}
		}

		/// <summary>
		/// Maps the frequency field to the unit shown in period tooltips. Monthly, weekly and daily
		/// have their own texts. Any other value, including intraDay, falls back to months.
		/// </summary>
		private string GetPeriodToolTip()
		{
			string result = null;
			switch (this.frequency)
			{
				case KeyStatsCommonRequest.Frequency.monthly:
					result = "Number of period (months)";
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					result = "Number of period (weeks)";
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					result = "Number of period (days)";
					break;
				default:
					result = "Number of period (months)";
					break;
			}
			return result;
		}

		/// <summary>
		/// Turns the frequency field into a display name. Unlike the period tooltip, intraDay has
		/// its own name here, and only unlisted values fall back to "Monthly".
		/// </summary>
		private string GetFrequencyName()
		{
			string result = null;
			switch (this.frequency)
			{
				case KeyStatsCommonRequest.Frequency.monthly:
					result = "Monthly";
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					result = "Weekly";
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					result = "Daily";
					break;
				case KeyStatsCommonRequest.Frequency.intraDay:
					result = "Intraday";
					break;
				default:
					result = "Monthly";
					break;
			}
			return result;
		}

		/// <summary>
		/// Handles a change of the first indicator choice. It resets firstIndPrm1..3 the same way
		/// the overlay handler does, stores the type in firstIndState, and loads each indicator's
		/// defaults. The reset is again needed before assigning values. For example, after TRIX the
		/// Minimum of spinner 1 is 2, and without the reset a zero value for "none" would be
		/// rejected.
		/// </summary>
		private void firstIndCB_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.firstIndPrm1.Visible = false;
			this.firstIndPrm2.Visible = false;
			this.firstIndPrm3.Visible = false;
			this.firstIndPrm1.DecimalPlaces = 0;
			this.firstIndPrm1.Maximum = new decimal(365);
			this.firstIndPrm1.Minimum = decimal.Zero;
			this.firstIndPrm1.Increment = decimal.One;
			this.firstIndPrm2.DecimalPlaces = 0;
			this.firstIndPrm2.Maximum = new decimal(365);
			this.firstIndPrm2.Minimum = decimal.Zero;
			this.firstIndPrm2.Increment = decimal.One;
			this.firstIndPrm3.DecimalPlaces = 0;
			this.firstIndPrm3.Maximum = new decimal(365);
			this.firstIndPrm3.Minimum = decimal.Zero;
			this.firstIndPrm3.Increment = decimal.One;
			// Indices map to 0 none, 1 RSI, 2 MACD, 3 PPO, 4 CCI, 5 ROC, 6 ULTOSC, 7 TRIX, 8
			// STOCHF, 9 Aroon, 10 Aroon oscillator, 11 Williams %R and 12 PMI. Anything else
			// becomes indNone without touching values.
			int selectedIndex = this.firstIndCB.SelectedIndex;
			switch (selectedIndex)
			{
				case 0:
					this.firstIndState = ContextBase.IndicatorType.indNone;
					this.firstIndPrm1.Value = decimal.Zero;
					this.firstIndPrm2.Value = decimal.Zero;
					this.firstIndPrm3.Value = decimal.Zero;
					break;
				case 1:
					this.firstIndState = ContextBase.IndicatorType.indRSI;
					// RSI uses one visible period spinner with a default of 14.
					this.firstIndPrm1.Value = new decimal(14);
					this.firstIndPrm2.Value = decimal.Zero;
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm1.Visible = true;
					break;
				case 2:
					this.firstIndState = ContextBase.IndicatorType.indMACD;
					// MACD defaults to fast 12, slow 26 and signal 9. Each value lies inside the
					// reset 0..365 range, so it can be set before the bounds change to 1..10000.
					// Raising Minimum to 1 afterward is safe because no value is below 1.
					this.firstIndPrm1.Value = new decimal(12);
					this.firstIndPrm1.Minimum = decimal.One;
					this.firstIndPrm1.Maximum = new decimal(10000);
					this.firstIndPrm2.Value = new decimal(26);
					this.firstIndPrm2.DecimalPlaces = 0;
					this.firstIndPrm2.Minimum = decimal.One;
					this.firstIndPrm2.Maximum = new decimal(10000);
					this.firstIndPrm3.Value = new decimal(9);
					this.firstIndPrm3.Minimum = decimal.One;
					this.firstIndPrm3.Maximum = new decimal(10000);
					this.firstIndPrm1.Visible = true;
					this.firstIndPrm2.Visible = true;
					this.firstIndPrm3.Visible = true;
					break;
				case 3:
					this.firstIndState = ContextBase.IndicatorType.indPPO;
					// PPO defaults to fast 14 and slow 26, with bounds 1..10000. Spinner 3 becomes
					// a 0..1 flag set to 0, which the tooltip calls the moving-average type (0
					// simple, 1 exponential).
					this.firstIndPrm1.Value = new decimal(14);
					this.firstIndPrm1.Minimum = decimal.One;
					this.firstIndPrm1.Maximum = new decimal(10000);
					this.firstIndPrm2.Value = new decimal(26);
					this.firstIndPrm2.DecimalPlaces = 0;
					this.firstIndPrm2.Minimum = decimal.One;
					this.firstIndPrm2.Maximum = new decimal(10000);
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm3.Minimum = decimal.Zero;
					this.firstIndPrm3.Maximum = decimal.One;
					this.firstIndPrm1.Visible = true;
					this.firstIndPrm2.Visible = true;
					this.firstIndPrm3.Visible = true;
					break;
				case 4:
					this.firstIndState = ContextBase.IndicatorType.indCCI;
					this.firstIndPrm1.Value = new decimal(14);
					this.firstIndPrm2.Value = decimal.Zero;
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm1.Visible = true;
					break;
				case 5:
					this.firstIndState = ContextBase.IndicatorType.indROC;
					// ROC uses one period spinner with a default of 10.
					this.firstIndPrm1.Value = new decimal(10);
					this.firstIndPrm2.Value = decimal.Zero;
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm1.Visible = true;
					break;
				case 6:
					this.firstIndState = ContextBase.IndicatorType.indULTOSC;
					// ULTOSC uses three periods of 7, 14 and 28, each bounded 1..10000 and all
					// visible.
					this.firstIndPrm1.Value = new decimal(7);
					this.firstIndPrm1.Minimum = decimal.One;
					this.firstIndPrm1.Maximum = new decimal(10000);
					this.firstIndPrm2.Value = new decimal(14);
					this.firstIndPrm2.DecimalPlaces = 0;
					this.firstIndPrm2.Minimum = decimal.One;
					this.firstIndPrm2.Maximum = new decimal(10000);
					this.firstIndPrm3.Value = new decimal(28);
					this.firstIndPrm3.Minimum = decimal.One;
					this.firstIndPrm3.Maximum = new decimal(10000);
					this.firstIndPrm1.Visible = true;
					this.firstIndPrm2.Visible = true;
					this.firstIndPrm3.Visible = true;
					break;
				case 7:
					this.firstIndState = ContextBase.IndicatorType.indTRIX;
					// Minimum is raised to 2 before Value is set to 30. This order works because
					// 30 is above the new minimum, and a lower default set first would be accepted
					// but then clamped or rejected depending on order.
					this.firstIndPrm1.Minimum = new decimal(2);
					this.firstIndPrm1.Maximum = new decimal(10000);
					this.firstIndPrm1.Value = new decimal(30);
					this.firstIndPrm2.Value = decimal.Zero;
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm1.Visible = true;
					break;
				case 8:
					this.firstIndState = ContextBase.IndicatorType.indSTOCHF;
					// STOCHF defaults to a Fast-K period of 14 and a Fast-D smoothing of 3, each
					// bounded 1..10000. Spinner 3 is a 0..1 moving-average type flag set to 0.
					this.firstIndPrm1.Value = new decimal(14);
					this.firstIndPrm1.Minimum = decimal.One;
					this.firstIndPrm1.Maximum = new decimal(10000);
					this.firstIndPrm2.Value = new decimal(3);
					this.firstIndPrm2.DecimalPlaces = 0;
					this.firstIndPrm2.Minimum = decimal.One;
					this.firstIndPrm2.Maximum = new decimal(10000);
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm3.Minimum = decimal.Zero;
					this.firstIndPrm3.Maximum = decimal.One;
					this.firstIndPrm1.Visible = true;
					this.firstIndPrm2.Visible = true;
					this.firstIndPrm3.Visible = true;
					break;
				case 9:
					this.firstIndState = ContextBase.IndicatorType.indAROON;
					// Aroon, the Aroon oscillator and Williams %R each use one period spinner with
					// a default of 14.
					this.firstIndPrm1.Value = new decimal(14);
					this.firstIndPrm2.Value = decimal.Zero;
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm1.Visible = true;
					break;
				case 10:
					this.firstIndState = ContextBase.IndicatorType.indAROONOSC;
					this.firstIndPrm1.Value = new decimal(14);
					this.firstIndPrm2.Value = decimal.Zero;
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm1.Visible = true;
					break;
				case 11:
					this.firstIndState = ContextBase.IndicatorType.indWilliamsR;
					this.firstIndPrm1.Value = new decimal(14);
					this.firstIndPrm2.Value = decimal.Zero;
					this.firstIndPrm3.Value = decimal.Zero;
					this.firstIndPrm1.Visible = true;
					break;
				case 12:
					// PMI only records the state. No values are assigned and all spinners stay
					// hidden, so earlier values remain in them.
					this.firstIndState = ContextBase.IndicatorType.indPMI;
					break;
				default:
					this.firstIndState = ContextBase.IndicatorType.indNone;
					break;
			}
			// Refreshes the indicator tooltips for both combos so they match the new selection.
			this.CorrectIndicatorsToolTips();
		}
	}
}
