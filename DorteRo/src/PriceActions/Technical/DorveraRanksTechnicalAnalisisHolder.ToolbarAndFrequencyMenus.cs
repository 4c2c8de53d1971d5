/*
 * Runs the toolbar, history-period and frequency menus, chart cursor sync and the data-display
 * toggle for the rank chart holder. A history menu click writes context.HistoryPeriod, and
 * SetSetingsByIntervalFrequency turns it into a frequency, baseDate, endDate and customEndDate.
 * The context is then saved, copied to other contexts, and the chart is redrawn through DoDisplay.
 * Cursor moves and data-display changes pass between this control and customHolder. The
 * itIsInitiatorOf flags stop an update that this control started from coming back to it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Steema.TeeChart.Tools;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using DorteRo.commonGUI;

namespace DorteRo.PriceActions.Technical
{
    public partial class DorveraRanksTechnicalAnalisisHolder : BaseHolderControl
    {
        private void CorrectButtonsCaptionsOnToolBar()
        {
            // The Zoom tool is shown only when the holder sits inside a custom view, either at run
            // time or at design time.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime;
            // Image index 1 is used in compact mode and 0 otherwise, so the icon and tooltip
            // always offer the opposite of the current view state.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == displayMode.compact) ? 1 : 0;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == displayMode.compact) ? "View full screen" : "Switch to compact mode";
            // The tooltip comes from the first seven characters of action.path, so the path must
            // hold at least seven characters or Substring throws ArgumentOutOfRangeException.
            if (mainForm != null) ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
            // Inside a report, the local-explorer tool "3" and the Data tool are hidden regardless
            // of the earlier settings.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }
            // -1 marks a width that has not been measured yet; the first call stores the toolbar
            // width plus a 10-pixel margin and later calls keep that value.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = (ToolbarsManager.Toolbars[0].Width) + 10;
            }

        }
        private void SetToolbarOnPlace()
        {

            // Reports always dock the toolbar on top and return early, so CorrectAxesLebels is not
            // called for them.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
            // The stored user setting is cast to the enum; any value other than onTop, including
            // an out-of-range number, docks the toolbar on the right.
            ActionbuttonsOnPage position = (ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage;
            switch (position)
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
            // Axis labels are corrected after docking because the toolbar position has just
            // changed.
            CorrectAxesLebels();

        }
        /// <summary>
        /// Routes a context key by the holder's role: the main form displays it, a custom view
        /// passes it to customHolder with this control as source, and other roles only switch the
        /// wait cursor on and off.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            this.Cursor = Cursors.WaitCursor;
            if (whoI == whoIam.partOfMainForm)
            {
                mainForm.DisplayContext(key);
            }
            else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                customHolder?.DoLocalRequest(this, key, true);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Prepares the raw time series request for the selected rank together with the prices
        /// </summary>
        /// <param name="initStateKey">previosly selected Full context key</param>
        /// <returns>The prepared request</returns>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] types = null;
            string[] displays = null;
            string request = null;
            // types[i] is the series requested and displays[i] its display name, so both arrays
            // must keep the same order; any key other than the two ranks leaves both arrays null.
            switch (initStateKey)
            {
                case "DorveraRank":
                    types = new string[] { "603", "901", "PriceOpen", "PriceHigh", "PriceLow" };
                    displays = new string[] { initStateKey, "PriceClose", "PriceOpen", "PriceHigh", "PriceLow" };
                    break;
                case "InsiderRank":
                    types = new string[] { "604", "901", "PriceOpen", "PriceHigh", "PriceLow" };
                    displays = new string[] { initStateKey, "PriceClose", "PriceOpen", "PriceHigh", "PriceLow" };
                    break;

            }
            // A clone is used so that setting compareCode to "NONE" for this request leaves the
            // holder's own context unchanged.
            ContextBase cntx = context.Clone();
            cntx.compareCode = "NONE";
            request = overlaysWrapper.PrepareRawTSRequest(types, displays, initStateKey, cntx, null);
            return request;


        }
        #region BaseDate&Frequency
        /// <summary>
        /// Show the form with different parameters
        /// </summary>
        /// <param name="sender">Ussualy is the topMenu item</param>
        /// <param name="e">Event info</param>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            SetBaseDate frmSetFrequency = new SetBaseDate();
            frmSetFrequency.frequency = frequency;
            frmSetFrequency.dateTimePickerFrom.Value = baseDate;
            frmSetFrequency.dateTimePickerFrom.MaxDate = maxDate;
            // The earliest selectable date depends on frequency: daily and weekly allow two years
            // before their standard base dates, and monthly or any other frequency stops at the
            // standard monthly base date.
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.daily:
                    frmSetFrequency.dateTimePickerFrom.MinDate = ConstantsHolder.standardDailyBaseDate.AddYears(-2);
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    frmSetFrequency.dateTimePickerFrom.MinDate = ConstantsHolder.standardWeeklyBaseDate.AddYears(-2);
                    break;
                default:
                    frmSetFrequency.dateTimePickerFrom.MinDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
            }
            if (frmSetFrequency.ShowDialog() == DialogResult.OK)
            {
                // Only the date part is kept; if the dialog is cancelled, baseDate stays the same
                // and nothing is redrawn.
                baseDate = frmSetFrequency.dateTimePickerFrom.Value.Date;

                // The time increment is reapplied for the current frequency before DoDisplay
                // redraws with the new base date.
                CommonFunctions.SetTimeIncrement(topChart, frequency);
                DoDisplay();

            }


        }


        /// <summary>
        /// The interval is either a preset key or "from;to". elements[0] is used both for the
        /// frequency lookup and as the start date.
        /// </summary>
        private void SetSetingsByIntervalFrequency(string interval)
        {
            string[] elements = interval.Split(';');


            // Each frequency branch also resets baseDate to that frequency's standard default, and
            // the date parse below may override it.
            switch (CommonFunctions.GetFrequencyByInterval(elements[0]))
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


            // For "03/01/2019;06/30/2021", baseDate becomes 2019-03-01, endDate 2021-06-30 and
            // customEndDate true; for "03/01/2019;endDate" the second part does not parse, so
            // endDate becomes today and customEndDate false.
            if (CommonFunctions.TryParseHistoryDate(elements[0], out DateTime savedFrom))
            {
                baseDate = savedFrom;
                // A single parsed date with no second element leaves endDate and customEndDate as
                // they were.
                if (elements.Length >1)
                {
                    if(CommonFunctions.TryParseHistoryDate(elements[1], out DateTime savedTo))
                    {
                        endDate = savedTo;
                        customEndDate = true;
                    }
                    else
                    {
                        endDate = System.DateTime.Today;
                        customEndDate = false;
                    }
                }
            }
            else
            {
                endDate = System.DateTime.Today;
                customEndDate = false;

            }

        }
        /// <summary>
        /// Applies the settings from context.HistoryPeriod, which the custom branch of the history
        /// handler sets just before this call.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            SetSetingsByIntervalFrequency(context.HistoryPeriod);

        }

        /// <summary>
        /// Each history menu item carries its period key in Tag; a non-menu sender is ignored.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                DateTime now = DateTime.Now;
                DateTime fin = DateTime.Today;
                DateTime minDate = ConstantsHolder.standardMinimumDate;


                // For "custom", HistoryPeriod is written only after the dialog returns OK, so a
                // cancel keeps the previous period.
                if ((string)item.Tag != "custom")
                {
                    context.HistoryPeriod = (string)item.Tag;
                }
                // Presets also set MaximumOffset on the fourth custom axis. Shorter spans get
                // larger offsets: 26 for one year, 18 for two to five years, 15 for ten years and
                // 12 from fifteen years up.
                switch ((string)item.Tag)
                {
                    case "year1":
                        minDate = now.AddYears(-1);
                        topChart.Axes.Custom[3].MaximumOffset = 26;
                        break;
                    case "year2":
                        minDate = now.AddYears(-2);
                        topChart.Axes.Custom[3].MaximumOffset = 18;
                        break;
                    case "year3":
                        minDate = now.AddYears(-3);
                        topChart.Axes.Custom[3].MaximumOffset = 18;
                        break;
                    case "year5":
                        minDate = now.AddYears(-5);
                        topChart.Axes.Custom[3].MaximumOffset = 18;
                        break;
                    case "year10":
                        minDate = now.AddYears(-10);
                        topChart.Axes.Custom[3].MaximumOffset = 15;
                        break;
                    case "year15":
                        minDate = now.AddYears(-15);
                        topChart.Axes.Custom[3].MaximumOffset = 12;
                        break;
                    case "year20":
                        minDate = now.AddYears(-20);
                        topChart.Axes.Custom[3].MaximumOffset = 12;
                        break;
                    case "year25":
                        minDate = now.AddYears(-25);
                        topChart.Axes.Custom[3].MaximumOffset = 12;
                        break;
                    case "year30":
                        topChart.Axes.Custom[3].MaximumOffset = 12;
                        minDate = now.AddYears(-30);
                        break;
                    case "max":
                        minDate = ConstantsHolder.standardCustomMinimumDate;
                        topChart.Axes.Custom[3].MaximumOffset = 12;
                        break;
                    case "custom":
                        topChart.Axes.Custom[3].MaximumOffset = 12;
                        SetBaseDate frmSetFrequency = new SetBaseDate();
                        frmSetFrequency.frequency = frequency;
                        // The start picker opens at the leftmost X value on the bottom axis,
                        // converted from TeeChart's double date to a DateTime.
                        frmSetFrequency.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        frmSetFrequency.dateTimePickerFrom.MaxDate = maxDate;
                        frmSetFrequency.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                        frmSetFrequency.dateTimePickerTo.Value = endDate;
                        frmSetFrequency.dateTimePickerTo.MaxDate = System.DateTime.Today;
                        frmSetFrequency.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
                        // This runs after the picker defaults are set, so anything it writes to
                        // the pickers takes precedence over them.
                        CommonFunctions.RestoreCustomHistoryInterval(frmSetFrequency, context);

                        if (frmSetFrequency.ShowDialog() == DialogResult.OK)
                        {
                            minDate = frmSetFrequency.dateTimePickerFrom.Value.Date;
                            endDate = frmSetFrequency.dateTimePickerTo.Value.Date;
                            TimeSpan falta = fin - minDate;
                            // Dates use invariant MM/dd/yyyy. An end date before today is stored
                            // as given, e.g. "03/01/2019;06/30/2021". An end date of today is
                            // stored as "03/01/2019;endDate", which the check further down treats
                            // as open-ended.
                            context.HistoryPeriod = minDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + @";" + (DateTime.Compare(System.DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) : "endDate");
                            // The custom interval is also kept separately, so
                            // RestoreCustomHistoryInterval can offer it the next time the dialog
                            // opens.
                            context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
                            SetSetingsByDaysIntervalFrequency((int)falta.TotalDays);
                        }
                        else
                        {

                            // Cancel returns before the item is checked, the context saved or the
                            // chart redrawn; only the axis offset set above has changed.
                            return;
                        }


                        break;
                    default:
                        // Unrecognised or null tags fall back to "YEAR3". minDate clamps the day
                        // to the target month's length, e.g. Feb 29 2024 gives Feb 28 2021.
                        context.HistoryPeriod = "YEAR3";
                        minDate = new DateTime(DateTime.Now.Year - 3, DateTime.Now.Month, ((DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 3, DateTime.Now.Month)) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 3, DateTime.Now.Month)));
                        break;


                }
                // The order matters: frequency and dates are derived from the period, saved with
                // the context and pushed to other contexts. baseDate is then recomputed from the
                // menu and context, overriding the value SetSetingsByIntervalFrequency set.
                CheckItem(item);
                SetSetingsByIntervalFrequency(context.HistoryPeriod);
                context.HistoryFrequency = frequency;
                context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);

                baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);

                // Any period without an explicit second date, whether a preset or ";endDate", runs
                // up to today.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = System.DateTime.Today;
                    customEndDate = false;
                }

                DoDisplay();
                CorrectIndicatorsToolTips();

            }

        }

        /// <summary>
        /// Gives the owner's items radio-button behaviour. Every sibling is cast to
        /// ToolStripMenuItem, so a separator or other item type in the same owner would throw
        /// InvalidCastException.
        /// </summary>
        private static void CheckItem(ToolStripMenuItem item)
        {
            for (int i = 0; i < item.Owner.Items.Count; i++)
            {
                ((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;

            }
            item.Checked = true;
        }

        /// <summary>
        /// Returns the first checked item in the history drop-down, or null when none is checked.
        /// </summary>
        private ToolStripMenuItem FindHistoryCheckedItem()
        {
            ToolStripMenuItem result = null;
            for (int i = 0; i < historyToolStripMenuItem.DropDownItems.Count; i++)
            {
                if (((ToolStripMenuItem)historyToolStripMenuItem.DropDownItems[i]).Checked)
                {
                    result = (ToolStripMenuItem)historyToolStripMenuItem.DropDownItems[i];
                    break;

                }
            }
            return result;
        }

        /// <summary>
        /// Each of the three frequency setters stores the frequency and hides the left axis. Each
        /// checks exactly one frequency menu item, resets baseDate to that frequency's standard
        /// default and updates the chart's time increment.
        /// </summary>
        private void SetDailySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.daily;
            topChart.Axes.Left.Visible = false;
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = true;
            baseDate = ConstantsHolder.standardDailyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }
        private void SetWeeklySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.weekly;
            topChart.Axes.Left.Visible = false;
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = true;
            dailyToolStripMenuItem.Checked = false;
            baseDate = ConstantsHolder.standardWeeklyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }
        private void SetMonthlySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.monthly;
            topChart.Axes.Left.Visible = false;
            monthlyToolStripMenuItem.Checked = true;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = false;
            baseDate = ConstantsHolder.standardMonthlyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }
        #endregion
        #region cursor
        /// <summary>
        /// Mirrors a cursor move from another holder onto this chart.
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            // If this control started the cursor update, returning here stops the change from
            // looping back.
            if (itIsInitiatorOfUpdateCursor) return;
            // The handler is detached while XValue is set so the assignment does not raise Change
            // again; it is reattached at the end.
            cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
            cursorTool1.XValue = e.XValue;
            double yValue = double.NaN;
            // Y is placed at the middle of the visible vertical axis, with the left axis checked
            // first; if neither axis is visible, YValue is left as it was.
            if (topChart.Axes.Left.Visible)
                yValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
            else if (topChart.Axes.Right.Visible)
                yValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
            if (!double.IsNaN(yValue))
                cursorTool1.YValue = yValue;
            cursorTool1.Invalidate();
            // The pixel position is computed from the value so the handler sees the same x it
            // would get from a user drag.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            cursorTool1_Change(sender, e);

            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);

        }
        #endregion
        #region data
        /// <summary>
        /// Sets the display data.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            // The flag is inverted before the toggle runs, so the toggle flips it back to value:
            // true sets it to false, and the toggle then shows the data. A null sender keeps the
            // toggle from echoing to customHolder.
            if (itIsInitiatorOfUpdateDataIsDisplayed) return;
            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);

        }

        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            // Hiding data rebuilds titles, the top view and legend widths; showing it keeps the
            // cursor inside the chart rectangle.
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                InitTitles();
                correctTopView("tkrFakeCell");
                SetLegendsWidth();

            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
                cursorTool1.UseChartRect = true;

            }
            cursorTool1.Active = dataIsDisplayed;
            // The global setting follows the local state, so it can be read after each toggle.
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;
            // Only menu clicks are passed on; the flag is cleared in finally so an exception
            // cannot leave SetDisplayData permanently ignoring calls.
            if (customHolder!=null && sender is ToolStripMenuItem)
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
        #endregion

    }
}
