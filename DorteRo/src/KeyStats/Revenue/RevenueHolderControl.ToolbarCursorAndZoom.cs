/*
 * Handles the revenue chart's toolbar, context menu, history interval, data cursor and zoom, and
 * works with the holder's chart, context and request manager. The history interval menu writes the
 * chosen period to the context, saves it, pushes it to every context, redraws and then tells the
 * custom view holder. The cursor, the data display and the history interval are passed both ways
 * between this chart and its custom holder; each direction sets an itIsInitiator flag for the call
 * so the echo that comes back is ignored. Values are shifted up by a common delta for the log
 * scale, and that shift is taken back off before a value is shown in a title. Zoom clears request
 * data outside the zoomed dates and goes back to the default zoom when nothing was cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.PriceActions;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using System.Linq;
using Steema.TeeChart.Tools;

namespace DorteRo.KeyStats.Revenue {
	public partial class RevenueHolderControl : BaseHolderControl	{

        /// <summary>
        /// The first three toolbar tools copy the text and enabled state of quoterButton, prcButton
        /// and dollarButton by position, so the order of the tools on the toolbar matters.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar(){
			ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Caption = quoterButton.Text;
			ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = quoterButton.Enabled;

			ToolbarsManager.Toolbars[0].Tools[1].SharedProps.Caption = prcButton.Text;
			ToolbarsManager.Toolbars[0].Tools[1].SharedProps.Enabled = prcButton.Enabled;

			ToolbarsManager.Toolbars[0].Tools[2].SharedProps.Caption = dollarButton.Text;
			ToolbarsManager.Toolbars[0].Tools[2].SharedProps.Enabled = dollarButton.Enabled;

            // The tooltip names the action the click will take, so it is the opposite of the
            // current ShowEstimates state.
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates?"Hide Estimates":"Show Estimates";

            // The zoom tool shows only inside a custom view, both at run time and at design time.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI==whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == ViewState.fullScreen ? 6 : 5;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == ViewState.fullScreen ? "View full screen" : "Switch to compact mode";

			// The three period and unit tools and Data are shown only while the top chart is
			// visible.
			ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Visible = topChart.Visible;
			ToolbarsManager.Toolbars[0].Tools[1].SharedProps.Visible = topChart.Visible;
			ToolbarsManager.Toolbars[0].Tools[2].SharedProps.Visible = topChart.Visible;
            ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = topChart.Visible;

            if (mainForm != null) {
                // The tooltip of tool "4" comes from the first three characters of action.path, so
                // the path must be at least three characters long.
                ToolbarsManager.Toolbars[0].Tools["4"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0,3));
            }
            // In a report the "4" and Data tools are always hidden, whatever was set above.
            if (whoI == whoIam.partOfReport) {
                ToolbarsManager.Toolbars[0].Tools["4"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }

			// -1 means not measured yet. The first call stores the toolbar width plus 10 pixels,
			// and later calls keep that value.
			if (minimumToolBarSize == -1){
				minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
			}
		}

		private void SetToolbarOnPlace() {
            // Inside a report the toolbar is always docked at the top, whatever the user setting
            // says.
            if (whoI == whoIam.partOfReport) {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
			switch ((ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
			{
				case ActionbuttonsOnPage.onTop :
					ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
					break;
				case ActionbuttonsOnPage.onRight :  
					ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
					break;
				// Any unknown setting value docks the toolbar on the right, the same as onRight.
				default:
					ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
					break;
			}
		}

		private void DoLocalRequest(string key){
			// The wait cursor covers the request; a holder that is neither part of the stock view
			// nor of a custom view only flashes it.
			Cursor=Cursors.WaitCursor;
			if (whoI==whoIam.partOfTheStock) {
				mainForm.DisplayContext(key);
			}else if (whoI==whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime){
                // In a custom view the request goes through the custom holder with this chart as
                // the source; with no holder, nothing happens.
                CustomViewHolderControl customView = customHolder;
                if (customView != null) customView.DoLocalRequest(this, key, true, false, false, false);
			}
			Cursor=Cursors.Default;
		}

        private void SetLegendsWidth() {
            topChart.Legend.ColumnWidthAuto = true;
        }
		string FormatLocalRawTSRequest(string initStateKey){
			string[] itemsFromServer=null;
			string[] metodsForItems=null;
			string result=null;

			// Only the "RevenueHolder" key fills the arrays, and any other key passes nulls on.
			// The two arrays are parallel: the item at each index is requested under the method
			// name at the same index, so both need the same length and order.
			if (initStateKey=="RevenueHolder") {
                itemsFromServer = new string[] {"10","755","756","752","753","748","749","737"};
                metodsForItems = new string[] { "SalesQuarterly", "Sales12Month", consensusName, "RevenueTTMQQ1Actual", "RevenueTTMQQ1Estimates", "RevenueQQ4Actual", "RevenueQQ4Estimates", "RevQtrEst" };
                // Tells the rest of the holder that the consensus series is part of this request.
                needConsensusLine = true;  
            }
            result = overlaysWrapper.PrepareRawTSRequest(itemsFromServer, metodsForItems, initStateKey, context, null);


			return result;
		}

		public void setBaseDateToolStripMenuItem_Clicked(object sender,EventArgs e)
		{
			 SetBaseDate setBaseDateDlg = new SetBaseDate();
			// The dialog opens at the current base date and is limited to minDate through maxDate;
			// OK keeps only the date part and redraws.
			setBaseDateDlg.dateTimePickerFrom.Value = baseDate;
			setBaseDateDlg.dateTimePickerFrom.MinDate = minDate;
			setBaseDateDlg.dateTimePickerFrom.MaxDate = maxDate;
			if (setBaseDateDlg.ShowDialog() == DialogResult.OK)
			{
				baseDate = setBaseDateDlg.dateTimePickerFrom.Value.Date;
				DoDisplay();
			}
		}

        private void SetSetingsByDaysIntervalFrequency(int countOfDays){
            // The frequency comes from context.HistoryPeriod, so HistoryPeriod must be set before
            // this is called.
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
         }
		public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender,EventArgs e) {			
            DateTime dt;
			DateTime today = DateTime.Now;
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			if (menuItem!=null) {				
                dt = DateTime.Today;
				 // The menu item's Tag is the period key. Every key except "custom" is stored at
				 // once; custom waits for the dialog, so a cancel leaves the context as it was.
				 if (((string)menuItem.Tag) != "custom"){
                     context.HistoryPeriod = (string)menuItem.Tag;
					}
                 // The start date used when a tag sets no date of its own below.
                 dt = ConstantsHolder.standardMinimumDate;
                 switch (((string)menuItem.Tag)) {
                     case "month1":
                         dt = today.AddMonths(-1);
                         break;
                     case "month3":
                         dt = today.AddMonths(-3);
                         break;
                     case "month6":
                         dt = today.AddMonths(-6);
                         break;
                     case "year1":
                         dt = today.AddYears(-1);
                         break;
                     case "year2":
                         dt = today.AddYears(-2);
                         break;
                     case "year3":
                         dt = today.AddYears(-3);
                         break;
                     case "year5":
                         dt = today.AddYears(-5);
                         break;
                     case "year10":
                         dt = today.AddYears(-10);
                         break;
                     case "year15":
                         dt = today.AddYears(-15);
                         break;
                     case "year20":
                         dt = today.AddYears(-20);
                         break;
                     case "year25":
                         dt = today.AddYears(-25);
                         break;
                     case "year30":
                         dt = today.AddYears(-30);
                         break;
                     case "max":
                         dt = ConstantsHolder.standardCustomMinimumDate;
                         break;
                     case "custom":
                         SetBaseDate setBaseDateDlg = new SetBaseDate();
                         // The start picker opens at the left edge of the chart's bottom axis, and
                         // the end picker cannot go past today.
                         setBaseDateDlg.dateTimePickerFrom.Value = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                         setBaseDateDlg.dateTimePickerFrom.MaxDate = maxDate;
                         setBaseDateDlg.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                         setBaseDateDlg.dateTimePickerTo.Value = endDate;
                         setBaseDateDlg.dateTimePickerTo.MaxDate = DateTime.Today;

                         CommonFunctions.RestoreCustomHistoryInterval(setBaseDateDlg,context);
                       
                         if (setBaseDateDlg.ShowDialog() == DialogResult.OK) {
                             dt = setBaseDateDlg.dateTimePickerFrom.Value.Date;
                             endDate = setBaseDateDlg.dateTimePickerTo.Value.Date;
                             TimeSpan timeSpans=DateTime.Now.Subtract(dt);
                             // A closed interval is stored as "start;end" in MM/dd/yyyy with the
                             // invariant culture. When the end is today, the end is stored as the
                             // literal "endDate", which means the interval stays open up to the
                             // current day.
                             context.HistoryPeriod = dt.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + ((DateTime.Compare(DateTime.Today, endDate)>0) ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : ("endDate"));                             
                             // This copy is what CommonFunctions.RestoreCustomHistoryInterval
                             // reads back the next time the dialog opens.
                             context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);

                             SetSetingsByDaysIntervalFrequency((int)timeSpans.TotalDays);
                              // True only for an interval with a fixed end date.
                              customEndDate = !context.HistoryPeriod.Contains("endDate");
                         } else {
                             // A cancelled dialog returns before any menu check, save or redraw.
                             return;
                         }
                         break;
                     default:

                         // An unknown tag falls back to ten years. The day is clamped to the
                         // length of the target month, so 29 February becomes 28 February in a
                         // year without one.
                         context.HistoryPeriod = "YEAR10";
                         dt = new DateTime(DateTime.Now.Year - 10,
                             DateTime.Now.Month,
                             (DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month)) ?
                              DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                         break;
                 }
				// Every item of the owner menu must be a ToolStripMenuItem, because each one is
				// cast to uncheck it before the chosen one is checked.
				for (int i=0;i<menuItem.Owner.Items.Count;i++){
					((ToolStripMenuItem)(menuItem.Owner.Items[i])).Checked = false;
				}
				menuItem.Checked = true;
				// The frequency is taken again from the new period and goes to the chart's time
				// increment and the context before the context is saved and pushed to every other
				// context.
				frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
				CommonFunctions.SetTimeIncrement(topChart,frequency);
				context.HistoryFrequency = frequency;
				context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);

				baseDate = dt;

                // Presets (no ';') and open intervals (";endDate") follow today, so the end date
                // is reset; only a fixed custom end stays.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate")){
                     endDate = DateTime.Today;
                     customEndDate = false;
                }
                // The regression line is turned off before the redraw and its statistics are
                // rebuilt after it, so it fits the new range.
                lansaroDrawings.lineRegression.Active = false;
				DoDisplay();
                 lansaroDrawings.RefreshRegressionAndStatictic();
                 if (customHolder != null) {
                     try {
                         // While the flag is set, the echo from the custom holder is ignored, so
                         // the interval is not applied to this chart a second time.
                         itIsInitiatorOfUpdateHistoryInterval = true;
                         customHolder.UpdateHistoryInterval(context);
                     } finally {
                         itIsInitiatorOfUpdateHistoryInterval = false;
                     }
                 }
			}
		}

        public void dailyToolStripMenuItem_Clicked(object sender,EventArgs e){
			// These three only set the frequency field; nothing is saved or redrawn here.
			frequency = KeyStatsCommonRequest.Frequency.daily;
		}

        public void weellyToolStripMenuItem_Clicked(object sender,EventArgs e){
               frequency = KeyStatsCommonRequest.Frequency.weekly;
        }
        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e) {
            frequency = KeyStatsCommonRequest.Frequency.monthly;
        }

        public override void CursorChange(object sender, CursorChangeEventArgs e) {
            // The cursor change was started by this chart, so the call coming back from the custom
            // holder is dropped.
            if (itIsInitiatorOfUpdateCursor) {
                return;
            }
            // The Change handler is detached while the cursor moves, so setting XValue and YValue
            // does not run it again.
            cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
            cursorTool1.XValue = e.XValue;
            double val = Double.NaN;
            // Y is set to the middle of the left axis, or of the right axis when the left one is
            // hidden; with both hidden it stays where it was.
            if (topChart.Axes.Left.Visible) {
                val = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2.0;
            } else if (topChart.Axes.Right.Visible) {
                val = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2.0;
            }
            if (!Double.IsNaN(val)) {
                cursorTool1.YValue = val;
            }
            cursorTool1.Invalidate();
            // The handler finds points by pixel position, so x is worked out from the shared X
            // value first.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            // The handler is called directly with a sender that is not a CursorTool, so it updates
            // the titles without passing the change on to the custom holder again.
            cursorTool1_Change(sender, e);
            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
        }
        public override void SetDisplayData(bool value, BaseHolderControl holder) {
            if (itIsInitiatorOfUpdateDataIsDisplayed) {
                return;
            }
            // The flag is set to the opposite of the value because the click handler below toggles
            // it, so it ends up equal to value; a null sender keeps it from being passed back to
            // the custom holder.
            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        }
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e) {
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                // Hiding the data rebuilds the series titles that the cursor had replaced with
                // values.
                InitTitles();
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
            }
            // The cursor tool works only while data is displayed, and the choice is kept globally.
            cursorTool1.Active = dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;
            // Only a real menu click is passed on to the custom holder; calls made from code are
            // not.
            if (customHolder != null && sender is ToolStripMenuItem) {
                try {
                    itIsInitiatorOfUpdateDataIsDisplayed = true;
                    customHolder.SetDisplayData(DorteRo.AdditionalServices.Default.GlobalDisplayData, this);
                } finally {
                    itIsInitiatorOfUpdateDataIsDisplayed = false;
                }
            }
        }
        void cursorTool1_Change(object sender, CursorChangeEventArgs e) {
            if (dataIsDisplayed) {
                string firstTicker, secondTicker;
                firstTicker = context.ticker;
                secondTicker = null;
                // The second name comes from the compare code. Industry and sector codes look up
                // their names, the S&P codes and PeerGroup use fixed labels, "NONE" leaves it
                // null, and any other code uses the composite name when the code contains
                // "COMPOSIT", or the compare ticker otherwise.
                switch (context.compareCode) {
                    case "XIND": 
                        secondTicker = CommonFunctions.GetXIndustryName(this);

                        break;
                    case "MIND":
                        secondTicker = CommonFunctions.GetMIndustryName(this);
                        break;
                    case "SECT":
                        secondTicker = CommonFunctions.GetXSectorName(this);
                        break;
                    case "GSECT":
                        secondTicker = CommonFunctions.GetGSectorName(this);
                        break;
                    case "SP500":
                        secondTicker = "S&P 500 ETF Eq (SP5E)";
                        break;
                    case "SP500MW":
                        secondTicker = "S&P 500 ETF Mkt (SP5M)";
                        break;
                    case "PeerGroup":
                        secondTicker = "Peer Group";
                        break;
                    case "NONE":
                        break;
                    default:
                        if (context.compareCode.IndexOf("COMPOSIT") != -1) {
                            secondTicker = context.compareCompositeName;
                        } else {
                            secondTicker = context.compareTicker;
                        }
                        break;
                }
                int nrOfPoint = -1;

                // A value is shown as a percentage when the axis label format contains "%": the
                // left axis for the ticker series, the right axis for the compare series.
                bool isItPersent = !(topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") == (-1));
                bool isItPersentRight = !(topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") == (-1));

                if (line1.Active) {
                    // NearestPoint returns the index of the point nearest the cursor pixel, or -1
                    // when there is none.
                    nrOfPoint = CommonFunctions.NearestPoint(line1, e.x, e.y);
                    if (nrOfPoint > -1) {
                        // The title shows the ticker, the value at the cursor and that point's
                        // date as MM/dd/yy.
                        line1.Title =firstTicker +": "+ FormatValueByState(line1.ValueMarkText(nrOfPoint),isItPersent) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[nrOfPoint])).ToString("MM/dd/yy");
                    }
                }
                if (line2.Active) {
                    nrOfPoint = CommonFunctions.NearestPoint(line2, e.x, e.y);
                    if (nrOfPoint > 0) {
                        line1.Title = firstTicker + ": " + FormatValueByState(line2.ValueMarkText(nrOfPoint),isItPersent) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[nrOfPoint])).ToString("MM/dd/yy");
                    }
                }
                if (line3.Active) {
                    nrOfPoint = CommonFunctions.NearestPoint(line3, e.x, e.y);
                    if (nrOfPoint > -1) {
                       line3.Title = secondTicker + ": " + FormatValueByState(line3.ValueMarkText(nrOfPoint),isItPersentRight) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[nrOfPoint])).ToString("MM/dd/yy");
                    }
                }
                if (line4.Active) {
                    nrOfPoint = CommonFunctions.NearestPoint(line4, e.x, e.y);
                    if (nrOfPoint > 0) {
                        line3.Title = secondTicker + ": " + FormatValueByState(line4.ValueMarkText(nrOfPoint),isItPersentRight) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[nrOfPoint])).ToString("MM/dd/yy");
                    }
                }
                // Only a move of the cursor tool itself is passed on to the custom holder, and the
                // flag blocks the call coming back from it.
                if (customHolder != null && sender is CursorTool)	{
                    SetLegendsWidth();
                    try
                    {
                        itIsInitiatorOfUpdateCursor = true;
                        customHolder.CursorChange(null, e);
                    }
                    finally{
                        itIsInitiatorOfUpdateCursor=false;
                    }
                }
            }
        }
        string FormatValueByState(string value,bool isPersent) {
            // The mark text is parsed with the current culture.
            double res = Convert.ToDouble(value);
            // On a non-linear scale the series were shifted up by commonDeltaPanelOne plus
            // standardDelta, so that shift is taken off here: a mark of 12.3 with deltas 5 and 1
            // shows 6.3.
            if (GetScale() != TypeOfScale.isLinear) {
                res = res - this.commonDeltaPanelOne-standardDelta;
            }
            if (isPersent){
                // A fraction is shown as percent with one decimal place: 0.153 becomes "15.3%".
                return string.Format("{0}%", (res * 100).ToString("#0.0"));
            }
            return res.ToString("#0.0");
        }
        public override void ShiftAllDownByCommonDelta() {
            // Takes back the shift made by CalculateCommonDeltaAndShiftAllUp with the same delta
            // and then clears it, so the shift is never applied twice.
            UpdateLineByDelta(line1, -commonDeltaPanelOne,-standardDelta);
            UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line4, -commonDeltaPanelOne, -standardDelta);
            this.commonDeltaPanelOne = 0.0;
        }
        public override void CalculateCommonDeltaAndShiftAllUp() {
            double res = 0;
            double delta = 0;
            double max = 0;
            
            res = CalculateDeltaFromLine(line1);
            delta = CalculateDeltaFromLine(line2);            
            // The largest delta of the four lines is used for all of them, so every line moves by
            // the same amount and their relative positions stay the same.
            this.commonDeltaPanelOne = Math.Max(res, delta);

            max = CalculateDeltaFromLine(line3);
            this.commonDeltaPanelOne = Math.Max(max, this.commonDeltaPanelOne);
            max = CalculateDeltaFromLine(line4);
            this.commonDeltaPanelOne = Math.Max(max, this.commonDeltaPanelOne);

            UpdateLineByDelta(line1, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, this.commonDeltaPanelOne, standardDelta);
        }

        #region zoom
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e) {

            // Drawings are saved as a description and cleared before the scale changes, then
            // rebuilt, so they follow the new axis.
            string descr = lansaroDrawings.GetDescription();
            lansaroDrawings.ClearDrawings();
            if (GetScale() == TypeOfScale.isLinear) {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                // The menu text names the scale a click will switch to.
                scaleToolStripMenuItem.Text = "Linear Scale";
            } else {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }
            lansaroDrawings.RestoreFromDescription(descr);
        }

        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e) {
            SetZoomDirection(Magnify.In, topChart);
            // Only the direction that is not current stays enabled, and Default becomes available
            // after any zoom.
            zoomInToolStripMenuItem.Enabled = false;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e) {
            SetZoomDirection(Magnify.Out, topChart);
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = false;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

        private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e) {
            // Resets the zoom of the whole holder, then builds the requests again and redraws at
            // the full range.
            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = false;
        }

        protected override void UpdateCurrentRegion(EventArgs e) {
            CalculateCurrentRegion(e, topChart);
            // The region that was clicked sets the new range; the requests are rebuilt for it
            // before the redraw.
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        private void InitDataByZoom() {
            try {
                // Runs when zoomed, or when the whole chart region was chosen, using the magnify
                // dates as the window.
                if (magnifyState != Magnify.Default || currentRegion==ClickedRegion.all) {

                    DateTime d1 = Utils.DateTime(magnifyBeginDate);
                    DateTime d2 = Utils.DateTime(magnifyEndDate);


                    // Each series has a ticker cell and a compare cell, and each is cleared
                    // outside d1 to d2; the result is true when something was removed.
                    bool ttmQTtkrCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "SalesQuarterly", "tkrFakeCell");
                    bool ttmQTcmpCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "SalesQuarterly", "cmpFakeCell");

                    bool ttmMTtkrCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "Sales12Month", "tkrFakeCell");
                    bool ttmMTcmpCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "Sales12Month", "cmpFakeCell");

                    bool qq4tkrCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevenueQQ4Actual", "tkrFakeCell");
                    bool qq4cmpCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevenueQQ4Actual", "cmpFakeCell");

                    bool consensustkrCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, consensusName, "tkrFakeCell");
                    bool consensuscmpCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, consensusName, "cmpFakeCell");

                    bool qttmact1tkrCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevenueTTMQQ1Estimates", "tkrFakeCell");
                    bool qttmact1cmpCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevenueTTMQQ1Estimates", "cmpFakeCell");
                    bool qq4acttkrCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevenueQQ4Estimates", "tkrFakeCell");
                    bool qq4actcmpCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevenueQQ4Estimates", "cmpFakeCell");
                    bool qqactesttkrCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevQtrEst", "tkrFakeCell");
                    bool qqactestcmpCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevQtrEst", "cmpFakeCell");
                    bool revttmq1actualtkrCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevenueTTMQQ1Actual", "tkrFakeCell");
                    bool revttmq1actualcmpCleared = requestManager.ClearDataByMinMaxDate(d1, d2, action.initStateKey, "RevenueTTMQQ1Actual", "cmpFakeCell");
                    // When nothing was outside the window, the zoom does not change the data, so
                    // the chart goes back to the default zoom.
                    if (!ttmQTtkrCleared && !ttmQTcmpCleared && !ttmMTtkrCleared && !ttmMTcmpCleared && 
                        !qq4tkrCleared && !qq4cmpCleared && !consensustkrCleared && !consensuscmpCleared &&
                        !qttmact1tkrCleared && !qttmact1cmpCleared && !qq4acttkrCleared && !qq4actcmpCleared
                        && !qqactesttkrCleared &&
                        !qqactestcmpCleared && !revttmq1actualtkrCleared && !revttmq1actualcmpCleared) {
                        SetZoomDirection(Magnify.Default, topChart);
                    }
                }
            } catch (Exception ex) {
                // Any failure while clearing is shown as the full exception text instead of being
                // thrown on.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        private void topChart_MouseDown(object sender, MouseEventArgs e) {
            // A normal right click shows the full menu at full opacity, so items a short menu hid
            // come back.
            contextMenuStripChart.Opacity = 100.0;
            contextMenuStripChart.DropShadowEnabled = false;
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++) {
                contextMenuStripChart.Items[i].Visible = true;
            }
        }

        private void displayShortContMenu(ShortMenu shortMenu,Steema.TeeChart.TChart chart,ToolBase tool) {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu,chart,tool,this);
        }


        private void moreToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowMore(sender, e);
        }

        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            // The chart header and the right label are shown or hidden together.
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
            rightLabel.Visible = headerToolStripMenuItem.Checked;
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            // Checked turns the bottom axis labels vertical (90 degrees); unchecked draws them
            // flat.
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }
	}
}
