/*
 * Drives a price chart holder's history-period menu, frequency menu, data-display toggle, cursor
 * readout and overlay/indicator panel, and mirrors history, cursor and display changes to the
 * linked customHolder. A history item's Tag picks a start date, which is written with the
 * frequency into context, saved, pushed through mainForm.executeManager and then drawn by
 * DoDisplay. Cursor moves write the value and date of the nearest point into series titles, then
 * forward the move to customHolder. Each forwarding call sets an itIsInitiatorOf... flag inside
 * try/finally. CursorChange and SetDisplayData return at once while their flag is set, so a change
 * echoed back by the peer is dropped.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Steema.TeeChart;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.OLE;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using DorteRo;
using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Linq;

using System.DirectoryServices;



namespace DorteRo.PriceActions.Technical
{
    public partial class NewLegacyHolder : DorteRo.BaseControls.BaseHolderControl
    {
        #region HistoryPanel
        /// <summary>
        /// Handles every history-period menu item; the clicked item's Tag selects the period. The
        /// result sets baseDate, and possibly endDate, then redraws and notifies the peer holder.
        /// Senders that are not ToolStripMenuItem do nothing.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            // Captured once. The relative periods subtract from this moment, so they keep the
            // current time of day. The to-date periods build midnight dates from its year and
            // month.
            System.DateTime now = System.DateTime.Now;
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {

                DateTime intervalStop;
                DateTime intervalStart;
                // intervalStop is read only by the custom branch, to measure the chosen interval's
                // length.
                intervalStop = DateTime.Today;
                intervalStart = ConstantsHolder.standardMinimumDate;
                // A custom period is stored only after the dialog returns OK, so cancelling leaves
                // the previously stored period intact.
                if ((string)item.Tag != "custom")
                {
                    context.HistoryPeriod = (string)item.Tag;
                }
                // Tags are matched case-sensitively in lowercase; any other Tag falls to the
                // default branch.
                switch ((string)item.Tag)
                {
                    case "mtd":
                        // Month-to-date starts at the first of the month and is then moved back to
                        // the weekday before it, giving a baseline point from the prior month.
                        intervalStart = new DateTime(now.Year, now.Month, 1);
                        intervalStart = MoveToLastWorkMonthDay(intervalStart);
                        break;
                    case "qtd":
                        // Holds the month number, not a quarter; the ranges below map it to the
                        // quarter's first month. For example, month 5 gives the first of April,
                        // which the call after the chain then moves to the last weekday of March.
                        int now_quarter = now.Month;
                        if (now_quarter >= 1 && now_quarter <= 3)
                        {
                            intervalStart = new DateTime(now.Year, 1, 1);
                        }
                        else if (now_quarter >= 4 && now_quarter <= 6)
                        {
                            intervalStart = new DateTime(now.Year, 4, 1);
                        }
                        else if (now_quarter >= 7 && now_quarter <= 9)
                        {
                            intervalStart = new DateTime(now.Year, 7, 1);
                        }
                        else if (now_quarter >= 10 && now_quarter <= 12)
                        {
                            intervalStart = new DateTime(now.Year, 10, 1);
                        }
                        // A month from 1 to 12 always matches one range, so intervalStart is
                        // always replaced before this call.
                        intervalStart = MoveToLastWorkMonthDay(intervalStart);
                        break;
                    case "ytd":
                        intervalStart = new DateTime(now.Year, 1, 1);
                        intervalStart = MoveToLastWorkMonthDay(intervalStart);
                        break;
                    case "month1":
                        // AddMonths clamps the day when needed: from the 31st, one month back into
                        // a 30-day month lands on the 30th.
                        intervalStart = now.AddMonths(-1);
                        break;
                    case "month3":
                        intervalStart = now.AddMonths(-3);
                        break;
                    case "month6":
                        intervalStart = now.AddMonths(-6);
                        break;
                    case "year1":
                        intervalStart = now.AddYears(-1);
                        break;
                    case "year2":
                        intervalStart = now.AddYears(-2);
                        break;
                    case "year3":
                        intervalStart = now.AddYears(-3);
                        break;
                    case "year5":
                        intervalStart = now.AddYears(-5);
                        break;
                    case "year10":
                        intervalStart = now.AddYears(-10);
                        break;
                    case "year15":
                        intervalStart = now.AddYears(-15);
                        break;
                    case "year20":
                        intervalStart = now.AddYears(-20);
                        break;
                    case "year25":
                        intervalStart = now.AddYears(-25);
                        break;
                    case "year30":
                        intervalStart = now.AddYears(-30);
                        break;
                    case "max":
                        // "max" uses the same floor that the custom dialog enforces as its minimum
                        // From date.
                        intervalStart = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case "custom":

                        // The custom dialog is prefilled from the chart's current state before it
                        // is shown.
                        SetBaseDate setBaseDate = new SetBaseDate();

                        setBaseDate.frequency = frequency;
                        // From starts at the leftmost X value of the bottom axis, converted from
                        // TeeChart's double to a DateTime. To starts at the current endDate.
                        setBaseDate.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
                        setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                        setBaseDate.dateTimePickerTo.Value = endDate;
                        setBaseDate.dateTimePickerTo.MaxDate = System.DateTime.Today;
                        // The To picker cannot go earlier than one month after the minimum start,
                        // which keeps room for at least a month of data.
                        setBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
                        // Runs after the defaults above, so anything it writes to the dialog
                        // replaces them.
                        CommonFunctions.RestoreCustomHistoryInterval(setBaseDate, context);
                        if (setBaseDate.ShowDialog() == DialogResult.OK)
                        {
                            // Date drops the time part, so custom periods start at midnight.
                            intervalStart = setBaseDate.dateTimePickerFrom.Value.Date;
                            endDate = setBaseDate.dateTimePickerTo.Value.Date;
                            // Measured from the chosen start to today, not to the chosen end. A
                            // start 90 days ago with an end 30 days ago still gives 90 days.
                            TimeSpan dt = intervalStop - intervalStart;

                            // Stored as "start;end" in invariant MM/dd/yyyy. When the chosen end
                            // is today or later, the end becomes the literal "endDate", which the
                            // check after the switch treats as "up to today".
                            context.HistoryPeriod = intervalStart.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + ((DateTime.Compare(System.DateTime.Today, endDate) > 0) ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
                            // The custom string is also kept separately, so the dialog can be
                            // restored from it later.
                            context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
                            // The interval length in days is passed on to choose frequency
                            // settings for the custom range.
                            SetSetingsByDaysIntervalFrequency((int)dt.TotalDays); 
                        }
                        else return;
                        break;
                    default:
                        // Replaces the unknown Tag that was already written above with a ten-year
                        // period.
                        context.HistoryPeriod = "YEAR10";
                        // Ten years back from today, with the day clamped to that month's length.
                        // A 29 February today becomes 28 February ten years earlier, since that
                        // year is not a leap year.
                        intervalStart = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, (DateTime.Now.Day <= System.DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month)) ? DateTime.Now.Day : System.DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }
                // Only now, after the custom dialog was accepted or skipped, does the clicked item
                // become the checked one.
                CheckItem(item);
                SetSetingsByIntervalFrequency(context.HistoryPeriod);
                // Frequency is written after SetSetingsByIntervalFrequency, so the stored value
                // reflects any change that call made to frequency.
                context.HistoryFrequency = frequency;
                context.Save();
                // The saved context is pushed to the other contexts before the chart redraws.
                mainForm.executeManager.UpdateAllContextByCurrent(context);
                // The computed start becomes baseDate, the first date DoDisplay uses.
                baseDate = intervalStart;
                // endDate stays at the chosen custom end only for "start;date" periods. Preset
                // periods and "start;endDate" both run up to today.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = System.DateTime.Today;
                }

                DoDisplay();
                // Leaves a wider empty margin at the right of the bottom axis when line captions
                // are shown (50 instead of 20).
                topChart.Axes.Bottom.MaximumOffset = (!AdditionalServices.Default.ShowLineCaptions) ? 20 : 50;
                CorrectIndicatorsToolTips();
                // Only a linked peer holder is told of the new interval.
                if (customHolder != null)
                {
                    try
                    {
                        // The flag stays true only while the peer updates. The finally block
                        // clears it even if UpdateHistoryInterval throws.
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
        /// Returns the last Saturday-free, Sunday-free day strictly before minTime. It steps back
        /// one day, then jumps over a weekend. If the first of a month is a Sunday, the day before
        /// is a Saturday, and one more day back gives the Friday. If the day before is a Sunday,
        /// two more days back also reach the Friday.
        /// </summary>
        private static DateTime MoveToLastWorkMonthDay(DateTime minTime)
        {
            minTime = minTime.AddDays(-1);
            if (minTime.DayOfWeek == DayOfWeek.Sunday)
            {
                minTime = minTime.AddDays(-2);
            }
            else if (minTime.DayOfWeek == DayOfWeek.Saturday)
            {
                minTime = minTime.AddDays(-1);
            }
            return minTime;
        }

        /// <summary>
        /// Makes item the only checked entry among its owner's items. Every entry in the owner is
        /// cast to ToolStripMenuItem, so the owner is expected to hold only menu items; a separator
        /// there would throw InvalidCastException.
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
        /// Switching frequency first resets zoom on all holders and the magnify direction, and
        /// checks the default zoom item. It then applies the daily settings, enables the zoom items
        /// and redraws.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {

            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, this.topChart);
            // Unchecks all siblings of the default zoom item, so a previously selected zoom level
            // is no longer marked.
            CheckItem(this.defaultToolStripMenuItem);

            SetDailySetings();

            // Called after frequency is set, so InitZoomButtons sees the new frequency.
            InitZoomButtons(true);
            DoDisplay();
        }
        /// <summary>
        /// Sets the daily frequency and keeps the three frequency menu items mutually exclusive. It
        /// also resets baseDate to the standard daily start, replacing any start chosen from the
        /// history menu.
        /// </summary>
        private void SetDailySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.daily;
            this.topChart.Axes.Left.Visible = true;
            this.monthlyToolStripMenuItem.Checked = false;
            this.weellyToolStripMenuItem.Checked = false;
            this.dailyToolStripMenuItem.Checked = true;
            this.baseDate = ConstantsHolder.standardDailyBaseDate;
            // The bottom axis time increment follows the new frequency value set above.
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }

        /// <summary>
        /// Same sequence as the daily handler, but it applies the weekly settings.
        /// </summary>
        public void weellyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, this.topChart);
            CheckItem(this.defaultToolStripMenuItem);

            SetWeeklySetings();

            InitZoomButtons(true);
            DoDisplay();
        }

        /// <summary>
        /// The weekly counterpart of SetDailySetings, with its own standard base date.
        /// </summary>
        private void SetWeeklySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.weekly;
            this.topChart.Axes.Left.Visible = true;
            this.monthlyToolStripMenuItem.Checked = false;
            this.weellyToolStripMenuItem.Checked = true;
            this.dailyToolStripMenuItem.Checked = false;
            this.baseDate = ConstantsHolder.standardWeeklyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }

        /// <summary>
        /// Same sequence as the daily handler, but it applies the monthly settings.
        /// </summary>
        public void monthlyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, this.topChart);
            CheckItem(this.defaultToolStripMenuItem);

            SetMonthlySetings();

            InitZoomButtons(true);
            DoDisplay();
        }

        /// <summary>
        /// The monthly counterpart of SetDailySetings, with its own standard base date.
        /// </summary>
        private void SetMonthlySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.monthly;
            this.topChart.Axes.Left.Visible = true;
            this.monthlyToolStripMenuItem.Checked = true;
            this.weellyToolStripMenuItem.Checked = false;
            this.dailyToolStripMenuItem.Checked = false;
            this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }

        /// <summary>
        /// Enables or disables the Zoom in/Zoom out/Zoom Default items,
        /// depending on frequency.
        /// </summary>
        /// <param name="enable">false disables the zoom items</param>
        private void InitZoomButtons(bool enable)
        {
            // Intraday frequency disables the zoom items even when enable is true.
            if (!enable || frequency == KeyStatsCommonRequest.Frequency.intraDay)
            {
                this.zoomInToolStripMenuItem.Enabled = false;
                this.zoomOutToolStripMenuItem.Enabled = false;
                this.zoomDefaultToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.zoomInToolStripMenuItem.Enabled = true;
                this.zoomOutToolStripMenuItem.Enabled = true;
                this.zoomDefaultToolStripMenuItem.Enabled = true;
            }
        }
        #endregion
        #region CursorValues
        /// <summary>
        /// Receives a cursor move from the peer holder and replays it on this chart's cursor
        /// without sending it back.
        /// </summary>
        public override void CursorChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {

            // Set while this holder is forwarding its own move, so the peer's echo ends here.
            if (itIsInitiatorOfUpdateCursor) return;
            // Unhooked so that setting XValue and YValue does not raise Change; the handler is
            // called directly below instead.
            cursorTool1.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
            cursorTool1.XValue = e.XValue;
            double yValue = double.NaN;
            if (this.topChart.Axes.Left.Visible)
            {
                // Places the horizontal cursor line at the middle of the visible vertical axis.
                // For example, minimum 10 and maximum 30 give 20.
                yValue = this.topChart.Axes.Left.Minimum + (this.topChart.Axes.Left.Maximum - this.topChart.Axes.Left.Minimum) / 2.0;
            }
            else if (this.topChart.Axes.Right.Visible)
            {
                yValue = this.topChart.Axes.Right.Minimum + (this.topChart.Axes.Right.Maximum - this.topChart.Axes.Right.Minimum) / 2.0;
            }
            // With both vertical axes hidden, yValue stays NaN and the cursor keeps its previous
            // YValue.
            if (!double.IsNaN(yValue))
            {
                cursorTool1.YValue = yValue;

            }


            this.cursorTool1.Invalidate();
            // The peer's pixel x belongs to its own chart, so it is recomputed from the X value
            // for this chart's bottom axis.
            e.x = this.topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            // The peer passes a null sender, which is not a CursorTool, so the handler updates
            // titles but does not forward the move back.
            cursorTool1_Change(sender, e);

            // Rehooked at the end, so later user moves on this chart reach the handler again.
            cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
        }
        #endregion

        /// <summary>
        /// Sets the data display to value by inverting the flag and then running the toggle. For
        /// example, value true sets the flag to false, and the toggle turns it back to true.
        /// </summary>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed) return;
            this.dataIsDisplayed = !value;
            // The null sender is not a ToolStripMenuItem, so the toggle does not call the peer
            // back.
            displayDataToolStripMenuItem_Clicked(null, null);
        }

        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {

            // Hiding restores the default series titles, resets the top view and legend widths,
            // which undoes the values written by the cursor handler.
            if (this.dataIsDisplayed)
            {
                this.displayDataToolStripMenuItem.Text = "Display Data";
                this.dataIsDisplayed = false;
                InitTitles();
                this.correctTopView("tkrFakeCell");
                this.SetLegendsWidth();

            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                this.dataIsDisplayed = true;
            }
            // The cursor tool is active only while data is shown. The choice is also stored in the
            // shared AdditionalServices setting.
            this.cursorTool1.Active = this.dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = this.dataIsDisplayed;
            // Only a real menu click is passed on to the peer. Calls from SetDisplayData, whose
            // sender is null, stop here.
            if (customHolder == null || !(sender is System.Windows.Forms.ToolStripMenuItem)) return;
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

        #region DoCursorTool
        /// <summary>
        /// Writes the value and date of the series points nearest the cursor into series titles,
        /// which appear in the legend. It runs only while data is displayed. Moves that came from
        /// the cursor tool are also forwarded to the peer holder.
        /// </summary>
        private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {

            if (this.dataIsDisplayed)
            {
                int index = -1;
                // Defaults used when no nearest point is found, so the titles fall back to plain
                // "Price" and "Volume".
                string actualTitleCandles = "Price";
                string actualTitleLine = "Volume";
                // line1 is the reference for the price value in every price style; the text is
                // applied to the active price series at the end.
                index = CommonFunctions.NearestPoint(line1, e.x, e.y);
                DateTime dt;
                if (index > -1)
                {
                    // Daily, weekly and monthly points show the date. Intraday points show the
                    // time of day instead.
                    if (frequency != KeyStatsCommonRequest.Frequency.intraDay)
                    {
                        dt = System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[index]));
                        actualTitleCandles = "Price: " + FormatValueByState(line1.ValueMarkText(index)) + "  " + dt.ToString("MM/dd/yy");
                    }
                    else
                    {
                        dt = Steema.TeeChart.Utils.DateTime(line1.XValues[index]);
                        actualTitleCandles = "Price: " + line1.ValueMarkText(index) + " on " + dt.ToString("h:mm tt");
                    }
                }
                // The volume title is set here directly, and only when the volume series is active
                // and a point is found.
                if (this.volume1.Active)
                {
                    index = CommonFunctions.NearestPoint(volume1, e.x, e.y);
                    if (index > -1)
                    {
                        dt = System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(volume1.XValues[index]));
                        actualTitleLine = "Volume: " + FormatValueByState(volume1.ValueMarkText(index)) + "  " + dt.ToString("MM/dd/yy");
                        this.volume1.Title = actualTitleLine;
                    }
                }
                // keyFirstPart selects which extra lines get titles. Other keys leave line2 to
                // line6 untouched.
                switch (keyFirstPart)
                {
                    case "T_Other_Beta_Coefficient":
                        if (line2.Active)
                        {
                            index = CommonFunctions.NearestPoint(line2, e.x, e.y);
                            if (index > -1)
                            {
                                line2.Title = String.Format("Beta: {0}", line2.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line2.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        break;
                    case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
                        if (line5.Active)
                        {
                            index = CommonFunctions.NearestPoint(line5, e.x, e.y);
                            if (index > -1)
                            {
                                // Names the rolling line after mainInitStateKey. An unmatched key
                                // keeps the "EPS F12M" default.
                                string nameOfLine = "EPS F12M";
                                switch (mainInitStateKey)
                                {
                                    case "EPS":
                                        nameOfLine = "EPS F12M";
                                        break;
                                    case "Revenue":
                                        nameOfLine = "Revenue F12M";
                                        break;
                                    case "EBIT":
                                        nameOfLine = "EBIT F12M";
                                        break;
                                    case "EBITDA":
                                        nameOfLine = "EBITDA F12M";
                                        break;
                                    case "EBITDAMargin":
                                        nameOfLine = "EBITDA Margin F12M";
                                        break;
                                    case "PreTaxIncome":
                                        nameOfLine = "Pre Tax Income F12M";
                                        break;
                                    case "CashFlowPerShare":
                                        nameOfLine = "Cash Flow PS F12M";
                                        break;
                                }
                                line5.Title = string.Format(nameOfLine + ": {0}", line5.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line5.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        break;
                    case "T_EPS_Growth_EPS_Estimate":
                        if (line2.Active)
                        {
                            index = CommonFunctions.NearestPoint(line2, e.x, e.y);
                            if (index > -1)
                            {
                                // Year labels have any "[C]" marker removed before they are used
                                // as title prefixes. line2 to line5 take yyyyP1, yyyy, yyyyM1 and
                                // yyyyM2 in that order.
                                line2.Title = string.Format(yyyyP1.Replace("[C]", "") + ": {0}", line2.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line2.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        if (line3.Active)
                        {
                            index = CommonFunctions.NearestPoint(line3, e.x, e.y);
                            if (index > -1)
                            {
                                line3.Title = string.Format(yyyy.Replace("[C]", "") + ": {0}", line3.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line3.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        if (line4.Active)
                        {
                            index = CommonFunctions.NearestPoint(line4, e.x, e.y);
                            if (index > -1)
                            {
                                line4.Title = string.Format(yyyyM1.Replace("[C]", "") + ": {0}", line4.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line4.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        if (line5.Active)
                        {
                            index = CommonFunctions.NearestPoint(line5, e.x, e.y);
                            if (index > -1)
                            {
                                line5.Title = string.Format(yyyyM2.Replace("[C]", "") + ": {0}", line5.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line5.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        if (line6.Active)
                        {
                            index = CommonFunctions.NearestPoint(line6, e.x, e.y);
                            if (index > -1)
                            {
                                line6.Title = string.Format("Lowest: {0}", line6.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line6.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        break;
                    case "TargetPrice":
                        if (line4.Active)
                        {
                            index = CommonFunctions.NearestPoint(line4, e.x, e.y);
                            if (index > -1)
                            {
                                line4.Title = string.Format("Consensus: {0}", line4.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line4.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        if (line5.Active)
                        {
                            index = CommonFunctions.NearestPoint(line5, e.x, e.y);
                            if (index > -1)
                            {
                                line5.Title = string.Format("Highest: {0}", line5.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line5.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        if (line6.Active)
                        {
                            index = CommonFunctions.NearestPoint(line6, e.x, e.y);
                            if (index > -1)
                            {
                                line6.Title = string.Format("Lowest: {0}", line6.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line6.XValues[index])).ToString("MM/dd/yy");
                            }
                        }
                        break;
                }
                // The price text goes to whichever series draws price in the current style.
                // Intraday always uses line1, whatever the style.
                if (frequency != KeyStatsCommonRequest.Frequency.intraDay)
                {
                    switch (this.priceTypeState)
                    {
                        case ContextBase.PricePresentAs.prcCandlesticks:
                            this.candle2.Title = actualTitleCandles;
                            break;
                        case ContextBase.PricePresentAs.prcOHLCBars:
                            this.candle1.Title = actualTitleCandles;
                            break;
                        case ContextBase.PricePresentAs.prcLine:
                            this.line1.Title = actualTitleCandles;
                            break;
                    }
                }
                else
                {
                    this.line1.Title = actualTitleCandles;
                }

                // Only moves raised by the cursor tool itself are forwarded. Replayed moves from
                // CursorChange carry another sender and stop here.
                if (customHolder == null || !(sender is Steema.TeeChart.Tools.CursorTool)) return;

                // Legends are resized only for this holder's own moves, after all titles have been
                // updated.
                SetLegendsWidth();

                try
                {
                    // The flag makes the peer's echoed CursorChange return at once. The finally
                    // block clears it even on error.
                    itIsInitiatorOfUpdateCursor = true;
                    customHolder.CursorChange(null, e);
                }
                finally
                {
                    itIsInitiatorOfUpdateCursor = false;
                }

            }
        }
        /// <summary>
        /// Returns the index of the X value nearest xvalue, assuming XValues is sorted ascending.
        /// With values 10, 20, 30: 14 gives 0, 16 gives 1, 15 gives 0 (a tie goes to the lower
        /// point), 5 gives 0, 40 gives 2, and an empty list gives -1.
        /// </summary>
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue)
        {
            int indx = -1;
            int i;
            for (i = 0; i < XValues.Count; i++)
            {
                if (xvalue <= XValues[i])
                {
                    // A value at or before the first point maps to index 0.
                    if (i == 0)
                    {
                        indx = i;
                        break;
                    }
                    // Compares against the midpoint between the first value not below xvalue and
                    // the value before it.
                    double d = XValues[i] - XValues[i - 1];
                    if (xvalue <= XValues[i - 1] + d / 2.0)
                    {
                        indx = i - 1;
                        break;
                    }
                    else
                    {
                        indx = i;
                        break;
                    }
                }
            }
            // No value reached xvalue, so it lies past the last point, which is taken as nearest.
            if (indx == -1 && XValues.Count > 0) indx = XValues.Count - 1;
            return indx;
        }
        #endregion

        /// <summary>
        /// Returns value unchanged, so price and volume text appear exactly as ValueMarkText
        /// produced them.
        /// </summary>
        private string FormatValueByState(string value)
        {
            return value;
        }
        #region Generic Overlay and Indicators Methods
        /// <summary>
        /// Reads the panel's combo boxes into the price-style, overlay and indicator states, then
        /// rebuilds and saves the view. The switch cases rely on each combo's item order.
        /// </summary>
        private void updateButton_Click(object sender, System.EventArgs e)
        {
            int i = priceTypeCB.SelectedIndex;
            // An out-of-range index, including -1 when nothing is selected, gives a line price
            // style. The overlay and indicator switches fall back to none the same way.
            switch (i)
            {
                case 0:
                    priceTypeState = ContextBase.PricePresentAs.prcCandlesticks;
                    break;
                case 1:
                    priceTypeState = ContextBase.PricePresentAs.prcOHLCBars;
                    break;
                case 2:
                    priceTypeState = ContextBase.PricePresentAs.prcLine;
                    break;
                default:
                    priceTypeState = ContextBase.PricePresentAs.prcLine;
                    break;
            }
            int j = firstOverlayCB.SelectedIndex;
            switch (j)
            {
                case 0:
                    firstOverlayState = ContextBase.OverlayType.ovNone;
                    break;
                case 1:
                    firstOverlayState = ContextBase.OverlayType.ovSMA;
                    break;
                case 2:
                    firstOverlayState = ContextBase.OverlayType.ovEMA;
                    break;
                case 3:
                    firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                    break;
                case 4:
                    firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                    break;
                case 5:
                    firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                    break;
                case 6:
                    firstOverlayState = ContextBase.OverlayType.ovSAR;
                    break;
                default:
                    firstOverlayState = ContextBase.OverlayType.ovNone;
                    break;
            }
            int k = secondOverlayCB.SelectedIndex;
            switch (k)
            {
                case 0:
                    secondOverlayState = ContextBase.OverlayType.ovNone;
                    break;
                case 1:
                    secondOverlayState = ContextBase.OverlayType.ovSMA;
                    break;
                case 2:
                    secondOverlayState = ContextBase.OverlayType.ovEMA;
                    break;
                case 3:
                    secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
                    break;
                case 4:
                    secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                    break;
                case 5:
                    secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                    break;
                case 6:
                    secondOverlayState = ContextBase.OverlayType.ovSAR;
                    break;
                default:
                    secondOverlayState = ContextBase.OverlayType.ovNone;
                    break;
            }
            int l = firstIndCB.SelectedIndex;
            switch (l)
            {
                case 0:
                    firstIndState = ContextBase.IndicatorType.indNone;
                    break;
                case 1:
                    firstIndState = ContextBase.IndicatorType.indRSI;
                    break;
                case 2:
                    firstIndState = ContextBase.IndicatorType.indMACD;
                    break;
                case 3:
                    firstIndState = ContextBase.IndicatorType.indPPO;
                    break;
                case 4:
                    firstIndState = ContextBase.IndicatorType.indCCI;
                    break;
                case 5:
                    firstIndState = ContextBase.IndicatorType.indROC;
                    break;
                case 6:
                    firstIndState = ContextBase.IndicatorType.indULTOSC;
                    break;
                case 7:
                    firstIndState = ContextBase.IndicatorType.indTRIX;
                    break;
                case 8:
                    firstIndState = ContextBase.IndicatorType.indSTOCHF;
                    break;
                case 9:
                    firstIndState = ContextBase.IndicatorType.indAROON;
                    break;
                case 10:
                    firstIndState = ContextBase.IndicatorType.indAROONOSC;
                    break;
                case 11:
                    firstIndState = ContextBase.IndicatorType.indWilliamsR;
                    break;
                case 12:
                    firstIndState = ContextBase.IndicatorType.indPMI;
                    break;
                default:
                    firstIndState = ContextBase.IndicatorType.indNone;
                    break;
            }
            int m = secondIndCB.SelectedIndex;
            switch (m)
            {
                case 0:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    break;
                case 1:
                    secondIndState = ContextBase.IndicatorType.indRSI;
                    break;
                case 2:
                    secondIndState = ContextBase.IndicatorType.indMACD;
                    break;
                case 3:
                    secondIndState = ContextBase.IndicatorType.indPPO;
                    break;
                case 4:
                    secondIndState = ContextBase.IndicatorType.indCCI;
                    break;
                case 5:
                    secondIndState = ContextBase.IndicatorType.indROC;
                    break;
                case 6:
                    secondIndState = ContextBase.IndicatorType.indULTOSC;
                    break;
                case 7:
                    secondIndState = ContextBase.IndicatorType.indTRIX;
                    break;
                case 8:
                    secondIndState = ContextBase.IndicatorType.indSTOCHF;
                    break;
                case 9:
                    secondIndState = ContextBase.IndicatorType.indAROON;
                    break;
                case 10:
                    secondIndState = ContextBase.IndicatorType.indAROONOSC;
                    break;
                case 11:
                    secondIndState = ContextBase.IndicatorType.indWilliamsR;
                    break;
                case 12:
                    secondIndState = ContextBase.IndicatorType.indPMI;
                    break;
                default:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    break;
            }
            // The view is rebuilt from the new states before it is saved, so the saved file
            // matches what is shown.
            correctTop();
            SaveToFileCurrentViewState();
            // Only a holder inside a custom view that is in full screen asks that view to redo its
            // zoom layout.
            if (whoI == BaseHolderControl.whoIam.partOfCustomView || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
            {
                if (viewState == BaseHolderControl.ViewState.isFullScreen)
                {

                    // customHolder is copied to a local and checked for null before DoZoom and the
                    // toolbar caption update.
                    CustomViewHolderControl customViewHolderControl = customHolder;
                    if (customViewHolderControl != null)
                    {
                        customViewHolderControl.DoZoom(this);
                        CorrectButtonsCaptionsOnToolBar();
                    }
                }
            }
            // The controls panel is hidden after every update, whether or not the custom view was
            // notified.
            this.panelControls.Visible = false;
        }


        #endregion
    }
}
