/*
 * Handles the toolbar, menu and dialog commands of an EPS-relative history chart holder. These
 * commands switch between company, benchmark and relative views, toggle quarterly and annual
 * frequency, zoom, pick a history period or base date, move the cursor and show or hide data. Each
 * handler changes shared fields such as holderTopState, frequencyMain, frequencyCompare,
 * frequencyOriginal, baseDate, endDate and context.HistoryPeriod. It then redraws through
 * DoDisplay or SetPresentationByState, and puts a logarithmic scale back where one was set before.
 * Changes are passed on to an enclosing customHolder. The itIsInitiator flags, set inside
 * try/finally, let this control ignore the update when the holder echoes it back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Tools;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Data.SQLite;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals {
	public partial class RelativeFundamentalHistoryLevelEPSHolder : BaseHolderControl {

		/// <summary>
		/// The scale is read once, before any branch runs, so that the branches that redraw can set
		/// a logarithmic scale back afterwards.
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
			bool returnToLogScale = GetScale() == DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE;
			switch (e.Tool.Key) {
				case "Lagging":
					DoLagging();
					lansaroDrawings.RefreshRegressionAndStatictic();
					break;
				case "company":
					SetPresentationByState(RelativeTopState.hrvAbsolute);
					lansaroDrawings.RefreshRegressionAndStatictic();
					break;
				case "benchmark":
					SetPresentationByState(RelativeTopState.hrvBenchmark);
					lansaroDrawings.RefreshRegressionAndStatictic();
					break;
				// Unlike company and benchmark, the relative view also calls RestoreLogScale after
				// SetPresentationByState.
				case "relative":
					SetPresentationByState(RelativeTopState.hrvRelative);
					RestoreLogScale(returnToLogScale);
					lansaroDrawings.RefreshRegressionAndStatictic();
					break;
				// Tool "3" opens the local navigation dialog through ShowMore. The chart is then
				// invalidated so it repaints.
				case "3":
					ShowMore(sender, e);
					topChart.Invalidate();
					break;
				case "Zoom":
					// Zoom acts only inside a custom view whose customHolder is a
					// CustomViewHolderControl. Otherwise the click does nothing.
					// CorrectButtonsCaptionsOnToolBar then updates the zoom image and tooltip to
					// match the new viewState.
					if (whoI == whoIam.partOfCustomView) {
						CustomViewHolderControl tempHolder = customHolder as CustomViewHolderControl;
						if (tempHolder != null) {
							tempHolder.DoZoom(this);
							CorrectButtonsCaptionsOnToolBar();
							RestoreLogScale(returnToLogScale);
						}
					}
					break;
				// These five keys each open a short context menu on topChart for the clicked tool.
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
				case "Q":
					// Image 14 marks the Q button as off. A click switches both frequencies to
					// quarterly and sets the image and tooltip from originalLine: Annual gives 15,
					// MM gives 18, and TTM or any other value gives 16. For example, with
					// originalLine TTM and image 14, the result is quarterly data, image 16 and
					// tooltip "TTM".
					if ((int)ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image == 14) {
						frequencyMain =
						frequencyCompare = KeyStatsCommonRequest.Frequency.quarterly;
						int imageOfPushButtonY = 16;
						string toolTipStr = string.Empty;
						switch (originalLine) {
							case KeyStatsCommonRequest.OriginalLine.Annual:
								imageOfPushButtonY = 15;
								toolTipStr = "Annual";
								break;
							case KeyStatsCommonRequest.OriginalLine.MM:
								imageOfPushButtonY = 18;
								toolTipStr = "Moving Mean";
								break;
							case KeyStatsCommonRequest.OriginalLine.TTM:
								imageOfPushButtonY = 16;
								toolTipStr = "TTM";
								break;
							default:
								imageOfPushButtonY = 16;
								toolTipStr = "TTM";
								break;
						}
						ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = imageOfPushButtonY;
						ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = toolTipStr;
					}
					else {
						// When Q is on, a click reverts both frequencies to frequencyOriginal and
						// sets the button back to image 14 with the "Quarterly" tooltip.
						frequencyMain =
						frequencyCompare = frequencyOriginal;
						ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = "Quarterly";
						ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = 14;
					}
					// DoDisplay reloads the chart with the new frequency, so a log scale has to be
					// set again afterwards.
					DoDisplay();
					RestoreLogScale(returnToLogScale);
					break;
				case "Y":
					// Image 15 marks Y as off. A click switches both frequencies to annual and
					// shows image 16. Otherwise they revert to frequencyOriginal and image 15 is
					// shown again.
					if ((int)ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image == 15) {
						frequencyMain =
						frequencyCompare = KeyStatsCommonRequest.Frequency.annual;
						ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image = 16;
						ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.ToolTipText = "Dysplay Data By History Interval";
					}
					else {
						frequencyMain =
							frequencyCompare = frequencyOriginal;
						ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.ToolTipText = "Display Annual Data";
						ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image = 15;
					}
					DoDisplay();
					RestoreLogScale(returnToLogScale);
					break;
			}
		}

		/// <summary>
		/// When the flag is true, the chart is set first to linear and then back to natural-log
		/// scale, so the log scale is applied anew from a linear state. When it is false, nothing
		/// changes.
		/// </summary>
		private void RestoreLogScale(bool returnToLogScale) {
			if (returnToLogScale) {
				SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);
				SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
			}
		}

		/// <summary>
		/// Builds the navigation tree of a LansaroLocalMap from the first seven characters of
		/// action.path and preselects the current element. On OK, the chosen key goes to
		/// DoLocalRequest. The dialog is disposed whether or not OK was chosen.
		/// </summary>
		public void ShowMore(object sender, EventArgs e) {
			LansaroLocalMap newMap = null;
			newMap = new LansaroLocalMap();
			mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(newMap.leftUltraExplorerBar, action.path.Substring(0, 7), true, whoI == whoIam.partOfCustomView, true);
			newMap.Init();
			newMap.currentKey = action.executeElementInd;
			if (newMap.ShowDialog() == DialogResult.OK)
				DoLocalRequest(newMap.key);
			newMap.Dispose();
			newMap = null;
		}
		/// <summary>
		/// Зависит от presentation  sate
		/// </summary>
		/// <param name="newState"></param>
		private void SetPresentationByState(RelativeTopState newState) {
			// The state is stored first because CorrectButtonsCaptionsOnToolBar and InitTitles
			// both read holderTopState. The data is then refilled on a linear scale, and any log
			// scale is restored only afterwards.
			holderTopState = newState;
			CorrectButtonsCaptionsOnToolBar();
			InitTitles();
			//Корректировка скалы и заполнение самой фигуры
			bool returnToLogScale = GetScale() == DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE;
			if (returnToLogScale)
				SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);
			DisplayCorrectPresentation();
			CorrectAxesLebels();
			FillStatistics();
			if (returnToLogScale)
				SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);

			// Axis labels are corrected a second time, once the final scale is in place.
			CorrectAxesLebels();
			ClearLabelsFromAxes();
			AjasMinMax();
		}

		private void ClearLabelsFromAxes() {
			// Runs only when all eleven lines are inactive. It then removes the custom label items
			// from both vertical axes, sets their Increment to 0 and repaints.
			if (!line1.Active && !line5.Active && !line6.Active && !line2.Active && !line3.Active && !line4.Active && !line7.Active &&
				!line8.Active && !line9.Active && !line10.Active && !line11.Active) {
				topChart.Axes.Left.Labels.Items.Clear();
				topChart.Axes.Right.Labels.Items.Clear();
				topChart.Axes.Left.Increment = 0;
				topChart.Axes.Right.Increment = 0;
				topChart.Invalidate();
			}
		}
		
		private void CorrectButtonsCaptionsOnToolBar() {
			// The button for the current presentation is disabled and the other two are enabled.
			// If holderTopState has any other value, their enabled state is left as it is.
			switch (holderTopState) {
				case RelativeTopState.hrvAbsolute:
					ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = false;
					ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
					ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
					break;
				case RelativeTopState.hrvBenchmark:
					ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
					ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = false;
					ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
					break;
				case RelativeTopState.hrvRelative:
					ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
					ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
					ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = false;
					break;
			}
			// Zoom is shown only in a custom view, at run time or at design time. While viewState
			// is isIn it shows image 5 with "View full screen", and otherwise image 4.
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (int)viewState == (int)State.isIn ? 5 : 4;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (int)viewState == (int)State.isIn ? "View full screen" : "Switch to compact mode";
			ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.Visible = existQuarterly;
			ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.Visible = existAnnual;
			// The tooltip for tool "3" is set only when mainForm exists.
			if(mainForm!=null)
				ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
			// Inside a report, the navigation tool "3" and the Data tool are always hidden.
			if (whoI == whoIam.partOfReport) {
				ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
			}
			// A value of -1 means the size is not yet set, so the minimum is recorded once as the
			// first toolbar width plus 10.
			if (minimumToolBarSize == -1) {
				minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
			}
		}

		private void SetToolbarOnPlace() {
			// A report always docks the toolbar on top. Otherwise the user setting decides, and
			// any unknown value docks it on the right. Axis labels are corrected only in that
			// non-report branch.
			if (whoI == whoIam.partOfReport) {
				ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
			}
			else {
				switch ((ActionbuttonsOnPage)(DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)) {
					case ActionbuttonsOnPage.onTop:
						ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
						break;
					case ActionbuttonsOnPage.onRight:
						ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
						break;
					default:
						ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
						break;
				}
				CorrectAxesLebels();
			}
		}

		#region  Data
		private void DoLocalRequest(string key) {
			// A wait cursor is shown while the request runs. A main-menu holder hands the key to
			// mainForm. A custom-view holder hands it to its CustomViewHolderControl. Any other
			// whoI value only switches the cursor back.
			this.Cursor = Cursors.WaitCursor;
			if (whoI == whoIam.partOfMainMenu)
				mainForm.DisplayContext(key);
			else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime) {
				CustomViewHolderControl tempHolder = customHolder as CustomViewHolderControl;
				if (tempHolder != null) {
					tempHolder.DoLocalRequest(this, key, true, false, false, false);
				}
			}
			this.Cursor = Cursors.Default;
		}
		private string FormatLocalRawTSRequest(string initStateKey) {
			string[] tableCollection = null;
			string[] columnCollection = null;
			string request = null;
			// needConsensusLine is reset on every call. Only the key "PriceEPSBNRIEstimate" fills
			// the table and column lists; for any other key both stay null when passed to
			// PrepareRawTSRequest. The ShowPricePlusDividends setting swaps the first and last
			// table ids, while the column order stays fixed.
			needConsensusLine = false;
			if (initStateKey == "PriceEPSBNRIEstimate") {
				if (!DorteRo.Properties.Settings.Default.ShowPricePlusDividends) {
					tableCollection = new string[] { "901", "740", "8", "909" };//PriceWithoutDividends
				}
				else {
					tableCollection = new string[] { "909", "740", "8", "901" };//PriceWithDividends
				}
				columnCollection = new string[] { "PriceClose", initStateKey, consensusName, "PriceAndDividend" };
				needConsensusLine = true;
				existQuarterly = true;
				originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
			}
			request = overlaysWrapper.PrepareRawTSRequest(tableCollection, columnCollection, initStateKey, context, null);
			return request;
		}
		#endregion
		#region Settings

		/// <summary>
		/// The picker is limited to the range from minDate to maxDate, and only the date part is
		/// kept. The chart is redrawn only on OK.
		/// </summary>
		public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e) {
			SetBaseDate setBalseDateWindow = new SetBaseDate();
			setBalseDateWindow.dateTimePickerFrom.Value = baseDate;
			setBalseDateWindow.dateTimePickerFrom.MinDate = minDate;
			setBalseDateWindow.dateTimePickerFrom.MaxDate = maxDate;
			if (setBalseDateWindow.ShowDialog() == DialogResult.OK) {
				baseDate = setBalseDateWindow.dateTimePickerFrom.Value.Date;
				DoDisplay();
			}
		}

		/// <summary>
		/// The main frequency is derived from context.HistoryPeriod alone.
		/// </summary>
		private void SetSetingsByDaysIntervalFrequency(int countOfDays) {
			frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
		}
		#region History period
		/// <summary>
		/// The menu item's Tag chooses the period. Each fixed period stores its Tag as
		/// HistoryPeriod and sets endDateLocal, the earlier bound of the window, which later
		/// becomes baseDate. A sender that is not a ToolStripMenuItem does nothing.
		/// </summary>
		public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e) {
			DateTime now = DateTime.Now;
			ToolStripMenuItem tsI = sender as ToolStripMenuItem;
			if (tsI != null) {
				DateTime newBaseDate = DateTime.Today;
				DateTime endDateLocal = ConstantsHolder.standardMinimumDate;
				switch ((string)tsI.Tag) {
					case "month1":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddMonths(-1);
						break;
					case "month3":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddMonths(-3);
						break;
					case "month6":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddMonths(-6);
						break;
					case "year1":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-1);
						break;
					case "year2":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-2);
						break;
					case "year3":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-3);
						break;
					case "year5":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-5);
						break;
					case "year10":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-10);
						break;
					case "year15":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-15);
						break;
					case "year20":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-20);
						break;
					case "year25":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-25);
						break;
					case "year30":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = now.AddYears(-30);
						break;
					case "max":
						context.HistoryPeriod = (string)tsI.Tag;
						endDateLocal = ConstantsHolder.standardCustomMinimumDate;
						break;
					// The dialog starts at the current bottom-axis minimum and at endDate, and
					// RestoreCustomHistoryInterval can then refill it from context. On OK,
					// HistoryPeriod becomes "from;to" in MM/dd/yyyy form, or "from;endDate" when
					// the chosen end is today or later. For example, a start of 01/15/2010 with an
					// end of today gives "01/15/2010;endDate" and customEndDate false.
					case "custom":
						SetBaseDate setBalseDateWindow = new SetBaseDate();
						setBalseDateWindow.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
						setBalseDateWindow.dateTimePickerFrom.MaxDate = maxDate;
						setBalseDateWindow.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
						setBalseDateWindow.dateTimePickerTo.Value = endDate;
						setBalseDateWindow.dateTimePickerTo.MaxDate = DateTime.Today;
						setBalseDateWindow.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
						CommonFunctions.RestoreCustomHistoryInterval(setBalseDateWindow, context);
						TimeSpan days;
						if (setBalseDateWindow.ShowDialog() == DialogResult.OK) {
							endDateLocal = setBalseDateWindow.dateTimePickerFrom.Value.Date;
							endDate = setBalseDateWindow.dateTimePickerTo.Value.Date;
							days = DateTime.Now - endDateLocal;
							context.HistoryPeriod = endDateLocal.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
							context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
							customEndDate = !context.HistoryPeriod.Contains("endDate");
							SetSetingsByDaysIntervalFrequency((int)days.TotalDays);
						}
						else {
							// Cancel returns before the menu checks, frequencies, context or chart
							// are touched.
							return;
						}
						break;
					default:
						context.HistoryPeriod = "YEAR10";
						// Any unknown tag falls back to "YEAR10", ten years back from today. The
						// day is clamped to the length of that month, so a February 29 becomes
						// February 28 in a non-leap year.
						endDateLocal = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
						break;
				}
				// All sibling items are unchecked before the chosen one is checked. The cast
				// expects every item of the owner to be a ToolStripMenuItem.
				for (int x = 0; x < tsI.Owner.Items.Count; x++) {
					((ToolStripMenuItem)tsI.Owner.Items[x]).Checked = false;
				}
				tsI.Checked = true;
				// All three frequencies are reset to the one derived from the period. The Q button
				// returns to its off look, while Y is left as it is. The context is saved and
				// copied to all other contexts.
				frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
				#region original Line
				frequencyCompare = frequencyMain;
				frequencyOriginal = frequencyMain;
				ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = "Quarterly";
				ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = 14;
				context.HistoryFrequency = frequencyMain;
				context.Save();
				mainForm.executeManager.UpdateAllContextByCurrent(context);
				#endregion
				baseDate = endDateLocal;
				// The end date goes back to today unless the period is a custom range with an
				// explicit end.
				if ((!context.HistoryPeriod.Contains(";")) || context.HistoryPeriod.Contains(";endDate")) {
					endDate = DateTime.Today;
					customEndDate = false;
				}
				// While lagging, MoveAllByYear is called both before and after DoDisplay, so the
				// lagging state is kept across the reload. The regression line is switched off
				// before the reload and refreshed after it.
				bool returnToLaggingState = itIsLagging;
				if (itIsLagging) {
					MoveAllByYear();
				}
				lansaroDrawings.lineRegression.Active = false;
				DoDisplay();
				if (returnToLaggingState) {
					MoveAllByYear();
				}
				lansaroDrawings.RefreshRegressionAndStatictic();
				// The flag is raised while customHolder spreads the new interval, and try/finally
				// lowers it even if that call throws.
				if (customHolder != null) {
					try {
						itIsInitiatorOfUpdateHistoryInterval = true;
						customHolder.UpdateHistoryInterval(context);
					}
					finally {
						itIsInitiatorOfUpdateHistoryInterval = false;
					}
				}
			}
		}
		#endregion History period
		#region Frequency
		/// <summary>
		/// These frequency items only set the fields and do not redraw on their own.
		/// </summary>
		public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e) {
			frequencyMain = KeyStatsCommonRequest.Frequency.daily;
			frequencyOriginal = frequencyMain;
		}
		public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e) {
			frequencyMain = KeyStatsCommonRequest.Frequency.weekly;
			frequencyOriginal = frequencyMain;
		}
		public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e) {
			frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
			frequencyOriginal = frequencyMain;
		}
		#endregion Frequency
		#endregion Settings

		#region Cursor methods
		/// <summary>
		/// Returns at once when this control started the cursor update. Its own Change handler is
		/// detached while X and Y are set, then called once directly with e.x converted to a pixel
		/// position, and then attached again. Y goes to the middle of the left axis, or else of the
		/// right axis; for example, a minimum of 10 and a maximum of 30 give 20. If neither axis is
		/// visible, Y is left unchanged.
		/// </summary>
		public override void CursorChange(object sender, CursorChangeEventArgs e) {
			if (itIsInitiatorOfUpdateCursor) {
				return;
			}
			cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
			cursorTool1.XValue = e.XValue;
			double newCursorValue = double.NaN;
			//Корректировка курсора по Y
			if (topChart.Axes.Left.Visible) {
				newCursorValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
			}
			else if (topChart.Axes.Right.Visible) {
				newCursorValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
			}
			if (!double.IsNaN(newCursorValue)) {
				cursorTool1.YValue = newCursorValue;
			}
			cursorTool1.Invalidate();
			e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
			cursorTool1_Change(sender, e);
			cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
		}
		#endregion  Cursor methods

		#region DataIsDisplayed
		/// <summary>
		/// Sets the inverse of value because the click handler flips it again, so the final state
		/// equals value. For example, true becomes false, and the handler then sets true and shows
		/// "Hide Data". The sender is null, so nothing is sent back to customHolder.
		/// </summary>
		public override void SetDisplayData(bool value, BaseHolderControl holder) {
			if (itIsInitiatorOfUpdateDataIsDisplayed) {
				return;
			}
			dataIsDisplayed = !value;
			displayDataToolStripMenuItem_Clicked(null, null);
		}

		/// <summary>
		/// Each call flips dataIsDisplayed, the cursor tool and the global setting together. Hiding
		/// the data also rebuilds the titles. The new state goes to customHolder only on a real
		/// menu click.
		/// </summary>
		public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e) {
			if (dataIsDisplayed) {
				displayDataToolStripMenuItem.Text = "Display Data";
				dataIsDisplayed = false;
				InitTitles();
			}
			else {
				displayDataToolStripMenuItem.Text = "Hide Data";
				dataIsDisplayed = true;
			}
			cursorTool1.Active = dataIsDisplayed;
			AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;
			if (customHolder != null && sender is ToolStripMenuItem) {
				try {
					itIsInitiatorOfUpdateDataIsDisplayed = true;
					customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
				}
				finally {
					itIsInitiatorOfUpdateDataIsDisplayed = false;
				}
			}
		}
		#endregion DataIsDisplayed

	}
}
