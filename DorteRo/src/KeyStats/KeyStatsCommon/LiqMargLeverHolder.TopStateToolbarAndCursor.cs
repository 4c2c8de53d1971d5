/*
 * Shows a company metric on a top chart and a bottom grid, and lets the user switch the top chart
 * between absolute and relative views, with the bottom view following the top one when a
 * comparison is set. A click on the relative button or toolbar tool follows a fixed path: it
 * toggles the button state, derives holderTopState, chooses which of the six line series are
 * visible, refreshes the statistics and then rewrites the header and label text. A logarithmic
 * scale is switched to linear while the series are rebuilt and switched back afterwards. Cursor
 * moves and the data-display toggle are exchanged with an owning customHolder, and the
 * itIsInitiatorOf… flags stop the echo from coming back to the control that started it.
 */
namespace DorteRo.KeyStats.KeyStatsCommon {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DorteRo;
    using Farpoint = FarPoint.Win.Spread;
    using DorteRo.commonGUI;
    using Steema.TeeChart;
    using Steema.TeeChart.Tools;
    using Infragistics.Win.UltraWinToolbars;
    //--------------------------Local tools----------------------------------
    using DorteRo.commonManagement;
    using DorteRo.BaseControls;

    public partial class LiqMargLeverHolder : BaseHolderControl
        {

        #region private and protected fiedls

        /// <summary>
        /// Chart presentation states. SetTopState assigns four of them (hsBarRelative,
        /// hsBarCompany, hsLineRelative, hsLineAbsolute). DisplayCorrectPresentation handles only
        /// hsLineRelative apart, and treats every other value like hsLineAbsolute.
        /// </summary>
        public enum HolderTopState { hsNone, hsBarAbsolute, hsBarRelative, hsBarCompany, hsLineAbsolute, hsLineRelative, hsLineCompany };

        #endregion

        private void CorrectTitlesByState()
            {
            switch (relativeTopButtonState)
                {
                case RelativeTopButtonState.hrvRelative:
                    this.topChart.Header.Lines[1] = this.topChart.Header.Lines[1].Replace("   relative to  ", "   vs.  ");
                    rightLabel.Text = this.topChart.Header.Lines[0] + "   ( " + this.context.ticker + " )";
                    break;
                case RelativeTopButtonState.hrvAbsolute:
                    this.topChart.Header.Lines[1] = this.topChart.Header.Lines[1].Replace("   vs.  ", "   relative to  ");
                    rightLabel.Text = this.topChart.Header.Lines[0] + "   ( " + this.topChart.Header.Lines[1] + " )";
                    break;
                default:
                    break;              
                }
            }

        #region Events

        private void relativeTopButton_Click(object sender, System.EventArgs e)
            {
            // Steps run in order: toggle the button, derive holderTopState from the new button
            // state, redraw, recompute statistics, and only then fix the titles, so that the
            // titles read the final header text.
            this.Cursor = Cursors.WaitCursor;

            CorrectRelativeTopButton();
            SetTopState();
            // Presentation and statistics are rebuilt on a linear axis, and the logarithmic scale
            // is reapplied afterwards only if it was active on entry.
            bool doLogAndReturn = (this.GetScale() == TypeOfScale.isLogarithmicE);
            if (doLogAndReturn)
                {
                this.SetScale(this.topChart, TypeOfScale.isLinear, true, false);
                }
            DisplayCorrectPresentation();
            FillStatistics();
            if (doLogAndReturn)
                {
                this.SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, false);
                }
            // With a comparison selected, the bottom view is toggled too so that both views stay
            // in the same mode. With "NONE" only the top chart changes.
            if (String.CompareOrdinal(this.context.compareCode, "NONE") != 0)
                {
                this.relativeButton_Click(sender, e);
                }
            CorrectTitlesByState();
            this.Cursor = Cursors.Default;
            }

        /// <summary>
        /// Reads relativeTopButtonState after CorrectRelativeTopButton has run in the click
        /// handler. A button state outside the listed cases leaves holderTopState unchanged.
        /// </summary>
        private void SetTopState()
            {
            switch (viewButtonState)
                {
                case ViewButtonState.hvLine:
                    switch (relativeTopButtonState)
                        {
                        case RelativeTopButtonState.hrvAbsolute:
                            holderTopState = HolderTopState.hsBarRelative;
                            break;
                        case RelativeTopButtonState.hrvRelative:
                            holderTopState = HolderTopState.hsBarCompany;
                            break;
                        }
                    break;
                case ViewButtonState.hvBar:
                    switch (relativeTopButtonState)
                        {
                        case RelativeTopButtonState.hrvAbsolute:
                            holderTopState = HolderTopState.hsLineRelative;
                            break;
                        case RelativeTopButtonState.hrvRelative:
                            holderTopState = HolderTopState.hsLineAbsolute;
                            break;
                        }
                    break;
                }
            }

        /// <summary>
        /// Both relative series are emptied first, so a missing tblRelative leaves the chart with
        /// no relative points rather than stale ones. Only line3 is refilled here.
        /// </summary>
        private void FillRelativeLine()
            {
            this.line3.Clear();
            this.line6.Clear();

            if (this.tblRelative == null)
                {
                return;
                }
            DataRow[] arrayOfRows = this.tblRelative.Select();
            string dateValue;
            string value;
            double valueNumber;
            // A row is plotted only if both its value text and its date text pass validation and
            // the value parses to a finite number. Rows failing any check are skipped silently, so
            // gaps appear in the line instead of errors.
            for (int i = 0; i < arrayOfRows.Length; i++)
                {
                dateValue = (String)arrayOfRows[i]["dateOfValue"];
                value = (String)arrayOfRows[i]["value"];
                if (CommonFunctions.ValidateValue(value) && CommonFunctions.ValidateDate(dateValue))
                    {
                    DateTime xDate = Convert.ToDateTime(dateValue);
                    valueNumber = Convert.ToDouble(value);
                    if (Double.IsInfinity(valueNumber) == false && Double.IsNaN(valueNumber) == false)
                        {
                        this.line3.Add(xDate, valueNumber);
                        }
                    }
                } //for (int i = 0; i < arrayOfRows.Length; i++)
            }

        /// <summary>
        /// Every series is switched off first, so each state only has to turn on what it needs. The
        /// legend lists one entry per series.
        /// </summary>
        private void DisplayCorrectPresentation()
            {
            this.line3.Active = false;
            this.line6.Active = false;
            this.line1.Active = false;
            this.line2.Active = false;
            this.line4.Active = false;
            this.line5.Active = false;
            this.topChart.Legend.LegendStyle = LegendStyles.Series;
            bool doConsenusLine = this.needConsensusLine;

            switch (holderTopState)
                {
                case HolderTopState.hsLineAbsolute:
                    this.line1.Active = true;
                    this.line4.Active = doConsenusLine;
                    // The comparison series (line2 and line5) appear only when a comparison code
                    // other than "NONE" is set. line4 follows needConsensusLine.
                    this.line2.Active = (String.CompareOrdinal(this.context.compareCode, "NONE") != 0);
                    this.line5.Active = (String.CompareOrdinal(this.context.compareCode, "NONE") != 0);
                    break;                
                case HolderTopState.hsLineRelative:
                    this.line3.Active = true;
                    this.line6.Active = true;
                    break;                
                default:
                    this.line1.Active = true;
                    this.line4.Active = doConsenusLine;
                    this.line2.Active = (String.CompareOrdinal(this.context.compareCode, "NONE") != 0);
                    this.line5.Active = (String.CompareOrdinal(this.context.compareCode, "NONE") != 0);
                    break;
                }

            //we don't display % sign because the values are very small
            if (this.holderTopState == HolderTopState.hsLineRelative)
                {
                this.topChart.Axes.Left.Labels.ValueFormat = "0.#0";
                }
            else
                {
                this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0";
                }

            // A series with no points is hidden whatever the state asked for, so empty entries
            // never reach the legend.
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
            if (line4.YValues.Count == 0)
                {
                line4.Active = false;
                }
            if (line5.YValues.Count == 0)
                {
                line5.Active = false;
                }
            if (line6.YValues.Count == 0)
                {
                line6.Active = false;
                }
            }

        /// <summary>
        /// Builds one pair of candles per fiscal year. candleHigh closes at the year's high, and
        /// candleLow closes at its low, both spanning low to high.
        /// </summary>
        private void FillBar(DataRow[] linesDate, DataRow[] linesValue, Steema.TeeChart.Styles.Candle candleHigh, Steema.TeeChart.Styles.Candle candleLow)
            {
            if (linesValue.Length == 0)
                { return; }
            candleHigh.Clear();
            candleLow.Clear();

            // The check on linesValue.Length above runs before this null check.
            if (linesDate == null || linesValue == null)
                {
                return;
                }

            String sFiscalQuoterRep;
            String quoter1, quoter2, quoter3, quoter4;
            int f1 = 3, f2 = 6, f3 = 9, f4 = 12;
            int fiscalYearEndsMonth = 12;
            DateTime dt = System.DateTime.Now;

            // prepare
            CommonFunctions.CalculateFiscalQuoters(this, ref fiscalYearEndsMonth, out quoter1, out quoter2,
                                        out quoter3, out quoter4, ref f1, ref f2, ref f3, ref f4);
            // tblRH gets the schema of the date table. Each value row receives the date text of
            // the row at the same index in linesDate, so the two arrays are treated as parallel.
            // The rows in linesValue are modified in place before being copied.
            System.Data.DataTable tblRH = linesDate[0].Table.Clone();
            for (int i = 0; i < linesValue.Length; i++)
                {
                linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                tblRH.ImportRow(linesValue[i]);
                }
            // nextEndQ starts at a date early enough that the first valid date always opens a new
            // fiscal year.
            DateTime nextEndQ = new DateTime(1975, 01, 01);
            DateTime endQ = System.DateTime.Now;

            //перебираем исторический
            String strDT = null;

            // Walks linesDate from last to first. A date whose fiscal-year end is not later than
            // the last one handled is skipped, so consecutive dates falling in the same fiscal
            // year produce only one candle pair.
            for (int i = linesDate.Length - 1; i >= 0; i--)
                {
                strDT = (String)linesDate[i]["value"];
                if (CommonFunctions.ValidateDate(strDT))
                    {
                    dt = Convert.ToDateTime(strDT);
                    endQ = CommonFunctions.GetEndOfFiscalYear(dt, fiscalYearEndsMonth);
                    if (endQ > nextEndQ)
                        {
                        double open = 0, high = 0, low = 0, close = 0, count = double.NaN;
                        // The OHLC values cover tblRH rows whose dateOfValue is not null, sorted
                        // by that column, between the previous and the current fiscal-year end.
                        CommonFunctions.GetOHLCByFiscalYear(tblRH.Select("dateOfValue LIKE '%'", "dateOfValue ASC"), nextEndQ, endQ, ref open, ref high, ref low, ref close, ref count);
                        // A year whose open, high, low and close sum to zero adds no candles. Both
                        // candles are placed one year before the fiscal-year end.
                        if ((open + high + low + close) != 0)
                            {
                            candleHigh.Add(endQ.AddYears(-1), low, high, low, high);
                            candleLow.Add(endQ.AddYears(-1), low, high, low, low);
                            }
                        nextEndQ = endQ;
                        }
                    }
                }
            }

        #region Buttons

        private void CorrectRelativeButton()
            {
            // Swaps only between hsCompany and hsRelative, and any other bottom state is left as
            // it is. The caption names the mode the next click switches to, so it reads "Absolute"
            // while in relative mode.
            switch (this.holderBottomState)
                {
                case HolderBottomState.hsCompany:
                    this.holderBottomState = HolderBottomState.hsRelative;
                    this.relativeButton.Text = "Absolute";
                    break;
                case HolderBottomState.hsRelative:
                    this.holderBottomState = HolderBottomState.hsCompany;
                    this.relativeButton.Text = "Relative";
                    break;
                }
            }

        private void relativeButton_Click(object sender, System.EventArgs e)
            {
            this.Cursor = Cursors.WaitCursor;

            this.CorrectRelativeButton();
            this.correctBottomView();

            this.Cursor = Cursors.Default;
            }
        #endregion

        #endregion

        /// <summary>
        /// Layout of the grid, panel and right label is delegated to CommonFunctions.Panel_Resize,
        /// using the holder's minimum margins.
        /// </summary>
        private void bottomPanel_Resize(object sender, System.EventArgs e)
            {
            CommonFunctions.Panel_Resize(this, fpSpread1, bottomPanel, rightLabel, null, topBottomMinMargin, leftRightMinMargin);
            }

        private void splitContainer1_Resize(object sender, EventArgs e)
            {
            // Keeps the splitter at the same fraction of the height. For example, a height of 400
            // with spliter1RelativePosition 0.25 gives a SplitterDistance of 100. Heights of 26 or
            // less and collapsed panels are left alone.
            if (splitContainer1.Height > 26 &&
                !splitContainer1.Panel1Collapsed &&
                !splitContainer1.Panel2Collapsed)
                {
                splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
                }
            }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
            {
            // Stores the position as a fraction, for example 100 / 400 = 0.25, so the next resize
            // can restore it proportionally.
            spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height;
            }
        
        

        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
            {
            // The scale is captured before the tool runs and is used only by the Zoom case to
            // restore a logarithmic scale.
            bool doLogAndReturn = (this.GetScale() == TypeOfScale.isLogarithmicE);
            string tool = e.Tool.Key;
            switch (tool)
                {
                case "ShowEst":
                    {
                    // The estimates flag is flipped, the tooltip names the next action, and then
                    // the requests are rebuilt for the current initStateKey before redisplaying.
                    ShowEstimates = !ShowEstimates;
                    e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
                    InitRequests(this.action.initStateKey);
                    DoDisplay();
                    break;
                    }
                case "2":
                    {
                    // Tool "2" toggles relative mode and then refreshes the regression drawings on
                    // the redrawn series.
                    DoRelative();
                    lansaroDrawings.RefreshRegressionAndStatictic();
                    break;
                    }
                case "3":
                    {
                    ShowMore(sender, e);
                    break;
                    }
                case "Zoom":
                    {
                    // Zoom only acts when this holder sits in a custom view that has an owning
                    // customHolder. Otherwise the click does nothing.
                    if (whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomView && customHolder != null)
                        {
                        customHolder.DoZoom(this);
                        CorrectButtonsCaptionsOnToolBar();
                        RestoreLogScale(doLogAndReturn);
                        }
                    break;
                    }
                case "ChartZoom":
                    {
                    displayShortContMenu(BaseControls.BaseHolderControl.ShortMenu.ChartZoom, topChart, e.Tool);
                    break;
                    }
                case "History":
                    {
                    displayShortContMenu(BaseControls.BaseHolderControl.ShortMenu.History, topChart, e.Tool);
                    break;
                    }
                case "Frequency":
                    {
                    displayShortContMenu(BaseControls.BaseHolderControl.ShortMenu.Frequency, topChart, e.Tool);
                    break;
                    }
                case "Data":
                    {
                    displayShortContMenu(BaseControls.BaseHolderControl.ShortMenu.Data, topChart, e.Tool);
                    break;
                    }
                case "Scale":
                    {
                    displayShortContMenu(BaseControls.BaseHolderControl.ShortMenu.Scale, topChart, e.Tool);
                    break;
                    }
                }
            }
        private void DoRelative()
            {
            // Calls the click handler with null arguments, so its call to relativeButton_Click
            // also receives null. Toolbar captions are then resynced.
            bool doLogAndReturn = (this.GetScale() == TypeOfScale.isLogarithmicE);
            relativeTopButton_Click(null, null);
            CorrectButtonsCaptionsOnToolBar();
            RestoreLogScale(doLogAndReturn);
            }
        /// <summary>
        /// Setting linear and then logarithmic again reapplies the logarithmic scale to series that
        /// were just redrawn. When the flag is false, the current scale is kept.
        /// </summary>
        private void RestoreLogScale(bool returnToLogScale)
            {
            if (returnToLogScale)
                {
                this.SetScale(this.topChart, TypeOfScale.isLinear, true, false);
                this.SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, false);
                }
            }

        public void ShowMore(object sender, System.EventArgs e)
            {
            ZrsLocalMap localMap = null;

            localMap = new ZrsLocalMap();

            // The local navigation tree is built from the first three characters of action.path,
            // so the path must have at least three characters. The dialog starts on the current
            // element.
            this.mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(
                localMap.leftUltraExplorerBar, this.action.path.Substring(0, 3), true,
                whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomView, true);
            localMap.Init();

            localMap.currentKey = this.action.executeElementInd;

            // A new request is made only when the dialog returns OK. The dialog is disposed either
            // way.
            if (localMap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                this.DoLocalRequest(localMap.key);
                }

            localMap.Dispose(); localMap = null;
            }

        private void CorrectButtonsCaptionsOnToolBar()
            {
            // the state of the first button changes to the state of the relative button
            this.ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = this.relativeTopButton.Text;
            // Image index 2 marks the absolute state and 3 the relative state. The tooltip copies
            // the relative button's caption.
            switch (relativeTopButtonState)
                {
                case RelativeTopButtonState.hrvAbsolute:
                    this.ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 2;
                    break;
                case RelativeTopButtonState.hrvRelative:
                    this.ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 3;
                    break;
                }
            // The estimates tool is hidden when there is no action or the view state key is
            // "Operating".
            this.ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = action != null && action.initStateKey != "Operating";
            this.ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomView
                                                                               || whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomViewOnDesignTime);
            // In compact passive mode Zoom shows image 1 and offers full screen. Otherwise it
            // shows image 0 and offers compact mode.
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == ViewState.compactPassive ? 1 : 0);
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == ViewState.compactPassive ? "View full screen" : "Switch to compact mode");

            this.ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = this.topChart.Visible;

            if (this.mainForm != null && this.action != null)
                {
                this.ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = this.mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(this.action.path.Substring(0, 3));
                }
            // Inside a report the local-explorer and data tools are always hidden, overriding the
            // visibility set just above.
            if (this.whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfReport)
                {
                this.ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                this.ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
                }

            // minimumToolBarSize uses -1 to mean not yet measured. It is recorded once as the
            // toolbar width plus 10 and never remeasured here.
            if( this.minimumToolBarSize == -1)
                minimumToolBarSize = this.ToolbarsManager.Toolbars[0].Width + 10;
            }

        private void SetToolbarOnPlace()
            {
            // Reports always dock the toolbar on top. Otherwise the user setting decides, and
            // onRight or any unrecognised value docks it on the right.
            if (whoI == BaseControls.BaseHolderControl.whoIam.partOfReport)
                {
                this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                }
            else
                {
                switch ((BaseControls.BaseHolderControl.ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
                    {
                    case BaseControls.BaseHolderControl.ActionbuttonsOnPage.onTop:
                        {
                        this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                        break;
                        }
                    case BaseControls.BaseHolderControl.ActionbuttonsOnPage.onRight:
                    default:
                        {
                        this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                        break;
                        }
                    }
                }
            }

        private void DoLocalRequest(string key)
            {
            Cursor = Cursors.WaitCursor;
            // A page holder asks the main form to display the key, and a custom-view holder passes
            // it to its owner. Any other role makes no request.
            if (whoI == BaseControls.BaseHolderControl.whoIam.partOfPage)
                {
                mainForm.DisplayContext(key);
                }
            else
            if (whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomView ||
                whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
                {
                customHolder?.DoLocalRequest(this, key);
                }
            Cursor = Cursors.Default;
            }

        private void SetLegendsWidth()
            {
            this.topChart.Legend.ColumnWidthAuto = true;
            }

        public override void CursorChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
            {
            // Set while this holder is broadcasting its own cursor move, so the owner's call back
            // into this method is ignored instead of looping.
            if (this.itIsInitiatorOfUpdateCursor == true)
                {
                return;
                }
            // The handler is detached while the cursor is positioned, so that setting XValue
            // cannot re-enter cursorTool1_Change. It is re-attached at the end.
            this.cursorTool1.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
            this.cursorTool1.XValue = e.XValue;
            double yValue = double.NaN;
            if (this.topChart.Axes.Left.Visible)
                {
                // The cursor is placed halfway up the visible axis. For example, a left axis from
                // 10 to 50 gives 30. With neither axis visible, YValue is left as it is.
                yValue = this.topChart.Axes.Left.Minimum + (this.topChart.Axes.Left.Maximum - this.topChart.Axes.Left.Minimum) / 2;
                }
            else if (this.topChart.Axes.Right.Visible)
                {
                yValue = this.topChart.Axes.Right.Minimum + (this.topChart.Axes.Right.Maximum - this.topChart.Axes.Right.Minimum) / 2;
                }
            if (!Double.IsNaN(yValue))
                {
                this.cursorTool1.YValue = yValue;
                }
            this.cursorTool1.Invalidate();
            // The incoming pixel belongs to another chart, so x is recomputed from the shared X
            // value on this chart's bottom axis before the titles are updated.
            e.x = (int)this.topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            // This direct call passes on the sender it was given. The owner calls with a null
            // sender, which fails the CursorTool check in cursorTool1_Change, so nothing is
            // broadcast again.
            this.cursorTool1_Change(sender, e);
            this.cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
            }
        public override void SetDisplayData(bool value, BaseControls.BaseHolderControl holder)
            {
            if (this.itIsInitiatorOfUpdateDataIsDisplayed == true)
                {
                return;
                }
            // The flag is set to the opposite value because the toggle below inverts it. For
            // example, value true becomes false here and ends up true.
            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
            }

        public void displayDataToolStripMenuItem_Clicked(object sender, System.EventArgs e)
            {
            // Hiding data resets the titles via InitTitles, and the menu caption names the next
            // action. The cursor tool is active only while data is displayed, and the choice is
            // stored globally.
            if (dataIsDisplayed == true)
                {
                this.displayDataToolStripMenuItem.Text = "Display Data";
                this.dataIsDisplayed = false;
                InitTitles();
                }
            else
                {
                this.displayDataToolStripMenuItem.Text = "Hide Data";
                this.dataIsDisplayed = true;
                }
            this.cursorTool1.Active = this.dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;
            
            // The choice is broadcast only for a real menu click. The flag makes this holder
            // ignore the owner's call back into SetDisplayData, and finally clears it even if the
            // broadcast throws.
            if (this.customHolder != null && sender is System.Windows.Forms.ToolStripMenuItem)
                {
                try
                    {
                    this.itIsInitiatorOfUpdateDataIsDisplayed = true;
                    customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                    }
                finally
                    {
                    this.itIsInitiatorOfUpdateDataIsDisplayed = false;
                    }
                }
            }

        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
            {
           
            // Legend titles change only while data is displayed. Codes not listed use
            // compareTicker, and "NONE" leaves compareName null.
            if (this.dataIsDisplayed == true)
                {
                string ticker = this.context.ticker;
                string compareName = null;
                switch (this.context.compareCode)
                    {
                    case "XIND":
                        compareName = CommonFunctions.GetXIndustryName(this);
                        break;
                    case "MIND":
                        compareName = CommonFunctions.GetMIndustryName(this);
                        break;
                    case "SECT":
                        compareName = CommonFunctions.GetXSectorName(this);
                        break;
                    case "GSECT":
                        compareName = CommonFunctions.GetGSectorName(this);
                        break;
                    case "SP500":
                        compareName = "S&P 500 ETF Eq (SP5E)";
                        break;
                    case "SP500MW":
                        compareName = "S&P 500 ETF Mkt (SP5M)";
                        break;
                    case "PeerGroup":
                        compareName = "Peer Group";
                        break;
                    case "NONE":

                        break;
                    default:
                        compareName = this.context.compareTicker;
                        break;
                    }

                int ind = -1;

                if (this.line1.Active == true)
                    {
                    ind = CommonFunctions.NearestPoint(this.line1, e.x, e.y);
                    if (ind > -1)
                        {
                        // The X value is a chart date number and is turned back into a date
                        // through its string form, then shown as MM/dd/yy.
                        this.line1.Title = this.context.ticker + ": " + this.FormatValueByState(this.line1.ValueMarkText(ind)) + "  " + (Convert.ToDateTime(Utils.DateTimeToStr(this.line1.XValues[ind])).ToString("MM/dd/yy"));
                        }
                    }

                // line4 writes into line1's title, line5 into line2's, and line6 into line3's, so
                // each pair shares one legend entry. The later series overrides the earlier one
                // when its nearest point is found. A match at index 0 for these three keeps the
                // earlier title.
                if (this.line4.Active == true)
                    {
                    ind = CommonFunctions.NearestPoint(this.line4, e.x, e.y);
                    if (ind > 0)
                        {
                        this.line1.Title = this.context.ticker + ": " + this.FormatValueByState(this.line4.ValueMarkText(ind)) + "  " + (Convert.ToDateTime(Utils.DateTimeToStr(this.line4.XValues[ind])).ToString("MM/dd/yy"));
                        }
                    }

                if (this.line2.Active == true)
                    {
                    ind = CommonFunctions.NearestPoint(this.line2, e.x, e.y);
                    if (ind > -1)
                        {
                        this.line2.Title = compareName + ": " + this.FormatValueByState(this.line2.ValueMarkText(ind)) + "  " + (Convert.ToDateTime(Utils.DateTimeToStr(this.line2.XValues[ind])).ToString("MM/dd/yy"));
                        }
                    }

                if (this.line5.Active == true)
                    {
                    ind = CommonFunctions.NearestPoint(this.line5, e.x, e.y);    
                    if (ind > 0)
                        {
                        this.line2.Title = compareName + ": " + this.FormatValueByState(this.line5.ValueMarkText(ind)) + "  " + (Convert.ToDateTime(Utils.DateTimeToStr(this.line5.XValues[ind])).ToString("MM/dd/yy"));
                        }
                    }

                if (this.line3.Active == true)
                    {
                    ind = CommonFunctions.NearestPoint(this.line3, e.x, e.y);
                    if (ind > -1)
                        {
                        this.line3.Title = this.context.ticker + " relative to " + compareName + ": " + this.FormatValueByState(this.line3.ValueMarkText(ind)) + "  " + (Convert.ToDateTime(Utils.DateTimeToStr(this.line3.XValues[ind])).ToString("MM/dd/yy"));
                        }
                    }

                if (this.line6.Active == true)
                    {
                    ind = CommonFunctions.NearestPoint(this.line6, e.x, e.y);
                    if (ind > 0)
                        {
                        this.line3.Title = this.context.ticker + " relative to " + compareName + ": " + this.FormatValueByState(this.line6.ValueMarkText(ind)) + "  " + (Convert.ToDateTime(Utils.DateTimeToStr(this.line6.XValues[ind])).ToString("MM/dd/yy"));
                        }
                    }

                // The move is sent to the owner only when it came from this chart's own
                // CursorTool. SetLegendsWidth widens the legend columns to fit the longer titles,
                // and the flag blocks the echo.
                if (customHolder != null && sender is Steema.TeeChart.Tools.CursorTool)
                    {
                    SetLegendsWidth();
                    try
                        {
                        this.itIsInitiatorOfUpdateCursor = true;
                        this.customHolder.CursorChange(null, e);
                        }
                    finally
                        {
                        this.itIsInitiatorOfUpdateCursor = false;
                        }
                    }
                }
            }

        /// <summary>
        /// Parses the mark text with the current culture. On any non-linear scale the sum of
        /// commonDeltaPanelOne and standardDelta is subtracted first, so 5.5 with a sum of 1 shows
        /// as 4.50.
        /// </summary>
        private string FormatValueByState(String value)
            {
            double data = Convert.ToDouble(value);
            
            if (this.GetScale() != TypeOfScale.isLinear)
                {
                data -= commonDeltaPanelOne + standardDelta;
                }
            // With a "#0.00%" axis the value is a fraction and is scaled by 100, so 0.1234 becomes
            // "12.34%". A percent axis in any state other than hsLineRelative only appends the
            // sign to the unscaled number.
            if (this.topChart.Axes.Left.Labels.ValueFormat == "#0.00%")
                {
                return String.Format("{0}%", ((data * 100).ToString("N")));
                }
            else
            if (leftAxesIsPercent == true && this.holderTopState != HolderTopState.hsLineRelative)
                {
                return String.Format("{0}%", ((data).ToString("N")));
                }
            else
                {
                return (data).ToString("N");
                }
            }
        }
}
