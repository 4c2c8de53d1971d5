/*
 * Builds a relative series for a stock's valuation ratio and draws it, and runs the toolbar,
 * layout and history/frequency menu handlers of the holder control. The relative methods divide
 * the stock's values by a comparison series, either matched by date after conversion to growth
 * values or paired by position. Each result goes into tblRelative, a clone of the input table, and
 * then to FillBar for the candle and point series. Menu handlers first set the shared state
 * (frequency, baseDate, endDate, customEndDate, context.HistoryPeriod), then reset zoom and call
 * DoDisplay. CorrectButtonsCaptionsOnToolBar brings toolbar images, tooltips and visibility in
 * line with the current view state after each change.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

using System.Xml.Serialization;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.Constants;

using DorteRo.KeyStats.KeyStatsCommon;


using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;

using Steema.TeeChart.Tools;
using Infragistics.Win.UltraWinTabControl;
using System.Linq;
using Newtonsoft.Json.Linq;
using DorteRo.KeyStats.Valuation;

namespace DorteRo.KeyStats.Valuation.PriceToBook
{
    public partial class PriceTo : BaseHolderControl
    {
        #region calculation functions 

        /// <summary>
        /// Matches each stock date to a comparison row by date, not by position. Both value series
        /// are first turned into growth values by ConvertToGrowthValuesFromIndex. Each matched pair
        /// then gives (g1*100+100)/(g2*100+100). Only dates whose index lies between
        /// indexRequiredTime2 and indexRequiredCompareTime2 are used.
        /// </summary>
        private void CalculateAndFillRelativeValuesToCandelsAsIndex(DataRow[] reqDate, DataRow[] reqValue, DataRow[] reqCompareDate, DataRow[] reqCompareValue)
        {
            DataRow[] tbl1 = null;
            DataRow[] tbl2 = null;

            int indexRequiredTime1 = 0;
            int indexRequiredTime2 = 0;
            int indexRequiredCompareTime1 = 0;
            int indexRequiredCompareTime2 = 0;

            // Clearing the table first means an early return leaves tblRelative null, so no rows
            // from an earlier call survive.
            tblRelative = null;

            if (reqDate != null && reqDate.Length != 0 && reqValue.Length != 0 && reqCompareDate != null && reqCompareDate.Length != 0)
            {
                // Fills the two start indexes. indexRequiredTime1 is where the first date search
                // in reqCompareDate begins, and indexRequiredTime2 is the lower bound of the loop.
                CommonFunctions.GetStartPeriods(reqDate, reqCompareDate, ref indexRequiredTime1, ref indexRequiredTime2);
                // Fills the end indexes relative to baseDate. indexRequiredCompareTime2 is both
                // the loop's upper bound and the base index for the stock's growth values, and
                // indexRequiredCompareTime1 is the base index for the comparison values.
                CommonFunctions.GetEndPeriodsByBaseDate(reqDate, reqCompareDate, ref indexRequiredCompareTime1, ref indexRequiredCompareTime2, baseDate);
                // Clone copies only the schema, so the relative table starts empty with the same
                // "value" and "dateOfValue" columns.
                tblRelative = reqDate[0].Table.Clone();

                tbl1 = new DataRow[reqValue.Length];
                CommonFunctions.ConvertToGrowthValuesFromIndex(reqDate, reqValue, tbl1, indexRequiredCompareTime2);

                tbl2 = new DataRow[reqCompareValue.Length];
                CommonFunctions.ConvertToGrowthValuesFromIndex(reqCompareDate, reqCompareValue, tbl2, indexRequiredCompareTime1);
            }
            // If either input was empty, the growth arrays were never built, so the chart is not
            // refilled and keeps what it showed before.
            if (tblRelative == null || reqCompareValue.Length == 0 || tbl1 == null)
            {
                return;
            }

            int maxLength1 = reqDate.Length;
            string newValue = null;
            string compareValue = null;
            // start holds the comparison row matched for the previous date, so each search
            // continues forward from the last match instead of from the beginning. Once a search
            // returns -1, no further searches run and every later date is skipped.
            int start = indexRequiredTime1;
            string dt = null;

            for (int i = 0; i < maxLength1; i++)
            {
                if (i >= indexRequiredTime2 && i <= indexRequiredCompareTime2)
                {
                    // A null growth slot means no growth value was produced for this date, so the
                    // date gets no output row.
                    if (tbl1[i] != null)
                    {
                        dt = (string)reqDate[i]["value"];
                        if (start == indexRequiredTime1)
                            start = CommonFunctions.GetIndexForCalculateRelativeFast(dt, reqCompareDate, indexRequiredTime1);
                        else if (start != -1)
                            start = CommonFunctions.GetIndexForCalculateRelativeFast(dt, reqCompareDate, start);
                        if (start != -1)
                        {
                            // The row is added with "N/A" before the values are checked, so every
                            // matched date appears in the series even when its values are invalid.
                            DataRow newRow = tblRelative.NewRow();
                            newRow["value"] = "N/A";
                            newRow["dateOfValue"] = dt;
                            tblRelative.Rows.Add(newRow);

                            newValue = (string)tbl1[i]["value"];
                            compareValue = (string)tbl2[start]["value"];
                            if (CommonFunctions.ValidateValue(newValue))
                            {
                                if (CommonFunctions.ValidateValue(compareValue))
                                {
                                    double nV1 = Convert.ToDouble(newValue);
                                    double nV2 = Convert.ToDouble(compareValue);
                                    double nV = 0;

                                    // Guards against a divisor near zero: any comparison growth
                                    // that makes nV2*100+100 smaller than 1 in magnitude, for
                                    // example nV2 = -0.995 giving 0.5, yields "N/A".
                                    if (Math.Abs(nV2 * 100 + 100) < 1)
                                    {
                                        newRow["value"] = "N/A";
                                    }
                                    else
                                    {
                                        // Example: nV1 = 0.2 and nV2 = 0.1 give (20+100)/(10+100)
                                        // = 120/110 ≈ 1.0909, which is then passed through
                                        // CorrectRelativeResult.
                                        nV = (nV1 * 100 + 100) / (nV2 * 100 + 100);
                                        newRow["value"] = CommonFunctions.CorrectRelativeResult(nV).ToString();
                                    }
                                }
                                else
                                {
                                    newRow["value"] = "N/A";
                                }
                            }
                            else
                            {
                                newRow["value"] = "N/A";
                            }
                        }
                    }
                }
            }

            // Every row of tblRelative goes to the candle and point series. Rows marked "N/A" are
            // passed along with the rest.
            FillBar(null, tblRelative.Select(), candle3, candle4, points2);
        }

        /// <summary>
        /// Pairs the stock and comparison values by array position, with no date matching. The row
        /// count is the shorter of reqValue and reqCompareValue, and each row's date is read from
        /// reqDate at the same index.
        /// </summary>
        private void CalculateAndFillRelativeValuesToCandels(DataRow[] reqDate, DataRow[] reqValue, DataRow[] reqCompareValue)
        {
            if (reqDate.Length != 0 && reqValue.Length != 0)
            {
                // tblRelative is rebuilt only when both the date and value arrays have rows.
                tblRelative = reqDate[0].Table.Clone();
            }
            if (tblRelative == null || reqCompareValue == null || reqCompareValue.Length == 0)
            {
                return;
            }
            for (int i = 0; i < reqValue.Length; i++)
            {
                if (i >= reqCompareValue.Length) break;

                DataRow newRow = tblRelative.NewRow();
                newRow["dateOfValue"] = reqDate[i]["value"];

                string newValue = (string)reqValue[i]["value"];
                string compareValue = (string)reqCompareValue[i]["value"];

                if (CommonFunctions.ValidateValue(newValue))
                {
                    if (CommonFunctions.ValidateValue(compareValue))
                    {
                        double nV1 = Convert.ToDouble(newValue);
                        double nV2 = Convert.ToDouble(compareValue);

                        // Only an exact zero divisor gives "N/A". Otherwise the quotient is
                        // written with two decimals, for example 15 / 10 gives "1.50".
                        if (nV2 == 0)
                            newRow["value"] = "N/A";
                        else
                            newRow["value"] = (nV1 / nV2).ToString("#0.00");
                    }
                    else
                    {
                        newRow["value"] = "N/A";
                    }
                }
                else
                {
                    newRow["value"] = "N/A";
                }

                tblRelative.Rows.Add(newRow);
            }
            FillBar(null, tblRelative.Select(), candle3, candle4, points2);
        }

        #endregion

        # region autoresize events

        /// <summary>
        /// Re-lays out the spread grid and the right label inside the bottom panel using the shared
        /// minimum margins.
        /// </summary>
        private void bottomPanel_Resize(object sender, System.EventArgs e)
        {
            CommonFunctions.Panel_Resize(this, fpSpread1, bottomPanel, rightLabel, null, topBottomMinMargin, leftRightMinMargin, false);
        }

        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            // Restores the splitter from the stored ratio only when both panels are shown and the
            // container is taller than 26 pixels. For example, a height of 400 and a ratio of 0.6
            // put the splitter at 240.
            if (splitContainer1.Height > 26 && !splitContainer1.Panel1Collapsed && !splitContainer1.Panel2Collapsed)
            {
                splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
            }
        }



        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores the position as a fraction of the height so later resizes keep the same
            // proportion, for example 240 / 400 = 0.6. The model-manage control is then moved to
            // match.
            spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height;
            SetModelManageOnThePlace();
        }

        #endregion

        # region toolBars events

        /// <summary>
        /// Dispatches toolbar clicks by tool key. The log-scale flag is read before any action so
        /// the Zoom branch can repaint the chart afterwards.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            bool isLogScale = GetScale() == TypeOfScale.isLogarithmicE;




            switch (e.Tool.Key)
            {


                case "Scale":

                    displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
                    break;
                case "Interval":
                    {

                        displayShortContMenu(ShortMenu.Delta, topChart, e.Tool);
                        break;
                    }

                // Flips the estimates flag and its tooltip, rebuilds the requests for the current
                // ratio key, and only then redisplays.
                case "ShowEst":
                    {

                        ShowEstimates = !ShowEstimates;
                        e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
                        InitRequests(action.initStateKey);
                        DoDisplay();
                        break;
                    }
                // Clears a shown interval change, corrects the view state and captions, recomputes
                // min/max and scaling, then resets the bottom axis offsets. The maximum offset is
                // 50 when line captions are shown and 20 otherwise, and the minimum is 20.
                case "1":
                    {

                        if (intervalChangeIsDisplayed) ClearIntervalChange();
                        CorrectViewStateAndBehavior();

                        CorrectButtonsCaptionsOnToolBar();

                        AjasMinMax();
                        CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
                        topChart.Axes.Bottom.MaximumOffset = !AdditionalServices.Default.ShowLineCaptions ? 20 : 50;
                        topChart.Axes.Bottom.MinimumOffset = 20;
                        break;
                    }
                // Switches the holder's common state, then redisplays and refreshes the regression
                // and statistics drawings, in that order.
                case "2":
                    {

                        SetCommonStateOfHolder();
                        CorrectButtonsCaptionsOnToolBar();
                        DoDisplay();
                        zrsDrawings.RefreshRegressionAndStatictic();
                        break;
                    }
                case "3":
                    {

                        ShowMore(sender, e);
                        break;
                    }
                // Zoom acts only when the control sits in a custom view that has a holder, and
                // repaints afterwards if the scale is logarithmic.
                case "Zoom":
                    if (whoI == BaseHolderControl.whoIam.partOfCustomView)
                    {
                        CustomViewHolderControl h;
                        h = customHolder;
                        if (h != null)
                        {
                            h.DoZoom(this);
                            CorrectButtonsCaptionsOnToolBar();
                            if (isLogScale) topChart.Invalidate();


                        }
                    }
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
            }
        }
        #endregion

        # region other actions

        /// <summary>
        /// Does the same state switch as tool "2" but without redisplaying; it only repaints the
        /// chart when the scale is logarithmic.
        /// </summary>
        private void DoRelative()
        {
            bool isLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            SetCommonStateOfHolder();
            CorrectButtonsCaptionsOnToolBar();
            AjasMinMax();
            if (isLogScale) topChart.Invalidate();

        }

        /// <summary>
        /// Opens the local navigation map built from the first three characters of action.path,
        /// with the current element preselected. On OK it runs a local request for the chosen key,
        /// and the dialog is disposed once it closes.
        /// </summary>
        public void ShowMore(object sender, EventArgs e)
        {

            DorteRo.commonGUI.ZrsLocalMap res = null;
            res = new DorteRo.commonGUI.ZrsLocalMap();

            // Substring(0, 3) requires action.path to have at least three characters.
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(res.leftUltraExplorerBar, action.path.Substring(0, 3), true, whoI == BaseHolderControl.whoIam.partOfCustomView, true);
            res.Init();

            res.currentKey = action.executeElementInd;
            if (res.ShowDialog() == DialogResult.OK)
            {
                DoLocalRequest(res.key);
            }
            res.Dispose();
            res = null;
        }

        /// <summary>
        /// Tool 0 shows the view the user can switch to: in line view it reads "Bar" and enables
        /// Interval, and in bar view it reads "Line" and disables Interval. Tool 1 shows whether
        /// the view is currently absolute or relative.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {

            switch (viewButtonState)
            {
                case ViewButtonState.hvLine:
                    ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = "Bar";
                    ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 1;
                    ToolbarsManager.Toolbars[0].Tools["Interval"].SharedProps.Enabled = true;
                    displayIntervalChangeToolStripMenuItem.Enabled = true;
                    break;
                case ViewButtonState.hvBar:
                    ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = "Line";
                    ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 0;
                    ToolbarsManager.Toolbars[0].Tools["Interval"].SharedProps.Enabled = false;
                    displayIntervalChangeToolStripMenuItem.Enabled = false;
                    break;
            }

            switch (relativeTopButtonState)
            {
                case RelativeTopButtonState.hrvAbsolute:
                    ToolbarsManager.Toolbars[0].Tools[1].SharedProps.AppearancesSmall.Appearance.Image = 2;
                    ToolbarsManager.Toolbars[0].Tools[1].SharedProps.ToolTipText = "Absolute";
                    break;
                case RelativeTopButtonState.hrvRelative:
                    ToolbarsManager.Toolbars[0].Tools[1].SharedProps.AppearancesSmall.Appearance.Image = 3;
                    ToolbarsManager.Toolbars[0].Tools[1].SharedProps.ToolTipText = "Relative";
                    break;
            }

            if (context != null)
            {
                // In line-and-relative view the second header line shows the ticker's name, with
                // the ticker added in parentheses unless the name already contains it. For
                // example, "Sample Co" and "SMP" give "Sample Co (SMP)". Header.Lines needs at
                // least two entries.
                if (viewButtonState == ViewButtonState.hvLine && relativeTopButtonState == RelativeTopButtonState.hrvRelative)
                {

                    string tickerName;
                    tickerName = CommonFunctions.GetTickerName(context.ticker);

                    if (!tickerName.Contains(context.ticker))
                        tickerName = String.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);

                    topChart.Header.Lines[1] = tickerName;

                }
                else
                {
                    InitTitles();
                }
            }

            // The estimates tool is shown only for the "PriceSales" ratio.
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = action != null && action.initStateKey == "PriceSales";
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";


            // Zoom appears only in a custom view or its design-time form. Image 12 and the
            // full-screen tooltip apply in normal view, and image 13 otherwise.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == BaseHolderControl.whoIam.partOfCustomView || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == ViewState.isNormal ? 12 : 13);
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == ViewState.isNormal ? "View full screen" : "Switch to compact mode");

            // The Data tool and tool 0 follow the chart's visibility.
            ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = topChart.Visible;
            ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Visible = topChart.Visible;



            if (mainForm != null && action != null)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 3));
            }

            // For reports these lines run after the visibility settings above, so they override
            // them and hide the "3" tool, the Data tool and the model-manage control.
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
                upDownModelManageUserControl1.Visible = false;
            }

            // The -1 marker means the width is measured only once, as the toolbar width plus 10.
            if (minimumToolBarSize == -1)
            {

                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }


        }

        /// <summary>
        /// Reports always dock the toolbar at the top. Otherwise the saved setting decides, and any
        /// value other than onTop or onRight docks it on the right.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
            switch ((BaseHolderControl.ActionbuttonsOnPage)(DorteRo.Properties.Settings.Default.ActionbuttonsOnPage))
            {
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
        }

        /// <summary>
        /// Shows a wait cursor while the key is handed either to the main form for a key view or to
        /// the custom holder for a custom view. The cursor is then restored.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            Cursor = Cursors.WaitCursor;
            if (whoI == whoIam.partOfKeyView)
            {
                mainForm.DisplayContext(key);
            }
            else
                if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                CustomViewHolderControl h;
                h = customHolder;
                if (h != null)
                {
                    h.DoLocalRequest(this, key, true, false, false, false);
                }
            }
            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Maps a ratio key to a single industry code and overlay type, then builds the raw
        /// time-series request. "PriceSalesHelp" uses the overlay type "12MRevenueActEst" instead
        /// of its own key. For an unknown key both arrays stay null, the annotation is left
        /// untouched, and nulls are passed on to the request builder.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            stockOvlDescription = null;
            string[] stockOvlIndustries = null;
            string[] ovlTypes = null;
            string tsRequest = null;

            switch (initStateKey)
            {
                case "PEActual":
                    stockOvlIndustries = new string[] { "750" };
                    ovlTypes = new string[] { initStateKey };
                    break;
                case "PEEstimateF1":
                    stockOvlIndustries = new string[] { "731" };
                    ovlTypes = new string[] { initStateKey };
                    break;
                case "PriceToBook":
                    stockOvlIndustries = new string[] { "754" };
                    ovlTypes = new string[] { initStateKey };
                    break;
                case "PriceCash":
                    stockOvlIndustries = new string[] { "707" };
                    ovlTypes = new string[] { initStateKey };
                    break;
                case "PriceSales":
                    stockOvlIndustries = new string[] { "704" };
                    ovlTypes = new string[] { initStateKey };
                    break;
                case "PriceSalesHelp":
                    stockOvlIndustries = new string[] { "756" };
                    ovlTypes = new string[] { "12MRevenueActEst" };
                    break;
                case "EV_EBITDA":
                    stockOvlIndustries = new string[] { "710" };
                    ovlTypes = new string[] { initStateKey };
                    break;

            }

            if (stockOvlIndustries != null && stockOvlIndustries.Length == 1)
            {
                stockOvlDescription = CommonFunctions.GetStockOvlDescription(stockOvlIndustries[0]);
                if (stockOvlDescription != null)
                {
                    // The description is tab-separated, and each part becomes one line of the
                    // annotation.
                    string[] descrs = stockOvlDescription.Split('\t');
                    ((Steema.TeeChart.Drawing.TextShape)this.annotation1.Shape).Lines = descrs;
                }
                else
                {
                    annotation1.Text = string.Empty;
                }
            }



            tsRequest = overlaysWrapper.PrepareRawTSRequest(stockOvlIndustries, ovlTypes, initStateKey, context, null);




            return tsRequest;
        }

        private void SetLegendsWidth()
        {
            topChart.Legend.ColumnWidthAuto = true;
        }

        /// <summary>
        /// The interval string is either a single token or "from;to". The first token picks the
        /// frequency, and an unknown frequency falls back to monthly. The frequency setters assign
        /// a default baseDate, which is overwritten when the first token parses as a date.
        /// </summary>
        private void SetSetingsByIntervalFrequency(string interval)
        {
            // Reset first so that customEndDate ends up true only when a second token parses as a
            // date.
            customEndDate = false;
            string[] tokens = interval.Split(';');
            switch (CommonFunctions.GetFrequencyByInterval(tokens[0]))
            {
                case KeyStatsCommonRequest.Frequency.daily:
                    {
                        SetDailySetings();
                        break;
                    }
                case KeyStatsCommonRequest.Frequency.weekly:
                    {
                        SetWeeklySetings();
                        break;
                    }
                case KeyStatsCommonRequest.Frequency.monthly:
                    {
                        SetMonthlySetings();
                        break;
                    }
                default:
                    SetMonthlySetings();
                    break;
            }
            // Example using the format the custom dialog writes: "01/15/2015;06/30/2020" gives
            // baseDate 2015-01-15, endDate 2020-06-30 and customEndDate true, while
            // "01/15/2015;endDate" sets endDate to today. A lone date token sets baseDate and
            // leaves endDate unchanged.
            if (CommonFunctions.TryParseHistoryDate(tokens[0], out DateTime savedFrom))
            {
                baseDate = savedFrom;

                if (tokens.Length > 1)
                {
                    if (CommonFunctions.TryParseHistoryDate(tokens[1], out DateTime savedTo))
                    {
                        endDate = savedTo;
                        customEndDate = true;
                    }
                    else
                    {
                        endDate = DateTime.Today;
                        customEndDate = false;
                    }
                }
            }
            else
            {
                endDate = DateTime.Today;
                customEndDate = false;
            }


        }

        /// <summary>
        /// Reapplies the settings from the context's current history period string.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            SetSetingsByIntervalFrequency(context.HistoryPeriod);
        }

        #endregion


        /// <summary>
        /// The Tag of the clicked item chooses the history period. Tags other than "custom" are
        /// stored in context.HistoryPeriod right away, and the start date is counted back from now.
        /// Cancelling the custom dialog returns with the context, dates and checks unchanged.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {



            DateTime currentDate;
            DateTime newDate;
            DateTime lastAgoDate = DateTime.Now;
            ToolStripMenuItem cur = sender as ToolStripMenuItem;

            if (cur != null)
            {
                currentDate = DateTime.Today;
                if ((string)(cur).Tag != "custom")
                {
                    context.HistoryPeriod = (string)(cur).Tag;
                }
                newDate = ConstantsHolder.standardMinimumDate;
                switch ((string)cur.Tag)
                {
                    case "month1":
                        newDate = lastAgoDate.AddMonths(-1);
                        break;
                    case "month3":
                        newDate = lastAgoDate.AddMonths(-3);
                        break;
                    case "month6":
                        newDate = lastAgoDate.AddMonths(-6);
                        break;
                    case "year1":
                        newDate = lastAgoDate.AddYears(-1);

                        break;
                    case "year2":
                        newDate = lastAgoDate.AddYears(-2);
                        break;
                    case "year3":
                        newDate = lastAgoDate.AddYears(-3);
                        break;
                    case "year5":
                        newDate = lastAgoDate.AddYears(-5);
                        break;
                    case "year10":
                        newDate = lastAgoDate.AddYears(-10);
                        break;
                    case "year15":
                        newDate = lastAgoDate.AddYears(-15);
                        break;
                    case "year20":
                        newDate = lastAgoDate.AddYears(-20);
                        break;
                    case "year25":
                        newDate = lastAgoDate.AddYears(-25);
                        break;
                    case "year30":
                        newDate = lastAgoDate.AddYears(-30);
                        break;
                    case "max":
                        newDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case "custom":
                        SetBaseDate set = new SetBaseDate();
                        set.frequency = frequency;
                        // The dialog starts at the chart's current left edge and the current
                        // endDate. Saved custom values may then replace these.
                        set.dateTimePickerFrom.Value = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        set.dateTimePickerFrom.MaxDate = maxDate;
                        set.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;

                        set.dateTimePickerTo.Value = endDate;
                        set.dateTimePickerTo.MaxDate = DateTime.Today;
                        set.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
                        CommonFunctions.RestoreCustomHistoryInterval(set, context);
                        if (set.ShowDialog() == DialogResult.OK)
                        {
                            newDate = set.dateTimePickerFrom.Value.Date;
                            endDate = set.dateTimePickerTo.Value.Date;
                            TimeSpan ds = currentDate - newDate;

                            // Stored as "from;to" in invariant MM/dd/yyyy. An end date before
                            // today is written as a date, otherwise as the literal "endDate", for
                            // example "03/01/2018;endDate".
                            context.HistoryPeriod = newDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");


                            context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);

                            SetSetingsByDaysIntervalFrequency((int)ds.TotalDays);


                        }
                        else
                        {
                            return;
                        }
                        break;
                    default:
                        // An unrecognised tag falls back to ten years back, with the day clamped
                        // to the month's length. For example, February 29 becomes February 28 when
                        // ten years back is not a leap year.
                        context.HistoryPeriod = "YEAR10";
                        newDate = new DateTime(DateTime.Now.Year - 10,
                            DateTime.Now.Month,
                            DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }
                CheckItem(cur);
                // Applying the period string may set a default baseDate from the frequency
                // setters. The context is then saved and pushed to every other context.
                SetSetingsByIntervalFrequency(context.HistoryPeriod);
                context.HistoryFrequency = frequency;
                context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);
                // Assigned after SetSetingsByIntervalFrequency so the computed start date replaces
                // the frequency's default base date.
                baseDate = newDate;
                // Without an explicit custom end date, the chart runs up to today.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }
                // Zoom is reset and the regression line turned off before redisplaying, so the new
                // range is shown in full.
                zoomDefaultToolStripMenuItem_Click(null, null);
                this.zrsDrawings.lineRegression.Active = false;
                DoDisplay();
                this.zrsDrawings.RefreshRegressionAndStatictic();
                if (customHolder != null)
                {
                    try
                    {
                        // The flag stays true only while the holder updates the other views, and
                        // the finally block clears it even if the update throws.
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
        /// Unchecks every item of the owning menu, then checks the given one. Every sibling must be
        /// a ToolStripMenuItem, because the cast throws for any other item type.
        /// </summary>
        private static void CheckItem(ToolStripMenuItem item)
        {
            for (int i = 0; i < item.Owner.Items.Count; i++)
            {
                ((ToolStripMenuItem)(item.Owner.Items[i])).Checked = false;
            }
            item.Checked = true;
        }






        /// <summary>
        /// Marks the default history item, switches to daily data, resets zoom and redisplays.
        /// Unlike the history handler, it does not save the context.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            CheckItem(defaultToolStripMenuItem);
            SetDailySetings();
            zoomDefaultToolStripMenuItem_Click(null, null);
            DoDisplay();
        }

        /// <summary>
        /// Sets daily frequency, moves the frequency check marks to daily, applies the standard
        /// daily base date and time increment, and resets the bottom axis offsets to 20/50 as in
        /// tool "1".
        /// </summary>
        private void SetDailySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.daily;
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = true;
            baseDate = ConstantsHolder.standardDailyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
            topChart.Axes.Bottom.MaximumOffset = !AdditionalServices.Default.ShowLineCaptions ? 20 : 50;
            topChart.Axes.Bottom.MinimumOffset = 20;
        }

        public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            CheckItem(defaultToolStripMenuItem);
            SetWeeklySetings();
            zoomDefaultToolStripMenuItem_Click(null, null);
            DoDisplay();
        }

        /// <summary>
        /// Same steps as the daily setter, using the weekly frequency, check mark and standard
        /// weekly base date.
        /// </summary>
        private void SetWeeklySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.weekly;
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = true;
            dailyToolStripMenuItem.Checked = false;
            baseDate = ConstantsHolder.standardWeeklyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
            topChart.Axes.Bottom.MaximumOffset = !AdditionalServices.Default.ShowLineCaptions ? 20 : 50;
            topChart.Axes.Bottom.MinimumOffset = 20;
        }

        /// <summary>
        /// Marks the default history item, switches to monthly data, resets zoom and redisplays,
        /// the same sequence as the daily and weekly handlers.
        /// </summary>
        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            CheckItem(defaultToolStripMenuItem);
            SetMonthlySetings();
            zoomDefaultToolStripMenuItem_Click(null, null);
            DoDisplay();
        }
    }




}
