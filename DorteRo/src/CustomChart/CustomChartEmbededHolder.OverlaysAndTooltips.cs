/*
 * Draws price overlays by running TA-Lib `Core` functions (Bollinger bands, linear regression,
 * parabolic SAR, Hilbert trendline) and adding the results to TeeChart series. Each overlay panel
 * has a combo box and three spinners. The combo-box handlers store the chosen overlay in
 * `firstOverlayState` or `secondOverlayState`, reset the spinners' ranges and defaults, and then
 * refresh the tooltips. The Display methods read those spinners, picking the first or second set
 * through `isFirst`. Most Display methods feed the whole Y series of `mainLine` to TA-Lib and map
 * each output back to the X value of the input point it belongs to. The SAR method instead builds
 * its own date-matched high/low arrays from `DataRow` sets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
	public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
	{
		#region Overlays

		/// <summary>
		/// Computes upper, middle and lower Bollinger bands over every Y value of the main line and
		/// adds them to the three given lines. The period comes from spinner 1, the deviation
		/// multiplier from spinner 2, and the moving-average type from spinner 3. Both deviation
		/// arguments passed to `Bbands` read spinner 2, so the upper and lower bands lie the same
		/// distance from the middle.
		/// </summary>
		private void DisplayBBANDS(Line lineU, Line lineM, Line lineL, DataRow[] reqDate, bool isFirst)
		{
			int startIdx = 0;
			// An empty main line gives `endIdx` = -1. Points are added only on a `Success` code,
			// so when nothing is added the final `Count` check leaves the lines inactive and
			// untitled.
			int endIdx = this.mainLine.YValues.Count - 1;
			double[] input = this.mainLine.YValues.Value;
			// The decimal spinner value is cast to `int`, dropping any fraction, so 20.7 becomes a
			// period of 20.
			int ovTimePeriod = isFirst
				? (int)firstOvrPrm1.Value
				: (int)secondOvrPrm1.Value;
			
			double deviationMultiplier = isFirst 
				? (double)firstOvrPrm2.Value
				: (double)secondOvrPrm2.Value;

			double upperBandDeviationMultiplier = isFirst 
				? (double)firstOvrPrm2.Value
				: (double)secondOvrPrm2.Value;
			
			// The spinner value is cast straight to the enum. The Bollinger selection limits
			// spinner 3 to 0..1, which the tooltip describes as simple or exponential.
			TicTacTec.TA.Library.Core.MAType mAType = (TicTacTec.TA.Library.Core.MAType)(
				isFirst ? (int)firstOvrPrm3.Value : (int)secondOvrPrm3.Value);
			
			int outBegIdx = 0;
		    int outNBElement = 0;
			
			// The output arrays are sized to the full input, but TA-Lib fills only the first
			// `outNBElement` slots, starting at index 0.
			double[] outRealUpperBand = new double[this.mainLine.YValues.Count];
			double[] outRealMiddleBand = new double[this.mainLine.YValues.Count];
			double[] outRealLowerBand = new double[this.mainLine.YValues.Count];

			TicTacTec.TA.Library.Core.RetCode ret = TicTacTec.TA.Library.Core.Bbands(startIdx, 
				endIdx, 
				input, 
				ovTimePeriod, 
				deviationMultiplier,
				upperBandDeviationMultiplier,
				mAType,
				out outBegIdx,
				out outNBElement,
				outRealUpperBand,
				outRealMiddleBand,
				outRealLowerBand);

			if (ret == TicTacTec.TA.Library.Core.RetCode.Success)
			{
				int count = 0;

				// Output slot `count` belongs to input point `outBegIdx + count`. Example: with
				// 100 points and period 20, `outBegIdx` is 19 and `outNBElement` is 81. Point 19
				// gets output[0] and point 99 gets output[80]. The `count` guard stops reads past
				// the filled slots.
				for (int i = outBegIdx, len = this.mainLine.XValues.Count; i < len; i++)
				{
					if (count < outNBElement)
					{
						lineU.Add(this.mainLine.XValues[i], outRealUpperBand[count]);
						lineM.Add(this.mainLine.XValues[i], outRealMiddleBand[count]);
						lineL.Add(this.mainLine.XValues[i], outRealLowerBand[count]);
						count++;
					}
				}
			}

			// Titles, axis and visibility are set only when at least one point was produced. The
			// bands share the main line's vertical axis so they plot on the price scale.
			if (lineU.XValues.Count > 0)
			{
				lineU.Title = string.Format("B.Bands {0} {1}", this.GetFrequencyName(), ovTimePeriod);
				lineU.VertAxis = this.mainLine.VertAxis;
				lineM.VertAxis = this.mainLine.VertAxis;
				lineL.VertAxis = this.mainLine.VertAxis;
				lineU.Active = true;
				lineL.Active = true;
				lineM.Active = true;
				lineL.Title = string.Format("B.Bands {0} {1}", this.GetFrequencyName(), ovTimePeriod);
				lineM.Title = string.Format("B.Bands {0} {1}", this.GetFrequencyName(), ovTimePeriod);
			}
		}

		/// <summary>
		/// Adds a linear-regression line over the main line's Y values, with the period read from
		/// spinner 1 of the chosen set. It follows the same call-then-map pattern as the Bollinger
		/// method.
		/// </summary>
		private void DisplayLinearRegression(Line line, DataRow[] reqDate, bool isFirst)
		{
			int startIdx = 0;
			int endIdx = this.mainLine.YValues.Count - 1;
			double[] input = this.mainLine.YValues.Value;
			int ovTimePeriod = isFirst
				? (int)firstOvrPrm1.Value
				: (int)secondOvrPrm1.Value;
			int outBegIdx = 0;
			int outNBElement = 0;
			double[] outReal = new double[this.mainLine.YValues.Count];
			
			TicTacTec.TA.Library.Core.RetCode ret = TicTacTec.TA.Library.Core.LinearReg(startIdx, endIdx, input, ovTimePeriod, out outBegIdx, out outNBElement, outReal);

			if (ret == TicTacTec.TA.Library.Core.RetCode.Success)
			{
				int count = 0;

				// Example: with period 30, TA-Lib's lookback is 29, so the first regression value
				// sits at X index 29 and each later point uses the next output slot.
				for (int i = outBegIdx, len = this.mainLine.XValues.Count; i < len; i++)
				{
					if (count < outNBElement)
					{
						line.Add(this.mainLine.XValues[i], outReal[count]);
						count++;
					}
				}
			}

			if (line.XValues.Count > 0)
			{
				// The title holds only the period, for example "Lin.Reg.30", with no frequency
				// name.
				line.Title = string.Format("Lin.Reg.{0}", ovTimePeriod);
				line.VertAxis = this.mainLine.VertAxis;
				line.Active = true;
			}
		}
        
		/// <summary>
		/// Plots parabolic SAR points from `DataRow` sets rather than from the main line. Close,
		/// high and low values are first matched by date into aligned lists. TA-Lib `Sar` then runs
		/// on the high and low arrays, and each result is added at its matched `DateTime`.
		/// </summary>
		private void DisplayParabolicSAR(Points points, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
		{
			int i = 0;
			int topIdx = 0;
			string dateStr = null;
			string closeStr = null;
			string highStr = null;
			string lowStr = null;
			System.Collections.Generic.List<DateTime> allDates = new System.Collections.Generic.List<DateTime>();
			System.Collections.Generic.List<double> closeValues = new System.Collections.Generic.List<double>();
			System.Collections.Generic.List<double> highValues = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> lowValues = new System.Collections.Generic.List<double>();
			// The search pointer into the high-date rows. It only moves backward, and after the
			// SAR call it is reused as the output counter.
			int highIdx = reqHighDate.Length - 1;

			// Rows are walked from last to first, so the built lists end up in the reverse of the
			// row order.
			for (i = reqDate.Length - 1; i >= 0; i--)
			{
				dateStr = (string)reqDate[i]["value"];
				if (CommonFunctions.ValidateDate(dateStr))
				{
					DateTime tempDateTime = Convert.ToDateTime(dateStr);

					// The search starts just below the previous match. Both date arrays must
					// therefore run in the same order, or a match lying above the pointer is never
					// found.
					for (int j = highIdx; j >= 0; j--)
					{
						if (CommonFunctions.ValidateDate((string)reqHighDate[j]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[j]["value"]), tempDateTime) == 0)
						{
							// The close value is taken at the date-row index `i`, while high and
							// low come from the matched high-row index `j`.
							closeStr = (string)reqCloseValue[i]["value"];
							highStr = (string)reqHightValue[j]["value"];
							lowStr = (string)reqLowValue[j]["value"];
							
							// A date whose close, high or low fails validation is dropped
							// entirely. This keeps the four lists the same length and
							// index-aligned.
							if (CommonFunctions.ValidateValue(closeStr) && CommonFunctions.ValidateValue(highStr) && CommonFunctions.ValidateValue(lowStr))
							{
								allDates.Add(tempDateTime);
								closeValues.Add(Convert.ToDouble(closeStr));
								highValues.Add(Convert.ToDouble(highStr));
								lowValues.Add(Convert.ToDouble(lowStr));
								// Counts accepted rows, so `topIdx` always equals `allDates.Count`
								// and bounds the output loop.
								topIdx++;
							}
							// The pointer moves past a matched row even when its values were
							// rejected, so that row is not matched again.
							highIdx = j - 1;
							break;
						}
					}
				}
			}
			DateTime[] updatedDateTime = allDates.ToArray();
			double[] updatedHighValues = highValues.ToArray();
			double[] updatedLowValues = lowValues.ToArray();
			// The close values set only `endIdx` and the output size; `Sar` itself takes just the
			// high and low arrays.
			double[] updatedValues = closeValues.ToArray();

			// prepare data for TA-Lib
			int startIdx = 0;
			int endIdx = updatedValues.Length- 1;
			// Spinner 2 holds the acceleration step and spinner 1 the maximum. The SAR selection
			// defaults them to 0.02 and 0.2.
			double acceleration = isFirst 
				? (double)firstOvrPrm2.Value
				: (double)secondOvrPrm2.Value;
			double maximum = isFirst 
				? (double)firstOvrPrm1.Value
				: (double)secondOvrPrm1.Value;
			int outBegIdx =0;
			int outNbElement = 0;
			double[] outReal = new double[updatedValues.Length];

			TicTacTec.TA.Library.Core.RetCode ret = TicTacTec.TA.Library.Core.Sar(startIdx, endIdx, updatedHighValues, updatedLowValues, acceleration, maximum, out outBegIdx, out outNbElement, outReal);
            
			if (ret == TicTacTec.TA.Library.Core.RetCode.Success)
			{
				highIdx = 0;
				
				// Same mapping as the other overlays, with `highIdx` reused as the output slot.
				// TA-Lib's SAR lookback is 1, so the first matched date gets no point and date `i`
				// receives outReal[i - 1].
				for (i = outBegIdx; i < topIdx; i++)
				{
					if (highIdx < outNbElement)
					{
						points.Add(updatedDateTime[i], outReal[highIdx]);
						highIdx++;
					}
				}
			}

			if (points.XValues.Count > 0)
			{
				// With the default settings the title reads "SAR <frequency> (0.2, 0.02)", showing
				// the maximum before the acceleration.
				points.Title = string.Format("SAR {0} ({1}, {2})", this.GetFrequencyName(), maximum, acceleration);
				points.Active = true;
			}
		}

		/// <summary>
		/// Adds the Hilbert-transform trendline over the main line's Y values. It takes no
		/// parameters and so does not depend on either spinner set.
		/// </summary>
		private void DisplayHilbertTransformTrendline(Line line, DataRow[] reqDate)
		{
			int startIdx = 0;
			int endIdx = this.mainLine.YValues.Count - 1;
			double[] input = this.mainLine.YValues.Value;
			int outBegIdx = 0;
			int outNBElement = 0;
			double[] outReal = new double[this.mainLine.YValues.Count];
			
			TicTacTec.TA.Library.Core.RetCode ret = TicTacTec.TA.Library.Core.HtTrendline(startIdx, endIdx, input, out outBegIdx, out outNBElement, outReal);

			if (ret == TicTacTec.TA.Library.Core.RetCode.Success)
			{
				int count = 0;

				// Output slot `count` belongs to input point `outBegIdx + count`; points before
				// `outBegIdx` get no value.
				for (int i = outBegIdx, len = this.mainLine.XValues.Count; i < len; i++)
				{
					if (count < outNBElement)
					{
						line.Add(this.mainLine.XValues[i], outReal[count]);
						count++;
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

		/// <summary>
		/// Rebuilds the first overlay panel after a new selection. All three spinners are hidden
		/// and reset to whole numbers in 0..365 with step 1, then only the chosen overlay's
		/// spinners get defaults and are shown. The reset runs first so a range left by the SAR
		/// choice (maximum 1) does not reject defaults such as 30, since a `NumericUpDown` throws
		/// for values outside Minimum..Maximum. Combo indexes map as: 0 none, 1 SMA, 2 EMA, 3
		/// Bollinger, 4 linear regression, 5 Hilbert trendline, 6 SAR; any other index means none.
		/// </summary>
		private void firstOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.firstOvrPrm1.Visible = false;
			this.firstOvrPrm2.Visible = false; 
			this.firstOvrPrm3.Visible = false;

			this.firstOvrPrm1.DecimalPlaces = 0;
			this.firstOvrPrm1.Maximum = 365;
			this.firstOvrPrm1.Minimum = 0;
			this.firstOvrPrm1.Increment = 1;
			this.firstOvrPrm2.DecimalPlaces = 0;
			this.firstOvrPrm2.Maximum = 365;
			this.firstOvrPrm2.Minimum = 0;
			this.firstOvrPrm2.Increment = 1;
			this.firstOvrPrm3.DecimalPlaces = 0;
			this.firstOvrPrm3.Maximum = 365;
			this.firstOvrPrm3.Minimum = 0;
			this.firstOvrPrm3.Increment = 1;
			switch (this.firstOverlayCB.SelectedIndex) 
			{
				case 0:
					firstOverlayState = ContextBase.OverlayType.ovNone;
					this.firstOvrPrm1.Value = 0;
					this.firstOvrPrm2.Value = 0;
					this.firstOvrPrm3.Value = 0;
					break;
				case 1:
					firstOverlayState = ContextBase.OverlayType.ovSMA;
					this.firstOvrPrm1.Value = 30;
					this.firstOvrPrm2.Value = 0;
					this.firstOvrPrm3.Value = 0;
					this.firstOvrPrm1.Visible = true; 
					break;
				case 2:
					firstOverlayState = ContextBase.OverlayType.ovEMA;
					this.firstOvrPrm1.Value = 30;
					this.firstOvrPrm2.Value = 0;
					this.firstOvrPrm3.Value = 0;
					this.firstOvrPrm1.Visible = true; 
					break;
				case 3:
					// Spinner 3 carries the moving-average type. It is limited to 0..1, set to 1
					// and kept hidden, so the user sees only the period and the deviation
					// multiplier.
					firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
					this.firstOvrPrm1.Value = 20;
					this.firstOvrPrm2.Value = 1;
					this.firstOvrPrm3.Value = 1;
					this.firstOvrPrm3.Minimum = 0; 
					this.firstOvrPrm3.Maximum = 1;
					this.firstOvrPrm1.Visible = true; 
					this.firstOvrPrm2.Visible = true; 
					this.firstOvrPrm3.Visible = false;
					break;
				case 4:
					firstOverlayState = ContextBase.OverlayType.ovLinRegr;
					this.firstOvrPrm1.Value = 30;
					this.firstOvrPrm2.Value = 0;
					this.firstOvrPrm3.Value = 0;
					this.firstOvrPrm1.Visible = true; 
					break;
                case 5:
					// The trendline takes no parameters, so every spinner stays hidden.
					firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
					break;
				case 6:
					firstOverlayState = ContextBase.OverlayType.ovSAR;
					// The two-decimal 0..1 range is set before the fractional defaults are
					// assigned. Spinner 1 becomes the maximum and spinner 2 the acceleration step,
					// matching what `DisplayParabolicSAR` reads.
					this.firstOvrPrm1.DecimalPlaces = 2;
					this.firstOvrPrm1.Maximum = 1;
					this.firstOvrPrm1.Minimum = 0;
					this.firstOvrPrm1.Increment = (decimal)0.01;
					this.firstOvrPrm2.DecimalPlaces = 2;
					this.firstOvrPrm2.Maximum = 1;
					this.firstOvrPrm2.Minimum = 0;
					this.firstOvrPrm2.Increment = (decimal)0.01;
					this.firstOvrPrm1.Value = (decimal)0.2;
					this.firstOvrPrm2.Value = (decimal)0.02;
					this.firstOvrPrm3.Value = 0;
					this.firstOvrPrm1.Visible = true; 
					this.firstOvrPrm2.Visible = true; 
					break;
				default:
					firstOverlayState = ContextBase.OverlayType.ovNone;
					break;
			}

			// Runs after the state and spinners change, so the tooltips describe the new choice.
			CorrectOverlaysToolTips();
		}
        
		/// <summary>
		/// Mirrors the first-panel handler for the second spinner set and `secondOverlayState`,
		/// with the same index mapping and reset-before-defaults order.
		/// </summary>
		private void secondOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.secondOvrPrm1.Visible = false;
			this.secondOvrPrm2.Visible = false; 
			this.secondOvrPrm3.Visible = false;
			
			this.secondOvrPrm1.DecimalPlaces = 0;
			this.secondOvrPrm1.Maximum = 365;
			this.secondOvrPrm1.Minimum = 0;
			this.secondOvrPrm1.Increment = 1;
			this.secondOvrPrm2.DecimalPlaces = 0;
			this.secondOvrPrm2.Maximum = 365;
			this.secondOvrPrm2.Minimum = 0;
			this.secondOvrPrm2.Increment = 1;
			this.secondOvrPrm3.DecimalPlaces = 0;
			this.secondOvrPrm3.Maximum = 365;
			this.secondOvrPrm3.Minimum = 0;
			this.secondOvrPrm3.Increment = 1;
			switch (this.secondOverlayCB.SelectedIndex) 
			{
				case 0:
					secondOverlayState = ContextBase.OverlayType.ovNone;
					this.secondOvrPrm1.Value = 0;
					this.secondOvrPrm2.Value = 0;
					this.secondOvrPrm3.Value = 0;
					break;
				case 1:
					secondOverlayState = ContextBase.OverlayType.ovSMA;
					this.secondOvrPrm1.Value = 30;
					this.secondOvrPrm2.Value = 0;
					this.secondOvrPrm3.Value = 0;
					this.secondOvrPrm1.Visible = true; 
					break;
				case 2:
					secondOverlayState = ContextBase.OverlayType.ovEMA;
					this.secondOvrPrm1.Value = 30;
					this.secondOvrPrm2.Value = 0;
					this.secondOvrPrm3.Value = 0;
					this.secondOvrPrm1.Visible = true; 
					break;
				case 3:
					secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
					this.secondOvrPrm1.Value = 20;
					this.secondOvrPrm2.Value = 1;
					
					// When `CommonFunctions.existNewPoint` is set, two decimal places allow a
					// fractional deviation multiplier such as 1.5. `DisplayBBANDS` casts the
					// spinner to `double`, so the fraction reaches TA-Lib.
					if (CommonFunctions.existNewPoint) {
						this.secondOvrPrm2.DecimalPlaces = 2;
					} else {
						this.secondOvrPrm2.DecimalPlaces = 0;
					}
					
					this.secondOvrPrm3.Value = 1;
					this.secondOvrPrm3.Minimum = 0; 
					this.secondOvrPrm3.Maximum = 1;
					this.secondOvrPrm1.Visible = true; 
					this.secondOvrPrm2.Visible = true; 
					this.secondOvrPrm3.Visible = false;
					break;
				case 4:
					secondOverlayState = ContextBase.OverlayType.ovLinRegr;
					this.secondOvrPrm1.Value = 30;
					this.secondOvrPrm2.Value = 0;
					this.secondOvrPrm2.Value = 0;
					this.secondOvrPrm1.Visible = true; 
					break;
				case 5:
					secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
					break;
				case 6:
					secondOverlayState = ContextBase.OverlayType.ovSAR;
					this.secondOvrPrm1.DecimalPlaces = 2;
					this.secondOvrPrm1.Maximum = 1;
					this.secondOvrPrm1.Minimum = 0;
					this.secondOvrPrm1.Increment = (decimal)0.01;
					this.secondOvrPrm2.DecimalPlaces = 2;
					this.secondOvrPrm2.Maximum = 1;
					this.secondOvrPrm2.Minimum = 0;
					this.secondOvrPrm2.Increment = (decimal)0.01;
					this.secondOvrPrm1.Value = (decimal)0.2;
					this.secondOvrPrm2.Value = (decimal)0.02;
					this.secondOvrPrm3.Value = 0;
					this.secondOvrPrm1.Visible = true; 
					this.secondOvrPrm2.Visible = true; 
					break;
				default:
					secondOverlayState = ContextBase.OverlayType.ovNone;
					break;
			}

			// Refreshes the tooltips for both overlay panels, not just the second.
			CorrectOverlaysToolTips();
		}

		#endregion


		#region Indicators

		/// <summary>
		/// Sets the indicator tooltips for both panels. Each group's four tooltips are first
		/// cleared to empty, so index 0 or an unlisted index leaves no stale text from an earlier
		/// choice. Period spinners get the text from `GetPeriodToolTip`, sometimes with a fast or
		/// slow suffix.
		/// </summary>
		private void CorrectIndicatorsToolTips() 
		{
			string perName = GetPeriodToolTip();
			toolTip1.SetToolTip(this.firstIndCB, "");
			toolTip1.SetToolTip(this.firstIndPrm1, "");
			toolTip1.SetToolTip(this.firstIndPrm2, "");
			toolTip1.SetToolTip(this.firstIndPrm3, "");
			int selIndex = this.firstIndCB.SelectedIndex;
			// Index 12 sets only the combo-box tooltip, leaving the parameter tooltips empty.
			switch (selIndex) 
			{
				case 1:
					toolTip1.SetToolTip(this.firstIndPrm1, perName);
					toolTip1.SetToolTip(this.firstIndCB, "RSI - Relative Strength Index");
					break;
				case 2:
					toolTip1.SetToolTip(this.firstIndCB, "MACD - Moving Average Convergence/Divergence");
					toolTip1.SetToolTip(this.firstIndPrm1, perName + " for the fast MA");
					toolTip1.SetToolTip(this.firstIndPrm2, perName + " for the slow MA");
					toolTip1.SetToolTip(this.firstIndPrm3, "Smoothing for the signal line (nb of period)");
					break;
				case 3:
					toolTip1.SetToolTip(this.firstIndCB, "PPO - Percentage Price Oscillator");
					toolTip1.SetToolTip(this.firstIndPrm1, perName + " for the fast MA");
					toolTip1.SetToolTip(this.firstIndPrm2, perName + " for the slow MA");
					toolTip1.SetToolTip(this.firstIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
					break;
				case 4:
					toolTip1.SetToolTip(this.firstIndCB, "CCI - Commodity Channel Index");
					toolTip1.SetToolTip(this.firstIndPrm1, perName);
					break;
				case 5:
					toolTip1.SetToolTip(this.firstIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100");
					toolTip1.SetToolTip(this.firstIndPrm1, perName);
					break;
				case 6:
					toolTip1.SetToolTip(this.firstIndCB, "ULTOSC - Ultimate Oscillator");
					toolTip1.SetToolTip(this.firstIndPrm1, "Number of bars for 1rd period");
					toolTip1.SetToolTip(this.firstIndPrm2, "Number of bars for 2rd period");
					toolTip1.SetToolTip(this.firstIndPrm3, "Number of bars for 3rd period");
					break;
				case 7:
					toolTip1.SetToolTip(this.firstIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA");
					toolTip1.SetToolTip(this.firstIndPrm1, perName);
					break;
				case 8:
					toolTip1.SetToolTip(this.firstIndCB, "STOCHF - Stochastic Fast");
					toolTip1.SetToolTip(this.firstIndPrm1, "Time period for building the Fast-K line");
					toolTip1.SetToolTip(this.firstIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
					toolTip1.SetToolTip(this.firstIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;
				case 9:
					toolTip1.SetToolTip(this.firstIndCB, "Aroon Indicator");
					toolTip1.SetToolTip(this.firstIndPrm1, perName);
					break;
				case 10:
					toolTip1.SetToolTip(this.firstIndCB, "Aroon Oscillator");
					toolTip1.SetToolTip(this.firstIndPrm1, perName);
					break;
				case 11:
					toolTip1.SetToolTip(this.firstIndCB, "Williams %R");
					toolTip1.SetToolTip(this.firstIndPrm1, perName);
					break;
				case 12:
					toolTip1.SetToolTip(this.firstIndCB, "PMI - Price Momentum Index");
					break;
			}

			// The second indicator panel gets the same texts for the same indexes.
			toolTip1.SetToolTip(this.secondIndCB, "");
			toolTip1.SetToolTip(this.secondIndPrm1, "");
			toolTip1.SetToolTip(this.secondIndPrm2, "");
			toolTip1.SetToolTip(this.secondIndPrm3, "");
			selIndex = this.secondIndCB.SelectedIndex;
			switch (selIndex) 
			{
				case 1:
					toolTip1.SetToolTip(this.secondIndCB, "RSI - Relative Strength Index");
					toolTip1.SetToolTip(this.secondIndPrm1, perName);
					break;
				case 2:
					toolTip1.SetToolTip(this.secondIndCB, "MACD - Moving Average Convergence/Divergence");
					toolTip1.SetToolTip(this.secondIndPrm1, perName + " for the fast MA");
					toolTip1.SetToolTip(this.secondIndPrm2, perName + " for the slow MA");
					toolTip1.SetToolTip(this.secondIndPrm3, "Smoothing for the signal line (nb of period)");
					break;
				case 3:
					toolTip1.SetToolTip(this.secondIndCB, "PPO - Percentage Price Oscillator");
					toolTip1.SetToolTip(this.secondIndPrm1, perName + " for the fast MA");
					toolTip1.SetToolTip(this.secondIndPrm2, perName + " for the slow MA");
					toolTip1.SetToolTip(this.secondIndPrm3, "Type of Moving Average. 0 - Simple; 1 - Exponential");
					break;
				case 4:
					toolTip1.SetToolTip(this.secondIndCB, "CCI - Commodity Channel Index");
					toolTip1.SetToolTip(this.secondIndPrm1, perName);
					break;
				case 5:
					toolTip1.SetToolTip(this.secondIndCB, "ROC - Rate of change : ((price/prevPrice)-1)*100 ");
					toolTip1.SetToolTip(this.secondIndPrm1, perName);
					break;
				case 6:
					toolTip1.SetToolTip(this.secondIndCB, "ULTOSC - Ultimate Oscillator");
					toolTip1.SetToolTip(this.secondIndPrm1, "Number of bars for 1rd period");
					toolTip1.SetToolTip(this.secondIndPrm2, "Number of bars for 2rd period");
					toolTip1.SetToolTip(this.secondIndPrm3, "Number of bars for 3rd period");
					break;
				case 7:
					toolTip1.SetToolTip(this.secondIndCB, "TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA ");
					toolTip1.SetToolTip(this.secondIndPrm1, perName);
					break;
				case 8:
					toolTip1.SetToolTip(this.secondIndCB, "STOCHF - Stochastic Fast");
					toolTip1.SetToolTip(this.secondIndPrm1, "Time period for building the Fast-K line");
					toolTip1.SetToolTip(this.secondIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
					toolTip1.SetToolTip(this.secondIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;
				case 9:
					toolTip1.SetToolTip(this.secondIndCB, "Aroon Indicator");
					toolTip1.SetToolTip(this.secondIndPrm1, perName);
					break;
				case 10:
					toolTip1.SetToolTip(this.secondIndCB, "Aroon Oscillator");
					toolTip1.SetToolTip(this.secondIndPrm1, perName);
					break;
				case 11:
					toolTip1.SetToolTip(this.secondIndCB, "Williams %R");
					toolTip1.SetToolTip(this.secondIndPrm1, perName);
					break;
				case 12:
					toolTip1.SetToolTip(this.secondIndCB, "PMI - Price Momentum Index");
					break;
			}
		}
        
		/// <summary>
		/// Sets the overlay tooltips for both panels using the same index mapping as the selection
		/// handlers. Clearing first matters for the trendline (index 5), which sets no parameter
		/// tooltips, and for index 0, which sets none at all.
		/// </summary>
		private void CorrectOverlaysToolTips() 
		{
			string perName = GetPeriodToolTip();
			toolTip1.SetToolTip(this.firstOverlayCB, "");
			toolTip1.SetToolTip(this.firstOvrPrm1, "");
			toolTip1.SetToolTip(this.firstOvrPrm2, "");
			toolTip1.SetToolTip(this.firstOvrPrm3, "");
			int selIndex = this.firstOverlayCB.SelectedIndex;
			switch (selIndex) {
				case 1:
					toolTip1.SetToolTip(this.firstOverlayCB, "Simple Moving Average");
					toolTip1.SetToolTip(this.firstOvrPrm1, perName);
					break;
				case 2:
					toolTip1.SetToolTip(this.firstOverlayCB, "Exponential Moving Average");
					toolTip1.SetToolTip(this.firstOvrPrm1, perName);
					break;
				case 3:
					toolTip1.SetToolTip(this.firstOverlayCB, "Bollinger Band");
					toolTip1.SetToolTip(this.firstOvrPrm1, perName);
					toolTip1.SetToolTip(this.firstOvrPrm2, "Standard Deviation multiplier for upper/lower band");
					toolTip1.SetToolTip(this.firstOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
					break;
				case 4:
					toolTip1.SetToolTip(this.firstOverlayCB, "Linear Regression");
					toolTip1.SetToolTip(this.firstOvrPrm1, perName);
					break;
				case 5:
					toolTip1.SetToolTip(this.firstOverlayCB, "Hilbert Trend Line");
					break;
				// The SAR parameter tooltips match the handler layout: spinner 1 is the maximum
				// and spinner 2 the acceleration step.
				case 6:
					toolTip1.SetToolTip(this.firstOverlayCB, "Parabolic SAR");
					toolTip1.SetToolTip(this.firstOvrPrm1, "Maximum value of Acceleration Factor");
					toolTip1.SetToolTip(this.firstOvrPrm2, "Acceleration Factor used up to the Maximum value");
					break;
			}

			// The second panel is cleared and refilled in the same way, reading its own combo box.
			toolTip1.SetToolTip(this.secondOverlayCB, "");
			toolTip1.SetToolTip(this.secondOvrPrm1, "");
			toolTip1.SetToolTip(this.secondOvrPrm2, "");
			toolTip1.SetToolTip(this.secondOvrPrm3, "");
			switch (this.secondOverlayCB.SelectedIndex) 
			{
				case 1:
					toolTip1.SetToolTip(this.secondOverlayCB, "Simple Moving Average");
					toolTip1.SetToolTip(this.secondOvrPrm1, perName);
					break;
				case 2:
					toolTip1.SetToolTip(this.secondOverlayCB, "Exponential Moving Average");
					toolTip1.SetToolTip(this.secondOvrPrm1, perName);
					break;
				case 3:
					toolTip1.SetToolTip(this.secondOverlayCB, "Bollinger Band");
					toolTip1.SetToolTip(this.secondOvrPrm1, perName);
					toolTip1.SetToolTip(this.secondOvrPrm2, "Standard Deviation multiplier for upper/lower band");
					toolTip1.SetToolTip(this.secondOvrPrm3, "Type of Moving Average: 0 - Simple; 1 - Exponential");
					break;
				case 4:
					toolTip1.SetToolTip(this.secondOverlayCB, "Linear Regression");
					toolTip1.SetToolTip(this.secondOvrPrm1, perName);
					break;
				case 5:
					toolTip1.SetToolTip(this.secondOverlayCB, "Hilbert Trend Line");
					break;
				case 6:
					toolTip1.SetToolTip(this.secondOverlayCB, "Parabolic SAR");
					toolTip1.SetToolTip(this.secondOvrPrm1, "Maximum value of Acceleration Factor");
					toolTip1.SetToolTip(this.secondOvrPrm2, "Acceleration Factor used up to the Maximum value");
					break;
			}
		}
		
		#endregion
	}
}
