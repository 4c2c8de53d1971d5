/*
 * Loads earnings-per-share series into the top chart and drives that chart's toolbar, context
 * menus, splitters, cursor readout and log-scale offsets. Data and control enter through toolbar
 * and menu handlers, which change shared state such as the context's history period, the pending
 * frequency, baseDate/endDate, dataIsDisplayed and commonDeltaPanelOne before asking for a
 * redisplay. When the control sits inside a custom holder, history, cursor and display-data
 * changes are forwarded to that holder. Each forward sets an itIsInitiatorOf… flag inside
 * try/finally, so a call that comes back to this control can be told apart from a fresh one. The
 * log-scale offset is added to all four lines by one method and removed by another, and the cursor
 * readout subtracts it so it shows unshifted values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using System.Xml.Xsl;


using Steema.TeeChart;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

using DorteRo.Constants;


namespace DorteRo.KeyStats.EarningsPerShare
{
    public partial class EarningsPerShareHolderControl : BaseHolderControl
    {
        #region Getting of data
        /// <summary>
        /// Both requests must succeed before the base date is set and the views are filled; because
        /// of &amp;&amp;, the time-series request is sent only if the first one returns true. The
        /// deactivation of empty lines runs either way.
        /// </summary>
        private void CorrectTop()
        {
            InitRequests(action.initStateKey);
            // The market-weighted comparison is requested as an ordinary ticker. For compareCode
            // "SP500MW" the request uses code "TKR" and ticker "SP5M"; any other code and its
            // ticker pass through unchanged.
            string compareCode = (context.compareCode != "SP500MW" ? context.compareCode : "TKR");
            string compareTicker = (context.compareCode != "SP500MW" ? context.compareTicker : "SP5M");

            if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                context.ticker, compareCode, compareTicker, "EarningsPerShare", null)
                &&
                requestManager.TS_RequestToWebServer(context.ticker, "TKR", compareCode, compareTicker, "EarningsPerShare",
                KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef))
            {
                // InitBaseDate runs before InitDataByBaseDate, so the data is built against the
                // newly chosen base date.
                InitBaseDate();
                InitDataByBaseDate();

                correctTopView("tkrFakeCell");


                // The comparison view is filled only when the compare code is not exactly "NONE"
                // (an ordinal, case-sensitive test).
                if (string.CompareOrdinal(context.compareCode, "NONE") != 0)
                {
                    correctTopView("cmpFakeCell");
                }
            }

            // A line that received no points is made inactive so it is not drawn.
            if (line1.YValues.Count == 0) line1.Active = false;
            if (line2.YValues.Count == 0) line2.Active = false;
            if (line3.YValues.Count == 0) line3.Active = false;
            if (line4.YValues.Count == 0) line4.Active = false;

            SetLegendsWidth();
        }

        #endregion

        private void leftPanel_Resize(object sender, EventArgs e)
        {
            CommonFunctions.Panel_Resize(this, fpSpread1, leftPanel, leftLabel, hScrollBarRightChart, topBottomMinMargin, leftRightMinMargin, editTime);
        }

        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            // Reapplies the stored proportion after a resize, and only when there is room and both
            // panels are shown. Example: height 400 with ratio 0.6 gives a splitter distance of
            // 240.
            if (splitContainer1.Height > 26 && !splitContainer1.Panel1Collapsed && !splitContainer1.Panel2Collapsed)
                splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
            if (splitContainer2.Width > 20 && !splitContainer2.Panel1Collapsed && !splitContainer2.Panel2Collapsed)
                splitContainer2.SplitterDistance = (int)(splitContainer2.Width * spliter2RelativePosition);
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores the splitter position as a fraction of the height so the next resize keeps
            // it. Example: distance 150 in a height of 500 gives 0.3.
            spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height;
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            spliter2RelativePosition = Convert.ToDouble(splitContainer2.SplitterDistance) / splitContainer2.Width;
        }

        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The scale is read once, before any handler below can change it.
            bool isLog = GetScale() == TypeOfScale.isLogarithmicE;

            switch (e.Tool.Key)
            {
                case "1":
                    // On a log scale the axis is set back to linear while the mode button handler
                    // and the statistics run, then the log scale is set again on the redrawn
                    // chart.
                    if (isLog)
                    {
                        SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                        prcButton_Click(null, null);
                        FillStatistics();
                        SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                    }
                    else
                    {
                        prcButton_Click(null, null);
                        FillStatistics();
                    }

                    // The toolbar tools mirror the hidden buttons, so their captions and enabled
                    // states must be copied after the mode changes.
                    CorrectButtonsCaptionsOnToolBar();
                    zrsDrawings.RefreshRegressionAndStatictic();
                    break;
                case "2":
                    if (isLog)
                    {
                        SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                        dollarButton_Click(null, null);
                        FillStatistics();
                        SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                    }
                    else
                    {
                        dollarButton_Click(null, null);
                        FillStatistics();
                    }

                    CorrectButtonsCaptionsOnToolBar();
                    zrsDrawings.RefreshRegressionAndStatictic();
                    break;
                case "3":
                    ShowMore(sender, e);
                    break;
                // Zoom only acts inside a custom view that has a holder; in any other case the
                // click does nothing.
                case "Zoom":
                    if (whoI == whoIam.partOfCustomView && customHolder != null)
                    {
                        customHolder.DoZoom(this);
                        CorrectButtonsCaptionsOnToolBar();
                        // Setting linear and then log again reapplies the log scale to the chart
                        // after the holder has resized it.
                        if (isLog)
                        {
                            SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                            SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                        }
                    }
                    break;
                case "ShowEst":
                    // Toggling the flag also flips the tooltip, so it always names the action the
                    // next click will take.
                    ShowEstimates = !ShowEstimates;
                    e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
                    DoDisplay();
                    break;
                // The remaining keys open a short context menu for the top chart, placed by the
                // clicked tool.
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
        /// Fills the local navigation dialog from the first three characters of action.path, so the
        /// path must hold at least three characters. The current element is preselected, and a key
        /// chosen with OK is routed through DoLocalRequest. The dialog is disposed whether or not
        /// OK was chosen.
        /// </summary>
        public void ShowMore(object sender, EventArgs e)
        {
            ZrsLocalMap localMap = null;
            localMap = new ZrsLocalMap();

            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(localMap.leftUltraExplorerBar, action.path.Substring(0, 3), true, (whoI == BaseHolderControl.whoIam.partOfCustomView), true);
            localMap.Init();

            localMap.currentKey = action.executeElementInd;

            if (localMap.ShowDialog() == DialogResult.OK)
            {
                DoLocalRequest(localMap.key);
            }

            localMap.Dispose();
            localMap = null;
        }

        /// <summary>
        /// Keeps toolbar tools 0 and 1 in step with prcButton and dollarButton, and sets the
        /// visibility and tooltips of the other tools from the control's role and view state.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Caption = prcButton.Text;
            ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = prcButton.Enabled;

            ToolbarsManager.Toolbars[0].Tools[1].SharedProps.Caption = dollarButton.Text;
            ToolbarsManager.Toolbars[0].Tools[1].SharedProps.Enabled = dollarButton.Enabled;

            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates"; ;
            // Zoom is visible only when the control is part of a custom view, either at run time
            // or at design time.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == BaseHolderControl.whoIam.partOfCustomView || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime;
            // Image index 4 is used in the Full view state and 3 in any other state, and the
            // tooltip changes with it.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == BaseHolderControl.PanelViewState.Full ? 4 : 3);
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == BaseHolderControl.PanelViewState.Full ? "View full screen" : "Switch to compact mode");

            // The mode and Data tools are shown only while the top chart is visible.
            ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Visible = topChart.Visible;
            ToolbarsManager.Toolbars[0].Tools[1].SharedProps.Visible = topChart.Visible;
            ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = topChart.Visible;

            if (mainForm != null)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 3));
            }

            // In report mode the navigation and Data tools are always hidden, whatever was set
            // above.
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }

            // -1 marks "not measured yet". The minimum width is taken once, as the first toolbar
            // width plus 10, and is not updated on later calls.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// Shows a wait cursor while the key is handled. A standalone control asks the main form to
        /// display the key, and a custom-view control passes it to its holder if one exists. Any
        /// other role, such as a report, does nothing.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            Cursor = Cursors.WaitCursor;

            if (whoI == BaseHolderControl.whoIam.notPartOfCustomView)
            {
                mainForm.DisplayContext(key);
            }
            else if (whoI == BaseHolderControl.whoIam.partOfCustomView || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
            {
                customHolder?.DoLocalRequest(this, key, true, false, false, false);
            }

            Cursor = Cursors.Default;
        }

        private void SetLegendsWidth()
        {
            topChart.Legend.ColumnWidthAuto = true;
        }

        #region Overrided

        /// <summary>
        /// Only the "EarningsPerShare" state key fills the two arrays, which pair item codes with
        /// output names by position (six each, with consensusName third). Any other key passes null
        /// arrays to PrepareRawTSRequest.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] propItemCodes = null;
            string[] outputCodes = null;

            string rawTSRequest = null;

            if (initStateKey == "EarningsPerShare")
            {
                propItemCodes = new string[] { "732", "740", "8", "746", "747", "736" };
                outputCodes = new string[] { "EPSBeforeNRIQtr",
                                             "12monthActualEPS",
                                             consensusName,
                                             "EPSQtrGr",
                                             "EPSQtrEstGr",
                                             "EPSQtrEst"};
            }

            rawTSRequest = overlaysWrapper.PrepareRawTSRequest(propItemCodes, outputCodes, initStateKey, context, null);

            return rawTSRequest;
        }

        /// <summary>
        /// The picker starts at baseDate and is limited to minDate..maxDate. On OK only the date
        /// part is kept and the chart is redisplayed.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            SetBaseDate setDateForm = new SetBaseDate();
            setDateForm.dateTimePickerFrom.Value = baseDate;
            setDateForm.dateTimePickerFrom.MinDate = minDate;
            setDateForm.dateTimePickerFrom.MaxDate = maxDate;

            if (setDateForm.ShowDialog() == DialogResult.OK)
            {
                baseDate = setDateForm.dateTimePickerFrom.Value.Date;
                DoDisplay();
            }
        }

        /// <summary>
        /// Sets the history period from the clicked item's Tag. Preset tags count back from now,
        /// "max" uses the custom minimum date, and "custom" asks for a from/to range. An unknown
        /// tag falls back to ten years. After that, the chosen item is checked, the pending
        /// frequency is applied, the context is saved and propagated, and the chart is redrawn.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem itemForChecking = sender as ToolStripMenuItem;

            if (itemForChecking != null)
            {
                DateTime curDay = DateTime.Now;
                string previousHistoryPeriod = context.HistoryPeriod;
                // The tag is written into the context right away; the previous value kept above is
                // put back if the custom dialog is cancelled.
                context.HistoryPeriod = (string)itemForChecking.Tag;

                DateTime newMinDate = DorteRo.Constants.ConstantsHolder.standardMinimumDate;

                switch ((string)itemForChecking.Tag)
                {
                    case "month1":
                        newMinDate = curDay.AddMonths(-1);
                        break;
                    case "month3":
                        newMinDate = curDay.AddMonths(-3);
                        break;
                    case "month6":
                        newMinDate = curDay.AddMonths(-6);
                        break;
                    case "year1":
                        newMinDate = curDay.AddYears(-1);
                        break;
                    case "year2":
                        newMinDate = curDay.AddYears(-2);
                        break;
                    case "year3":
                        newMinDate = curDay.AddYears(-3);
                        break;
                    case "year5":
                        newMinDate = curDay.AddYears(-5);
                        break;
                    case "year10":
                        newMinDate = curDay.AddYears(-10);
                        break;
                    case "year15":
                        newMinDate = curDay.AddYears(-15);
                        break;
                    case "year20":
                        newMinDate = curDay.AddYears(-20);
                        break;
                    case "year25":
                        newMinDate = curDay.AddYears(-25);
                        break;
                    case "year30":
                        newMinDate = curDay.AddYears(-30);
                        break;
                    case "max":
                        newMinDate = DorteRo.Constants.ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case "custom":
                        SetBaseDate setDateForm = new SetBaseDate();
                        // The From picker starts at the bottom axis's current minimum, converted
                        // from TeeChart's double date value.
                        setDateForm.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        setDateForm.dateTimePickerFrom.MaxDate = maxDate;
                        setDateForm.dateTimePickerFrom.MinDate = DorteRo.Constants.ConstantsHolder.standardCustomMinimumDate;

                        setDateForm.dateTimePickerTo.Value = endDate;
                        setDateForm.dateTimePickerTo.MaxDate = DateTime.Today;
                        setDateForm.dateTimePickerTo.MinDate = DorteRo.Constants.ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

                        // Called after the defaults are set, so anything it writes to the pickers
                        // takes precedence over them.
                        CommonFunctions.RestoreCustomHistoryInterval(setDateForm, context);

                        if (setDateForm.ShowDialog() == DialogResult.OK)
                        {
                            newMinDate = setDateForm.dateTimePickerFrom.Value.Date;
                            endDate = setDateForm.dateTimePickerTo.Value.Date;
                            // The period is stored as "from;to" in invariant MM/dd/yyyy. An end
                            // date earlier than today is written out; otherwise the end is written
                            // as "endDate", meaning open-ended. Example: 03/15/2015 to 06/30/2020
                            // gives "03/15/2015;06/30/2020", while 03/15/2015 to today gives
                            // "03/15/2015;endDate".
                            context.HistoryPeriod = newMinDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + ((DateTime.Compare(DateTime.Today, endDate) > 0) ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");

                            context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);


                            // customEndDate is true only when a fixed end date was stored.
                            customEndDate = context.HistoryPeriod.Contains("endDate") ? false : true;
                            // This break leaves the switch. The cancel branch below returns before
                            // any menu, context or chart change, so the only effect of a cancel is
                            // that the period is restored.
                            break;
                        }
                        else
                        {
                            context.HistoryPeriod = previousHistoryPeriod;
                            return;
                        }
                    default:
                        // The fallback goes ten years back and clamps the day to that month's
                        // length. Example: Feb 29, 2024 gives Feb 2014, which has 28 days, so the
                        // date becomes Feb 28, 2014.
                        context.HistoryPeriod = "YEAR10";
                        newMinDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month,
                        DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ?
                         DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }

                // Unchecks every sibling so only the chosen period stays checked. Every item in
                // the owner must be a ToolStripMenuItem, or the cast throws.
                for (int i = 0; i < itemForChecking.Owner.Items.Count; i++)
                {
                    ((ToolStripMenuItem)itemForChecking.Owner.Items[i]).Checked = false;
                }

                itemForChecking.Checked = true;

                // The frequency recorded by the daily, weekly and monthly handlers is applied to
                // the chart and the context here.
                CommonFunctions.SetTimeIncrement(topChart, frequency);
                context.HistoryFrequency = frequency;
                context.Save();

                mainForm.executeManager.UpdateAllContextByCurrent(context);

                baseDate = newMinDate;
                // Preset periods (no ';') and open-ended custom periods ("…;endDate") reset the
                // end to today. A fixed custom end keeps the endDate set from the dialog.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }

                // The regression line is switched off before the redraw; the refresh after
                // DoDisplay rebuilds the drawings for the new range.
                zrsDrawings.lineRegression.Active = false;

                DoDisplay();
                zrsDrawings.RefreshRegressionAndStatictic();

                if (customHolder != null)
                {
                    // The flag is true only while the holder handles the update, and finally
                    // clears it even if that call throws.
                    try
                    {
                        itIsInitiatorOfUpdateHistoryInterval = true;
                        customHolder.UpdateHistoryInterval(context);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only records the choice. It takes effect when a history period is next chosen.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.daily;
        }

        public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.weekly;
        }

        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.monthly;
        }
        #endregion

        /// <summary>
        /// Receives a cursor move from the custom holder. The call is ignored while this control is
        /// the one forwarding a move (the flag is set in cursorTool1_Change), which stops the move
        /// from looping back.
        /// </summary>
        public override void CursorChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }

            // The Change handler is unhooked so that setting XValue does not raise it; it is
            // called directly below with adjusted arguments and then hooked again.
            cursorTool1.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(cursorTool1_Change);

            cursorTool1.XValue = e.XValue;

            double valueY = double.NaN;

            if (topChart.Axes.Left.Visible)
            {
                // The cursor is placed at the middle of the visible value axis, with the left axis
                // checked first. Example: a left axis from 10 to 30 gives Y = 20. If neither axis
                // is visible, Y stays as it was.
                valueY = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
            }
            else if (topChart.Axes.Right.Visible)
            {
                valueY = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
            }

            if (!double.IsNaN(valueY))
            {
                cursorTool1.YValue = valueY;
            }

            // Turns the shared X value into this chart's own pixel position, because the sender's
            // pixel position does not fit this chart's layout.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);

            cursorTool1.Invalidate();

            // Unless the holder passed a CursorTool as the sender, this direct call updates the
            // titles without forwarding the move again.
            cursorTool1_Change(sender, e);

            cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(cursorTool1_Change);
        }

        /// <summary>
        /// Inverts the flag and then toggles it, so the display ends up equal to value. Example:
        /// value true sets the flag to false, and the toggle turns it back to true. The null sender
        /// keeps the toggle from forwarding to the holder.
        /// </summary>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed)
            {
                return;
            }

            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        }
        
        /// <summary>
        /// Toggles the cursor data readout. Hiding it restores the normal series titles through
        /// InitTitles. The cursor tool's Active state and the global setting follow the new flag.
        /// Only a real menu click (a ToolStripMenuItem sender) forwards the change to the holder.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;

                InitTitles();
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
            }
            
            cursorTool1.Active = dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            if (customHolder != null && (sender is ToolStripMenuItem))
            {
                try
                {
                    itIsInitiatorOfUpdateDataIsDisplayed = true;
                    customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                }
                finally
                {
                    itIsInitiatorOfUpdateDataIsDisplayed = false;
                }
            }
        }

        private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
            {
                string tkrCaption = context.ticker;
                string cmpCaption = null;

                // Chooses the caption for the comparison series. "NONE" leaves it null. A code
                // containing "COMPOSIT" uses the composite name, and any other code uses the
                // compare ticker.
                switch (context.compareCode)
                {
                    case "XIND":
                        cmpCaption = CommonFunctions.GetXIndustryName(this);
                        break;
                    case "MIND":
                        cmpCaption = CommonFunctions.GetMIndustryName(this);
                        break;
                    case "SECT":
                        cmpCaption = CommonFunctions.GetXSectorName(this);
                        break;
                    case "GSECT":
                        cmpCaption = CommonFunctions.GetGSectorName(this);
                        break;
                    case "SP500":
                        cmpCaption = "S&P 500 ETF Eq (SP5E)";
                        break;
                    case "SP500MW":
                        cmpCaption = "S&P 500 ETF Mkt (SP5M)";
                        break;
                    case "PeerGroup":
                        cmpCaption = "Peer Group";
                        break;
                    case "NONE":
                        break;
                    default:
                        if (context.compareCode.IndexOf("COMPOSIT") != -1)
                        {
                            cmpCaption = context.compareCompositeName;
                        }
                        else
                        {
                            cmpCaption = context.compareTicker;
                        }

                        break;
                }

                int ind = -1;
                // Percent output is chosen when an axis label format contains '%'. The left axis
                // decides for the ticker lines and the right axis for the comparison lines.
                bool isPersent = topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") == -1 ? false : true;
                bool isPersentRight = topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") == -1 ? false : true;

                if (line1.Active)
                {
                    ind = CommonFunctions.NearestPoint(line1, e.x, e.y);

                    if (ind > -1)
                    {
                        // Example title: "XYZ: 1.25  03/31/24", with the date taken from the
                        // point's X value.
                        line1.Title = context.ticker + ": " + FormatValueByState(line1.ValueMarkText(ind), isPersent) +
                            "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[ind])).ToString("MM/dd/yy");
                    }
                }

                if (line2.Active)
                {
                    ind = CommonFunctions.NearestPoint(line2, e.x, e.y);

                    // Here and for line4 the test is ind > 0, so a nearest point at index 0 leaves
                    // the title unchanged.
                    if (ind > 0)
                    {
                        line1.Title = context.ticker + ": " + FormatValueByState(line2.ValueMarkText(ind), isPersent) +
                             "  " + Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[ind])).ToString("MM/dd/yy");
                    }
                }

                if (line3.Active)
                {
                    ind = CommonFunctions.NearestPoint(line3, e.x, e.y);

                    if (ind > -1)
                    {
                        line3.Title = cmpCaption + ": " + FormatValueByState(line3.ValueMarkText(ind), isPersentRight) +
                            "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[ind])).ToString("MM/dd/yy");
                    }
                }

                if (line4.Active)
                {
                    ind = CommonFunctions.NearestPoint(line4, e.x, e.y);

                    if (ind > 0)
                    {
                        line3.Title = cmpCaption + ": " + FormatValueByState(line4.ValueMarkText(ind), isPersentRight) +
                             "  " + Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[ind])).ToString("MM/dd/yy");
                    }
                }

                // The move is forwarded only when the cursor tool itself raised it, not when
                // CursorChange called in directly. The flag makes the holder's call back into
                // CursorChange return at once.
                if (customHolder != null && (sender is Steema.TeeChart.Tools.CursorTool))
                {
                    SetLegendsWidth();

                    try
                    {
                        itIsInitiatorOfUpdateCursor = true;
                        customHolder.CursorChange(null, e);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateCursor = false;
                    }
                }
            }
        }

        /// <summary>
        /// On a non-linear scale, removes the shift added by CalculateCommonDeltaAndShiftAllUp, so
        /// the readout shows the real value. Example: a stored 5.75 with a common delta of 3 and a
        /// standard delta of 0.5 shows "2.25". With a percent format, 0.1234 shows "12.34%".
        /// </summary>
        private string FormatValueByState(string value, bool isPersent)
        {
            double val = Convert.ToDouble(value);
            if (GetScale() != TypeOfScale.isLinear)
            {
                val -= (commonDeltaPanelOne + standardDelta);
            }

            if (isPersent)
            {
                return string.Format("{0}%", (val * 100d).ToString("#0.#0"));
            }

            return val.ToString("#0.#0");
        }

        #region Delta logic

        /// <summary>
        /// Undoes the upward shift by passing the negated deltas. The common delta is then zeroed
        /// so the readout stops subtracting it; standardDelta keeps its value.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line4, -commonDeltaPanelOne, -standardDelta);

            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Takes the largest per-line delta over all four lines and shifts every line by that
        /// common delta plus standardDelta, so all lines move by one amount. Example: per-line
        /// deltas 0, 2.5, 1 and 0 give a common delta of 2.5.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double deltaLocal1 = 0;
            double deltaLocal2 = 0;
            double deltaLocal3 = 0;
            
            deltaLocal1 = CalculateDeltaFromLine(line1);
            deltaLocal2 = CalculateDeltaFromLine(line2);
            commonDeltaPanelOne = Math.Max(deltaLocal1, deltaLocal2);
            
            deltaLocal3 = CalculateDeltaFromLine(line3);
            commonDeltaPanelOne = Math.Max(deltaLocal3, commonDeltaPanelOne);

            // deltaLocal3 is reused here to hold line4's delta.
            deltaLocal3 = CalculateDeltaFromLine(line4);
            commonDeltaPanelOne = Math.Max(deltaLocal3, commonDeltaPanelOne);

            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
        }
        #endregion

        /// <summary>
        /// Drawings are saved as a description and cleared before the scale changes, then rebuilt
        /// from that description on the new axis. The menu text names the scale the next click will
        /// switch to.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string description = zrsDrawings.GetDescription();
            zrsDrawings.ClearDrawings();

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

            zrsDrawings.RestoreFromDescription(description);
        }

        /// <summary>
        /// Zooming in disables Zoom In and enables Zoom Out and Default; the Zoom Out handler below
        /// does the reverse.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(BaseHolderControl.Magnify.In, topChart);
            zoomInToolStripMenuItem.Enabled = false;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(BaseHolderControl.Magnify.Out, topChart);
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = false;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }
    }
}
