/*
 * Builds the titles and statistics readouts for a TeeChart line chart of up to four panels, sets
 * which guide lines are visible, and handles the chart's toolbar buttons. correctTitle builds a
 * label's text from a base title, an optional comparison phrase picked by context.compareCode,
 * extra info and a suffix taken from the line's display mode. FillStatisticsInfo turns a
 * multi-line statistics text into short HI/LO/MD/CU/MN/±1SD rows in a list box. It also draws flat
 * mean, median or ±1SD guide series across the line's X range and returns the rows as an array.
 * CorrectVisibleForPlots and the two static helpers show or hide those guide series by comparing
 * their levels with the vertical axis range. ToolbarsManager_ToolClick sends each toolbar key to a
 * display, save, zoom, menu, restore or relationships action.
 */
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.PriceActions.Technical;
using DorteRo.Properties;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
	public partial class FourLineChartEx : BaseHolderControl
	{
		/// <summary>
		/// The comparison phrase is chosen from the control's own context.compareCode; lineContext
		/// only supplies displayAs for the suffix. A WinForms Label treats a single &amp; as a
		/// mnemonic marker, so each &amp; in the title and relative phrase is doubled to show
		/// literally: "S&amp;P 500" is stored as "S&amp;&amp;P 500". additionalInfo is appended
		/// without this escaping.
		/// </summary>
		private void correctTitle(Label label, string standartTitle, string additionalInfo, bool itIsRelative, ContextBase lineContext)
		{
			string relativeText = null;
			if (itIsRelative)
			{
				switch (context.compareCode)
				{
				case "XIND":
					relativeText = " relative to " + CommonFunctions.GetXIndustryName(this);
					break;
				case "MIND":
					relativeText = " relative to " + CommonFunctions.GetMIndustryName(this);
					break;
				case "SECT":
					relativeText = " relative to " + CommonFunctions.GetXSectorName(this);
					break;
				case "GSECT":
					relativeText = " relative to " + CommonFunctions.GetGSectorName(this);
					break;
				case "SP500":
					relativeText = " relative to S&P 500";
					break;
				case "SP500MW":
					relativeText = " relative to S&P 500";
					break;
				case "PeerGroup":
					relativeText = " relative to Peer Group";
					break;
				case "TKR":
				// "TKR" and any unlisted code use the composite name looked up for compareTicker.
				// When that lookup returns an empty string, the raw ticker is used instead, giving
				// for example " relative to " followed by compareTicker.
				default:
				{
					string fullCompositeNameByTicker = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
					string compareName = ((fullCompositeNameByTicker.Length == 0) ? context.compareTicker : fullCompositeNameByTicker);
					relativeText = " relative to " + compareName;
					break;
				}
				}
			}
			// The four branches cover every null/non-null pair and always keep the order base
			// title, relative phrase, additional info.
			if (additionalInfo == null && relativeText == null)
			{
				label.Text = standartTitle.Replace("&", "&&");
			}
			else if (additionalInfo != null && relativeText == null)
			{
				label.Text = standartTitle.Replace("&", "&&") + additionalInfo;
			}
			else if (additionalInfo == null && relativeText != null)
			{
				label.Text = standartTitle.Replace("&", "&&") + relativeText.Replace("&", "&&");
			}
			else if (additionalInfo != null && relativeText != null)
			{
				label.Text = standartTitle.Replace("&", "&&") + relativeText.Replace("&", "&&") + additionalInfo;
			}
			// Every listed mode except absExcess1YrPrcChange returns straight after appending its
			// suffix. value, movingAverage and any unlisted mode get no suffix at all.
			switch (lineContext.displayAs)
			{
			default:
				return;
			case ContextBase.DisplayAs.performance:
				label.Text += " (Performance)";
				return;
			case ContextBase.DisplayAs.prcChangeP2P:
				label.Text += " (3-Mo % Change)";
				return;
			case ContextBase.DisplayAs.prcChangeP2PminYear:
				label.Text += " (1-Yr % Change)";
				return;
			case ContextBase.DisplayAs.changeP2P:
				label.Text += " (3-Mo Diff)";
				return;
			case ContextBase.DisplayAs.changeP2PminYear:
				label.Text += " (1-Yr Diff)";
				return;
			case ContextBase.DisplayAs.relativeRatio:
				label.Text += " (Relative Ratio)";
				return;
			case ContextBase.DisplayAs.relativeDifference:
				label.Text += " (Relative Difference)";
				return;
			case ContextBase.DisplayAs.relativePerformance:
				label.Text += " (Relative Performance)";
				return;
			case ContextBase.DisplayAs.relative3MoPrcChange:
				label.Text += " (Relative 3-Mo % Change)";
				return;
			case ContextBase.DisplayAs.relative3MoDiff:
				label.Text += " (Relative 3-Mo Diff)";
				return;
			case ContextBase.DisplayAs.relativeExcess3MoPrc:
				label.Text += " (Relative Excess 3-Mo % Change)";
				return;
			case ContextBase.DisplayAs.relative1YrPrcChange:
				label.Text += " (Relative 1-Yr % Change)";
				return;
			case ContextBase.DisplayAs.relative1YrDiff:
				label.Text += " (Relative 1-Yr Diff)";
				return;
			case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
				label.Text += " (Relative Excess 1-Yr % Change)";
				return;
			case ContextBase.DisplayAs.absExcess3MoPrc:
				label.Text += " (Excess 3-Mo % Change)";
				return;
			case ContextBase.DisplayAs.absExcess1YrPrcChange:
				// This is the only case that leaves the switch, so it reaches the " (Excess 1-Yr %
				// Change)" append below.
				break;
			case ContextBase.DisplayAs.value:
			case ContextBase.DisplayAs.movingAverage:
				return;
			}
			label.Text += " (Excess 1-Yr % Change)";
		}

		/// <summary>
		/// Expects stat to hold tab-labelled lines such as "Maximum value:\t", "Minimum value:\t",
		/// "Median:\t", "Average:\t" and "Std. deviation:\t". Origline supplies the axis number
		/// format and the current value. line supplies the X range and the median. The three guide
		/// series are cleared and turned off first, so they stay hidden when the method returns
		/// early.
		/// </summary>
		private void FillStatisticsInfo(ListBox listBoxInfo, Line Origline, Line line, string stat, bool Inverted, bool showMean, bool showMedian, Line linePlusSD, Line lineMean, Line lineMinusSD, out string[] saveListItems)
		{
			saveListItems = null;
			((Series)linePlusSD).Clear();
			((Series)lineMean).Clear();
			((Series)lineMinusSD).Clear();
			((Series)linePlusSD).Active = false;
			((Series)lineMean).Active = false;
			((Series)lineMinusSD).Active = false;
			listBoxInfo.Items.Clear();
			// With no X values the list box stays empty and saveListItems stays null.
			if (((Series)line).XValues.Count == 0)
			{
				return;
			}
			// CRLF pairs are first reduced to CR, so text using either line ending splits into the
			// same lines.
			string[] statLines = stat.Replace("\r\n", "\r").Split('\r');
			// When the axis format contains '%', values are treated as fractions and shown
			// multiplied by 100. For example, 0.0523 is shown as "5.23%".
			bool isPercentFormat = ((Series)Origline).GetVertAxis.Labels.ValueFormat.IndexOf("%") != -1;
			string itemText = null;
			string valueText = null;
			double value = 0.0;
			// For an inverted axis the second and third lines swap places, so their rows appear in
			// the opposite order. stat must then hold at least three lines, or indexing throws.
			if (Inverted)
			{
				itemText = string.Copy(statLines[1]);
				statLines[1] = string.Copy(statLines[2]);
				statLines[2] = string.Copy(itemText);
			}
			double median = double.NaN;
			double mean = double.NaN;
			double stdDev = double.NaN;
			for (int i = 0; i < statLines.Length; i++)
			{
				if (statLines[i].IndexOf("Maximum value:") != -1)
				{
					if (!Inverted)
					{
						// Only the text before " at position" is kept, and the label becomes the
						// six-character prefix "HI    ". For example, "Maximum value:\t0.1234 at
						// position 17" becomes "HI    0.1234", which in percent format is shown as
						// "HI   12.34%". A line without " at position" makes Substring throw.
						itemText = statLines[i].Substring(0, statLines[i].IndexOf(" at position")).Replace("Maximum value:\t", "HI    ");
					}
					else
					{
						// On an inverted axis the largest stored value is drawn lowest, so it is
						// labelled LO.
						itemText = statLines[i].Substring(0, statLines[i].IndexOf(" at position")).Replace("Maximum value:\t", "LO    ");
					}
					valueText = itemText.Substring(6).Trim();
					value = 0.0;
					// If the number fails to parse, the row keeps the unformatted text with its
					// six-character prefix.
					if (double.TryParse(valueText, out value))
					{
						if (isPercentFormat)
						{
							value *= 100.0;
						}
						// Values with a magnitude under 100 get two decimals and larger ones are
						// rounded to whole numbers. For example, 7.456 shows as "7.46" and 123.456
						// shows as "123".
						if (System.Math.Abs(value) < 100.0)
						{
							itemText = itemText.Substring(0, 5) + value.ToString("#0.00");
						}
						else
						{
							itemText = itemText.Substring(0, 5) + value.ToString("#0");
						}
						if (isPercentFormat)
						{
							itemText += "%";
						}
					}
					listBoxInfo.Items.Add(itemText);
				}
				else if (statLines[i].IndexOf("Minimum value:") != -1)
				{
					if (!Inverted)
					{
						itemText = statLines[i].Substring(0, statLines[i].IndexOf(" at position")).Replace("Minimum value:\t", "LO    ");
					}
					else
					{
						// Mirrors the maximum branch: on an inverted axis the smallest stored
						// value is labelled HI.
						itemText = statLines[i].Substring(0, statLines[i].IndexOf(" at position")).Replace("Minimum value:\t", "HI    ");
					}
					valueText = itemText.Substring(6).Trim();
					value = 0.0;
					if (double.TryParse(valueText, out value))
					{
						if (isPercentFormat)
						{
							value *= 100.0;
						}
						if (System.Math.Abs(value) < 100.0)
						{
							itemText = itemText.Substring(0, 5) + value.ToString("#0.00");
						}
						else
						{
							itemText = itemText.Substring(0, 5) + value.ToString("#0");
						}
						if (isPercentFormat)
						{
							itemText += "%";
						}
					}
					listBoxInfo.Items.Add(itemText);
				}
				else if (statLines[i].IndexOf("Median:") != -1)
				{
					value = 0.0;
					// The median figure in the stat text is not used. GetMedian recomputes it from
					// line, and that unscaled value is kept in median for the guide series.
					itemText = statLines[i].Replace("Median:\t", "MD   ");
					CommonFunctions.GetMedian(line, ref value);
					median = value;
					if (isPercentFormat)
					{
						value *= 100.0;
					}
					if (System.Math.Abs(value) < 100.0)
					{
						itemText = itemText.Substring(0, 5) + value.ToString("#0.00");
					}
					else
					{
						itemText = itemText.Substring(0, 5) + value.ToString("#0");
					}
					if (isPercentFormat)
					{
						itemText += "%";
					}
					listBoxInfo.Items.Add(itemText);
				}
				else
				{
					// With showMean off, Average and Std. deviation lines are ignored. mean and
					// stdDev then stay NaN and no MN or ±1SD rows are produced.
					if (!showMean)
					{
						continue;
					}
					// Average and standard deviation produce no row here. They are only parsed
					// into mean and stdDev for the MN and ±1SD rows and lines built after the
					// loop.
					if (statLines[i].IndexOf("Average:") != -1)
					{
						itemText = statLines[i].Replace("Average:\t", "AV   ");
						valueText = itemText.Substring(5).Trim();
						value = 0.0;
						if (double.TryParse(valueText, out value))
						{
							mean = value;
						}
					}
					if (statLines[i].IndexOf("Std. deviation:") != -1)
					{
						itemText = statLines[i].Replace("Std. deviation:\t", "std  ");
						valueText = itemText.Substring(5).Trim();
						value = 0.0;
						if (double.TryParse(valueText, out value))
						{
							stdDev = value;
						}
					}
				}
			}
			// The CU row always shows the last Y value of Origline, formatted with the same ×100,
			// decimals and '%' rules.
			value = ((Series)Origline).YValues.Last;
			if (isPercentFormat)
			{
				value *= 100.0;
			}
			if (System.Math.Abs(value) < 100.0)
			{
				itemText = "CU   " + value.ToString("#0.00");
			}
			else
			{
				itemText = "CU   " + value.ToString("#0");
			}
			if (isPercentFormat)
			{
				itemText += "%";
			}
			listBoxInfo.Items.Add(itemText);
			// Reports and the "lightDefault" palette get a softer red with black mark text; other
			// palettes use pure red with white text.
			Color color = ((whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault") ? Color.FromArgb(255, 55, 55) : Color.Red);
			Color foreground = ((whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault") ? Color.Black : Color.White);
			// Each guide series gets two points, at the first and the last X. Only the second
			// point has a real mark label, so the tag appears once at the right-hand end with no
			// arrow.
			linePlusSD.Marks.Arrow.Visible = false;
			linePlusSD.Marks.ArrowLength = 0;
			((Shape)linePlusSD.Marks).Transparent = true;
			((Shape)linePlusSD.Marks).Visible = true;
			((TextShape)linePlusSD.Marks).Font.Brush.Color = foreground;
			((TextShape)linePlusSD.Marks).Font.Bold = true;
			((TextShape)linePlusSD.Marks).Font.Name = "Arial";
			((Series)linePlusSD).Color = color;
			lineMean.Marks.Arrow.Visible = false;
			lineMean.Marks.ArrowLength = 0;
			((Shape)lineMean.Marks).Transparent = true;
			((Shape)lineMean.Marks).Visible = true;
			((TextShape)lineMean.Marks).Font.Brush.Color = foreground;
			((TextShape)lineMean.Marks).Font.Bold = true;
			((TextShape)lineMean.Marks).Font.Name = "Arial";
			((Series)lineMean).Color = color;
			lineMinusSD.Marks.Arrow.Visible = false;
			lineMinusSD.Marks.ArrowLength = 0;
			((Shape)lineMinusSD.Marks).Transparent = true;
			((Shape)lineMinusSD.Marks).Visible = true;
			((TextShape)lineMinusSD.Marks).Font.Brush.Color = foreground;
			((TextShape)lineMinusSD.Marks).Font.Bold = true;
			((TextShape)lineMinusSD.Marks).Font.Name = "Arial";
			((Series)lineMinusSD).Color = color;
			// showMedian wins over showMean. Only lineMean is filled, at the median level with tag
			// "MD", and no MN or ±1SD rows are added.
			if (showMedian)
			{
				((Series)lineMean).Add(((Series)line).XValues[0], median, " ");
				((Series)lineMean).Add(((Series)line).XValues[((Series)line).XValues.Count - 1], median, "MD");
				((Series)lineMean).Active = true;
			}
			else if (showMean && !double.IsNaN(mean) && !double.IsNaN(stdDev))
			{
				// The mean and deviation are scaled ×100 only for the text rows and divided back
				// afterwards. This keeps the guide series in the chart's data units. For example,
				// mean 0.05 and deviation 0.02 give rows "MN  5.00%", "+1SD  7.00%" and "-1SD
				// 3.00%", and lines at 0.07, 0.05 and 0.03.
				if (isPercentFormat)
				{
					mean *= 100.0;
					stdDev *= 100.0;
				}
				if (System.Math.Abs(mean) < 100.0)
				{
					itemText = "MN  " + mean.ToString("#0.00");
				}
				else
				{
					itemText = "MN  " + mean.ToString("#0");
				}
				if (isPercentFormat)
				{
					itemText += "%";
				}
				listBoxInfo.Items.Add(itemText);
				if (System.Math.Abs(mean + stdDev) < 100.0)
				{
					itemText = "+1SD  " + (mean + stdDev).ToString("#0.00");
				}
				else
				{
					itemText = "+1SD  " + (mean + stdDev).ToString("#0");
				}
				if (isPercentFormat)
				{
					itemText += "%";
				}
				listBoxInfo.Items.Add(itemText);
				if (System.Math.Abs(mean - stdDev) < 100.0)
				{
					itemText = "-1SD  " + (mean - stdDev).ToString("#0.00");
				}
				else
				{
					itemText = "-1SD  " + (mean - stdDev).ToString("#0");
				}
				if (isPercentFormat)
				{
					itemText += "%";
				}
				listBoxInfo.Items.Add(itemText);
				if (isPercentFormat)
				{
					mean /= 100.0;
					stdDev /= 100.0;
				}
				((Series)linePlusSD).Add(((Series)line).XValues[0], mean + stdDev, " ");
				((Series)linePlusSD).Add(((Series)line).XValues[((Series)line).XValues.Count - 1], mean + stdDev, "+1SD");
				((Series)lineMean).Add(((Series)line).XValues[0], mean, " ");
				((Series)lineMean).Add(((Series)line).XValues[((Series)line).XValues.Count - 1], mean, "MN");
				((Series)lineMinusSD).Add(((Series)line).XValues[0], mean - stdDev, " ");
				((Series)lineMinusSD).Add(((Series)line).XValues[((Series)line).XValues.Count - 1], mean - stdDev, "-1SD");
				((Series)linePlusSD).Active = true;
				((Series)lineMean).Active = true;
				((Series)lineMinusSD).Active = true;
			}
			// The caller receives a copy of the rows as they stand in the list box.
			saveListItems = new string[listBoxInfo.Items.Count];
			listBoxInfo.Items.CopyTo(saveListItems, 0);
		}

		/// <summary>
		/// The same color setting is applied to all twelve guide series. Each group of three is
		/// then checked against the vertical axis of its base series: line23–25 against line10,
		/// line20–22 against line7, line17–19 against line4, and line14–16 against line1.
		/// </summary>
		private void CorrectVisibleForPlots()
		{
			((Series)line23).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line24).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line25).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line20).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line21).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line22).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line17).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line18).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line19).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line14).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line15).Color = Settings.Default.ovMeanMedianRegTrendColor;
			((Series)line16).Color = Settings.Default.ovMeanMedianRegTrendColor;
			double axisMax = 0.0;
			double axisMin = 0.0;
			// A guide series is active only if it has points and its last Y lies within that
			// axis's Minimum..Maximum. Its two points share one Y, so this checks the whole line.
			// Groups whose mean and median flags are both off keep their current Active state.
			if (showMean_4 || showMedian_4)
			{
				axisMax = ((Series)line10).GetVertAxis.Maximum;
				axisMin = ((Series)line10).GetVertAxis.Minimum;
				((Series)line23).Active = ((Series)line23).YValues.Count > 0 && ((Series)line23).YValues.Last <= axisMax && ((Series)line23).YValues.Last >= axisMin;
				((Series)line24).Active = ((Series)line24).YValues.Count > 0 && ((Series)line24).YValues.Last <= axisMax && ((Series)line24).YValues.Last >= axisMin;
				((Series)line25).Active = ((Series)line25).YValues.Count > 0 && ((Series)line25).YValues.Last <= axisMax && ((Series)line25).YValues.Last >= axisMin;
			}
			if (showMean_3 || showMedian_3)
			{
				axisMax = ((Series)line7).GetVertAxis.Maximum;
				axisMin = ((Series)line7).GetVertAxis.Minimum;
				((Series)line20).Active = ((Series)line20).YValues.Count > 0 && ((Series)line20).YValues.Last <= axisMax && ((Series)line20).YValues.Last >= axisMin;
				((Series)line21).Active = ((Series)line21).YValues.Count > 0 && ((Series)line21).YValues.Last <= axisMax && ((Series)line21).YValues.Last >= axisMin;
				((Series)line22).Active = ((Series)line22).YValues.Count > 0 && ((Series)line22).YValues.Last <= axisMax && ((Series)line22).YValues.Last >= axisMin;
			}
			if (showMean_2 || showMedian_2)
			{
				axisMax = ((Series)line4).GetVertAxis.Maximum;
				axisMin = ((Series)line4).GetVertAxis.Minimum;
				((Series)line17).Active = ((Series)line17).YValues.Count > 0 && ((Series)line17).YValues.Last <= axisMax && ((Series)line17).YValues.Last >= axisMin;
				((Series)line18).Active = ((Series)line18).YValues.Count > 0 && ((Series)line18).YValues.Last <= axisMax && ((Series)line18).YValues.Last >= axisMin;
				((Series)line19).Active = ((Series)line19).YValues.Count > 0 && ((Series)line19).YValues.Last <= axisMax && ((Series)line19).YValues.Last >= axisMin;
			}
			if (showMean_1 || showMedian_1)
			{
				axisMax = ((Series)line1).GetVertAxis.Maximum;
				axisMin = ((Series)line1).GetVertAxis.Minimum;
				((Series)line14).Active = ((Series)line14).YValues.Count > 0 && ((Series)line14).YValues.Last <= axisMax && ((Series)line14).YValues.Last >= axisMin;
				((Series)line15).Active = ((Series)line15).YValues.Count > 0 && ((Series)line15).YValues.Last <= axisMax && ((Series)line15).YValues.Last >= axisMin;
				((Series)line16).Active = ((Series)line16).YValues.Count > 0 && ((Series)line16).YValues.Last <= axisMax && ((Series)line16).YValues.Last >= axisMin;
			}
		}

		/// <summary>
		/// An axis whose Maximum and Minimum are both 0 is treated as not yet scaled, and all three
		/// lines are shown. Otherwise +1SD shows only if MaxYValue reaches mean+stddev, and -1SD
		/// only if MinYValue reaches mean−stddev. For example, with mean 10, stddev 3 and MaxYValue
		/// 12, the +1SD line at 13 is hidden. The mean line is always activated.
		/// </summary>
		private static void SetVisibleToSetOfMeanLines(Line line, Line linePlusSD, Line lineMean, Line lineMinusSD, double mean, double stddev)
		{
			if ((((Series)line).GetVertAxis.Maximum == 0.0 && ((Series)line).GetVertAxis.Minimum == 0.0) || ((Series)line).GetVertAxis.MaxYValue >= mean + stddev)
			{
				((Series)linePlusSD).Active = true;
			}
			else
			{
				((Series)linePlusSD).Active = false;
			}
			if ((((Series)line).GetVertAxis.Maximum == 0.0 && ((Series)line).GetVertAxis.Minimum == 0.0) || ((Series)line).GetVertAxis.MinYValue <= mean - stddev)
			{
				((Series)lineMinusSD).Active = true;
			}
			else
			{
				((Series)lineMinusSD).Active = false;
			}
			((Series)lineMean).Active = true;
		}

		/// <summary>
		/// The median line is activated when the axis is 0..0 or when the median lies strictly
		/// between Minimum and Maximum. In any other case Active is left as it was, not turned off.
		/// A median exactly equal to Minimum therefore does not switch it on.
		/// </summary>
		private static void SetVisibleOnMedianLine(Line line, Line lineMean, double median)
		{
			if (((Series)line).GetVertAxis.Maximum == 0.0 && ((Series)line).GetVertAxis.Minimum == 0.0)
			{
				((Series)lineMean).Active = true;
			}
			else if (((Series)line).GetVertAxis.Minimum < median && ((Series)line).GetVertAxis.Maximum > median)
			{
				((Series)lineMean).Active = true;
			}
		}

		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// The scale type is read before any action runs, because the Zoom case needs it to put
			// logarithmic scaling back afterwards.
			bool returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;
			switch (e.Tool.Key)
			{
			case "ShowEst":
			{
				// The tooltip describes what the next click will do. loadTime is cleared before
				// DoDisplay redraws.
				ShowEstimates = !ShowEstimates;
				e.Tool.SharedProps.ToolTipText = (ShowEstimates ? "Hide Estimates" : "Show Estimates");
				loadTime = false;
				DoDisplay();
				break;
			}
			case "Relationships":
				OpenRelationships();
				break;
			case "SaveAs":
			{
				// This is true only inside a custom view that has a holder and an action, and
				// whose elementInd contains no '-'.
				bool isReallyCustomView = whoI == BaseHolderControl.whoIam.partOfCustomView && customHolder != null && customHolder.action != null && customHolder.action.elementInd.IndexOf("-") == -1;
				SaveViewAs(isReallyCustomView);
				break;
			}
			case "Zoom":
				// Outside a custom view, or without a holder, Zoom does nothing.
				if (whoI == BaseHolderControl.whoIam.partOfCustomView && customHolder != null)
				{
					customHolder.DoZoom(this);
					CorrectButtonsCaptionsOnToolBar();
					RestoreLogScale(returnToLogScale);
				}
				break;
			case "History":
				displayShortContMenu(BaseHolderControl.ShortMenu.History, topChart, e.Tool);
				break;
			case "Data":
				displayShortContMenu(BaseHolderControl.ShortMenu.Data, topChart, e.Tool);
				break;
			case "Scale":
				displayShortContMenu(BaseHolderControl.ShortMenu.Scale, topChart, e.Tool);
				break;
			case "Restore":
				// Restore does nothing until a settings path has been loaded.
				if (lastLoadPath != null)
				{
					try
					{
						// loadTime stays true while the settings are reloaded, and chartWasChanged
						// is reset only if loading completes.
						loadTime = true;
						DoLoadCurrentChartSetings(lastLoadPath);
						chartWasChanged = false;
					}
					finally
					{
						// The finally block still restores the history interval, clears loadTime
						// and redraws when loading throws.
						RestoreHistoryInterval();
						loadTime = false;
						DoDisplay();
					}
				}
				break;
			}
		}

		/// <summary>
		/// Runs only when more than one panel is active. Both combo boxes list the titles of the
		/// non-null actLine1..actLine4 in the same order. Y then starts on the first entry and X on
		/// the second, which needs at least two titles.
		/// </summary>
		private void OpenRelationships()
		{
			if (ChartHasMoreThanOnePanelActive())
			{
				PriceEconomicsRelationships priceEconomicsRelationships = new PriceEconomicsRelationships();
				priceEconomicsRelationships.relationshipsRegression.context = context.Clone();
				priceEconomicsRelationships.relationshipsRegression.mainForm = mainForm;
				priceEconomicsRelationships.StateForm = PriceEconomicsRelationships.StateOfForm.interactiveChartMany;
				priceEconomicsRelationships.fourLineChart = this;
				priceEconomicsRelationships.comboBoxY.Items.Clear();
				priceEconomicsRelationships.comboBoxX.Items.Clear();
				// Each drop-down starts at 160 pixels and widens to fit its widest title. The
				// float width from MeasureString is truncated to an int.
				int dropDownWidth = 160;
				if (actLine1 != null)
				{
					priceEconomicsRelationships.comboBoxY.Items.Add(actLine1.title);
				}
				if (actLine2 != null)
				{
					priceEconomicsRelationships.comboBoxY.Items.Add(actLine2.title);
				}
				if (actLine3 != null)
				{
					priceEconomicsRelationships.comboBoxY.Items.Add(actLine3.title);
				}
				if (actLine4 != null)
				{
					priceEconomicsRelationships.comboBoxY.Items.Add(actLine4.title);
				}
				if (actLine1 != null)
				{
					priceEconomicsRelationships.comboBoxX.Items.Add(actLine1.title);
				}
				if (actLine2 != null)
				{
					priceEconomicsRelationships.comboBoxX.Items.Add(actLine2.title);
				}
				if (actLine3 != null)
				{
					priceEconomicsRelationships.comboBoxX.Items.Add(actLine3.title);
				}
				if (actLine4 != null)
				{
					priceEconomicsRelationships.comboBoxX.Items.Add(actLine4.title);
				}
				Graphics graphics = null;
				try
				{
					// A Graphics object is created only to measure text and is disposed in the
					// finally block even if measuring throws.
					graphics = CreateGraphics();
					for (int i = 0; i < priceEconomicsRelationships.comboBoxX.Items.Count; i++)
					{
						string xTitle = (string)priceEconomicsRelationships.comboBoxX.Items[i];
						dropDownWidth = (int)System.Math.Max(dropDownWidth, graphics.MeasureString(xTitle, priceEconomicsRelationships.comboBoxX.Font).Width);
					}
					priceEconomicsRelationships.comboBoxX.DropDownWidth = dropDownWidth;
					// The width is reset so the Y list is sized only from its own titles.
					dropDownWidth = 160;
					for (int j = 0; j < priceEconomicsRelationships.comboBoxY.Items.Count; j++)
					{
						string yTitle = (string)priceEconomicsRelationships.comboBoxY.Items[j];
						dropDownWidth = (int)System.Math.Max(dropDownWidth, graphics.MeasureString(yTitle, priceEconomicsRelationships.comboBoxY.Font).Width);
					}
					priceEconomicsRelationships.comboBoxY.DropDownWidth = dropDownWidth;
				}
				finally
				{
					graphics?.Dispose();
				}
				// enableEvent is set between the two selections, after the Y index and before the
				// X index.
				priceEconomicsRelationships.comboBoxY.SelectedIndex = 0;
				priceEconomicsRelationships.enableEvent = true;
				priceEconomicsRelationships.comboBoxX.SelectedIndex = 1;
				((Form)priceEconomicsRelationships).ShowDialog();
				((Form)priceEconomicsRelationships).Dispose();
				// ShowDialog blocks until the dialog closes, and the form is disposed straight
				// after.
				priceEconomicsRelationships = null;
			}
		}
	}
}
