/*
 * Rewrites the legend titles of the top chart's series so they show each series' value and date at
 * a chosen X position, and shifts the main-panel series up or down by a shared offset. DisplayData
 * finds the matching point in every main, consensus, overlay and indicator series through GetIndex
 * and builds titles from the current overlay and indicator states and their parameter controls.
 * FormatValueByState subtracts commonDeltaPanelOne plus standardDelta whenever the scale is not
 * linear, so shown values are the unshifted ones. CalculateCommonDeltaAndShiftAllUp stores the
 * offset it applies in commonDeltaPanelOne, and ShiftAllDownByCommonDelta takes that same value
 * back out before zeroing it, so the two calls must be paired.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using DorteRo.BaseControls;
using static DorteRo.ContextBase;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Export;
using Steema.TeeChart;
using Steema.TeeChart.Themes;
using Infragistics.Win.Misc;

namespace DorteRo.CustomChart
{
	public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
	{
		#region style
		/// <summary>
		/// Visits main series first, then the first and second overlay lines, then the two
		/// indicator panels; a lookup result of -1 leaves that series' title as it was.
		/// </summary>
		protected override void DisplayData(double XValue)
		{
			int index;
			foreach (KeyValuePair<string, Series> item in dictOfMainSeries)
			{
				string titleBaseName = null;
				int index1 = -1;
				int index2 = -1;
				// Stays true for a line whose vertical axis is none of Right, Both or Left;
				// candles pass false instead.
				bool isPercent = true;
				if (item.Value is Line)
				{
					Line lineSeries = (Line)item.Value;

					// A line on the right axis, or on both, takes the right axis label format; the
					// value counts as a percentage when that format string contains '%'.
					if (lineSeries.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Right ||
						lineSeries.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Both)
					{
						isPercent = topChart.Axes.Right.Labels.ValueFormat.Contains("%");
					}
					else if (lineSeries.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Left)
					{
						isPercent = topChart.Axes.Left.Labels.ValueFormat.Contains("%");
					}

					titleBaseName = GetBaseName(item.Key);
					index1 = GetIndex(lineSeries.XValues, XValue);

					// For consensus
					string consensusKey = item.Key.Replace("Main", "MainConsensus");
					Series consensusSeriesLine = null;

					if (index1 > -1)
					{
						lineSeries.Title = titleBaseName + ": " + FormatValueByState(lineSeries.ValueMarkText(index1), isPercent) + " " + 
							Convert.ToDateTime(Utils.DateTimeToStr(lineSeries.XValues[index1])).ToString("MM/dd/yy");
					}

					if (dictOfMainConsensusSeries.TryGetValue(consensusKey, out consensusSeriesLine))
					{
						index2 = GetIndex(consensusSeriesLine.XValues, XValue);
					}

					// When the consensus lookup lands past the first point, its value and date
					// replace the title just built from the main series, so a main series with
					// consensus data shows the consensus figure.
					if (index2 > 0)
					{
						lineSeries.Title = titleBaseName + ": " + FormatValueByState(consensusSeriesLine.ValueMarkText(index2), isPercent) + " " + 
							Convert.ToDateTime(Utils.DateTimeToStr(consensusSeriesLine.XValues[index2])).ToString("MM/dd/yy");
					}

				}
				else if (item.Value is Candle)
				{
					Candle candleSeries = (Candle)item.Value;
					titleBaseName = GetBaseName(item.Key);
					index1 = GetIndex(candleSeries.XValues, XValue);
					if (index1 > -1)
					{
						// Candles show their close value at the point and are never formatted as a
						// percentage.
						candleSeries.Title = titleBaseName + ": " + FormatValueByState(candleSeries.CloseValues[index1].ToString(), false) + " " + Convert.ToDateTime(Utils.DateTimeToStr(candleSeries.XValues[index1])).ToString("MM/dd/yy");
					}
				}
			}
			// One index variable is reused by every section below, each overwriting it with its
			// own lookup.
			index = -1;
			if (line2.Active)
			{
				index = GetIndex(line2.XValues, XValue);
				if (index > -1)
				{
					// Overlay titles embed the first parameter control's value truncated to int,
					// so a period of 20.0 prints as "SMA 20: …".
					switch (firstOverlayState)
					{
						case OverlayType.ovNone:
							break;
						case OverlayType.ovSMA:
							line2.Title = String.Format("SMA {0}: {1}", (int)firstOvrPrm1.Value, line2.ValueMarkText(index));
							break;
						case OverlayType.ovEMA:
							line2.Title = String.Format("EMA {0}: {1}", (int)firstOvrPrm1.Value, line2.ValueMarkText(index));
							break;
						case OverlayType.ovBollingerBand:
							int index1 = GetIndex(line2.XValues, XValue);
							int index2 = GetIndex(line3.XValues, XValue);
							int index3 = GetIndex(line4.XValues, XValue);
							// Half the gap between line2 and line4 at the point, e.g. 110 and 90
							// give 10, which is printed as "±10.00" after line3's value.
							double consensusValueForBollingerBand = (line2.YValues[index1] - line4.YValues[index3]) / 2;
							// Both outer lines leave the legend so the single line3 entry stands
							// for the whole band.
							line2.ShowInLegend = false;
							line4.ShowInLegend = false;
							line3.Title = String.Format("B.Bands {0}: {1}  ±{2}", (int)firstOvrPrm1.Value, line3.YValues[index2].ToString("0.00"), consensusValueForBollingerBand.ToString("0.00"));
							break;
						case OverlayType.ovLinRegr:
							line2.Title = String.Format("Lin.Reg.{0}: {1}", (int)firstOvrPrm1.Value, line2.ValueMarkText(index));
							break;
						case OverlayType.ovHTTrendLine:
							line2.Title = String.Format("H.Trendline: {0}", line2.ValueMarkText(index));
							break;
						default:
							break;
					}
				}
			}
			// Same scheme as the first overlay, using line5 to line7 and the second overlay's
			// parameter controls.
			if (line5.Active)
			{
				index = GetIndex(line5.XValues, XValue);
				if (index > -1)
				{
					switch (secondOverlayState)
					{
						case OverlayType.ovNone:
							break;
						case OverlayType.ovSMA:
							line5.Title = String.Format("SMA {0}: {1}", (int)secondOvrPrm1.Value, line5.ValueMarkText(index));
							break;
						case OverlayType.ovEMA:
							line5.Title = String.Format("EMA {0}: {1}", (int)secondOvrPrm1.Value, line5.ValueMarkText(index));
							break;
						case OverlayType.ovBollingerBand:
							line5.ShowInLegend = false;
							line7.ShowInLegend = false;
							int idx1 = GetIndex(line5.XValues, XValue);
							int idx2 = GetIndex(line6.XValues, XValue);
							int idx3 = GetIndex(line7.XValues, XValue);
							double consensusValueForBollingerBands = (line5.YValues[idx1] - line7.YValues[idx3]) / 2;
							line6.Title = String.Format("B.Bands {0}: {1}  ±{2}", (int)secondOvrPrm1.Value, line6.YValues[idx2].ToString("0.00"), consensusValueForBollingerBands.ToString("0.00"));
							break;
						case OverlayType.ovLinRegr:
							line5.Title = String.Format("Lin.Reg.{0}: {1}", (int)secondOvrPrm1.Value, line5.ValueMarkText(index));
							break;
						case OverlayType.ovHTTrendLine:
							line5.Title = String.Format("H.Trendline: {0}", line5.ValueMarkText(index));
							break;
						default:
							break;
					}
				}
			}
			// First indicator panel: line9 carries the main value, and line10 is the companion
			// line for MACD, fast stochastic and Aroon.
			if (line9.Active)
			{
				index = GetIndex(line9.XValues, XValue);
				if (index > -1)
				{
					switch (firstIndState)
					{
						case IndicatorType.indNone:
							break;
						case IndicatorType.indRSI:
							line9.Title = String.Format("RSI {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
							break;
						case IndicatorType.indMACD:
							line9.Title = String.Format("MACD: {0}", line9.ValueMarkText(index));
							// Overwriting index is harmless here because line9's title is already
							// set and the case breaks afterwards.
							if (line10.Active)
							{
								index = GetIndex(line10.XValues, XValue);
								if (index > -1)
								{
									line10.Title = String.Format("MACD Signal: {0}", line10.ValueMarkText(index));
								}
							}
							break;
						case IndicatorType.indPPO:
							line9.Title = String.Format("PPO {0},{1},{2}: {3}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value, line9.ValueMarkText(index));
							break;
						case IndicatorType.indCCI:
							line9.Title = String.Format("CCI {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
							break;
						case IndicatorType.indROC:
							line9.Title = String.Format("ROC {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
							break;
						case IndicatorType.indULTOSC:
							line9.Title = String.Format("ULTOSC {0},{1},{2}: {3}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value, line9.ValueMarkText(index));
							break;
						case IndicatorType.indTRIX:
							line9.Title = String.Format("TRIX {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
							break;
						case IndicatorType.indSTOCHF:
							line9.Title = String.Format("Fast-K {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
							if (line10.Active)
							{
								index = GetIndex(line10.XValues, XValue);
								if (index > -1)
								{
									line10.Title = String.Format("Fast-D {0}: {1}", (int)firstIndPrm2.Value, line10.ValueMarkText(index));
								}
							}
							break;
						case IndicatorType.indAROON:
							line9.Title = String.Format("AROON Down {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
							if (line10.Active)
							{
								index = GetIndex(line10.XValues, XValue);
								if (index > -1)
								{
									line10.Title = String.Format("AROON Up {0}: {1}", (int)firstIndPrm1.Value, line10.ValueMarkText(index));
								}
							}
							break;
						case IndicatorType.indAROONOSC:
							line9.Title = String.Format("AROONOSC {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
							break;
						case IndicatorType.indWilliamsR:
							line9.Title = String.Format("Williams %R {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(index));
							break;
						case IndicatorType.indPMI:
							// PMI titles show the point's date in place of a parameter value.
							string dateForm = Convert.ToDateTime(Utils.DateTimeToStr(line9.XValues[index])).ToString("MM/dd/yy");
							line9.Title = String.Format("PMI {0} : {1}", line9.ValueMarkText(index), dateForm);
							break;
						default:
							break;
					}
				}
			}
			// Second indicator panel mirrors the first with line12 and line13 and the second
			// indicator's parameter controls.
			if (line12.Active)
			{
				index = GetIndex(line12.XValues, XValue);
				if (index > -1)
				{
					switch (secondIndState)
					{
						case IndicatorType.indNone:
							break;
						case IndicatorType.indRSI:
							line12.Title = String.Format("RSI {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
							break;
						case IndicatorType.indMACD:
							line12.Title = String.Format("MACD: {0}", line12.ValueMarkText(index));
							if (line13.Active)
							{
								index = GetIndex(line13.XValues, XValue);
								if (index > -1)
								{
									line13.Title = String.Format("MACD Signal: {0}", line13.ValueMarkText(index));
								}
							}
							break;
						case IndicatorType.indPPO:
							line12.Title = String.Format("PPO {0},{1},{2}: {3}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value, line12.ValueMarkText(index));
							break;
						case IndicatorType.indCCI:
							line12.Title = String.Format("CCI {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
							break;
						case IndicatorType.indROC:
							line12.Title = String.Format("ROC {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
							break;
						case IndicatorType.indULTOSC:
							line12.Title = String.Format("ULTOSC {0},{1},{2}: {3}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value, line12.ValueMarkText(index));
							break;
						case IndicatorType.indTRIX:
							line12.Title = String.Format("TRIX {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
							break;
						case IndicatorType.indSTOCHF:
							line12.Title = String.Format("Fast-K {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
							if (line13.Active)
							{
								index = GetIndex(line13.XValues, XValue);
								if (index > -1)
								{
									line13.Title = String.Format("Fast-D {0}: {1}", (int)secondIndPrm2.Value, line13.ValueMarkText(index));
								}
							}
							break;
						case IndicatorType.indAROON:

							line12.Title = String.Format("AROON Down{0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
							if (line13.Active)
							{
								index = GetIndex(line13.XValues, XValue);
								if (index > -1)
								{
									line13.Title = String.Format("AROON Up {0}: {1}", (int)secondIndPrm1.Value, line13.ValueMarkText(index));
								}
							}
							break;
						case IndicatorType.indAROONOSC:
							line12.Title = String.Format("AROONOSC {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
							break;
						case IndicatorType.indWilliamsR:
							line12.Title = String.Format("Williams %R {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
							break;
						case IndicatorType.indPMI:
							string dateForm = Convert.ToDateTime(Utils.DateTimeToStr(line12.XValues[index])).ToString("MM/dd/yy");
							line12.Title = String.Format("PMI {0} : {1}", line12.ValueMarkText(index), dateForm);
							break;
						default:
							break;
					}
				}
			}
		}
		#endregion
		#region drawing_from_xml
		/// <summary>
		/// Parses the value text with the current culture and, on a non-linear scale, removes the
		/// shift added by CalculateCommonDeltaAndShiftAllUp. Example on a linear scale: "0.1234"
		/// with a percent axis gives "12.34%", and "3.5" without one gives "3.5", since "#0.##"
		/// keeps at least one integer digit and at most two decimals.
		/// </summary>
		private string FormatValueByState(string value, bool axesIsPercent)
		{

			double doubleValue = Convert.ToDouble(value);
			if (GetScale() != TypeOfScale.isLinear)
			{
				// With commonDeltaPanelOne 4 and standardDelta 1, a plotted value of 7.25 is shown
				// as 2.25.
				doubleValue = doubleValue - (commonDeltaPanelOne + standardDelta);
			}
			if (axesIsPercent)
			{
				return string.Format("{0}%", (doubleValue * 100).ToString("#0.##"));
			}
			else
			{
				return doubleValue.ToString("#0.##");
			}
		}
		#endregion

		#region helpMethods
		/// <summary>
		/// Reverses the last up-shift by passing the negated offsets; any main series that is not a
		/// Line is cast to Candle, and every consensus series is cast to Line.
		/// </summary>
		public override void ShiftAllDownByCommonDelta()
		{
			foreach (KeyValuePair<string, Series> item in dictOfMainSeries)
			{
				if (item.Value is Line)
				{
					Line lineSeries = (Line)item.Value;
					UpdateLineByDelta(lineSeries, -commonDeltaPanelOne, -standardDelta);
				}
				else
				{
					Candle candleSeries = (Candle)item.Value;
					UpdateCandleByDelta(candleSeries, -commonDeltaPanelOne, -standardDelta);
				}
			}
			foreach (KeyValuePair<string, Series> item in dictOfMainConsensusSeries)
			{
				Line lineSeries = (Line)item.Value;
				UpdateLineByDelta(lineSeries, -commonDeltaPanelOne, -standardDelta);
			}
			// Only the common offset is cleared; standardDelta keeps its value and
			// FormatValueByState still subtracts it on a non-linear scale.
			commonDeltaPanelOne = 0;
		}
		/// <summary>
		/// Finds the largest delta that CalculateDeltaFromLine reports for any main or consensus
		/// line, stores it, then shifts every series up by it plus standardDelta.
		/// </summary>
		public override void CalculateCommonDeltaAndShiftAllUp()
		{
			double currentDeltaValue = 0;
			// Starting at zero means the stored offset is never negative; if every line reports a
			// negative delta, the shift uses 0 plus standardDelta.
			double common_max = 0;
			foreach (KeyValuePair<string, Series> item in dictOfMainSeries)
			{
				if (item.Value is Line)
				{
					Line lineSeries = (Line)item.Value;
					currentDeltaValue = CalculateDeltaFromLine(lineSeries);
				}
				else
				{
					// Candle series add nothing to the maximum but are still shifted by it below.
					currentDeltaValue = 0;
				}
				common_max = Math.Max(currentDeltaValue, common_max);
			}
			foreach (KeyValuePair<string, Series> item in dictOfMainConsensusSeries)
			{
				Line lineSeries = (Line)item.Value;
				currentDeltaValue = CalculateDeltaFromLine(lineSeries);
				common_max = Math.Max(currentDeltaValue, common_max);
			}
			// Example: line deltas of 2.5 and 4 store 4, and each series then moves by 4 and
			// standardDelta. This must be stored before shifting, because
			// ShiftAllDownByCommonDelta and FormatValueByState read it later.
			commonDeltaPanelOne = common_max;
			foreach (KeyValuePair<string, Series> item in dictOfMainSeries)
			{
				if (item.Value is Line)
				{
					Line lineSeries = (Line)item.Value;
					UpdateLineByDelta(lineSeries, commonDeltaPanelOne, standardDelta);
				}
				else
				{
					Candle candleSeries = (Candle)item.Value;
					UpdateCandleByDelta(candleSeries, commonDeltaPanelOne, standardDelta);
				}
			}
			foreach (KeyValuePair<string, Series> item in dictOfMainConsensusSeries)
			{
				Line lineSeries = (Line)item.Value;
				UpdateLineByDelta(lineSeries, commonDeltaPanelOne, standardDelta);
			}
		}

		/// <summary>
		/// Toggles the top chart between the linear and natural-log scale. The menu text names the
		/// scale the next click switches to, and chartWasChanged records that the chart changed.
		/// </summary>
		private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (GetScale() == TypeOfScale.isLinear)
			{
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
				scaleToolStripMenuItem.Text = "Linear Scale";
			}
			else
			{
				SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
				scaleToolStripMenuItem.Text = "Log Scale";
			}
			chartWasChanged = true;
		}
		#endregion
	}
}
