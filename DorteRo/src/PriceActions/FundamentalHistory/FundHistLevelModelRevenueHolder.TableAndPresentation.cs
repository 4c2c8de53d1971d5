/*
 * Builds the table and chart views of a holder control from fiscal data and button states.
 * SetTopState turns the line/bar, absolute/growth and relative buttons into holderTopState.
 * NeedRelative, FillSpread and DisplayCorrectPresentation all read that state, so it must be set
 * before they run. FillSpread groups dated values into fiscal-year columns with a row per fiscal
 * quarter, then adds per-year averages and year-over-year changes. FillRelativeLine loads the
 * relative line and bar series. DisplayCorrectPresentation switches series on or off, sets axis
 * formats, sizes the legend and shows or hides the model manage control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;
using FarPoint.Win.Spread;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using System.Data;

namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundHistLevelModelRevenueHolder : BaseHolderControl
	{
		//**********************************************************************
		//**********************************************************************
		private void FillSpread(DataRow[] reqDate, DataRow[] reqValue, int minIndex, int maxIndex)
		{
			// safer that only req value is null
			if (reqValue == null)
				return;

			ClearSpread();

			// Layout stays suspended until ResumeLayout at the end; the loops only skip with
			// continue, so every path after this point reaches it.
			fpSpread1.SuspendLayout();

			string formatStr = null;
			// The relative flag picks the number format and decides whether arithmetic values are
			// scaled by 100 for display.
			bool relative = NeedRelative();

			if (relative)
				formatStr = "N";
			else
			{
				formatStr = "N";
				if (absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute)
				{
					// In the absolute line view this also sets both chart axes to whole numbers
					// with thousands separators, then derives the cell format from the left axis
					// format.
					topChart.Axes.Left.Labels.ValueFormat = "#,##0";
					topChart.Axes.Right.Labels.ValueFormat = "#,##0";
					formatStr = topChart.Axes.Left.Labels.ValueFormat;
					// The digit count after the last '.' picks the cell format: two gives N, three
					// gives N3, any other count gives N1; with no '.', formatStr stays "N".
					int index = formatStr.LastIndexOf('.');
					if (index != -1)
					{
						if ((formatStr.Length - index) - 1 == 2)
						{
							formatStr = "N";
						}
						else if ((formatStr.Length - index) - 1 == 3)
						{
							formatStr = "N3";
						}
						else
						{
							formatStr = "N1";
						}
					}
				}
			}

			// One slot per shown year, where slot k belongs to grid column k+2; it first holds the
			// sum of the year's quarter values, then is divided in place into the average, and
			// more than 100 year columns would run past it.
			double[] rowSum = new double[100];

			// fiscal quoter names
			string quoter1 = null;
			string quoter2 = null;
			string quoter3 = null;
			string quoter4 = null;
			int q1month = 3;
			int q2month = 6;
			int q3month = 9;
			int q4month = 12;

			int lastFiscalMonth = 12;
			DateTime dt = DateTime.Now;

			// The defaults describe a calendar fiscal year and are passed by ref, so this call may
			// replace the quarter end months and the last fiscal month along with filling the
			// quarter labels.
			CommonFunctions.CalculateFiscalQuoters(this, ref lastFiscalMonth, out quoter1, out quoter2, out quoter3, out quoter4, ref q1month, ref q2month, ref q3month, ref q4month);

			// Grid layout: row 0 has years, row 1 the average of the year's quarters, row 2 the
			// change from the previous year's average, and rows 3 to 6 quarters 1 to 4; column 0
			// has quarter names and year columns start at 2.
			fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;

			// no frozen, latest year will be latest column
			fpSpread1.Sheets[0].FrozenColumnCount = 0;

			// write fiscal quoters
			fpSpread1.Sheets[0].Cells[3, 0].Value = quoter1;
			fpSpread1.Sheets[0].Cells[4, 0].Value = quoter2;
			fpSpread1.Sheets[0].Cells[5, 0].Value = quoter3;
			fpSpread1.Sheets[0].Cells[6, 0].Value = quoter4;

			// calculate range of years from last year to now
			DateTime baseFY = CommonFunctions.GetEndOfFiscalYear(baseDate.AddYears(-1), lastFiscalMonth);
			// The window runs from the fiscal year containing one year before baseDate through
			// endDate's fiscal year, both inclusive.
			DateTime endFY = CommonFunctions.GetEndOfFiscalYear(endDate, lastFiscalMonth);

			int numColumns = 0;
			// The 1975 start only has to be earlier than the first in-window fiscal year, so that
			// year counts as new.
			DateTime lastYear = new DateTime(1975, 1, 1);
			DateTime fyYear = DateTime.Now;

			string strDate = null;

			// count years
			for (int i = maxIndex; i >= minIndex; i--)
			{
				if (reqDate != null) // for model control (because model has its date list) model date are in value member of dateItemDoc
					strDate = (string)reqDate[i]["value"];
				else
					strDate = (string)reqValue[i]["dateOfValue"];

				// An invalid date keeps dt from the previous row, or DateTime.Now on the first, so
				// such a row is counted under the year that gives.
				if (CommonFunctions.ValidateDate(strDate))
				{
					dt = Convert.ToDateTime(strDate);
				}
				// fy year
				fyYear = CommonFunctions.GetEndOfFiscalYear(dt, lastFiscalMonth);

				// if this year
				if (DateTime.Compare(fyYear, baseFY) >= 0 && DateTime.Compare(fyYear, endFY) <= 0 && fyYear > lastYear)
				{
					// A year is counted only when later than the last counted one, so with i
					// descending the rows must move forward in time for each year to count once.
					numColumns++;
					lastYear = fyYear;
				}
			}

			// Years that do not fit the columns past the first three; e.g. 12 years with
			// ColumnCount 10 gives 12 - 7 = 5.
			int numOmit = numColumns - (fpSpread1.Sheets[0].ColumnCount - 3);

			double average = 0;
			int column = 1;
			// numRows and column start at 1 and rise together once per shown year, so both end as
			// the index of the last year column.
			int numRows = 1; // row with first year

			lastYear = new DateTime(1975, 1, 1);
			fyYear = DateTime.Now;

			int totalItemsInRow = 0;

			// fill spread
			for (int i = maxIndex; i >= minIndex; i--)
			{
				if (reqDate != null) // for model control (because model has its date list) model date are in value member of dateItemDoc
					strDate = (string)reqDate[i]["value"];
				else
					strDate = (string)reqValue[i]["dateOfValue"];
				
				// reqDate may be longer than reqValue, so any index beyond reqValue is skipped
				// and does not throw.
				if (i >= reqValue.Length)
					continue;

				string value = (string)reqValue[i]["value"];

				// Rows with an invalid date or value are skipped entirely and never open a column.
				if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(value))
				{
					if (CommonFunctions.ValidateDate(strDate))
						dt = Convert.ToDateTime(strDate);

					// fy year
					fyYear = CommonFunctions.GetEndOfFiscalYear(dt, lastFiscalMonth);

					// if this year
					if (DateTime.Compare(fyYear, baseFY) >= 0 && DateTime.Compare(fyYear, endFY) <= 0)
					{
						// if no omitting in show
						if (fyYear > lastYear) // if new column
						{
							// The counter drops at each new year and years are skipped while it is
							// still above zero after the drop, so the year that brings it to zero
							// is the first one shown; e.g. at 2 the first year is dropped and the
							// second is shown.
							if (numOmit > 0)
							{
								numOmit--;
								totalItemsInRow = 0;
								lastYear = fyYear;

								// if ommiting in action - continue
								if (numOmit > 0)
									continue;
							}

							// avarage for previous column
							if (column - 2 >= 0)
							{
								// we may have band w/o values
								if (totalItemsInRow > 0)
								{
									// The previous year's average goes into row 1 of that year's
									// column before column advances; e.g. quarters 0.04 and 0.06
									// sum to 0.10, divide to 0.05 and show as 5.00 under
									// arithmetic growth. A year with no counted values gets 0,
									// which the change pass skips.
									if (!Double.IsNaN(rowSum[column - 2]))
									{
										rowSum[column - 2] /= totalItemsInRow;

										// growth-----------
										if (!relative)
										{
											if (absoluteGrowthButtonState == ViewButtonState.hvArithmetic)
											{
												average = rowSum[column - 2] * 100;
											}
											else
												average = rowSum[column - 2];
										}
										else
											average = rowSum[column - 2];

										string tempStr = formatStr;

										// Values above 500 drop decimals and use thousands
										// separators.
										if (average > 500)
											tempStr = "##,##0";

										fpSpread1.Sheets[0].Cells[1, column].Value = average.ToString(tempStr);
										fpSpread1.Sheets[0].Cells[1, column].HorizontalAlignment = CellHorizontalAlignment.Right;
									}
								}
								else
								{
									// no items - make it zero
									rowSum[column - 2] = 0;
								}
							}

							// Opens the new year's column, resets the item count, and labels the
							// column in row 0 with the four-digit year.
							totalItemsInRow = 0;
							column++;
							numRows++;

							// write year name
							fpSpread1.Sheets[0].Cells[0, column].Value = fyYear.ToString("yyyy");
							fpSpread1.Sheets[0].Cells[0, column].HorizontalAlignment = CellHorizontalAlignment.Right;

							lastYear = fyYear;
						}
						else
						{
							// Further values of a year being omitted are skipped while omission is
							// still in effect.
							if (numOmit > 0)
							{
								continue;
							}
						}

						int rQ = -1; // row number

						// The quarter row comes from the month of the value's date; e.g. with ends
						// at 3, 6, 9 and 12 a May date leaves rQ at -1, so that value is neither
						// shown nor averaged.
						if (dt.Month == q1month)
							rQ = 3;
						if (dt.Month == q2month)
							rQ = 4;
						if (dt.Month == q3month)
							rQ = 5;
						if (dt.Month == q4month)
							rQ = 6;

						if (rQ != -1)
						{
							// Fill in sum of each value in a row, then divide by # of non-empty items to get avg
							if (value.IndexOf("N/A") == -1)
							{
								// Values containing "N/A" are copied as text and left out of both
								// the sum and the item count, so they do not drag the average
								// down.
								totalItemsInRow++;
								double t = 0;

								t = Convert.ToDouble(value);
								// The sum keeps the unscaled value; the ×100 below only affects
								// what the cell shows.
								rowSum[column - 2] += t;

								// growth----
								if (!relative)
								{
									if (absoluteGrowthButtonState == ViewButtonState.hvArithmetic)
										t = t * 100;
								}

								string tempStr = formatStr;

								fpSpread1.Sheets[0].Cells[rQ, column].Value = t.ToString(formatStr);
							}
							else
							{
								fpSpread1.Sheets[0].Cells[rQ, column].Value = value;
							}

							fpSpread1.Sheets[0].Cells[rQ, column].HorizontalAlignment = CellHorizontalAlignment.Right;
						}
					}
				}
			}

			// avarage for last remaining column
			double change = 0;
			// The last year never sees a following year that would trigger its average, so it is
			// finished here with the same rules.
			if (column - 2 >= 0 && !Double.IsNaN(rowSum[column - 2]) && totalItemsInRow > 0)
			{
				rowSum[column - 2] /= totalItemsInRow;

				// growth--------
				if (!relative)
				{
					if (absoluteGrowthButtonState == ViewButtonState.hvArithmetic)
					{
						average = rowSum[column - 2] * 100;
					}
					else
						average = rowSum[column - 2];
				}
				else
					average = rowSum[column - 2];

				string tempStr = formatStr;

				if (average > 500)
					tempStr = "##,##0";

				fpSpread1.Sheets[0].Cells[1, column].Value = average.ToString(tempStr);
				fpSpread1.Sheets[0].Cells[1, column].HorizontalAlignment = CellHorizontalAlignment.Right;
			}

			// calculate several numbers
			change = 0;
			column = 3;
			// Walks adjacent slots from the top down and writes the difference into row 2 of the
			// later year's column i+2; e.g. averages 0.05 in slot 0 and 0.07 in slot 1 give 0.02,
			// shown as 2.00 in column 3 under arithmetic growth. Zero slots, from unused space or
			// empty years, produce no change cell, and the first year never gets one.
			for (int i = rowSum.Length - 1; i > 0; i--)
			{
				if (rowSum[i] != 0 && rowSum[i - 1] != 0)
				{
					change = rowSum[i] - rowSum[i - 1];
					if (!Double.IsNaN(change))
					{
						// growth-------------
						if (!relative)
						{
							if (absoluteGrowthButtonState == ViewButtonState.hvArithmetic)
								change = change * 100;
						}

						string tempStr = formatStr;

						// This tests average, the last average written, not change, so the thousands
						// format depends on the latest year's average and not on the change being
						// shown.
						if (average > 500)
							tempStr = "##,##0";

						fpSpread1.Sheets[0].Cells[2, i + 2].Value = change.ToString(tempStr);
						fpSpread1.Sheets[0].Cells[2, i + 2].HorizontalAlignment = CellHorizontalAlignment.Right;
					}

					// color
					SetEstimateColor(2, i + 2);

					column++;
				}
			}

			// Freezing columns 0 and 1 keeps the quarter names in view while the year columns
			// scroll.
			fpSpread1.Sheets[0].FrozenColumnCount = 2;

			// Trims the sheet to end at the last year column; e.g. three shown years use columns 2
			// to 4, numRows is 4 and ColumnCount becomes 5.
			fpSpread1.Sheets[0].ColumnCount = numRows + 1;

			bottomPanel_Resize(null, null);

			// Selects the latest year's header and scrolls it to the right edge.
			fpSpread1.Sheets[0].SetActiveCell(0, numRows);
			fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Right);

			// Editing was enabled while writing cells; the finished grid is read-only.
			fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;

			fpSpread1.ResumeLayout(true);
		}
		//**********************************************************************
		private bool NeedRelative()
		{
			// True for the three relative holder states; FillSpread uses it to skip the ×100
			// growth scaling.
			return (holderTopState == HolderTopState.hsLineRelative || holderTopState == HolderTopState.hsGrowthRelative || holderTopState == HolderTopState.hsBarRelative);
		}
		//**********************************************************************
		/// <summary>
		/// set estimate color
		/// </summary>
		private void SetEstimateColor(int row, int col)
		{
			// A cell gets the estimate color when the row 1 cell one column to its left has it;
			// FillSpread passes row 2 and column i+2, so the check reads the previous year's
			// average cell.
			if (fpSpread1.Sheets[0].Cells[1, col - 1].ForeColor == Properties.Settings.Default.TableEstimateColor)
			{
				fpSpread1.Sheets[0].Cells[row, col].ForeColor = Properties.Settings.Default.TableEstimateColor;
			}
		}
		///**************************************************************************
		///**************************************************************************
		private void CorrectRelativeTopButton()
		{
			// correct button state
			switch (relativeTopButtonState)
			{
				// Flips between the two states and sets the button text; any other value is left
				// unchanged.
				case RelativeTopButtonState.hrvAbsolute:

					relativeTopButtonState = RelativeTopButtonState.hrvRelative;
					relativeTopButton.Text = "Relative";

					break;

				case RelativeTopButtonState.hrvRelative:

					relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
					relativeTopButton.Text = "Absolute";

					break;
			}
		}
		///**************************************************************************
		///**************************************************************************
		private void CorrectTitlesByState()
		{
			// should be made by one tell what state is 
			string tickerName = CommonFunctions.GetTickerName(context.ticker);
			if (!tickerName.Contains(context.ticker))
				tickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);

			// Level / Model / Revenue/ Quarterly
			if (frequencyMain == KeyStatsCommonRequest.Frequency.quarterly)
			{
				// The check ignores case and runs again on each call; e.g. for quarterly "Revenue
				// TTM" becomes "Revenue Quarterly", and "Revenue" becomes "Revenue ( Quarterly )"
				// once, since a second call finds QUARTERLY already there.
				if (topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1)
				{
					topChart.Header.Lines[0] = topChart.Header.Lines[0].Replace("TTM", "Quarterly");
				}
				else if (topChart.Header.Lines[0].ToUpper().IndexOf("QUARTERLY") == -1)
				{
					topChart.Header.Lines[0] += " ( Quarterly )";
				}
			}
			else if (frequencyMain == KeyStatsCommonRequest.Frequency.annual)
			{
				if (topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1)
				{
					topChart.Header.Lines[0] = topChart.Header.Lines[0].Replace("TTM", "Annual");
				}
				else if (topChart.Header.Lines[0].ToUpper().IndexOf("ANNUAL") == -1)
				{
					topChart.Header.Lines[0] += " ( Annual )";
				}
			}
			else
			{
				// Any other frequency resets the title to action.title, which drops earlier
				// suffixes.
				topChart.Header.Lines[0] = action.title;
			}

			switch (relativeTopButtonState)
			{
				case RelativeTopButtonState.hrvRelative:

					topChart.Header.Lines[1] = topChart.Header.Lines[1].Replace("   relative to  ", "   vs.  ");
					if (absoluteGrowthButtonState == ViewButtonState.hvArithmetic)
					{
						rightLabel.Text = topChart.Header.Lines[0] + "   ( " + context.ticker + " % Growth)";
					}
					else
					{
						rightLabel.Text = topChart.Header.Lines[0] + "   ( " + context.ticker + " )";
					}

					break;

				case RelativeTopButtonState.hrvAbsolute:

					topChart.Header.Lines[1] = topChart.Header.Lines[1].Replace("   vs.  ", "   relative to  ");
					// In absolute mode the right label repeats both header lines.
					rightLabel.Text = topChart.Header.Lines[0] + "   ( " + topChart.Header.Lines[1] + " )";

					break;
			}
		}
		///**************************************************************************
		// set state of holder by current buttons state
		private void SetTopState()
		{
			// first - view type
			if (lineBarButtonState == ViewButtonState.hvLineAbsolute)
			{
				// The button maps crosswise: hrvAbsolute gives the Relative holder states and
				// hrvRelative the Absolute ones. The bar button takes precedence and returns
				// early.
				switch (relativeTopButtonState)
				{
					case RelativeTopButtonState.hrvAbsolute: holderTopState = HolderTopState.hsBarRelative;
						break;

					case RelativeTopButtonState.hrvRelative: holderTopState = HolderTopState.hsBarAbsolute;
						break;
				}
				// if bars
				return;
			}
			else if (absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute)
			{
				// When neither view button state matches, holderTopState is left as it was.
				switch (relativeTopButtonState)
				{
					case RelativeTopButtonState.hrvAbsolute: holderTopState = HolderTopState.hsGrowthRelative;
						break;

					case RelativeTopButtonState.hrvRelative: holderTopState = HolderTopState.hsGrowthAbsolute;
						break;
				}
			}
			else if (absoluteGrowthButtonState == ViewButtonState.hvArithmetic)
			{
				switch (relativeTopButtonState)
				{
					case RelativeTopButtonState.hrvAbsolute: holderTopState = HolderTopState.hsLineRelative;
						break;

					case RelativeTopButtonState.hrvRelative: holderTopState = HolderTopState.hsLineAbsolute;
						break;
				}
			}
		}
		//**************************************************************************
		//**************************************************************************
		private void FillRelativeLine()
		{
			// First clear all lines and bars
			line3.Clear();
			line8.Clear();
			points2.Clear();
			candle3.Clear();
			candle4.Clear();

			// With no relative table the series stay empty, and DisplayCorrectPresentation later
			// turns them off because they have no values.
			if (tblRelative == null)
				return;

			DataRow[] rows1 = tblRelative.Select();

			// Line
			string dateStr = null;
			string valueStr = null;

			double reqValue1 = 0;

			// Only rows with a valid value and date go into line3; the same table rows then feed
			// the relative candles and points.
			for (int i = 0; i < rows1.Length; i++)
			{
				dateStr = (string)rows1[i]["dateOfValue"];
				valueStr = (string)rows1[i]["value"];

				if (CommonFunctions.ValidateValue(valueStr) && CommonFunctions.ValidateDate(dateStr))
				{
					DateTime dt = Convert.ToDateTime(dateStr);

					reqValue1 = Convert.ToDouble(valueStr);

					// Infinite or NaN values would distort the axis range, so they are dropped.
					if (!Double.IsInfinity(reqValue1) && !Double.IsNaN(reqValue1))
					{
						line3.Add(dt, reqValue1);
					}
				}
			}

			// Bar
			FillBar(null, tblRelative.Select(), candle3, candle4, points2, baseDate, endDate);
		}
		//**************************************************************************
		// apply current presentation settings
		public void DisplayCorrectPresentation()
		{
			// Every series is switched off first, so only the branch taken below turns any on.
			line3.Active = false;
			line8.Active = false;

			line1.Active = false;
			line6.Active = false;
			line7.Active = false;
			line2.Active = false;
			line4.Active = false;
			line5.Active = false;
			line9.Active = false;

			// consenus
			line10.Active = false;
			line11.Active = false;

			candle1.Active = false;
			candle2.Active = false;

			candle3.Active = false;
			candle4.Active = false;

			points1.Active = false;
			points2.Active = false;

			// model manage line
			topChart.Legend.LegendStyle = LegendStyles.Series;

			// Consensus needs both flags, and bar views never show it.
			bool activateConsensus = ActivateConsensus() && holderTopState != HolderTopState.hsBarAbsolute &&
				holderTopState != HolderTopState.hsBarRelative;

			switch (holderTopState)
			{
				case HolderTopState.hsBarAbsolute:
					candle1.Active = true;
					candle2.Active = true;
					points1.Active = true;
					modelManageUserControl1.Visible = false;
					break;

				case HolderTopState.hsBarRelative:
					candle3.Active = true;
					candle4.Active = true;
					points2.Active = true;
					modelManageUserControl1.Visible = false;
					break;

				case HolderTopState.hsLineAbsolute:
					switch (absoluteGrowthButtonState)
					{
						case ViewButtonState.hvArithmetic:
							topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
							topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
							line6.Active = true;
							line7.Active = true;
							// A compareCode of "NONE" means no comparison, so the compare series
							// stay off.
							line2.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							line5.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							modelManageUserControl1.Visible = false;
							line9.Active = false;
							break;

						case ViewButtonState.hvLineAbsolute:

							// clear line1 and line11 by min and max values or data ranges
							CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line11, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line10, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line9, baseDate, endDate, customEndDate);

							line1.Active = true;
							// The consensus line follows activateConsensus, while line1 and the
							// model line line9 are always switched on here.
							line4.Active = activateConsensus;
							line11.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							line10.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;

							line9.Active = true;
							modelManageUserControl1.Visible = true;
							SetModelManageOnThePlace();

							break;
					}

					break;

				case HolderTopState.hsGrowthAbsolute:
					switch (absoluteGrowthButtonState)
					{
						case ViewButtonState.hvArithmetic:
							topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
							topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
							line6.Active = true;
							line7.Active = true;
							line2.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							line5.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							modelManageUserControl1.Visible = false;
							line9.Active = false;
							break;

						case ViewButtonState.hvLineAbsolute:

							// clear line1 and line11 by min and max values or data ranges
							CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line11, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line10, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line9, baseDate, endDate, customEndDate);

							line1.Active = true;
							line4.Active = activateConsensus;
							line11.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							line10.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							line9.Active = true;
							modelManageUserControl1.Visible = true;
							SetModelManageOnThePlace();

							break;
					}

					break;

				case HolderTopState.hsLineRelative:

					// For relative states InitLabelsFormat runs after this switch, so it sets the
					// final axis format.
					topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
					topChart.Axes.Left.Labels.ValueFormat = "#0.#0";

					line3.Active = true;
					line8.Active = true;
					modelManageUserControl1.Visible = false;
					line9.Active = false;
					break;

				case HolderTopState.hsGrowthRelative:

					topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
					topChart.Axes.Left.Labels.ValueFormat = "#0.#0";

					line3.Active = true;
					line8.Active = true;
					modelManageUserControl1.Visible = false;
					line9.Active = false;
					break;

				// Any remaining state uses the hsLineAbsolute rules, but its absolute line branch
				// also sets a two-decimal thousands axis format.
				default:
					switch (absoluteGrowthButtonState)
					{
						case ViewButtonState.hvArithmetic:
							topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
							topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
							line6.Active = true;
							line7.Active = true;
							line2.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							line5.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							modelManageUserControl1.Visible = false;
							line9.Active = false;
							break;

						case ViewButtonState.hvLineAbsolute:

							// clear line1 and line11 by min and max values or data ranges
							CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line11, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line10, baseDate, endDate, customEndDate);
							CommonFunctions.ClearByMinMaxMethod(line9, baseDate, endDate, customEndDate);

							topChart.Axes.Right.Labels.ValueFormat = "#,##0.##";
							topChart.Axes.Left.Labels.ValueFormat = "#,##0.##";

							line1.Active = true;
							line4.Active = activateConsensus;
							line11.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							line10.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
							modelManageUserControl1.Visible = true;
							SetModelManageOnThePlace();
							line9.Active = true;
							break;
					}
					break;
			}

			// correct labels format if relative
			if (holderTopState == HolderTopState.hsLineRelative ||
				holderTopState == HolderTopState.hsGrowthRelative ||
				holderTopState == HolderTopState.hsBarRelative)
			{
				// Runs after the switch so that the formats set by the relative branches above are
				// replaced.
				InitLabelsFormat(action.initStateKey);
			}

			// mark series not active if they have nothing to show
			if (line1.YValues.Count == 0) line1.Active = false;
			// A series left with no Y values is switched off whatever branch enabled it, which
			// also hides it from the legend.
			if (line6.YValues.Count == 0) line6.Active = false;
			if (line7.YValues.Count == 0) line7.Active = false;
			if (line2.YValues.Count == 0) line2.Active = false;
			if (line3.YValues.Count == 0) line3.Active = false;
			if (line4.YValues.Count == 0) line4.Active = false;
			if (line5.YValues.Count == 0) line5.Active = false;
			if (line8.YValues.Count == 0) line8.Active = false;
			if (line9.YValues.Count == 0) line9.Active = false;

			if (line10.YValues.Count == 0) line10.Active = false;
			if (line11.YValues.Count == 0) line11.Active = false;

			if (candle1.YValues.Count == 0) candle1.Active = false;
			if (candle2.YValues.Count == 0) candle2.Active = false;
			if (candle3.YValues.Count == 0) candle3.Active = false;
			if (candle4.YValues.Count == 0) candle4.Active = false;
			if (points1.YValues.Count == 0) points1.Active = false;
			if (points2.YValues.Count == 0) points2.Active = false;

			// take the longest legend title
			topChart.Legend.ColumnWidthAuto = true;

			SizeF titleSize = SizeF.Empty;

			Graphics3D g3d = topChart.Graphics3D;

			for (int i = 0; i < topChart.Series.Count; i++)
			{
				if (topChart.Series[i].Active && topChart.Series[i] != line9)
				{
					titleSize = g3d.MeasureString(topChart.Legend.Font, topChart.Series[i].Title);
				}
			}

			// The first legend column gets the measured title width plus 10; with no active series
			// other than line9 the size stays empty and the width is 10.
			topChart.Legend.ColumnWidths[0] = (int)titleSize.Width + 10;

			// The model manage control is raised only when a branch made it visible; otherwise it
			// is sent back and its regression line is cleared.
			if (modelManageUserControl1.Visible)
			{
				modelManageUserControl1.BringToFront();
			}
			else
			{
				modelManageUserControl1.SendToBack();
				lansaroDrawings.ClearRegressionLine();
			}
		}

		private bool ActivateConsensus()
		{
			// Both the consensus flag and ShowEstimates must be true for the consensus line to
			// show.
			return needConsensusLine && ShowEstimates;
		}
	}
}
