/*
 * Controls what the top chart of the valuation history view shows and builds the relative series
 * that compare a stock with a benchmark. DisplayCorrectPresentation reads holderTopState, turns on
 * only the chart series for that state, and then turns off any series that has no points. The
 * relative calculators each find the overlapping period of the two series and step through the
 * stock rows in that window. For each stock date they search forward for the matching benchmark
 * date and store a ratio, or "N/A". Three of them draw the result straight onto candle3, candle4
 * and points2 through FillBar; the other two return date and value rows through ref parameters.
 * The remaining methods handle resizing, splitter moves, toolbar clicks and the local navigation
 * dialog.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Drawing;
using Steema.TeeChart;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using System.Data.Common;

namespace DorteRo.PriceActions.ValuationHistory
{
	public partial class ValuationHistory : DorteRo.BaseControls.BaseHolderControl {
		/// <summary>
		/// Works in three passes. It first turns off every series and the median menu item, then
		/// the switch turns on only the set for the current state, and finally it turns off any
		/// series that is still empty. Because of that last pass, the switch can turn a series on
		/// without checking it for points. line4 and line5 are not in the last pass, so they stay
		/// on even when empty; line6 and line7 are checked inside the switch instead.
		/// </summary>
		void DisplayCorrectPresentation()
		{
            toolStripMenuItemMedian.Visible = false;
            toolStripMenuItemMedian.Enabled = false;

            line5.Active = false;
			line4.Active = false;
			line3.Active = false;
			line1.Active = false;
			line2.Active = false;
			candle1.Active = false;
			candle2.Active = false;
			candle3.Active = false;
			candle4.Active = false;
			points1.Active = false;
			points2.Active = false;
			// With the Series legend style, the legend lists chart series, so what appears in it
			// follows from which series are active below.
			topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
			line6.Active = false;
			line7.Active = false;
			switch(holderTopState)
			{
				case HolderTopState.hsLineAbsolute:
					// Before they are shown, the four absolute lines go through
					// ClearByMinMaxMethod with the current baseDate, endDate and customEndDate
					// window. The default case does the same.
					CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line2, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line5, baseDate, endDate, customEndDate);
					line1.Active = true;
					line4.Active = true;
					// The benchmark lines appear only when the compare code is not exactly "NONE"
					// and the state key is not "ShillerPE". CompareOrdinal is case-sensitive, so
					// "none" counts as a real code.
					line5.Active = (string.CompareOrdinal(this.context.compareCode, "NONE") != 0) && (this.action.initStateKey != "ShillerPE");
					line2.Active = (string.CompareOrdinal(this.context.compareCode, "NONE") != 0) && (this.action.initStateKey != "ShillerPE");
					SetAxesFormat(false);
					upDownModelManageUserControl1.Visible = false;
					break;
				case HolderTopState.hsLineRelative:
					line3.Active = true;
					SetAxesFormat(true);
					upDownModelManageUserControl1.Visible = false;
					break;
				case HolderTopState.hsBarCompany:
					candle1.Active = true;
					candle2.Active = true;
					points1.Active = true;
                    toolStripMenuItemMedian.Visible = true;
                    toolStripMenuItemMedian.Enabled = true;
                    SetAxesFormat(false);
					// This is the only state in which the model manage control can be visible, and
					// it stays hidden when the holder is part of a report. Select moves focus to
					// it either way.
					upDownModelManageUserControl1.Visible = !(whoI == whoIam.partOfReport);
					upDownModelManageUserControl1.Select();
					// The median line needs both the user's toggle and at least one point. The
					// relative bar case applies the same rule to line7.
					if (showMedianLine && (line6.YValues.Count > 0))
					{
						line6.Active = true;
					}
					break;
				case HolderTopState.hsBarRelative:
					candle3.Active = true;
					candle4.Active = true;
					points2.Active = true;
                    toolStripMenuItemMedian.Visible = true;
                    toolStripMenuItemMedian.Enabled = true;
                    if (showMedianLine && (line7.YValues.Count > 0))
					{
						line7.Active = true;
					}
					SetAxesFormat(true);
					upDownModelManageUserControl1.Visible = false;
					break;
				// Any state not listed falls back to the absolute line layout.
				default:
					CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line2, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line5, baseDate, endDate, customEndDate);
					line1.Active = true;
					line2.Active = (string.CompareOrdinal(this.context.compareCode, "NONE") != 0) && (this.action.initStateKey != "ShillerPE");
					line4.Active = true;
					line5.Active = (string.CompareOrdinal(this.context.compareCode, "NONE") != 0) && (this.action.initStateKey != "ShillerPE");
					SetAxesFormat(false);
					upDownModelManageUserControl1.Visible = false;
					break;
			}

			// This runs after the model control's visibility is decided, so its placement matches
			// the state just chosen.
			SetModelManageOnThePlace();

			if (line1.YValues.Count == 0)
			{
				line1.Active = false;
			}
			if (line2.YValues.Count == 0)
			{
				line2.Active = false;
			}
			if (line3.YValues.Count == 0)
			{
				line3.Active = false;
			}
			if (candle1.YValues.Count == 0)
			{
				candle1.Active = false;
			}
			if (candle2.YValues.Count == 0)
			{
				candle2.Active = false;
			}
			if (candle3.YValues.Count == 0)
			{
				candle3.Active = false;
			}
			if (candle4.YValues.Count == 0)
			{
				candle4.Active = false;
			}
			if (points1.YValues.Count == 0)
			{
				points1.Active = false;
			}
			if (points2.YValues.Count == 0)
			{
				points2.Active = false;
			}

		}

		/// <summary>
		/// Divides the stock value by the benchmark value on each matching date and formats the
		/// result with "#0.00". For example, 12.5 against 10 gives "1.25". The rows go into the
		/// shared tblRelative field and are then drawn on the relative bar series. Its body is the
		/// same as CalculateAndFillRelativeValuesToCandels.
		/// </summary>
		private void CalculateAndFillRelativeValuesToCandelsoLD(DataRow[] reqDate, DataRow[] reqValue,
			DataRow[] reqCompareDate, DataRow[] reqCompareValue)
		{
			int compareStart = 0;
			int stockStart = 0;
			int compareEnd = 0;
			int stockEnd = 0;
			// reqValue and reqCompareValue are not null-checked here. When this guard fails,
			// tblRelative keeps whatever an earlier call left in it.
			if ((reqDate != null) && (reqDate.Length != 0) && (reqValue.Length != 0) && (reqCompareDate != null) && (reqCompareDate.Length != 0))
			{
				commonManagement.CommonFunctions.GetStartPeriods(reqDate, reqCompareDate, ref compareStart, ref stockStart);
				commonManagement.CommonFunctions.GetEndPeriods(reqDate, reqCompareDate, ref compareEnd, ref stockEnd);
			}
			else
				return;

			if ((reqDate.Length != 0) && (reqValue.Length != 0))
			{
				// Clone copies only the schema, so the source table must already have both the
				// "value" and "dateOfValue" columns used below.
				tblRelative = reqDate[0].Table.Clone();
			}

			if ((tblRelative == null) || (reqCompareValue == null) || (reqCompareValue.Length == 0))
				return;
 			
			int comparePos = compareStart;
			int rowsCount = reqDate.Length;
			string newValue = null;
			string compareValue = null;
			string dateOfValue = null;
			for (int i = 0; i < rowsCount; i++)
			{
				// Only stock rows inside the inclusive window from stockStart to stockEnd are
				// used.
				if ((i >= stockStart) && (i <= stockEnd))
				{
					dateOfValue = (string)reqDate[i]["value"];
					// If the first match lands exactly on compareStart, comparePos still equals
					// its seed, so the next row searches from compareStart again. That gives the
					// same result, just from an earlier point.
					if (comparePos == compareStart)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, compareStart);
					}
					else if (comparePos != -1)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, comparePos);
					}

					if (comparePos != -1)
					{
						// The row is added with an "N/A" placeholder before its values are
						// checked, so every matched date produces a row. The placeholder is
						// replaced only when both values are valid and the benchmark is not zero.
						DataRow newRow = tblRelative.NewRow();
						newRow["value"] = "N/A";
						newRow["dateOfValue"] = dateOfValue;
						tblRelative.Rows.Add(newRow);
						newValue = (string)reqValue[i]["value"];
						compareValue = (string)reqCompareValue[comparePos]["value"];
						if (commonManagement.CommonFunctions.ValidateValue(newValue))
						{
							if (commonManagement.CommonFunctions.ValidateValue(compareValue))
							{
								double newResult = Convert.ToDouble(newValue);
								double compareResult = Convert.ToDouble(compareValue);
								// A zero benchmark produces "N/A" instead of an infinite ratio.
								if (compareResult == 0)
								{
									newRow["value"] = "N/A";
								}
								else
								{
									newRow["value"] = (newResult / compareResult).ToString("#0.00");
								}
							}
							else
								newRow["value"] = "N/A";
						}
						else
							newRow["value"] = "N/A";

					}
				}
			}

			// The chart receives the rows in the order they were added, which follows the stock
			// dates.
			FillBar(null, tblRelative.Select(), candle3, candle4, points2);
		}

		/// <summary>
		/// Both series are first turned into growth values, anchored at stockEnd and compareEnd,
		/// and these anchors come from the baseDate lookup. The output is the ratio of growth
		/// factors. For example, a stock growth of 0.20 against a benchmark growth of 0.10 gives
		/// (20+100)/(10+100) ≈ 1.0909, which then passes through CorrectRelativeResult.
		/// </summary>
		private void CalculateAndFillRelativeValuesToCandelsAsIndex(DataRow[] reqDate, DataRow[] reqValue,
			DataRow[] reqCompareDate, DataRow[] reqCompareValue)
		{
			DataRow[] reqValue2 = null;
			DataRow[] reqCompareValue2 = null;

			int compareStart = 0;
			int stockStart = 0;
			int compareEnd = 0;
			int stockEnd = 0;
			// Resetting the field here means an early exit leaves tblRelative null, so nothing
			// stale is left behind as in the plain ratio variants.
			tblRelative = null;
			if ((reqDate != null) && (reqDate.Length != 0) && (reqValue.Length != 0) && (reqCompareDate != null) && (reqCompareDate.Length != 0))
			{
				commonManagement.CommonFunctions.GetStartPeriods(reqDate, reqCompareDate, ref compareStart, ref stockStart);
				commonManagement.CommonFunctions.GetEndPeriodsByBaseDate(reqDate, reqCompareDate, ref compareEnd, ref stockEnd, baseDate);
				tblRelative = reqDate[0].Table.Clone();
				// The converted arrays keep the source lengths, and entries can stay null. Null
				// stock entries are skipped in the loop.
				reqValue2 = new DataRow[reqValue.Length];
				commonManagement.CommonFunctions.ConvertToGrowthValuesFromIndex(reqDate, reqValue, reqValue2, stockEnd);
				reqCompareValue2 = new DataRow[reqCompareValue.Length];
				commonManagement.CommonFunctions.ConvertToGrowthValuesFromIndex(reqCompareDate, reqCompareValue, reqCompareValue2, compareEnd);
			}

			// A null reqValue2 means the guard above failed. reqCompareValue itself is not
			// null-checked at this point.
			if ((tblRelative == null) || (reqCompareValue.Length == 0) || (reqValue2 == null))
				return;

			int rowsCount = reqDate.Length;
			string newValue = null;
			string compareValue = null;
			int comparePos = compareStart;
			string dateOfValue = null;
			for (int i = 0; i < rowsCount; i++)
			{
				if ((i >= stockStart) && (i <= stockEnd) && (reqValue2[i] != null))
				{
					dateOfValue = (string)reqDate[i]["value"];
					if (comparePos == compareStart)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, compareStart);
					}
					else if (comparePos != -1)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, comparePos);
					}

					if (comparePos != -1)
					{
						DataRow newRow = tblRelative.NewRow();
						newRow["value"] = "N/A";
						newRow["dateOfValue"] = dateOfValue;
						tblRelative.Rows.Add(newRow);
						newValue = (string)reqValue2[i]["value"];
						compareValue = (string)reqCompareValue2[comparePos]["value"];
						if (commonManagement.CommonFunctions.ValidateValue(newValue))
						{
							if (commonManagement.CommonFunctions.ValidateValue(compareValue))
							{
								double newResult = Convert.ToDouble(newValue);
								double compareResult = Convert.ToDouble(compareValue);
								double relResult = 0;
								// Any denominator smaller than 1 in magnitude gives "N/A". That
								// covers a benchmark growth between -1.01 and -0.99: for example,
								// -0.995 gives 0.5.
								if (Math.Abs(compareResult * 100 + 100) < 1)
								{
									newRow["value"] = "N/A";
								}
								else
								{
									relResult = (newResult * 100 + 100 ) / (compareResult * 100 + 100);
									// ToString() is called without a format here, unlike "#0.00"
									// in the ref-returning index variant, so the number of decimal
									// places shown can differ between the two.
									newRow["value"] = commonManagement.CommonFunctions.CorrectRelativeResult(relResult).ToString();
								}
							}
							else
								newRow["value"] = "N/A";
						}
						else
							newRow["value"] = "N/A";
					}
				}
			}

			FillBar(null, tblRelative.Select(), candle3, candle4, points2);
		}

		/// <summary>
		/// Uses the same growth-based ratio as the candle index variant but draws nothing. Instead
		/// it returns two tables built in step: date strings are stored in the "value" column of
		/// tblRelativeDate, and the ratios in tblRelativeValue. Entry k of reqDateRel is therefore
		/// the date for entry k of reqValueRel.
		/// </summary>
		private void CalculateAndRelativeValuesAsIndex(ref DataTable tblRelativeDate, ref DataTable tblRelativeValue, DataRow[] reqDate, DataRow[] reqValue,
			DataRow[] reqCompareDate, DataRow[] reqCompareValue, ref DataRow[] reqDateRel, ref DataRow[] reqValueRel)
		{
			DataRow[] reqValue2 = null;
			DataRow[] reqCompareValue2 = null;

			int compareStart = 0;
			int stockStart = 0;
			int compareEnd = 0;
			int stockEnd = 0;
			// This first period lookup only guards entry. The block below recomputes both period
			// pairs and overwrites stockEnd using baseDate.
			if ((reqDate != null) && (reqDate.Length != 0) && (reqValue.Length != 0) && (reqCompareDate != null) && (reqCompareDate.Length != 0))
			{
				commonManagement.CommonFunctions.GetStartPeriods(reqDate, reqCompareDate, ref compareStart, ref stockStart);
				commonManagement.CommonFunctions.GetEndPeriods(reqDate, reqCompareDate, ref compareEnd, ref stockEnd);
			}
			else
				return;

			if ((reqDate != null) && (reqDate.Length != 0) && (reqValue.Length != 0) && (reqCompareDate != null) && (reqCompareDate.Length != 0))
			{
				commonManagement.CommonFunctions.GetStartPeriods(reqDate, reqCompareDate, ref compareStart, ref stockStart);
				commonManagement.CommonFunctions.GetEndPeriodsByBaseDate(reqDate, reqCompareDate, ref compareEnd, ref stockEnd, baseDate);
				reqValue2 = new DataRow[reqValue.Length];
				// The stock series is converted from stockEnd and the benchmark series from
				// compareEnd, so the two anchors come from different columns of the same lookup.
				commonManagement.CommonFunctions.ConvertToGrowthValuesFromIndex(reqDate, reqValue, reqValue2, stockEnd);
				reqCompareValue2 = new DataRow[reqCompareValue.Length];
				commonManagement.CommonFunctions.ConvertToGrowthValuesFromIndex(reqCompareDate, reqCompareValue, reqCompareValue2, compareEnd);
			}

			// The first guard already ensures both arrays are non-empty, so the ref tables are
			// always replaced here and any tables the caller passed in are discarded.
			if ((reqDate.Length != 0) && (reqValue.Length != 0))
			{
				tblRelativeDate = reqDate[0].Table.Clone();
				tblRelativeValue = reqDate[0].Table.Clone();
			}

			if ((tblRelativeDate == null) || (reqCompareValue == null) || (reqCompareValue.Length == 0))
				return;

			int comparePos = compareStart;
			int rowsCount = reqDate.Length;
			string newValue = null;
			string compareValue = null;
			string dateOfValue = null;
			for (int i = 0; i < rowsCount; i++)
			{
				// reqValue2 cannot be null here, because the second guard matches the first one,
				// which already returned on failure.
				if ((i >= stockStart) && (i <= stockEnd) && (reqValue2[i] != null))
				{
					dateOfValue = (string)reqDate[i]["value"];
					// comparePos still equal to its seed means the first match has not been found,
					// so the search starts from compareStart. After that it resumes from the last
					// match, so the benchmark dates must be in the same order as reqDate. Once it
					// returns -1, no further rows are matched.
					if (comparePos == compareStart)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, compareStart);
					}
					else if (comparePos != -1)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, comparePos);
					}

					if (comparePos != -1)
					{
						DataRow newRowDate = tblRelativeDate.NewRow();
						newRowDate["value"] = dateOfValue;
						tblRelativeDate.Rows.Add(newRowDate);
						// The value row is added before it is filled, and every branch below
						// writes either a ratio or "N/A" into it.
						DataRow newRow = tblRelativeValue.NewRow();
						tblRelativeValue.Rows.Add(newRow);
						newValue = (string)reqValue2[i]["value"];
						compareValue = (string)reqCompareValue2[comparePos]["value"];
						if (commonManagement.CommonFunctions.ValidateValue(newValue))
						{
							if (commonManagement.CommonFunctions.ValidateValue(compareValue))
							{
								double newResult = Convert.ToDouble(newValue);
								double compareResult = Convert.ToDouble(compareValue);
								if (Math.Abs(compareResult * 100 + 100) < 1)
								{
									newRow["value"] = "N/A";
								}
								else
								{
									double relResult = (newResult * 100 + 100) / (compareResult * 100 + 100);
									newRow["value"] = commonManagement.CommonFunctions.CorrectRelativeResult(relResult).ToString("#0.00");
								}
							}
							else
								newRow["value"] = "N/A";
						}
						else
							newRow["value"] = "N/A";

					}
				}
			}

			reqDateRel = tblRelativeDate.Select();
			reqValueRel = tblRelativeValue.Select();
		}

		/// <summary>
		/// Plain ratio of stock to benchmark on matched dates, drawn on candle3, candle4 and
		/// points2. The end of the window comes from GetEndPeriods, not from baseDate.
		/// </summary>
		private void CalculateAndFillRelativeValuesToCandels(DataRow[] reqDate, DataRow[] reqValue,
			DataRow[] reqCompareDate, DataRow[] reqCompareValue)
		{
			int compareStart = 0;
			int stockStart = 0;
			int compareEnd = 0;
			int stockEnd = 0;
			if ((reqDate != null) && (reqDate.Length != 0) && (reqValue.Length != 0) && (reqCompareDate != null) && (reqCompareDate.Length != 0))
			{
				commonManagement.CommonFunctions.GetStartPeriods(reqDate, reqCompareDate, ref compareStart, ref stockStart);
				commonManagement.CommonFunctions.GetEndPeriods(reqDate, reqCompareDate, ref compareEnd, ref stockEnd);
			}
			else
				return;

			if ((reqDate.Length != 0) && (reqValue.Length != 0))
			{
				tblRelative = reqDate[0].Table.Clone();
			}

			if ((tblRelative == null) || (reqCompareValue == null) || (reqCompareValue.Length == 0))
				return;

			int comparePos = compareStart;
			int rowsCount = reqDate.Length;
			string newValue = null;
			string compareValue = null;
			string dateOfValue = null;
			for (int i = 0; i < rowsCount; i++)
			{
				if ((i >= stockStart) && (i <= stockEnd))
				{
					dateOfValue = (string)reqDate[i]["value"];
					if (comparePos == compareStart)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, compareStart);
					}
					else if (comparePos != -1)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, comparePos);
					}

					if (comparePos != -1)
					{
						DataRow newRow = tblRelative.NewRow();
						newRow["value"] = "N/A";
						newRow["dateOfValue"] = dateOfValue;
						tblRelative.Rows.Add(newRow);
						newValue = (string)reqValue[i]["value"];
						compareValue = (string)reqCompareValue[comparePos]["value"];
						if (commonManagement.CommonFunctions.ValidateValue(newValue))
						{
							if (commonManagement.CommonFunctions.ValidateValue(compareValue))
							{
								double newResult = Convert.ToDouble(newValue);
								double compareResult = Convert.ToDouble(compareValue);
								if (compareResult == 0)
								{
									newRow["value"] = "N/A";
								}
								else
								{
									newRow["value"] = (newResult / compareResult).ToString("#0.00");
								}
							}
							else
								newRow["value"] = "N/A";
						}
						else
							newRow["value"] = "N/A";

					}
				}
			}

			FillBar(null, tblRelative.Select(), candle3, candle4, points2);
		}

		/// <summary>
		/// Same matching and plain ratio as CalculateAndFillRelativeValuesToCandels, but the dates
		/// and ratios are returned through the ref tables and arrays instead of being drawn. As in
		/// the index version, the two outputs line up by position.
		/// </summary>
		private void CalculateAndRelativeValues(ref DataTable tblRelativeDate, ref DataTable tblRelativeValue, DataRow[] reqDate, DataRow[] reqValue,
			DataRow[] reqCompareDate, DataRow[] reqCompareValue, ref DataRow[] reqDateRel, ref DataRow[] reqValueRel)
		{
			int compareStart = 0;
			int stockStart = 0;
			int compareEnd = 0;
			int stockEnd = 0;
			if ((reqDate != null) && (reqDate.Length != 0) && (reqValue.Length != 0) && (reqCompareDate != null) && (reqCompareDate.Length != 0))
			{
				commonManagement.CommonFunctions.GetStartPeriods(reqDate, reqCompareDate, ref compareStart, ref stockStart);
				commonManagement.CommonFunctions.GetEndPeriods(reqDate, reqCompareDate, ref compareEnd, ref stockEnd);
			}
			else
				return;

			if ((reqDate.Length != 0) && (reqValue.Length != 0))
			{
				tblRelativeDate = reqDate[0].Table.Clone();
				tblRelativeValue = reqDate[0].Table.Clone();
			}

			if ((tblRelativeDate == null) || (reqCompareValue == null) || (reqCompareValue.Length == 0))
				return;

			int comparePos = compareStart;
			int rowsCount = reqDate.Length;
			string newValue = null;
			string compareValue = null;
			string dateOfValue = null;
			for (int i = 0; i < rowsCount; i++)
			{
				if ((i >= stockStart) && (i <= stockEnd))
				{
					dateOfValue = (string)reqDate[i]["value"];
					if (comparePos == compareStart)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, compareStart);
					}
					else if (comparePos != -1)
					{
						comparePos = commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(dateOfValue, reqCompareDate, comparePos);
					}

					if (comparePos != -1)
					{
						DataRow newRowDate = tblRelativeDate.NewRow();
						newRowDate["value"] = dateOfValue;
						tblRelativeDate.Rows.Add(newRowDate);
						DataRow newRow = tblRelativeValue.NewRow();
						tblRelativeValue.Rows.Add(newRow);
						newValue = (string)reqValue[i]["value"];
						compareValue = (string)reqCompareValue[comparePos]["value"];
						if (commonManagement.CommonFunctions.ValidateValue(newValue))
						{
							if (commonManagement.CommonFunctions.ValidateValue(compareValue))
							{
								double newResult = Convert.ToDouble(newValue);
								double compareResult = Convert.ToDouble(compareValue);
								if (compareResult == 0)
								{
									newRow["value"] = "N/A";
								}
								else
								{
									newRow["value"] = (newResult / compareResult).ToString("#0.00");
								}
							}
							else
								newRow["value"] = "N/A";
						}
						else
							newRow["value"] = "N/A";

					}
				}
			}

			reqDateRel = tblRelativeDate.Select();
			reqValueRel = tblRelativeValue.Select();
		}

		private void bottomPanel_Resize(object sender, System.EventArgs e)
		{
			// Lays out fpSpread1 and rightLabel inside bottomPanel, keeping at least the minimum
			// top/bottom and left/right margins.
			CommonFunctions.Panel_Resize(this, this.fpSpread1, this.bottomPanel, this.rightLabel, null, topBottomMinMargin, leftRightMinMargin, false);
		}

		private void splitContainer1_Resize(object sender, System.EventArgs e)
		{
			// Restores the splitter as a share of the current height, so resizing keeps the
			// proportion. For example, a height of 600 and a stored share of 0.7 give 420. It is
			// skipped at 26 pixels or less, or while either panel is collapsed.
			if ((splitContainer1.Height > 26) && (!splitContainer1.Panel1Collapsed) && (!splitContainer1.Panel2Collapsed))
			{
				this.splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
			}
		}

		private void splitContainer1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			// Stores the share the resize handler uses. DoEvents processes pending window messages
			// before the model control is moved to its new place.
			spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height;
			Application.DoEvents();
			SetModelManageOnThePlace();
		}

		// -------------------------------------------------------
		private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// The scale is read once, before any handler changes it, so the log scale can be
			// restored after the statistics are refilled.
			bool IsLogarithmicE = (GetScale() == TypeOfScale.isLogarithmicE);

			switch (e.Tool.Key)
			{
				case "Interval":
					displayShortContMenu(ShortMenu.Delta, this.topChart, e.Tool);
					break;
				case "ShowEst":
					// Toggling estimates also flips the tooltip text, then rebuilds the requests
					// for the current state key and redraws.
					ShowEstimates = !ShowEstimates;
					e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
					InitRequests(action.initStateKey);
					DoDisplay();
					break;
				case "1":
					if (intervalChangeIsDisplayed)
					{
						ClearIntervalChange();
					}
					CorrectViewStateAndBehavior();
					CorrectButtonsCaptionsOnToolBar();
					// The chart is switched to linear scale only for the duration of
					// FillStatistics and then set back to natural-log scale.
					if (IsLogarithmicE)
					{
						SetScale(topChart, TypeOfScale.isLinear, true);
					}
					FillStatistics();
					if (IsLogarithmicE)
					{
						SetScale(topChart, TypeOfScale.isLogarithmicE, true);
					}
					AjasMinMax();
					CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
					// The right axis gap is 50 when line captions are shown and 20 otherwise, and
					// the left gap is always 20.
					topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
					topChart.Axes.Bottom.MinimumOffset = 20;
					break;
				case "2":
					SetCommonStateOfHolder();
					CorrectButtonsCaptionsOnToolBar();
					DoDisplay();
                    zrsDrawings.RefreshRegressionAndStatictic();
                    break;
				case "3":
					ShowMore(sender, e);
					break;
				case "Zoom":
					// Zoom acts only when the control is inside a custom view that has a holder.
					// Otherwise the click does nothing.
					if (whoI == whoIam.partOfCustomView)
					{
						BaseControls.CustomViewHolderControl holderWrapper = customHolder;
						if (holderWrapper != null)
						{
							holderWrapper.DoZoom(this);
							CorrectButtonsCaptionsOnToolBar();
							this.topChart.Invalidate();
						}
					}
					break;
				case "ChartZoom":
					displayShortContMenu(ShortMenu.ChartZoom, this.topChart, e.Tool);
					break;
				case "History":
					displayShortContMenu(ShortMenu.History, this.topChart, e.Tool);
					break;
				case "Frequency":
					displayShortContMenu(ShortMenu.Frequency, this.topChart, e.Tool);
					break;
				case "Data":
					displayShortContMenu(ShortMenu.Data, this.topChart, e.Tool);
					break;
				case "Scale":
					displayShortContMenu(ShortMenu.Scale, this.topChart, e.Tool);
					break;
			}
		} //private void ToolbarsManager_ToolClick

		/// <summary>
		/// Runs the same scale-preserving statistics refresh as toolbar key "1", but it resets the
		/// holder state first. It does not clear the interval display or reset the axis offsets.
		/// </summary>
		private void SwitchAbsRelativeAndVers()
		{
			bool IsLogarithmicE = (GetScale() == TypeOfScale.isLogarithmicE);
			SetCommonStateOfHolder();
			CorrectButtonsCaptionsOnToolBar();
			if (IsLogarithmicE)
			{
				SetScale(topChart, TypeOfScale.isLinear, true);
			}
			FillStatistics();
			if (IsLogarithmicE)
			{
				SetScale(topChart, TypeOfScale.isLogarithmicE, true);
			}
			AjasMinMax();

		}

        public void ShowMore(object sender, EventArgs e)
        {
            commonGUI.ZrsLocalMap frm = null;
            frm = new commonGUI.ZrsLocalMap();
            // The path must have at least seven characters, or Substring throws. The last three
            // flags are passed as given, with the custom-view flag taken from whoI.
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(frm.leftUltraExplorerBar, action.path.Substring(0, 7), false, whoI == whoIam.partOfCustomView, true);
            frm.Init();
            frm.currentKey = action.executeElementInd;

            // A new local request is made only when the user confirms with OK. The form is
            // disposed in both cases once the dialog returns.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DoLocalRequest(frm.key);
            }

            frm.Dispose();
            frm = null;
        }
    }
}
