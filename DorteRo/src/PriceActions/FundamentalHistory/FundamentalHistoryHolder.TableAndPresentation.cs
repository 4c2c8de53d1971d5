/*
 * Builds the fundamental-history views: a read-only spreadsheet of fiscal-year columns with
 * quarterly values, yearly averages and year-over-year changes, and the top chart's series, titles
 * and toolbar responses. Two button states (line/bar and relative/absolute) are combined by
 * SetTopState into holderTopState, which DisplayCorrectPresentation and CorrectTitlesByState then
 * read, so SetTopState must run before either. Toolbar clicks change those button states and
 * redraw through DoDisplay. The splitter handlers share spliter1RelativePosition so the split
 * keeps its proportion when the control is resized.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Steema.TeeChart;

using FarPoint.Win.Spread;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;

using Steema.TeeChart.Styles;

using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.BaseControls;
using DorteRo.Properties;


namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundamentalHistoryHolder : BaseHolderControl
	{
		/// <summary>
		/// Fills the sheet with fiscal years as columns from column 2 onward, working from the last
		/// row back to the first. Row 0 holds the year, row 1 the average of that year's quarterly
		/// values, row 2 the change from the previous year's average, and rows 3 to 6 the four
		/// fiscal quarters. Dates come from reqDate when it is given, otherwise from the
		/// dateOfValue field of reqValue. Nothing is done when reqValue is null.
		/// </summary>
		private void FillSpread(DataRow[] reqDate, DataRow[] reqValue)
		{
			if (reqValue == null) return;

			ClearSpread();
			fpSpread1.SuspendLayout();

			string Format = null;
			// Keys starting with "Size" are shown as grouped whole numbers; every other key uses
			// the standard numeric format.
			if (keyFirstPart.IndexOf("Size") == 0)
				Format = "##,##0";
			else
				Format = "N";

			// Holds one running sum per year column, at index col - 2, and later that column's
			// average. A zero entry is treated as "no average" by the difference pass below.
			double[] values = new double[100];

			// The visible window reaches one fiscal year beyond baseDate and endDate on each side.
			int yearShift = 1;

			string col0Name = null;
			string col1Name = null;
			string col2Name = null;
			string col3Name = null;

			int q1month = 3;
			int q2month = 6;
			int q3month = 9;
			int q4month = 12;

			int lastFiscalMonth = 12;

			DateTime dateOfValue = DateTime.Now;
			// Sets the quarter-end months, the last fiscal month and the four quarter row captions
			// used below.
			CommonFunctions.CalculateFiscalQuoters(this, ref lastFiscalMonth, out col0Name, out col1Name, out col2Name, out col3Name, ref q1month, ref q2month, ref q3month, ref q4month);

			fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
			fpSpread1.Sheets[0].FrozenColumnCount = 0;


			fpSpread1.Sheets[0].Cells[0, 0].Value = "Fiscal Year";
			fpSpread1.Sheets[0].Cells[1, 0].Value = "Yr. Avg";
			fpSpread1.Sheets[0].Cells[2, 0].Value = "Y(n)-Y(n-1)";
			fpSpread1.Sheets[0].Cells[3, 0].Value = col0Name;
			fpSpread1.Sheets[0].Cells[4, 0].Value = col1Name;
			fpSpread1.Sheets[0].Cells[5, 0].Value = col2Name;
			fpSpread1.Sheets[0].Cells[6, 0].Value = col3Name;



			DateTime firstVisible = CommonFunctions.GetEndOfFiscalYear(baseDate.AddYears(-yearShift), lastFiscalMonth);
			DateTime lastVisible = CommonFunctions.GetEndOfFiscalYear(endDate.AddYears(yearShift), lastFiscalMonth);

			int skip = 0;
			DateTime compareEndDT = new DateTime(1975, 01, 01);
			DateTime currentEndDT = DateTime.Now;




			// When dates come from a separate reqDate array, its length drives both passes, and
			// rows past the end of reqValue are skipped in the second pass.
			int len = 0;
			if (reqDate != null)
				len = reqDate.Length;
			else
				len = reqValue.Length;




			// First pass: counts how many later fiscal year-ends fall inside the window, so the
			// number of surplus years can be found before any cell is written. A date that fails
			// validation leaves the previous dateOfValue in use.
			for (int midx = len - 1; midx >= 0; midx--)
			{
				string reqKey = null;

				if (reqDate != null)
					reqKey = (string)reqDate[midx]["value"];
				else
					reqKey = (string)reqValue[midx]["dateOfValue"];

				if (CommonFunctions.ValidateDate(reqKey))
					dateOfValue = Convert.ToDateTime(reqKey);

				currentEndDT = CommonFunctions.GetEndOfFiscalYear(dateOfValue, lastFiscalMonth);

				if ((DateTime.Compare(currentEndDT, firstVisible) >= 0 &&
						DateTime.Compare(currentEndDT, lastVisible) <= 0) &&
						(currentEndDT > compareEndDT))
				{
					skip++;
					compareEndDT = currentEndDT;
				}
			}

			// Turns the year count into the number of years that do not fit the sheet's columns.
			// For example, 12 years with 10 columns gives skip = 12 - 7 = 5.
			skip = skip - (fpSpread1.Sheets[0].ColumnCount - 1 - 2);


			int yearColumn = 1;
			int col = 1;
			compareEndDT = new DateTime(1975, 01, 01);
			currentEndDT = DateTime.Now;
			int count = 0;
			for (int midx = len - 1; midx >= 0; midx--)
			{
				string reqKey = null;
				double d2 = 0;
				int q = 0;

				if (reqDate != null)
					reqKey = (string)reqDate[midx]["value"];
				else
					reqKey = (string)reqValue[midx]["dateOfValue"];

				// Guards against reqDate having more rows than reqValue.
				if (midx >= reqValue.Length)
					continue;

				string validate = (string)reqValue[midx]["value"];

				{
					// Second pass: only rows with both a valid date and a valid value are placed.
					if (CommonFunctions.ValidateDate(reqKey) && CommonFunctions.ValidateValue(validate))
					{
						if (CommonFunctions.ValidateDate(reqKey))
							dateOfValue = Convert.ToDateTime(reqKey);

						currentEndDT = CommonFunctions.GetEndOfFiscalYear(dateOfValue, lastFiscalMonth);
						if ((DateTime.Compare(currentEndDT, firstVisible) >= 0 &&
								DateTime.Compare(currentEndDT, lastVisible) <= 0))
						{
							if (currentEndDT > compareEndDT)
							{
								// Each new year decrements skip, and the year is dropped while
								// skip is still positive after that. With skip = 5, the first four
								// years are passed over, the fifth becomes the first column, and 8
								// years land in columns 2 to 9.
								if (skip > 0) { skip--; count = 0; compareEndDT = currentEndDT; if (skip > 0) continue; }

								// Before a new column starts, the finished column's sum is turned
								// into its average and written to row 1. A column with no counted
								// values gets a zero average.
								if (col - 2 >= 0)
								{
									if (count > 0)
									{
										values[col - 2] = values[col - 2] / count;
										fpSpread1.Sheets[0].Cells[1, col].Value = values[col - 2].ToString(Format);
										fpSpread1.Sheets[0].Cells[1, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
									}
									else
										values[col - 2] = 0;
								}

								count = 0;
								col++; yearColumn++;
								fpSpread1.Sheets[0].Cells[0, col].Value = currentEndDT.ToString("yyyy");
								fpSpread1.Sheets[0].Cells[0, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
								compareEndDT = currentEndDT;
							}
							else
								if (skip > 0) continue;



							// Maps the value's month to a quarter row. Months that are not one of
							// the four quarter-end months are not shown.
							q = -1;

							if (dateOfValue.Month == q1month) q = 3;
							if (dateOfValue.Month == q2month) q = 4;
							if (dateOfValue.Month == q3month) q = 5;
							if (dateOfValue.Month == q4month) q = 6;

							if (q != -1)
							{
								// Text containing "N/A" is shown as it is, but it is left out of
								// the sum and the count, so it does not lower the average.
								if (validate.IndexOf("N/A") == -1)
								{
									count++;
									d2 = 0;
									d2 = Convert.ToDouble(validate);
									values[col - 2] += d2;
									fpSpread1.Sheets[0].Cells[q, col].Value = d2.ToString(Format);
								}
								else
								{
									fpSpread1.Sheets[0].Cells[q, col].Value = validate;
								}
								fpSpread1.Sheets[0].Cells[q, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
							}
						}
					}
				}

			}

			// The last column never meets a following year, so its average is finished here.
			if (((col - 2) >= 0) && (!Double.IsNaN(values[col - 2])) && (count > 0))
			{
				values[col - 2] = values[col - 2] / count;
				fpSpread1.Sheets[0].Cells[1, col].Value = values[col - 2].ToString(Format);
				fpSpread1.Sheets[0].Cells[1, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			}


			double di;
			di = 0;
			col = 3;
			// Walks the averages from the highest index down. Where both a year and the one before
			// it have non-zero averages, row 2 of column i + 2 (the column of values[i]) gets
			// their difference.
			for (int i = values.Length - 1; i > 0; i--)
			{
				if (values[i] != 0 && values[i - 1] != 0)
				{
					di = values[i] - values[i - 1];
					if (!Double.IsNaN(di))
					{
						fpSpread1.Sheets[0].Cells[2, (i + 2)].Value = Convert.ToDouble(di).ToString(Format);
						fpSpread1.Sheets[0].Cells[2, (i + 2)].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
					}
					SetEstimateColor(2, (i + 2));
					col++;
				}
			}

			// Year columns exist only up to yearColumn, so any columns after it are removed. The
			// two label columns stay frozen while scrolling.
			fpSpread1.Sheets[0].FrozenColumnCount = 2;
			fpSpread1.Sheets[0].ColumnCount = yearColumn + 1;
			bottomPanel_Resize(null, null);


			// Scrolls so that the latest year is visible at the right.
			fpSpread1.Sheets[0].SetActiveCell(0, yearColumn);
			fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Right);
			fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

			fpSpread1.ResumeLayout(true);

		}


		/// <summary>
		/// Gives a difference cell the estimate color when the row 1 average one column to its left
		/// already has that color.
		/// </summary>
		private void SetEstimateColor(int row, int col)
		{
			if (fpSpread1.Sheets[0].Cells[1, (col - 1)].ForeColor == Properties.Settings.Default.TableEstimateColor)
				fpSpread1.Sheets[0].Cells[row, col].ForeColor = Properties.Settings.Default.TableEstimateColor;
		}



		/// <summary>
		/// Rewrites the top chart's second header line and the right label to match the line view
		/// in use. The bar states leave the titles unchanged. For the equity risk premium key, the
		/// second header line is emptied and a fixed caption is used.
		/// </summary>
		private void CorrectTitlesByState()
		{
			string tickerName = CommonFunctions.GetTickerName(context.ticker);
			if (action.initStateKey == "EquityRiskPremium")
				tickerName = "Dorvera Equity Risk Premium";
			else
				if (!tickerName.Contains(context.ticker))
				tickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);

			switch (holderTopState)
			{
				case HolderTopState.hsLineAbsolute:
					topChart.Header.Lines[1] = (action.initStateKey == "EquityRiskPremium") ? "" : topChart.Header.Lines[1].Replace("   relative to  ", "   vs.  ");
					// The ampersand is doubled so the label shows it literally rather than
					// treating it as a mnemonic prefix.
					rightLabel.Text = (action.initStateKey == "EquityRiskPremium") ? "Dorvera Equity Risk Premium" : topChart.Header.Lines[0].Replace("&", "&&") + "   ( " + context.ticker + " )";
					break;

				case HolderTopState.hsLineRelative:
					topChart.Header.Lines[1] = (action.initStateKey == "EquityRiskPremium") ? "" : topChart.Header.Lines[1].Replace("   vs.  ", "   relative to  ");
					rightLabel.Text = (action.initStateKey == "EquityRiskPremium") ? "Dorvera Equity Risk Premium" : topChart.Header.Lines[0].Replace("&", "&&") + "   ( " + topChart.Header.Lines[1] + " )";
					break;
			}
		}

		/// <summary>
		/// Redraws the top view in the order it depends on: state first, then series visibility,
		/// then statistics, titles and the bottom view.
		/// </summary>
		private void SetPresentation()
		{
			this.Cursor = Cursors.WaitCursor;

			SetTopState();
			DisplayCorrectPresentation();

			// Statistics are filled with a linear left axis, and the logarithmic scale is
			// reapplied afterwards if it was active.
			bool restoreLogScale = GetScale() == TypeOfScale.isLogarithmicE;
			if (restoreLogScale)
				SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
			FillStatistics();
			if (restoreLogScale)
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);

			CorrectTitlesByState();
			correctBottomView();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Combines the two toggle states into one of four top states. For example, the bar button
		/// state with the relative button state gives hsLineAbsolute. If the pair matches none of
		/// the four, the previous holderTopState is kept.
		/// </summary>
		private void SetTopState()
		{
			if ((lineBarButtonState == ViewButtonState.hvBar) && (relativeTopButtonState == RelativeTopButtonState.hrvRelative))
				holderTopState = HolderTopState.hsLineAbsolute;
			else
			if ((lineBarButtonState == ViewButtonState.hvBar) && (relativeTopButtonState == RelativeTopButtonState.hrvAbsolute))
				holderTopState = HolderTopState.hsLineRelative;
			else
			if ((lineBarButtonState == ViewButtonState.hvLine) && (relativeTopButtonState == RelativeTopButtonState.hrvRelative))
				holderTopState = HolderTopState.hsBarAbsolute;
			else
			if ((lineBarButtonState == ViewButtonState.hvLine) && (relativeTopButtonState == RelativeTopButtonState.hrvAbsolute))
				holderTopState = HolderTopState.hsBarRelative;
		}

		/// <summary>
		/// Loads the relative series from tblRelative: the line data goes into line3 and the bar
		/// data into candle3, candle4 and points2. Rows with an invalid date or value, or with an
		/// infinite or NaN value, are skipped. line6 is only cleared here.
		/// </summary>
		private void FillRelativeLine()
		{
			line3.Clear();
			line6.Clear();

			if (tblRelative == null) return;

			DataRow[] dr = tblRelative.Select();

			string date = null;
			string validated = null;
			double value = 0;
			for (int i = 0; i < dr.Length; i++)
			{
				date = (string)dr[i]["dateOfValue"];
				validated = (string)dr[i]["value"];

				if (CommonFunctions.ValidateValue(validated) && CommonFunctions.ValidateDate(date))
				{
					DateTime time = System.Convert.ToDateTime(date);
					value = Convert.ToDouble(validated);
					if (!Double.IsInfinity(value) && !Double.IsNaN(value))
						line3.Add(time, value);
				}
			}

			FillBar(null, tblRelative.Select(), candle3, candle4, points2, baseDate, endDate);
		}


		/// <summary>
		/// Turns every series off, then on again only the ones for the current top state. Any
		/// series with no points is turned off at the end, whatever the state.
		/// </summary>
		private void DisplayCorrectPresentation()
		{
			#region Initialize visibility
			line3.Active = false;
			line6.Active = false;

			line1.Active = false;
			line2.Active = false;
			line4.Active = false;
			line5.Active = false;

			candle1.Active = false;
			candle2.Active = false;
			candle3.Active = false;
			candle4.Active = false;

			points1.Active = false;
			points2.Active = false;
			#endregion Initialize visibility

			topChart.Legend.LegendStyle = LegendStyles.Series;

			bool activateConsensus = ActivateConsensus();

			// Relative views use a fixed two-decimal axis format, while absolute views take their
			// format from the state key.
			if ((holderTopState == HolderTopState.hsLineRelative) || (holderTopState == HolderTopState.hsBarRelative))
				topChart.Axes.Left.Labels.ValueFormat = "0.#0";
			else
				SetAxesFormat(action.initStateKey);

			switch (holderTopState)
			{
				case HolderTopState.hsBarAbsolute:
					candle1.Active = true;
					candle2.Active = true;
					points1.Active = true;
					break;

				case HolderTopState.hsBarRelative:
					candle3.Active = true;
					candle4.Active = true;
					points2.Active = true;
					break;

				// Absolute lines are trimmed to the baseDate to endDate range before they are
				// shown. The compare lines appear only when a compare code other than "NONE" is
				// set, and the consensus line only when ActivateConsensus allows it.
				case HolderTopState.hsLineAbsolute:
					CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line2, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line5, baseDate, endDate, customEndDate);

					line1.Active = true;
					line4.Active = activateConsensus;
					line2.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
					line5.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
					break;

				case HolderTopState.hsLineRelative:
					line3.Active = true;
					line6.Active = true;
					break;
				// Any other state is drawn like hsLineAbsolute.
				default:
					CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line2, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
					CommonFunctions.ClearByMinMaxMethod(line5, baseDate, endDate, customEndDate);

					line1.Active = true;
					line4.Active = activateConsensus;
					line2.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
					line5.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
					break;
			}


			if (line1.YValues.Count == 0) line1.Active = false;
			if (line2.YValues.Count == 0) line2.Active = false;
			if (line3.YValues.Count == 0) line3.Active = false;
			if (line4.YValues.Count == 0) line4.Active = false;
			if (line5.YValues.Count == 0) line5.Active = false;
			if (line6.YValues.Count == 0) line6.Active = false;

			if (candle1.YValues.Count == 0) candle1.Active = false;
			if (candle2.YValues.Count == 0) candle2.Active = false;
			if (candle3.YValues.Count == 0) candle3.Active = false;
			if (candle4.YValues.Count == 0) candle4.Active = false;

			if (points1.YValues.Count == 0) points1.Active = false;
			if (points2.YValues.Count == 0) points2.Active = false;
		}

		/// <summary>
		/// The consensus line needs both the consensus flag and the estimates toggle.
		/// </summary>
		private bool ActivateConsensus()
		{
			return (needConsensusLine && ShowEstimates);
		}

		private void bottomPanel_Resize(object sender, EventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.Panel_Resize(this, fpSpread1, bottomPanel, rightLabel, null, topBottomMinMargin, leftRightMinMargin, false);
		}

		private void splitContainer1_Resize(object sender, EventArgs e)
		{
			// Restores the stored split proportion on resize, for example a height of 400 with 0.6
			// gives a distance of 240. Very small heights and collapsed panels are left alone.
			if ((splitContainer1.Height > 26) && (!splitContainer1.Panel1Collapsed) && (!splitContainer1.Panel2Collapsed))
				splitContainer1.SplitterDistance = (int)(splitContainer1.Height * base.spliter1RelativePosition);
		}
		/// <summary>
		/// Stores the splitter position as a fraction of the height, so the resize handler can
		/// restore it at any height.
		/// </summary>
		private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			spliter1RelativePosition = (Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height);
		}


		private bool NeedRelative()
		{
			return (holderTopState == HolderTopState.hsLineRelative) || (holderTopState == HolderTopState.hsBarRelative);
		}


		/// <summary>
		/// Sets the candle label format from the key alone: grouped whole numbers for keys starting
		/// with "Size", the standard numeric format otherwise.
		/// </summary>
		private void CorrectCandelLabelsFormat()
		{
			bool oldState = NeedRelative();

			string format = null;

			format = topChart.Axes.Left.Labels.ValueFormat;
			if (oldState)
				format = "N";


			if (keyFirstPart.IndexOf("Size") == 0)
				format = "##,##0";
			else
				format = "N";


			candle1.ValueFormat = format;
			candle3.ValueFormat = format;
			candle2.ValueFormat = format;
			candle4.ValueFormat = format;
		}

		/// <summary>
		/// Handles the toolbar buttons by key. Most menu keys only open a short context menu next
		/// to the clicked tool.
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			bool restoreLogScale = GetScale() == TypeOfScale.isLogarithmicE;

			switch (e.Tool.Key)
			{
				case "VewAsBar":
					// Switches between line and bar, then refreshes state, labels, captions and
					// icon before redrawing. The tooltip names the mode the next click switches
					// to.
					lineBarButtonState = lineBarButtonState == ViewButtonState.hvBar ? ViewButtonState.hvLine : ViewButtonState.hvBar;

					SetTopState();
					CorrectCandelLabelsFormat();

					CorrectButtonsCaptionsOnToolBar();
					ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.AppearancesSmall.Appearance.Image = lineBarButtonState == ViewButtonState.hvBar ? 16 : 15;
					ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.ToolTipText = lineBarButtonState == ViewButtonState.hvBar ? "Line" : "Bar";
					DoDisplay();
					break;

				case "Interval":
					displayShortContMenu(ShortMenu.Delta, topChart, e.Tool);
					break;

				case "ShowEst":
					// The tooltip names the action the next click performs.
					ShowEstimates = !ShowEstimates;
					e.Tool.SharedProps.ToolTipText = (ShowEstimates == false) ? "Show Estimates" : "Hide Estimates";
					DoDisplay();
					break;

				// Switches between relative and absolute, then refreshes the regression and
				// statistics drawings.
				case "2":
					DoRelative();
					zrsDrawings.RefreshRegressionAndStatictic();
					break;

				case "3":
					ShowMore(sender, e);
					break;

				case "Zoom":
					// Zooming works only inside a custom view that has a holder. After zooming,
					// the logarithmic scale is reapplied if it was active before.
					if (whoI != whoIam.partOfCustomView)
						break;
					if (customHolder == null)
						break;
					customHolder.DoZoom(this);

					CorrectButtonsCaptionsOnToolBar();
					RestoreLogScale(restoreLogScale);
					break;

				case "ChartZoom":
					displayShortContMenu(ShortMenu.ChartZoom, topChart, e.Tool);
					break;

				case "History":
					displayShortContMenu(ShortMenu.History, topChart, e.Tool);
					break;

				case "Frequency":
					displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
					break;

				case "Data":
					displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
					break;

				case "Scale":
					displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
					break;
			}
		}

		/// <summary>
		/// Switches between relative and absolute, recomputes the top state and captions, then
		/// redraws.
		/// </summary>
		private void DoRelative()
		{
			bool restoreLogScale = GetScale() == TypeOfScale.isLogarithmicE;

			relativeTopButtonState = relativeTopButtonState == RelativeTopButtonState.hrvAbsolute ? RelativeTopButtonState.hrvRelative : RelativeTopButtonState.hrvAbsolute;
			SetTopState();
			CorrectButtonsCaptionsOnToolBar();
			DoDisplay();
		}


		/// <summary>
		/// Sets the scale to linear and then back to logarithmic, but only when the chart was
		/// logarithmic before.
		/// </summary>
		private void RestoreLogScale(bool returnToLogScale)
		{
			if (returnToLogScale)
			{
				SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
			}
		}



		/// <summary>
		/// Opens a local navigation dialog built from the first seven characters of action.path, so
		/// the path must be at least that long. The current element is preselected, and choosing OK
		/// runs a local request for the chosen key. The dialog is disposed whichever button closes
		/// it.
		/// </summary>
		public void ShowMore(object sender, EventArgs e)
		{
			ZrsLocalMap zrsMap = null;

			zrsMap = new ZrsLocalMap();
			mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(zrsMap.leftUltraExplorerBar, action.path.Substring(0, 7), true, whoI == whoIam.partOfCustomView, true);

			zrsMap.Init();

			zrsMap.currentKey = action.executeElementInd;
			if (zrsMap.ShowDialog() == DialogResult.OK)
				DoLocalRequest(zrsMap.key);

			zrsMap.Dispose();
			zrsMap = null;
		}

	}
}
