/*
 * Drives the price-multiple valuation control's display cycle. RefreshByContext optionally records
 * history and timing, then calls DoDisplay. DoDisplay rebuilds the request managers through
 * InitRequests, colors the series and requests time-series data. When the request succeeds it
 * fills chart and grid through FillDataByKeys, InitBaseDate, InitDataByBaseDate and correctTop,
 * then fits scaling and clamps the left axis in AjasMinMax. InitState clears and deactivates the
 * series and sets the header and label by the action's init-state key before building requests.
 * InitView and GetView map the left view flags onto the split container's two panels.
 */
using System;
using System.Windows.Forms;
using DorteRo.BaseControls;
using FarPoint.Win.Spread;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Reflection;

namespace DorteRo.KeyStats.Valuation.PriceToBook {
	public partial class PriceTo : BaseHolderControl {
		#region Copy to Clipboard
		/// <summary>
		/// The topLeft copy takes only topChart, or the whole topPanel when the PrintStatistic
		/// setting is on. The bottomLeft copy takes bottomPanel. topRight and bottomRight are not
		/// read.
		/// </summary>
		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
			// Holds the handle of the last panel chosen; only the bottomLeft branch passes it on
			// to CopyToClipboard.
			IntPtr ptr = IntPtr.Zero;
			if (topLeft) {
				if (!Properties.Settings.Default.PrintStatistic) {
					ptr = topChart.Handle;
					CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
				} else {
					ptr = this.topPanel.Handle;
					CommonFunctions.CopyToClipboard(this.topPanel.Handle, topPanel.Width, topPanel.Height, true);
				}
			}
			if (bottomLeft) {
				ptr = this.bottomPanel.Handle;
				// The grid's horizontal scrollbar is forced on and repainted so the captured image
				// shows it, then put back to AsNeeded and repainted again after the copy.
				this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
				this.fpSpread1.Refresh();
				CommonFunctions.CopyToClipboard(ptr, this.bottomPanel.Width, this.bottomPanel.Height, true);
				this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
				this.fpSpread1.Refresh();
			}
		}
		#endregion
		#region RefreshByContext
		/// <summary>
		/// refreshes data in control by execution context state
		/// </summary>
		public override void RefreshByContext(bool putToHistory) {
			// stepPerf is created only when putToHistory is true, and the finishing block below
			// runs under the same test, so both conditions must stay in step.
			commonManagement.StepPerformance stepPerf = null;
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);
				// performance
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				stepPerf = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			// fiscalPeriodType stays empty here; RestoreCurrentLimits writes the saved axis limits
			// for the ticker into panel1_mainChartMin/Max by ref, and AjasMinMax later clamps to
			// them.
			string fiscalPeriodType = String.Empty;
			lansaroDrawings.ClearDrawings();
			RestoreCurrentLimits(fiscalPeriodType, context.ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, action, false);
			DoDisplay();
			// Controls embedded in a custom view, at run time or design time, skip restoring the
			// presentation and hiding drawings.
			if (whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime) {
				RestorePresentation(String.Empty, true, null, true);
				// Drawings are hidden only when there is no top state or the bar-relative one is
				// active.
				if (holderTopState == HolderTopState.hsNone || holderTopState == HolderTopState.hsBarRelative)
                {
					lansaroDrawings.HideAll();
				}
			}
			if (putToHistory)
			{
				stepPerf.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}
		/// <summary>
		///  Occurs when the control is initialized or any parameters are changed.
		/// </summary>
		public override void DoDisplay() {
			// Remembers whether the interval-change view was up, so it can be reopened near the
			// end of this method.
			returnToInterval = intervalChangeIsDisplayed;
			// Recreates the request managers on every display, so responses from an earlier
			// display are not reused.
			InitRequests(action.initStateKey);
			marksTip1.MouseDelay = 5;
			marksTip2.MouseDelay = 5;
			marksTip3.MouseDelay = 5;
			marksTip4.MouseDelay = 5;
			// The chart context menu is attached to the drawings only once.
			if (lansaroDrawings.contextMenuStrip == null) {
				lansaroDrawings.InitContextMenu(this.contextMenuStripChart);
			}
			//11.28.2006--S
			string fiscalPeriodType = String.Empty;
			//11.28.2006--E
			RestoreCurrentLimits(fiscalPeriodType, context.ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, action, false);
			CorrectButtonsCaptionsOnToolBar();
			//7.14.2006--S
			this.BringToFront();
			//7.14.2006--E
			Cursor = Cursors.WaitCursor;
			candle1.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
			candle1.Brush.Gradient.Visible = true;
			candle3.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
			candle3.Brush.Gradient.Visible = true;
			points1.Pointer.Gradient.Direction = LinearGradientMode.Horizontal;
			points1.Pointer.Brush.Gradient.Visible = true;
			points2.Pointer.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
			points2.Pointer.Brush.Gradient.Visible = true;
			// 6.8.2006
			if (paletteForExternalRequest == null) {
				line1.Color = Properties.Settings.Default.MainTickerActualColor;
				line4.Color = Properties.Settings.Default.MainTickerActualColor;
				line2.Color = Properties.Settings.Default.CompareActualColor;
				line1.Pointer.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
				line4.Pointer.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
				line2.Pointer.Brush.Color = Properties.Settings.Default.CompareActualColor;
				line5.Pointer.Brush.Color = Properties.Settings.Default.CompareActualColor;
				line5.Color = Properties.Settings.Default.CompareActualColor;
				line3.Color = Properties.Settings.Default.RelativeColor;
				line3.Pointer.Brush.Color = Properties.Settings.Default.RelativeColor;
				candle1.UpCloseColor = Properties.Settings.Default.MainTickerActualColor;
				candle1.DownCloseColor = Properties.Settings.Default.MainTickerActualColor;
				candle1.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
				candle3.UpCloseColor = Properties.Settings.Default.RelativeColor;
				candle3.DownCloseColor = Properties.Settings.Default.RelativeColor;
				candle4.UpCloseColor = Properties.Settings.Default.RelativeColor;
				candle4.DownCloseColor = Properties.Settings.Default.RelativeColor;
				candle3.Brush.Color = Properties.Settings.Default.RelativeColor;
				//11.22.2006--S
				if (whoI == whoIam.partOfReport && Properties.Settings.Default.CurrentBasePalette != "lightDefault") {
					line1.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
					line4.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
					line2.Color = CommonFunctions.commonReportPalete.CompareActualColor;
					line5.Color = CommonFunctions.commonReportPalete.CompareActualColor;
					line1.Pointer.Brush.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
					line4.Pointer.Brush.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
					line2.Pointer.Brush.Color = CommonFunctions.commonReportPalete.CompareActualColor;
					line5.Pointer.Brush.Color = CommonFunctions.commonReportPalete.CompareActualColor;
					line3.Color = CommonFunctions.commonReportPalete.RelativeColor;
					line3.Pointer.Brush.Color = CommonFunctions.commonReportPalete.RelativeColor;
					candle1.UpCloseColor = CommonFunctions.commonReportPalete.MainTickerActualColor;
					candle1.DownCloseColor = CommonFunctions.commonReportPalete.MainTickerActualColor;
					candle1.Brush.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
					candle3.UpCloseColor = CommonFunctions.commonReportPalete.RelativeColor;
					candle3.DownCloseColor = CommonFunctions.commonReportPalete.RelativeColor;
					candle4.UpCloseColor = CommonFunctions.commonReportPalete.RelativeColor;
					candle4.DownCloseColor = CommonFunctions.commonReportPalete.RelativeColor;
					candle3.Brush.Color = CommonFunctions.commonReportPalete.RelativeColor;
				}
				//11.22.2006--E
			} else {
				this.SetPaletteToChart(topChart, paletteForExternalRequest, true);
				line1.Brush.Color = paletteForExternalRequest.tvMetricColor;
				line2.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
				line3.Brush.Color = paletteForExternalRequest.tvRelativeColor;
				line1.Pointer.Brush.Color = paletteForExternalRequest.tvMetricColor;
				line4.Pointer.Brush.Color = paletteForExternalRequest.tvMetricColor;
				line2.Pointer.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
				line5.Pointer.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
				line3.Pointer.Brush.Color = paletteForExternalRequest.tvRelativeColor;
				candle1.UpCloseColor = paletteForExternalRequest.tvMetricColor;
				candle1.DownCloseColor = paletteForExternalRequest.tvMetricColor;
				candle1.Brush.Color = paletteForExternalRequest.tvMetricColor;
				candle3.UpCloseColor = paletteForExternalRequest.tvRelativeColor;
				candle3.DownCloseColor = paletteForExternalRequest.tvRelativeColor;
				candle4.UpCloseColor = paletteForExternalRequest.tvRelativeColor;
				candle4.DownCloseColor = paletteForExternalRequest.tvRelativeColor;
				candle3.Brush.Color = paletteForExternalRequest.tvRelativeColor;
			}
			// These gradient colors are set the same way whatever palette was chosen above.
			candle1.Brush.Gradient.StartColor = Color.Green;
			candle3.Brush.Gradient.StartColor = Color.Green;
			points1.Pointer.Brush.Gradient.StartColor = Color.FromArgb(255, 128, 0);
			points1.Pointer.Brush.Gradient.StartColor = Color.DarkRed;
			points2.Pointer.Brush.Gradient.StartColor = Color.DarkRed;
			candle1.Brush.Gradient.MiddleColor = Color.White;
			candle3.Brush.Gradient.MiddleColor = Color.White;
			points1.Pointer.Brush.Gradient.MiddleColor = Color.White;
			points2.Pointer.Brush.Gradient.MiddleColor = Color.White;
			candle1.Brush.Gradient.EndColor = Color.Green;
			candle3.Brush.Gradient.EndColor = Color.Green;
			points1.Pointer.Brush.Gradient.EndColor = Color.DarkRed;
			points2.Pointer.Brush.Gradient.EndColor = Color.DarkRed;
			// && binds tighter than ||, so tool "2" shows for any compareCode other than "NONE"
			// with a non-empty compareTicker, or for "PeerGroup" even with an empty ticker.
			// Example: compareCode "NONE" and ticker "" gives hidden.
			this.ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible = context.compareCode != "NONE" && context.compareTicker.Length > 0 || context.compareCode == "PeerGroup";
			// True when there is no comparison; together with the relative button state it decides
			// whether DoRelative runs at the end.
			bool chartLikeLine = !this.ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible;
			// 12.26.2006--S
			if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, frequency, frequency, frequency)) {
				// 3.12.2007--S
				if (requestSalesAEManager != null) {
					// Runs only when InitRequests created the sales helper manager, which happens
					// for PriceSales with estimates. The two requests use the key suffixes
					// "ValHelp" and "Help", the second at monthly frequency.
					requestSalesAEManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, context.compareCode, context.compareTicker, action.initStateKey + "ValHelp", null);
					KeyStatsCommonRequest.Frequency fr = KeyStatsCommonRequest.Frequency.monthly;
					requestSalesAEManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey + "Help", fr, fr, fr);
				}
				// 3.12.2007--E
				//5.2.2006--S
				bool wasScaleLog = GetScale() == TypeOfScale.isLogarithmicE;
				if (wasScaleLog) {
					SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
				}
				this.FillDataByKeys();
				this.FillStatistics(); //11.23.2006
                if (wasScaleLog) {
					SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
				}
				// 6.8.2006--S
				// 7.18.2006--S
				DisplayCorrectPresentation();
				// Bottom axis padding is 50 when line captions are shown and 20 otherwise; the
				// minimum side is always 20.
				CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
				topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
				topChart.Axes.Bottom.MinimumOffset = 20;
				CommonFunctions.SetRecessionShading(topChart);
				CommonFunctions.AdjustedTimeIncrement(topChart);
				// Runs after scaling and shading so the left-axis clamp is the last change to the
				// axis range.
				AjasMinMax();
				// 7.18.2006--E
				// 6.8.2006--E
			}
			// Reset whether or not the request succeeded; on failure the chart is simply not
			// refilled.
			Cursor = Cursors.Default;
			// 2.29.2008--S
			if (returnToInterval)
			{
				InitIntervalChangeView(null, null);
			}
			// 2.29.2008--E
			this.topChart.Select();
			// InitState hides the grid, and it is shown again here.
			this.fpSpread1.Visible = true;
			//4.21.2016--S
			SetModelManageOnThePlace();
			if (upDownModelManageUserControl1.Visible)
			{
				upDownModelManageUserControl1.Select();
			}
			//4.21.2016--E
			// 12.26.2006--E
			// 11.22.2006--S
			if (chartLikeLine && relativeTopButtonState == RelativeTopButtonState.hrvRelative) {
				// The relative view is reapplied only when there is no comparison and the relative
				// button state is active.
				DoRelative();
			}
		}

		/// <summary>
		/// Always returns the left axis to automatic first. When ClipChartsRegionByMinMax is on, it
		/// takes the Y range over active, non-empty series and, if saved limits exist and the range
		/// exceeds them, clamps the axis to them. Example, linear: series range 5..40 with limits
		/// 10..30 gives an axis of 10..30, while 12..25 leaves the axis automatic.
		/// </summary>
		void AjasMinMax() {
			topChart.Axes.Left.Automatic = true;
			if (!Properties.Settings.Default.ClipChartsRegionByMinMax) {
				return;
			}
			double min = double.NaN;
			double max = double.NaN;
			for (int i = 0; i < this.topChart.Series.Count; i++) {
				// 2.19.2007--S
				if (topChart.Series[i].Active && topChart.Series[i].Count > 0) {
					// NaN marks that no series has qualified yet, so the first qualifying series
					// seeds both bounds.
					if (double.IsNaN(min) && double.IsNaN(max)) {
						min = topChart.Series[i].MinYValue();
						max = topChart.Series[i].MaxYValue();
					} else {
						min = Math.Min(min, topChart.Series[i].MinYValue());
						max = Math.Max(max, topChart.Series[i].MaxYValue());
					}
				}
				// 2.19.2007--E
			}
			if (!double.IsNaN(min) && !double.IsNaN(max)) {
				// On a non-linear scale both bounds drop by commonDeltaPanelOne plus standardDelta
				// before comparing with the saved limits, and the delta is added back when setting
				// them. Example: total delta 2, range 7..42, limits 10..30 gives an axis of
				// 12..32.
				if (GetScale() != TypeOfScale.isLinear) {
					min = min - commonDeltaPanelOne - standardDelta;
					max = max - commonDeltaPanelOne - standardDelta;
				}
				// Both limits at zero means no saved limits, so no clamp is applied.
				if (panel1_mainChartMax != 0 || panel1_mainChartMin != 0) {
					if (max > panel1_mainChartMax || min < panel1_mainChartMin) {
						if (GetScale() != TypeOfScale.isLinear) {
							min = min < panel1_mainChartMin ? panel1_mainChartMin + commonDeltaPanelOne + standardDelta : min + commonDeltaPanelOne + standardDelta;
							max = max > panel1_mainChartMax ? panel1_mainChartMax + commonDeltaPanelOne + standardDelta : max + commonDeltaPanelOne + standardDelta;
						} else {
							min = min < panel1_mainChartMin ? panel1_mainChartMin : min;
							max = max > panel1_mainChartMax ? panel1_mainChartMax : max;
						}
						topChart.Axes.Left.SetMinMax(min, max);
					}
				}
			}
			// 6.30.2006--S
			topChart.Invalidate();
			// 6.30.2006--E
		}
		#endregion
		#region InitView(...)/GetView
		/// <summary>
		/// Both panels are expanded first. If neither left flag is set both stay visible; otherwise
		/// the panel whose flag is false is collapsed. Example: topLeft only collapses Panel2. The
		/// right flags are not read.
		/// </summary>
		public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
			this.splitContainer1.Panel1Collapsed = false;
			this.splitContainer1.Panel2Collapsed = false;
			if (topLeft || bottomLeft) {
				if (!topLeft) {
					this.splitContainer1.Panel1Collapsed = true;
				}
				if (!bottomLeft) {
					this.splitContainer1.Panel2Collapsed = true;
				}
			}
		}
		/// <summary>
		/// The right flags are always reported false; the left flags mirror the collapsed state of
		/// Panel1 and Panel2.
		/// </summary>
		public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight) {
			topRight = false;
			bottomRight = false;
			topLeft = !this.splitContainer1.Panel1Collapsed;
			bottomLeft = !this.splitContainer1.Panel2Collapsed;
		}
		#endregion
		#region InitState
		/// <summary>
		/// Replaces both managers. The main one collects a raw time-series request only when
		/// FormatLocalRawTSRequest returns a non-empty id. The sales helper stays null unless the
		/// key is PriceSales and ShowEstimates is on, and DoDisplay tests for that null.
		/// </summary>
		private void InitRequests(string initStateKey) {
			requestManager = null;
			// 3/12/2007--S
			requestSalesAEManager = null;
			// 3/12/2007--E
			requestManager = new KeyStatsCommonRequest();
			requestManager.mainForm = this.mainForm; //1.21.2007
													 // 12.26.2006--S
			#region Request to the WebServer creating
			string messageId = null;
			messageId = this.FormatLocalRawTSRequest(initStateKey);
			if (messageId != null && messageId.Length > 0) {
				requestManager.CollectRawTSRequestFromXML(messageId);
			}
			// 3.12.2007--S
			if (initStateKey == "PriceSales" && ShowEstimates) {
				// 3.13.2007--S
				requestSalesAEManager = new KeyStatsCommonRequest();
				requestSalesAEManager.mainForm = this.mainForm; //1.21.2007
				// Registers the helper request definition, then collects the raw request under the
				// key plus "Help", the same key DoDisplay passes for the monthly helper request.
				requestSalesAEManager.AddRequest("DorteRo.KeyStats.Valuation.PriceToBook.ValHelpersData.xml");
				messageId = null;
				messageId = this.FormatLocalRawTSRequest(initStateKey + "Help");
				if (messageId != null && messageId.Length > 0) {
					requestSalesAEManager.CollectRawTSRequestFromXML(messageId);
				}
				// 3.13.2007--E
			}
			// 3.12.2007--E
			#endregion
		}

		/// <summary>
		/// Changes the control's state to actual status
		/// </summary>
		/// <param name="ad">Current Action</param>
		public override void InitState(ActionDescription ad) {
			// Empties every series and deactivates them all and the grid, so nothing from the
			// previous state shows until DoDisplay refills them.
			line1.Clear();
			line2.Clear();
			line3.Clear();
			points1.Clear();
			points2.Clear();
			candle1.Clear();
			candle2.Clear();
			candle3.Clear();
			candle4.Clear();
			candle1.Clear();
			candle2.Clear();
			candle3.Clear();
			candle4.Clear();
			// 7.13.2006
			// 7.13.2006
			line3.Active = false;
			line1.Active = false;
			line2.Active = false;
			candle1.Active = false;
			candle2.Active = false;
			candle3.Active = false;
			candle4.Active = false;
			this.fpSpread1.Visible = false;
			points1.Active = false;
			points2.Active = false;
			string initStateKey = String.Empty;
			// With a null action the key stays empty, so no case in the switch below matches:
			// label1 stays empty and the header is left as it was.
			if (ad != null) {
				initStateKey = ad.initStateKey;
				// 3.13.2007--S
				if (ad.mainChartScale == "LOG") {
					// A LOG action starts on the natural-log scale, and the menu item then offers
					// the way back to linear.
					SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
					scaleToolStripMenuItem.Text = "Linear Scale";
				}
				// 3.13.2007--E
			}
			// 12.26.2006--S
			InitRequests(initStateKey);
			// 12.26.2006--E
			label1.Text = String.Empty;
			// The labels are hidden here; the switch only sets label1's text.
			label2.Text = String.Empty;
			this.label1.Visible = false;
			this.label2.Visible = false;
			switch (initStateKey) {
				case "PEActual":
					topChart.Header.Lines[0] = action.title;
					label1.Text = "P/E-TTM: ";
					break;
				case "PEEstimateF1":
					topChart.Header.Lines[0] = action.title;
					label1.Text = "P/E-F1: ";
					break;
				case "PriceToBook":
					topChart.Header.Lines[0] = action.title;
					label1.Text = "P/B: ";
					break;
				case "PriceCash":
					label1.Text = "P/FCF: ";
					topChart.Header.Lines[0] = action.title;
					break;
				case "PriceSales":
					topChart.Header.Lines[0] = action.title;
					label1.Text = "P/S: ";
					break;
				// 7.15.2007
				case "EV_EBITDA":
					topChart.Header.Lines[0] = action.title;
					label1.Text = "EV/EBITDA: ";
					break;
			}
			// Left-axis labels show one decimal, e.g. 12.34 as "12.3".
			topChart.Axes.Left.Labels.ValueFormat = "##0.0";
			CorrectTitlesByState();
			// 8.21.2006--S
			CorrectButtonsCaptionsOnToolBar();
			// 8.21.2006--E
		}

		/// <summary>
		/// Reads the ticker's date rows for the current key. The first row's value becomes maxDate
		/// and the last row's minDate, each only if it validates. An empty result leaves both
		/// unchanged.
		/// </summary>
		private void InitBaseDate() {
			DataRow[] dataRowsTkr = requestManager.GetResponseByKey(action.initStateKey,
				action.initStateKey, null, "tkrFakeCell", "D");
			if (dataRowsTkr.Length > 0) { //3.26.2008
				if (CommonFunctions.ValidateDate((string)dataRowsTkr[0]["value"])) {
					maxDate = Convert.ToDateTime(dataRowsTkr[0]["value"]);
				}
				if (CommonFunctions.ValidateDate((string)dataRowsTkr[dataRowsTkr.Length - 1]["value"])) {
					minDate = Convert.ToDateTime(dataRowsTkr[dataRowsTkr.Length - 1]["value"]);
				}
			}
		}
		/// <summary>
		/// Trims the ticker and the comparison data to baseDate..endDate. Any exception is caught
		/// and ignored, so filling goes on even if a trim fails.
		/// </summary>
		private void InitDataByBaseDate() {
			try {
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, action.initStateKey, "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, action.initStateKey, "cmpFakeCell");
			} catch (Exception ex) { }
		}
		#endregion
		#region Some Code For Data Initializing and Checking
		/// <summary>
		/// Order matters here: dates come first, then trimming for the line-relative state, then
		/// zoom, then series building in correctTop and correctBottomView, and legend widths last.
		/// </summary>
		private void FillDataByKeys() {
			// 3.3.2008
			InitBaseDate();
			// 3.3.2008
			if (holderTopState == HolderTopState.hsLineRelative) {
				InitDataByBaseDate();
			}
			InitDataByZoom();
			// 2.12.2007--S
			if (String.CompareOrdinal(context.compareCode, "NONE") == 0) {
				if (relativeTopButtonState == RelativeTopButtonState.hrvRelative) {
					relativeTopButtonState = RelativeTopButtonState.hrvRelative;
				}
				SetTopState();
			}
			// 2.12.2007--E
			correctTop();
			correctBottomView();
			SetLegendsWidth();
		}
		/// <summary>
		/// Clears the cached request arrays, the relative line and tblRelative so values from the
		/// last fill cannot mix with the new one. The ticker lines are built first. Comparison
		/// lines, relative values and the median line follow only when compareCode is not "NONE".
		/// </summary>
		private void correctTop() {
			//3.13.2008
			reqValueMain = null;
			reqDateMain = null;
			reqValueCompare = null;
			reqDateCompare = null;
			DataRow[] dValueMain = null;
			DataRow[] dDateMain = null;
			DataRow[] dValueCompare = null;
			DataRow[] dDateCompare = null;
			//3.13.2008
			line3.Clear();
			// 1.24.2008
			tblRelative = null;
			CalculateLines(out dValueMain, out dDateMain, "tkrFakeCell");
			correctTopView(dValueMain, dDateMain, "tkrFakeCell");
			// 2.12.2007--S
			if (String.CompareOrdinal(context.compareCode, "NONE") != 0) {
				CalculateLines(out dValueCompare, out dDateCompare, "cmpFakeCell");
				correctTopView(dValueCompare, dDateCompare, "cmpFakeCell");
				// 1.16.2008
				if (!AdditionalServices.Default.IndexRelativeChartMethodology) {
					// The methodology setting chooses between plain relative values and
					// index-based ones; the index variant also needs the comparison values.
					CalculateAndFillRelativeValuesToCandels(dValueMain, dDateMain, dDateCompare);
				} else {
					CalculateAndFillRelativeValuesToCandelsAsIndex(dValueMain, dDateMain, dValueCompare, dDateCompare);
				}
				// 1.16.2008
				CalculateRelativeLine();
				// 1.16.2008--S
				// 7.16.2007--S
				double median = double.NaN;
				CommonFunctions.GetMedian(line3, ref median);
				// The median line needs at least one relative candle for its ends: two points at
				// candle3's first and last X, both at the median. Example: a median of 1234.5
				// gives the title "Median Of Relative Time Series: 1,234.5".
				if (!double.IsNaN(median) && candle3.XValues.Count > 0) {
					try {
						line7.Title = "Median Of Relative Time Series: " + median.ToString("#,#0.##");
						line7.Add(candle3.XValues[0], median, line7.Title);
						line7.Add(candle3.XValues[candle3.XValues.Count - 1], median, line7.Title);
					} catch (Exception ex) { }
				}
				// 7.16.2007--E
			}
			// 2.12.2007--E
		}
		//3.13.2008
		#endregion
	}
}
