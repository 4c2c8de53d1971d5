/*
 * Handles the chart holder's toolbar, history menu, frequency menu, cursor sync and data display
 * toggle, and builds the raw time-series request strings for its overlays. A menu click changes
 * `frequency`, `baseDate`, `endDate` and `context.HistoryPeriod`, then calls `InitRequests` and
 * `DoDisplay` to redraw. Several methods push their change to `customHolder`, with an
 * `itIsInitiatorOf...` flag set around the call; the incoming handlers check these flags and
 * return early. `CorrectButtonsCaptionsOnToolBar` reads the same state to enable, show and caption
 * the tools of the first toolbar.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalLevelHolder : BaseHolderControl
    {
        #region Event handlers

        #region Toolbar and Menu Support
        /// <summary>
        /// Rebuilds enabled state, visibility, images and tooltips of the first toolbar from
        /// `frequency`, `relativeTopButtonState`, `whoI`, `viewState`, `context`,
        /// `showPricePlusDividends` and `topState`. Later assignments override earlier ones, so the
        /// order of the blocks decides the final state.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            // Changes are batched between `BeginUpdate` and `EndUpdate`, so the toolbar lays out
            // once at the end rather than after every property set.
            ToolbarsManager.BeginUpdate();

            // Intraday data turns off the first tool and the return, index, economic, delta and
            // compare tools; every other frequency turns most of them back on.
            if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
            {
                ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = false;

                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Enabled = false;

                ToolbarsManager.Toolbars[0].Tools["PriceReturn"].SharedProps.Enabled = false;
                ToolbarsManager.Toolbars[0].Tools["TotalReturn"].SharedProps.Enabled = false;

                ToolbarsManager.Toolbars[0].Tools["Indices"].SharedProps.Enabled = false;
                ToolbarsManager.Toolbars[0].Tools["Economic"].SharedProps.Enabled = false;
                ToolbarsManager.Toolbars[0].Tools["Delta"].SharedProps.Enabled = false;
                ToolbarsManager.Toolbars[0].Tools["Compare"].SharedProps.Enabled = false;
            }
            else
            {
                ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = true;

                ToolbarsManager.Toolbars[0].Tools["Indices"].SharedProps.Enabled = true;
                ToolbarsManager.Toolbars[0].Tools["Economic"].SharedProps.Enabled = true;
                ToolbarsManager.Toolbars[0].Tools["Delta"].SharedProps.Enabled = true;
                ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = true;
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = "Value";
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.AppearancesSmall.Appearance.Image = 4;
                ToolbarsManager.Toolbars[0].Tools["Compare"].SharedProps.Enabled = true;
            }
            // The caption and image of the first tool are updated only while it is enabled, so
            // under intraday it keeps whatever it showed before. Image index 2 pairs with
            // "Absolute" and 3 with "Relative".
            if(ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled)
                switch (relativeTopButtonState)
                {
                    case RelativeTopButtonState.hrvAbsolute:
                        {
                            ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 2;
                            ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = "Absolute";
                            break;
                        }
                    case RelativeTopButtonState.hrvRelative:
                        {
                            ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 3;
                            ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = "Relative";
                            break;
                        }
                }

            // Zoom is visible only when the holder sits in a custom view, at run time or design
            // time. Its image and tooltip offer the mode it is not in: compact when in
            // `forCustomView`, full screen otherwise.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime);
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == ViewState.forCustomView ? 0 : 1;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == ViewState.forCustomView ? "Switch to compact mode" : "View full screen";

            // When Relationships is visible and a context exists, Relationships and Compare are
            // both enabled exactly when `compareCode` is not "NONE". This can re-enable Compare
            // after the intraday branch disabled it.
            if (ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible && context != null)
            {
                ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Enabled =
                    ToolbarsManager.Toolbars[0].Tools["Compare"].SharedProps.Enabled =
                    context.compareCode != "NONE";
            }
            // Runs after the compare check, so a report always ends with Compare disabled and
            // Data, Relationships and Delta hidden.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Compare"].SharedProps.Enabled = false;
                ToolbarsManager.Toolbars[0].Tools["Delta"].SharedProps.Visible = false;
            }

            // These three assignments run for every frequency, so they decide the final state of
            // these tools. Example: with `showPricePlusDividends` true and `topState`
            // `topPercent`, PriceReturn is enabled, TotalReturn is disabled and tool "3" is
            // enabled. In dollar mode both return tools are enabled and "3" is disabled.
            ToolbarsManager.Toolbars[0].Tools["PriceReturn"].SharedProps.Enabled = showPricePlusDividends || topState == stateOfTopChart.topDollar;
            ToolbarsManager.Toolbars[0].Tools["TotalReturn"].SharedProps.Enabled= !showPricePlusDividends || topState == stateOfTopChart.topDollar;
            ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Enabled = topState == stateOfTopChart.topPercent;

            ToolbarsManager.EndUpdate();
            // The minimum width is captured once, while it still holds -1, after `EndUpdate` so
            // the measured width reflects the final layout; 10 is added as a margin.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// Reports always dock the toolbar at the top. Otherwise the saved setting is cast to
        /// `ActionbuttonsOnPage`; any value other than `onTop`, including unknown ones, docks it on
        /// the right.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
            }
            else
                switch ((ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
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
        #endregion

        #region Common support
        /// <summary>
        /// Sends a context key to whichever owner hosts this holder: the main form in the main
        /// application, or `customHolder` in a custom view. Other roles do nothing, and a custom
        /// view with no `customHolder` also does nothing. The wait cursor covers the call.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            Cursor = Cursors.WaitCursor;
            switch (whoI)
            {
                case whoIam.partOfMainApplication:
                    mainForm.DisplayContext(key);
                    break;
                case whoIam.partOfCustomView:
                case whoIam.partOfCustomViewOnDesignTime:
                    if (customHolder != null)
                        customHolder.DoLocalRequest(this, key, true, false, false, false);
                    break;
                default:
                    break;
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds the raw time-series request for the initial state key from three parallel arrays,
        /// where index i of each array describes one series. Only "PricePerformance" fills them;
        /// any other key passes null arrays to `PrepareRawTSRequest`.
        /// </summary>
        string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] tickerImported = null;
            string[] ts = null;
            string[] overLaysState = null;
            string rawTSrequest = null;
            if (initStateKey == "PricePerformance")
            {
                // At most one surprise or insider series is added, checked in the order EPS,
                // sales, insider. Example: with both `showEpsSurp` and `showInsider` set, only the
                // EPS series is requested, giving three entries. With none set there are two
                // entries.
                if (showEpsSurp)
                {
                    ts = new string[] { "901", "909", "1" };
                    overLaysState = new string[] { initStateKey, "PriceAndDividend", "EPSSurp" };
                    tickerImported = new string[] { "FakeDataBase", "FakeDataBase", "FakeDataBase" };
                }
                else
                    if (showSalesSurp)
                    {
                        ts = new string[] { "901", "909", "501" };
                        overLaysState = new string[] { initStateKey, "PriceAndDividend", "SalesSurp" };
                        tickerImported = new string[] { "FakeDataBase", "FakeDataBase", "FakeDataBase" };
                    }
                    else
                        if (showInsider)
                        {
                            ts = new string[] { "901", "909", "1057" };
                            overLaysState = new string[] { initStateKey, "PriceAndDividend", "Insider" };
                            tickerImported = new string[] { "FakeDataBase", "FakeDataBase", "FakeDataBase" };
                        }
                        else
                        {
                            ts = new string[] { "901", "909" };
                            overLaysState = new string[] { initStateKey, "PriceAndDividend" };
                            tickerImported = new string[] { "FakeDataBase", "FakeDataBase" };
                        }
            }
            rawTSrequest = overlaysWrapper.PrepareRawTSRequest(ts, overLaysState, initStateKey, context, tickerImported);
            return rawTSrequest;
        }
        
        /// <summary>
        /// Builds the request for the interval-change view: five price and volume series, each
        /// paired with its own overlay state name, under the key `initStateKey` + "IntervalChange".
        /// Any key other than "PricePerformance" sends null arrays. `context` must not be null,
        /// because it is cloned.
        /// </summary>
        string FormatLocalRawTSRequestForIntervalChange(string initStateKey)
        {
            string[] ts = null;
            string[] osl = null;
            string rawTSrequest = null;
            if (initStateKey == "PricePerformance")
            {
                ts = new string[] { "901", "PriceOpen", "PriceHigh", "PriceLow", "Volume" };
                osl = new string[] { "PriceCloseInterval", "PriceOpenInterval", "PriceHighInterval", "PriceLowInterval", "VolumeInterval" };
            }

            // The comparison code "SP500MW" is set on the clone returned by `Clone` rather than on
            // `context`.
            ContextBase cloneContext = context.Clone();
            cloneContext.compareCode = "SP500MW";

            rawTSrequest = overlaysWrapper.PrepareRawTSRequest(ts, osl, initStateKey + "IntervalChange", cloneContext, null);
            return rawTSrequest;
        }

        /// <summary>
        /// Builds a comparison request with two entries per additional ticker, a price series and a
        /// price-plus-dividend series, in four parallel arrays. Example: tickers {"A","B"} give
        /// length 4, with overlay states {"APrice","APriceDividend","BPrice","BPriceDividend"} and
        /// each ticker repeated twice. An empty set gives empty arrays.
        /// </summary>
        string FormatLocalRawTSRequestForAdditionalTickets(string initStateKey)
        {
            int newlength = setOfAdditionalTickers.Count*2;
            string[] ts = new string[newlength];
            string[] os = new string[newlength];
            string[] tick = new string[newlength];
            string[] intr = new string[newlength];
            string rawTSrequest = null;
            // The interval letter follows `frequency`: monthly "M", daily "D", weekly "W"; any
            // other frequency, such as intraday, keeps the default "M".
            string interval = "M";
            switch(frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    interval = "M";
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    interval = "D";
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    interval = "W";
                    break;
            }
            int j = 0;
            for (int i = 0; i < setOfAdditionalTickers.Count; i++)
            {
                ts[j] = "901";
                ts[j + 1] = "909";
                os[j] = setOfAdditionalTickers[i] + "Price";
                os[j+1] = setOfAdditionalTickers[i] + "PriceDividend";
                tick[j] = setOfAdditionalTickers[i];
                tick[j + 1] = setOfAdditionalTickers[i];
                intr[j] = interval;
                intr[j + 1] = interval;
                j = j + 2;
            }
            rawTSrequest = overlaysWrapper.PrepareRawTSRequestForTickersCompare(ts, os, tick, intr, initStateKey);
            return rawTSrequest;
        }

        /// <summary>
        /// Applies a stored history interval string of the form "from" or "from;to". The frequency
        /// comes from the whole string, and the matching `Set...Setings` call resets `baseDate` to
        /// that frequency's standard date. The parsed dates then override `baseDate` and `endDate`;
        /// an unknown frequency falls back to monthly.
        /// </summary>
        private void SetSetingsByIntervalFrequency(string interval)
        {
            string[] restoredHistoryInterval = interval.Split(new char[] { ';' });
            DateTime parsedFrom, parsedTo;
            switch (CommonFunctions.GetFrequencyByInterval(interval))
            {
                case KeyStatsCommonRequest.Frequency.daily:
                    SetDailySetings();
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    SetWeeklySetings();
                    break;
                case KeyStatsCommonRequest.Frequency.monthly:
                    SetMonthlySetings();
                    break;
                default:
                    SetMonthlySetings();
                    break;
            }
            // When the first segment parses, `baseDate` takes it. A second segment that parses
            // gives a fixed custom end date; one that does not, such as "endDate", makes the range
            // run to today. With only one segment, `endDate` is left unchanged.
            if (CommonFunctions.TryParseHistoryDate(restoredHistoryInterval[0], out parsedFrom))
            {
                baseDate = parsedFrom;
                if (restoredHistoryInterval.Length > 1)
                {
                    if (CommonFunctions.TryParseHistoryDate(restoredHistoryInterval[1], out parsedTo))
                    {
                        endDate = parsedTo;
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
        /// Takes a day count but applies the interval stored in `context.HistoryPeriod`, so
        /// `context` must not be null.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            SetSetingsByIntervalFrequency(context.HistoryPeriod);
        }
        #endregion

        #region history button

        /// <summary>
        /// Handles a history menu choice. The item's `Tag` names the period; the switch turns it
        /// into the start date, and the shared tail applies it to the context, the chart and any
        /// custom holder. Senders that are not `ToolStripMenuItem`s are ignored.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            TimeSpan span;
            DateTime nowTime = DateTime.Now;
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Zoom and base date are reset before the new period is computed, so no earlier
                // zoom carries over into the new range.
                InitBaseDate();
                InitAllHolderZoomState();
                SetZoomDirection(Magnify.Default, topChart);
                BaseContextControl bbcc = mainForm.executeManager.GetContextControl();
                string currentHistorySelection = (string)item.Tag;
                DateTime minimumDate = DateTime.Today, currentMinimumDate = ConstantsHolder.standardMinimumDate;

                // Preset tags are stored directly as the history period. "custom" is stored only
                // after the dialog returns OK, so a cancelled dialog leaves the period unchanged.
                if ((string)item.Tag != "custom")
                    context.HistoryPeriod = (string)item.Tag;
                switch (currentHistorySelection)
                {
                    case "mtd":
                        currentMinimumDate = minTimeMTD;
                        break;
                    case "qtd":
                        currentMinimumDate = minTimeQTD;
                        break;
                    case "ytd":
                        currentMinimumDate = minTimeYTD;
                        break;
                    case "month1":
                        currentMinimumDate = nowTime.AddMonths(-1);
                        break;
                    case "month3":
                        currentMinimumDate = nowTime.AddMonths(-3);
                        break;
                    case "month6":
                        currentMinimumDate = nowTime.AddMonths(-6);
                        break;
                    case "year1":
                        currentMinimumDate = nowTime.AddYears(-1);
                        break;
                    case "year2":
                        currentMinimumDate = nowTime.AddYears(-2);
                        break;
                    case "year3":
                        currentMinimumDate = nowTime.AddYears(-3);
                        break;
                    case "year5":
                        currentMinimumDate = nowTime.AddYears(-5);
                        break;
                    case "year10":
                        currentMinimumDate = nowTime.AddYears(-10);
                        break;
                    case "year15":
                        currentMinimumDate = nowTime.AddYears(-15);
                        break;
                    case "year20":
                        currentMinimumDate = nowTime.AddYears(-20);
                        break;
                    case "year25":
                        currentMinimumDate = nowTime.AddYears(-25);
                        break;
                    case "year30":
                        currentMinimumDate = nowTime.AddYears(-30);
                        break;
                    // "max" starts from `ConstantsHolder.standardCustomMinimumDate`, which is also
                    // the lowest date the custom dialog allows.
                    case "max":
                        currentMinimumDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case "custom":
                        // The dialog starts at the chart's current left edge and the current end
                        // date. The start may go up to `maxDate` and the end up to today, while
                        // the end's minimum is one month after the start's minimum.
                        // `RestoreCustomHistoryInterval` then applies any saved custom interval.
                        commonGUI.SetBaseDate sbd = new commonGUI.SetBaseDate();
                        sbd.frequency = frequency;
                        sbd.dateTimePickerFrom.Value = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        sbd.dateTimePickerFrom.MaxDate = maxDate;
                        sbd.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                        sbd.dateTimePickerTo.Value = endDate;
                        sbd.dateTimePickerTo.MaxDate = DateTime.Today;
                        sbd.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
                        CommonFunctions.RestoreCustomHistoryInterval(sbd,context);
                        if (sbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            currentMinimumDate = sbd.dateTimePickerFrom.Value.Date;
                            endDate = sbd.dateTimePickerTo.Value.Date;
                            span = DateTime.Today - currentMinimumDate;
                            // Stored as "MM/dd/yyyy;MM/dd/yyyy" in invariant culture. When the
                            // chosen end is today or later, the second part is the literal
                            // "endDate" instead, so the range keeps following today. The result is
                            // also kept as the saved custom interval.
                            context.HistoryPeriod = currentMinimumDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) : "endDate");
                            context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);
                            SetSetingsByDaysIntervalFrequency((int)span.TotalDays);
                            break;
                        }
                        else
                            return;
                    // Unrecognised tags fall back to ten years. The day is clamped to the length
                    // of that month ten years back; for example, Feb 29 becomes day 28 when that
                    // earlier February has 28 days.
                    default:
                        context.HistoryPeriod = "YEAR10";
                        currentMinimumDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }
                CheckItem(item);
                // Re-deriving settings from the stored period can change `frequency`, which is
                // then saved into the context. Saving and `UpdateAllContextByCurrent` pass the new
                // period to the other context users.
                SetSetingsByIntervalFrequency(context.HistoryPeriod);
                context.HistoryFrequency = frequency;
                context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);

                // Set after `SetSetingsByIntervalFrequency` because that call resets `baseDate`;
                // this assignment makes the menu's computed start date win.
                baseDate = currentMinimumDate;
                InitRequests(action.initStateKey);
                InitTitles();
                InitZoomButtons(true);
                // A preset period with no ';', or a custom one ending in "endDate", is forced to
                // end today.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }
                lansaroDrawings.lineRegression.Active = false;
                DoDisplay();
                lansaroDrawings.RefreshRegressionAndStatictic();

                // The flag is raised during the call so handlers reached back from `customHolder`
                // can tell this holder started the update. The finally block clears it even if the
                // call throws.
                if (customHolder != null)
                    try
                    {
                        itIsInitiatorOfUpdateHistoryInterval = true;
                        customHolder.UpdateHistoryInterval(context);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                // Sets the opposite scale and then the current one, so the chart ends on its
                // original scale with that scale applied again to the new range.
                var islog = GetScale() == TypeOfScale.isLogarithmicE;
                SetScale(topChart, islog ? TypeOfScale.isNormal : TypeOfScale.isLogarithmicE);
                SetScale(topChart, islog ? TypeOfScale.isLogarithmicE : TypeOfScale.isNormal);
            }
        }
        /// <summary>
        /// Moves a weekend date back to the preceding Friday: Sunday by two days, Saturday by one.
        /// Weekdays are returned unchanged.
        /// </summary>
        private static DateTime MoveToLastWorkMonthDay(DateTime minTime)
        {
            if(minTime.DayOfWeek == DayOfWeek.Sunday)
            {
                minTime = minTime.AddDays(-2);
            }
            else
            if (minTime.DayOfWeek == DayOfWeek.Saturday)
            {
                minTime = minTime.AddDays(-1);
            }
            return minTime;
        }
        /// <summary>
        /// Makes `item` the only checked entry among its owner's items. Every item in the owner
        /// must be a `ToolStripMenuItem`, since each one is cast before being unchecked.
        /// </summary>
        static private void CheckItem(ToolStripMenuItem item)
        {
            for (int i = 0; i < item.Owner.Items.Count; i++)
            {
                ((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;
            }
            item.Checked = true;
        }
        #endregion

        #region frequency button
        /// <summary>
        /// Switches to daily data. The history selection goes back to the default item, zoom is
        /// reset, and the requests are rebuilt before redrawing; `DoDisplay` needs the new
        /// requests.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            CheckItem(defaultToolStripMenuItem);
            SetDailySetings();
            InitZoomButtons(true);
            InitDefaultZoom();
            InitRequests(action.initStateKey);
            DoDisplay();
        }
        /// <summary>
        /// Sets daily frequency and its standard base date, checks only the daily item among the
        /// frequency items, hides the left axis, and makes the chart's time increment match the
        /// frequency.
        /// </summary>
        private void SetDailySetings()
        {
            historyToolStripMenuItem.Enabled = true;
            topChart.Axes.Left.Visible = false;
            frequency = KeyStatsCommonRequest.Frequency.daily;
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = true;
            oneDayToolStripMenuItem.Checked = false;
            baseDate = ConstantsHolder.standardDailyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }
        /// <summary>
        /// Same sequence as the daily handler, but for weekly data.
        /// </summary>
        public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            CheckItem(defaultToolStripMenuItem);
            SetWeeklySetings();
            InitZoomButtons(true);
            InitDefaultZoom();
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        /// <summary>
        /// Zoom and interval-change items are off when `enable` is false or the data is intraday,
        /// whatever the caller passes.
        /// </summary>
        private void InitZoomButtons(bool enable)
        {
            if (!enable || frequency == KeyStatsCommonRequest.Frequency.intraDay)
            {
                zoomInToolStripMenuItem.Enabled = false;
                zoomOutToolStripMenuItem.Enabled = false;
                zoomDefaultToolStripMenuItem.Enabled = false;
                displayIntervalChangeToolStripMenuItem.Enabled = false;
            }
            else
            {
                zoomInToolStripMenuItem.Enabled = true;
                zoomOutToolStripMenuItem.Enabled = true;
                zoomDefaultToolStripMenuItem.Enabled = true;
                displayIntervalChangeToolStripMenuItem.Enabled = true;
            }
        }
        /// <summary>
        /// Weekly counterpart of `SetDailySetings`: weekly frequency, weekly standard base date,
        /// only the weekly item checked.
        /// </summary>
        private void SetWeeklySetings()
        {
            historyToolStripMenuItem.Enabled = true;
            topChart.Axes.Left.Visible = false;
            frequency = KeyStatsCommonRequest.Frequency.weekly;
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = true;
            dailyToolStripMenuItem.Checked = false;
            oneDayToolStripMenuItem.Checked = false;
            baseDate = ConstantsHolder.standardWeeklyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }
        /// <summary>
        /// Same sequence as the daily handler, but for monthly data.
        /// </summary>
        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            CheckItem(defaultToolStripMenuItem);
            SetMonthlySetings();
            InitZoomButtons(true);
            InitDefaultZoom();
            InitRequests(action.initStateKey);
            DoDisplay();
        }
        /// <summary>
        /// Monthly counterpart, also the fallback used when an interval's frequency is not
        /// recognised.
        /// </summary>
        private void SetMonthlySetings()
        {
            historyToolStripMenuItem.Enabled = true;
            topChart.Axes.Left.Visible = false;
            oneDayToolStripMenuItem.Checked = false;
            frequency = KeyStatsCommonRequest.Frequency.monthly;
            monthlyToolStripMenuItem.Checked = true;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = false;
            oneDayToolStripMenuItem.Checked = false;
            baseDate = ConstantsHolder.standardMonthlyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }
        #endregion

        #region Synchronization in Cursor T1

        /// <summary>
        /// Cursor moves
        /// </summary>
        public override void CursorChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            // Returns at once while this holder is the source of the cursor update, so a move it
            // sends out does not come back to it.
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }
            // The Change handler is detached while the position is set, so it runs exactly once,
            // through the explicit call below, and is attached again at the end.
            cursorTool1.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(cursorTool1_Change);
            cursorTool1.XValue = e.XValue;
            double cursorYValue = Double.NaN;
            // Y is placed in the middle of the visible value axis, left first, then right; for
            // example, a range of 10 to 30 gives 20. If neither axis is visible, `YValue` keeps
            // its previous value.
            if (topChart.Axes.Left.Visible)
            {
                cursorYValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
            }
            else
                if (topChart.Axes.Right.Visible)
                {
                    cursorYValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
                }
            if (!Double.IsNaN(cursorYValue))
            {
                cursorTool1.YValue = cursorYValue;
            }

            // Converts the shared X value into this chart's pixel position, so
            // `cursorTool1_Change` gets coordinates that fit this chart.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            cursorTool1.Invalidate();
            cursorTool1_Change(sender, e);
            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
        }
        #endregion

        #region See Data button action

        /// <summary>
        /// Sets `dataIsDisplayed` to the opposite of `value` and then toggles it, so the end state
        /// equals `value`. For example, `value` true gives false, and the toggle then shows the
        /// data. The null sender keeps the toggle from passing the change back to `customHolder`.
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
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            // Hiding removes the three lines from the legend and rebuilds the titles. Showing
            // lists a surprise line in the legend only if it has points and its overlay is turned
            // on, and always keeps `line11` out of the legend.
            if (dataIsDisplayed)
            {
                line8.ShowInLegend = false;
                line10.ShowInLegend = false;
                line11.ShowInLegend = false;
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                InitTitles();
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;

                line8.ShowInLegend = (line8.XValues.Count > 0 && showEpsSurp);
                line10.ShowInLegend = (line10.XValues.Count > 0 && showSalesSurp);
                line11.ShowInLegend = false;
                buttonClose_Click(sender, e);
            }
            // The cursor tool is active only while data is shown, and the global flag keeps the
            // same value for the other holders.
            cursorTool1.Active = dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;
            // Only a click from the menu is passed on to `customHolder`. The initiator flag makes
            // the call made back into `SetDisplayData` return at once, and the finally block
            // clears it.
            if (customHolder != null && sender is ToolStripMenuItem)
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
        #endregion

        #endregion
    }
}
