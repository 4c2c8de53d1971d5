/*
 * Lets a user choose an attribution date range over an account's snapshot history and hands the
 * chosen snapshot dates back to the host. Init takes a list of date strings, or a single "Model"
 * or "Manual" marker, and sorts them into lists per frequency and per standard period.
 * InitChartsByFrequency plots one of those lists as points1, with line1 as a monthly filler and
 * line2 as a day-by-day track across both. Two vertical cursors snapped to line2, the start and
 * end pickers and the pop-up month calendars are kept in step by CursorStartChange,
 * CursorEndChange and the picker ValueChanged handlers. The flags startDateSet,
 * fromStartDateCursor and fromEndDateCursor stop those updates from feeding back into each other,
 * and GetSettings reads the result back.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace ZBaseWrapper.CommonParts.HistoryTime
{
    public partial class AccountHistory : UserControl
    {
        /// <summary>
        /// When true, GetSettings returns the history dates lying between the first and last
        /// selected snapshots, not only the plotted points; the host sets it before calling
        /// GetSettings.
        /// </summary>
        public bool returnInternalDatesAlso = false;
        /// <summary>
        /// When true, Init puts the last weekday before today at the front of the history if it is
        /// missing, so the latest close can be picked even without a stored snapshot.
        /// </summary>
        public bool setUpLastCloseDay = false;
        /// <summary>
        /// Set by Init when it inserted that extra date; SetColorOnTheVirtualPoint paints the
        /// matching point only while this is true.
        /// </summary>
        private bool lastCloseDayWasAdded = false;
        /// <summary>
        /// The yyyy-MM-dd text Init inserted, or null; compared with the last plotted point to find
        /// the point to colour.
        /// </summary>
        private string addedDate = null;

        /// <summary>
        /// True until Init finishes. While it is set, both combo SelectedIndexChanged handlers do
        /// nothing and GetSettings returns false, so the combo values Init assigns do not trigger
        /// early chart rebuilds.
        /// </summary>
        private bool initTime = true;

        /// <summary>
        /// Lower bound for daily data. Init's history loop stops at the first valid date older than
        /// this, and the synthetic daily series built for a Model or Manual snapshot stop here.
        /// </summary>
        private DateTime mixDaily = new DateTime(2009, 12, 30);
        /// <summary>
        /// Lower bound for the synthetic month-end, quarter-end and year-end series built for a
        /// Model or Manual snapshot.
        /// </summary>
        private DateTime mixMonthly = new DateTime(2009, 12, 31);

        /// <summary>
        /// Copy of the history last given to Init, kept in the caller's order. The loop in Init and
        /// the backward walk in GetSettings both stop early on date order, so newest-first input is
        /// expected.
        /// </summary>
        public StringCollection timeHistory = new StringCollection();
        /// <summary>
        /// Whether DAILY is one of the frequency combo items; see IncludeDailyFrequency.
        /// </summary>
        private bool includeDailyFrequency = true;
        /// <summary>
        /// Frequency, sub-frequency, report date and start date from the last Init call. The two
        /// date strings are parsed in Init to place the cursors, and FREE or CUSTOM sub-frequencies
        /// are stored as USER DEFINED.
        /// </summary>
        private string attributionFrequency = "DAILY";
        private string attributionSubFrequency = "USER DEFINED";
        private string attributionReportDate = "2014-02-28";
        private string attributionStartDate = "2013-01-01";

        /// <summary>
        /// Set while CursorStartChange or CursorEndChange runs, so the picker ValueChanged handlers
        /// raised by UpdateDates only refresh the calendars and do not move the cursors again.
        /// </summary>
        private bool fromStartDateCursor = false;
        private bool fromEndDateCursor = false;
        /// <summary>
        /// Set by SetFixedPeriodToD when a standard period locks the range. topChart_Click ignores
        /// clicks while it is set, and it is cleared only when the sub-frequency changes.
        /// </summary>
        private bool fixedTimePiriod = false;

        /// <summary>
        /// Backs OnlyPresentedHistory; when returnInternalDatesAlso is set it decides whether
        /// GetSettings lists plotted points or raw history dates.
        /// </summary>
        private bool returnOnlyPresentedFromSelectedInterval = false;

        /// <summary>
        /// Guard set while the code itself writes picker values. The picker ValueChanged handlers
        /// and SetFixedPeriodToD return at once while it is set, which stops them calling each
        /// other in a loop.
        /// </summary>
        private bool startDateSet = false;
        /// <summary>
        /// Last mouse position in chart client coordinates, written on MouseMove and turned into an
        /// X axis value by the click and hover handlers.
        /// </summary>
        private Point locationOfMouseInChart;

        /// <summary>
        /// One list per bucket, keyed and valued by the snapshot text. dailyList holds every
        /// history entry down to mixDaily; the period lists hold dates inside each standard period
        /// measured from today. SortedList orders keys as strings, so yyyy-MM-dd keys come out in
        /// date order.
        /// </summary>
        private SortedList<string, string> dailyList = new SortedList<string, string>();
        private SortedList<string, string> dtdList = new SortedList<string, string>();
        private SortedList<string, string> wtdList = new SortedList<string, string>();
        private SortedList<string, string> mtdList = new SortedList<string, string>();
        private SortedList<string, string> qtdList = new SortedList<string, string>();
        private SortedList<string, string> ytdList = new SortedList<string, string>();
        private SortedList<string, string> week1List = new SortedList<string, string>();
        private SortedList<string, string> months1List = new SortedList<string, string>();
        private SortedList<string, string> months3List = new SortedList<string, string>();
        private SortedList<string, string> months6List = new SortedList<string, string>();
        private SortedList<string, string> months9List = new SortedList<string, string>();
        private SortedList<string, string> years1List = new SortedList<string, string>();
        private SortedList<string, string> years2List = new SortedList<string, string>();
        private SortedList<string, string> years3List = new SortedList<string, string>();
        private SortedList<string, string> lastCompletedQTRList = new SortedList<string, string>();
        private SortedList<string, string> lastCompletedQTRminus1List = new SortedList<string, string>();
        private SortedList<string, string> lastCompletedQTRminus2List = new SortedList<string, string>();
        private SortedList<string, string> lastCompletedQTRminus3List = new SortedList<string, string>();
        private SortedList<string, string> lastCompletedMonthList = new SortedList<string, string>();
        private SortedList<string, string> lastCompletedYearList = new SortedList<string, string>();
        /// <summary>
        /// Keyed by yyyyMM, by year plus "Q1" to "Q4", and by yyyy. Each key keeps the first date
        /// met for it, which with newest-first history is the latest snapshot of that month,
        /// quarter or year.
        /// </summary>
        private SortedList<string, string> monthlyList = new SortedList<string, string>();
        private SortedList<string, string> quoterlyList = new SortedList<string, string>();
        private SortedList<string, string> yearlyList = new SortedList<string, string>();

        /// <summary>
        /// First month of today's calendar quarter (1, 4, 7 or 10), set in Init. It drives QTD and
        /// the four Last Completed QTR periods.
        /// </summary>
        private int firstQuoterMonth = -1;

        /// <summary>
        /// Sub-frequency last chosen under DAILY, restored when the user switches back to DAILY
        /// from another frequency; empty when Init starts on a non-daily frequency.
        /// </summary>
        private string lastSubDailyItem = String.Empty;
        /// <summary>
        /// Picker value at the moment the start picker's drop-down opens.
        /// </summary>
        private DateTime saveDateBeforeOpenCalendar = DateTime.Now;

        /// <summary>
        /// Builds the controls and caps both pickers at yesterday. The chart stays empty until Init
        /// is called.
        /// </summary>
        public AccountHistory()
        {
            InitializeComponent();

            // DataSetDateTime clamps to MaxDate, so any cursor, calendar or computed date from
            // today on lands on yesterday.
            dateTimePickerEndDate.MaxDate = DateTime.Today.AddDays(-1);
            dateTimePickerStartDate.MaxDate = DateTime.Today.AddDays(-1);

            // Hovering a point shows its date in the tooltip through series_MouseEnter.
            points1.MouseEnter += new System.EventHandler(this.series_MouseEnter);
        }

        /// <summary>
        /// When true, together with returnInternalDatesAlso, GetSettings returns only plotted
        /// points inside the selection instead of every raw history date there.
        /// </summary>
        public bool OnlyPresentedHistory
        {
            get
            {
                return returnOnlyPresentedFromSelectedInterval;
            }
            set
            {
                returnOnlyPresentedFromSelectedInterval = value;
            }
        }

        /// <summary>
        /// Adds or removes DAILY at the top of the frequency combo and shifts the selected index by
        /// one so the same item stays selected.
        /// </summary>
        public bool IncludeDailyFrequency
        {
            get
            {
                return includeDailyFrequency;
            }
            set
            {
                // initTime is forced true so selection changes caused by Items.Remove or Insert do
                // not rebuild the chart. Example: items DAILY, MONTHLY, QUARTERLY, YEARLY with
                // MONTHLY at index 1; removing DAILY drops the index to 0, still MONTHLY. If DAILY
                // itself was selected at index 0, index 0 now selects MONTHLY.
                bool iniTimeback = initTime;
                try
                {
                    initTime = true;
                    includeDailyFrequency = value;
                    int index = comboBoxFrequency.SelectedIndex;
                    if (!includeDailyFrequency)
                    {
                        if (comboBoxFrequency.Items.Contains("DAILY"))
                        {
                            comboBoxFrequency.Items.Remove("DAILY");
                            // Index 0 or -1 is left alone, so removing a selected DAILY selects
                            // the new first item.
                            if (index > 0)
                                --index;
                        }
                    }
                    else
                    {
                        if (!comboBoxFrequency.Items.Contains("DAILY"))
                        {
                            // Inserting at 0 pushes every item down one place, so the index is
                            // raised to keep the same selection.
                            index = index + 1;
                            comboBoxFrequency.Items.Insert(0, "DAILY");
                        }
                    }
                    // The earlier initTime value is restored before the index is assigned, so
                    // after Init the final change runs the normal handler and rebuilds the chart;
                    // the finally restores it again if an exception escapes.
                    initTime = iniTimeback;
                    comboBoxFrequency.SelectedIndex = index;
                }
                finally
                {
                    initTime = iniTimeback;
                }
            }
        }


        /// <summary>
        /// Converts the last mouse X to an axis value and shows the nearest points1 date as a long
        /// date in the chart tooltip. Senders that are not a Series are ignored.
        /// </summary>
        private void series_MouseEnter(object sender, EventArgs e)
        {
            if (!(sender is Steema.TeeChart.Styles.Series))
                return;

            {
                double xvalue = double.NaN;
                // CalcPosPoint maps the pixel to a value on the bottom axis; the series hold dates
                // as doubles (XValues.DateTime is set in InitializeComponent), converted with
                // Utils.DateTime.
                xvalue = topChart.Axes.Bottom.CalcPosPoint(locationOfMouseInChart.X);

                if (!double.IsNaN(xvalue))
                {
                    int pointIndex = NearestPoint(points1, xvalue);
                    if (pointIndex != -1)
                    {
                        toolTip1.SetToolTip(topChart, Utils.DateTime(points1.XValues[pointIndex]).ToLongDateString());
                    }
                }
            }
        }

        /// <summary>
        /// Moves a cursor to the clicked day. A day on or before the start moves the start, a day
        /// on or after the end moves the end, and a day in between moves the nearer cursor, with
        /// ties going to the start. Clicks are ignored while a standard period is locked or another
        /// update holds startDateSet.
        /// </summary>
        private void topChart_Click(object sender, EventArgs e)
        {
            // Any click on the chart hides the calendar pop-up.
            panelCalendarPad.SendToBack();

            if (startDateSet)
                return;

            if (fixedTimePiriod)
                return;

            double xvalue = double.NaN;
            xvalue = topChart.Axes.Bottom.CalcPosPoint(locationOfMouseInChart.X);

            if (!double.IsNaN(xvalue))
            {
                // line2 has one point per day over the whole plotted range, so any clicked day can
                // become a bound, not only days that have snapshots.
                int numberOfPoint = NearestPoint(line2, xvalue);
                if (numberOfPoint != -1)
                {
                    toolTip1.SetToolTip(topChart, Utils.DateTime(line2.XValues[numberOfPoint]).ToLongDateString());

                    try
                    {
                        // Holding startDateSet keeps the picker ValueChanged handlers raised by
                        // DataSetDateTime from moving the cursors; the cursor is set here and
                        // CursorStartChange or CursorEndChange then runs once.
                        startDateSet = true;

                        DateTime dtPoint = Utils.DateTime(line2.XValues[numberOfPoint]);

                        if (DateTime.Compare(dateTimePickerStartDate.Value, dtPoint) >= 0)
                        {
                            DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(line2.XValues[numberOfPoint]));
                            cursorToolStartDate.XValue = Utils.DateTime(dateTimePickerStartDate.Value);
                            CursorStartChange();
                        }
                        else if (DateTime.Compare(dateTimePickerEndDate.Value, dtPoint) <= 0)
                        {
                            DataSetDateTime(dateTimePickerEndDate, Utils.DateTime(line2.XValues[numberOfPoint]));
                            cursorToolEndDate.XValue = Utils.DateTime(dateTimePickerEndDate.Value);
                            CursorEndChange();
                        }
                        else
                        {
                            // Example: start on day 10, end on day 30, click on day 18. delta1 is
                            // 8 days and delta2 is 12, so the start cursor moves to day 18.
                            TimeSpan delta1 = dtPoint - dateTimePickerStartDate.Value;
                            TimeSpan delta2 = dateTimePickerEndDate.Value - dtPoint;
                            if (delta1.Days <= delta2.Days)
                            {
                                DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(line2.XValues[numberOfPoint]));
                                cursorToolStartDate.XValue = Utils.DateTime(dateTimePickerStartDate.Value);
                                CursorStartChange();
                            }
                            else
                            {
                                DataSetDateTime(dateTimePickerEndDate, Utils.DateTime(line2.XValues[numberOfPoint]));
                                cursorToolEndDate.XValue = Utils.DateTime(dateTimePickerEndDate.Value);
                                CursorEndChange();
                            }
                        }
                    }
                    finally
                    {
                        startDateSet = false;
                    }
                }
            }
        }

        /// <summary>
        /// Main entry point. It resets the UI, may add the last close day, rebuilds every bucket
        /// from the history, selects the frequency and sub-frequency, plots the chart, and then
        /// places cursors and pickers from the requested start and report dates. GetSettings
        /// returns false until this has run, and each call throws away the buckets from the
        /// previous call.
        /// </summary>
        public void Init(StringCollection in_timeHistory, string in_attributionFrequency, 
            string in_attributionSubFrequency, string in_attributionReportDate, string in_attributionStartDate)
        {
            lastCloseDayWasAdded = false;
            addedDate= null;
            annotation1.Active = false;
            dateTimePickerEndDate.Enabled = true;
            dateTimePickerStartDate.Enabled = true;
            buttonCalendarStart.Enabled = true;
            buttonCalendarEnd.Enabled = true;

            // A null history counts as empty. With no dates the chart shows only the monthly
            // filler line and the not-available annotation.
            if (in_timeHistory == null)
            {
                in_timeHistory = new StringCollection();
            }

            // A single Model or Manual marker is not a date, so no extra last close day is added
            // in that case.
            if (in_timeHistory.Count != 1 || !ThisIsManualModelSnapShotDate(in_timeHistory[0]))
            {
                if (setUpLastCloseDay)
                {
                    //  Add virtual date on start of array
                    DateTime dtLastCloseDay = DateTime.Today.AddDays(-1);
                    // Yesterday on a weekend becomes the Friday before: Sunday steps back 2 days
                    // and Saturday steps back 1.
                    if (dtLastCloseDay.DayOfWeek == DayOfWeek.Sunday) 
                        dtLastCloseDay = dtLastCloseDay.AddDays(-2);

                    else if (dtLastCloseDay.DayOfWeek == DayOfWeek.Saturday)
                        dtLastCloseDay = dtLastCloseDay.AddDays(-1);

                    // The same yyyy-MM-dd format as the history strings, so Contains finds an
                    // existing entry; only an exact text match counts. Insert changes the
                    // collection the caller passed in.
                    string virtualDate = dtLastCloseDay.ToString("yyyy-MM-dd");
                    if (!in_timeHistory.Contains(virtualDate))
                    {
                        in_timeHistory.Insert(0, virtualDate);
                        lastCloseDayWasAdded = true;
                        addedDate = virtualDate;
                    }
                }
            }
            //  end of add virtual date

            dailyList = new SortedList<string, string>();
            dtdList = new SortedList<string, string>();
            wtdList = new SortedList<string, string>();
            mtdList = new SortedList<string, string>();
            qtdList = new SortedList<string, string>();
            ytdList = new SortedList<string, string>();
            week1List = new SortedList<string, string>();
            months1List = new SortedList<string, string>();
            months3List = new SortedList<string, string>();
            months6List = new SortedList<string, string>();
            months9List = new SortedList<string, string>();
            years1List = new SortedList<string, string>();
            years2List = new SortedList<string, string>();
            years3List = new SortedList<string, string>();
            lastCompletedQTRList = new SortedList<string, string>();
            lastCompletedQTRminus1List = new SortedList<string, string>();
            lastCompletedQTRminus2List = new SortedList<string, string>();
            lastCompletedQTRminus3List = new SortedList<string, string>();
            lastCompletedMonthList = new SortedList<string, string>();
            lastCompletedYearList = new SortedList<string, string>();
            monthlyList = new SortedList<string, string>();
            quoterlyList = new SortedList<string, string>();
            yearlyList = new SortedList<string, string>();

            // The frequency is upper-cased to match the combo items. FREE and CUSTOM, in any case,
            // become USER DEFINED; any other sub-frequency is used as given and must match an
            // item's text exactly.
            attributionFrequency = in_attributionFrequency.ToUpper();
            attributionSubFrequency = (String.Compare(in_attributionSubFrequency, "FREE", StringComparison.OrdinalIgnoreCase) == 0 ||
                String.Compare(in_attributionSubFrequency, "CUSTOM", StringComparison.OrdinalIgnoreCase) == 0) ?
                "USER DEFINED" : in_attributionSubFrequency;
            attributionReportDate = in_attributionReportDate;
            attributionStartDate = in_attributionStartDate;

            // An unknown frequency falls back to the first item, which is DAILY unless
            // IncludeDailyFrequency removed it.
            if (comboBoxFrequency.Items.Contains(attributionFrequency))
                comboBoxFrequency.SelectedItem = attributionFrequency;
            else
                comboBoxFrequency.SelectedIndex = 0;

            comboBoxSubFrequency.SelectedItem = attributionSubFrequency;

            // The daily sub-frequency is remembered only when DAILY is selected. Other frequencies
            // are then forced to USER DEFINED, since InitChartsByFrequency disables the
            // sub-frequency combo for them.
            if ((string)comboBoxFrequency.SelectedItem == "DAILY")
                lastSubDailyItem = (string)comboBoxSubFrequency.SelectedItem;
            else
                lastSubDailyItem = string.Empty;

            if ((string)comboBoxFrequency.SelectedItem != "DAILY")
                comboBoxSubFrequency.SelectedItem = "USER DEFINED";

            // firstQuoterMonth follows today's month: a day in August gives 7, one in November
            // gives 10.
            int curMonth = -1;
            int curYear = -1;
            firstQuoterMonth = -1;
            DateTime dtToday = DateTime.Today;
            bool busiChart = false;
            if (!busiChart)
            {
                curMonth = dtToday.Month;
                curYear = dtToday.Year;
                firstQuoterMonth = 1; 
                if (dtToday.Month >= 1 && dtToday.Month <= 3) firstQuoterMonth = 1;
                if (dtToday.Month >= 4 && dtToday.Month <= 6) firstQuoterMonth = 4;
                if (dtToday.Month >= 7 && dtToday.Month <= 9) firstQuoterMonth = 7;
                if (dtToday.Month >= 10 && dtToday.Month <= 12) firstQuoterMonth = 10;

                busiChart = true;
            }

            // The history is copied into timeHistory, so later changes to the caller's collection
            // do not affect GetSettings.
            string[] arrTimeHistory = new string[in_timeHistory.Count];
            in_timeHistory.CopyTo(arrTimeHistory, 0);
            timeHistory.Clear();
            timeHistory.AddRange(arrTimeHistory);

            int deltaDaysBetweenTodayAndS =1;
            string[] sortedArray = null;

            // Starting bounds only; every GetStandardPeriodsInterval call below overwrites both
            // through ref.
            DateTime endPeriod = DateTime.Today.AddDays(-deltaDaysBetweenTodayAndS);
            DateTime startPeriod = endPeriod.AddDays(-1); 

            // Period lists are filled only when there is more than one entry or a single valid
            // date; a lone Model or Manual marker skips this block.
            if (arrTimeHistory.Length > 1 || (arrTimeHistory.Length == 1 && ValidateDate(arrTimeHistory[0])))
            {
                // Each group computes a period's bounds, keeps the history dates inside them (both
                // ends included), and replaces that period's list with them.
                GetStandardPeriodsInterval("DTD", firstQuoterMonth, 
                    ref startPeriod, ref endPeriod); 
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref dtdList);

                GetStandardPeriodsInterval("WTD", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref wtdList);

                GetStandardPeriodsInterval("MTD", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref mtdList);

                GetStandardPeriodsInterval("QTD", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref qtdList);

                GetStandardPeriodsInterval("YTD", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref ytdList);

                GetStandardPeriodsInterval("1 Week", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref week1List);

                GetStandardPeriodsInterval("1 Month", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref months1List);

                GetStandardPeriodsInterval("3 Months", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref months3List);

                GetStandardPeriodsInterval("6 Months", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref months6List);

                GetStandardPeriodsInterval("9 Months", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref months9List);

                GetStandardPeriodsInterval("1 Year", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref years1List);

                GetStandardPeriodsInterval("2 Years", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref years2List);

                GetStandardPeriodsInterval("3 Years", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref years3List);

                GetStandardPeriodsInterval("Last Completed QTR", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref lastCompletedQTRList);

                GetStandardPeriodsInterval("Last Completed QTR–1", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref lastCompletedQTRminus1List);

                GetStandardPeriodsInterval("Last Completed QTR–2", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref lastCompletedQTRminus2List);

                GetStandardPeriodsInterval("Last Completed QTR–3", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref lastCompletedQTRminus3List);

                GetStandardPeriodsInterval("Last Completed Month", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref lastCompletedMonthList);

                GetStandardPeriodsInterval("Last Completed Year", firstQuoterMonth, ref startPeriod, ref endPeriod);
                sortedArray = GetArrayOfSnapshots(arrTimeHistory, startPeriod, endPeriod);
                FillListByArray(sortedArray, ref lastCompletedYearList);
            }

            // Builds dailyList and the monthly, quarterly and yearly lists. The loop stops at the
            // first valid date older than mixDaily, so with newest-first input every later date
            // has already been handled.
            for (int i = 0; i < timeHistory.Count; i++)
            {
                string dt = timeHistory[i];
                if(ValidateDate(dt) && DateTime.Compare(Convert.ToDateTime(dt), mixDaily) < 0)
                    break;

                // Duplicate history entries are skipped here, so each key appears once.
                if (!dailyList.ContainsKey(dt))
                {
                    dailyList.Add(dt, dt);
                }

                if (ValidateDate(dt))
                {
                    DateTime dttime = Convert.ToDateTime(dt);

                    // Example: a snapshot in August gives a month key of the year followed by 08,
                    // a quarter key of the year followed by Q3, and the plain year as year key;
                    // the first snapshot met for a key is the one stored.
                    string mnth = dttime.ToString("yyyyMM");
                    string year = dttime.ToString("yyyy");
                    string qrt = "Q1";
                    if (dttime.Month >= 1 && dttime.Month <= 3) qrt = year + "Q1";
                    if (dttime.Month >= 4 && dttime.Month <= 6) qrt = year + "Q2";
                    if (dttime.Month >= 7 && dttime.Month <= 9) qrt = year + "Q3";
                    if (dttime.Month >= 10 && dttime.Month <= 12) qrt = year + "Q4";
                    if (!monthlyList.ContainsKey(mnth))
                    {
                        monthlyList.Add(mnth, dt);
                    }
                    if (!yearlyList.ContainsKey(year))
                    {
                        yearlyList.Add(year, dt);
                    }
                    if (!quoterlyList.ContainsKey(qrt))
                    {
                        quoterlyList.Add(qrt, dt);
                    }
                }
                else if (!monthlyList.ContainsKey(dt))
                {
                    {   // do not have frequency
                        // A non-date entry such as Model or Manual is stored under its own text in
                        // every list, so a lone marker shows up in any view; InitChartsByFrequency
                        // then builds synthetic dates for a list holding only that marker.
                        quoterlyList.Add(dt, dt);
                        monthlyList.Add(dt, dt);
                        yearlyList.Add(dt, dt);
                    }

                    {   // have frequency
                        dtdList.Add(dt, dt);
                        wtdList.Add(dt, dt);
                        mtdList.Add(dt, dt);
                        qtdList.Add(dt, dt);
                        ytdList.Add(dt, dt);
                        week1List.Add(dt, dt);
                        months1List.Add(dt, dt);
                        months3List.Add(dt, dt);
                        months6List.Add(dt, dt);
                        months9List.Add(dt, dt);
                        years1List.Add(dt, dt);
                        years2List.Add(dt, dt);
                        years3List.Add(dt, dt);
                        lastCompletedQTRList.Add(dt, dt);
                        lastCompletedQTRminus1List.Add(dt, dt);
                        lastCompletedQTRminus2List.Add(dt, dt);
                        lastCompletedQTRminus3List.Add(dt, dt);
                        lastCompletedMonthList.Add(dt, dt);
                        lastCompletedYearList.Add(dt, dt);
                    }
                }
            }

            // Plots the selected bucket. It must run before the cursors are placed, because
            // NearestPoint searches the line2 built here.
            InitChartsByFrequency((string)comboBoxFrequency.SelectedItem, (string)comboBoxSubFrequency.SelectedItem);

            // Cleared before the cursors are placed, so GetSettings and the combo handlers are
            // live from here on.
            initTime = false;

            // When there are points and the sub-frequency is user-defined, the requested start and
            // report dates snap to the nearest line2 day. An unparsable date falls back to one
            // year ago for the start and yesterday for the end. startDateSet keeps the picker
            // handlers quiet meanwhile.
            if (points1.XValues.Count > 0)
            {
                try
                {
                    startDateSet = true;
                    if ((string)comboBoxFrequency.SelectedItem == "DAILY" &&
                        (string)comboBoxSubFrequency.SelectedItem != "FREE" &&
                        (string)comboBoxSubFrequency.SelectedItem != "CUSTOM" &&
                        (string)comboBoxSubFrequency.SelectedItem != "USER DEFINED")
                    {
                        SetFixedPeriodToD();
                    }
                    else
                    {
                        string startStr = attributionStartDate;

                        if (ValidateDate(startStr))
                        {
                            // NearestPoint works on axis doubles, so the parsed date is converted
                            // with Utils.DateTime first.
                            int indexLine2 = NearestPoint(line2, Utils.DateTime(Convert.ToDateTime(startStr)));
                            if (indexLine2 != -1)
                                DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(line2.XValues[indexLine2]));
                            else
                                DataSetDateTime(dateTimePickerStartDate, DateTime.Today.AddYears(-1));
                        }
                        else
                            DataSetDateTime(dateTimePickerStartDate, DateTime.Today.AddYears(-1));

                        cursorToolStartDate.XValue = Utils.DateTime(dateTimePickerStartDate.Value);
                        // The calendars follow the pickers so each pop-up opens on the current
                        // bound.
                        monthCalendarStart.SetDate(dateTimePickerStartDate.Value);

                        string endStr = attributionReportDate;
                        if (ValidateDate(endStr))
                        {
                            int indexLine2 = NearestPoint(line2, Utils.DateTime(Convert.ToDateTime(endStr)));
                            if (indexLine2 != -1)
                                DataSetDateTime(dateTimePickerEndDate, Utils.DateTime(line2.XValues[indexLine2]));
                            else
                                DataSetDateTime(dateTimePickerEndDate, DateTime.Today.AddDays(-1));
                        }
                        else
                            DataSetDateTime(dateTimePickerEndDate, DateTime.Today.AddDays(-1));
                        cursorToolEndDate.XValue = Utils.DateTime(dateTimePickerEndDate.Value);
                        monthCalendarEnd.SetDate(dateTimePickerEndDate.Value);
                    }
                }
                finally
                {
                    startDateSet = false;
                }
            }
            else if ((string)comboBoxFrequency.SelectedItem == "DAILY" &&
                (string)comboBoxSubFrequency.SelectedItem != "FREE" &&
                (string)comboBoxSubFrequency.SelectedItem != "CUSTOM" &&
                (string)comboBoxSubFrequency.SelectedItem != "USER DEFINED")
            {
                try
                {
                    // With no points but a standard daily period, the pickers show the computed
                    // period bounds, clamped by DataSetDateTime to the picker range.
                    startDateSet = true;

                    GetStandardPeriodsInterval((string)comboBoxSubFrequency.SelectedItem, firstQuoterMonth,
                        ref startPeriod, ref endPeriod);

                    DataSetDateTime(dateTimePickerEndDate, endPeriod);
                    DataSetDateTime(dateTimePickerStartDate, startPeriod);
                }
                finally
                {
                    startDateSet = false;
                }
            }

            // With startDateSet cleared, these run the full sync: a standard period re-locks the
            // range through SetFixedPeriodToD, otherwise the cursors are put in order and copied
            // into the pickers.
            CursorStartChange();
            CursorEndChange();
        }

        /// <summary>
        /// Paints the last points1 point yellow when its date is the one Init inserted. Only the
        /// last point is checked, because points sort in ascending order and the inserted date is
        /// the latest weekday before today. The caller makes sure points1 is not empty.
        /// </summary>
        private void SetColorOnTheVirtualPoint(string addedDate)
        {
            if (lastCloseDayWasAdded)
            {
                string dt = Utils.DateTime(points1.XValues[points1.XValues.Count - 1]).ToString("yyyy-MM-dd");
                if (addedDate != null && addedDate == dt)
                {
                    points1.Colors[points1.XValues.Count - 1] = Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Replaces the list's contents with the given snapshots; a null array leaves it empty. Add
        /// throws if a snapshot string appears twice, so the array must hold unique entries.
        /// </summary>
        private void FillListByArray(string[] snapshots, ref SortedList<string, string> list)
        {
            list.Clear();
            if (snapshots == null)
                return;

            for (int k = 0; k < snapshots.Length; k++)
            {
                list.Add(snapshots[k], snapshots[k]);
            }
        }

        /// <summary>
        /// The end is today minus deltaDaysBetweenTodayAndS days. The start is the day before the
        /// date countOfMonth months earlier, moved back off a weekend. Example: with delta 1, 3
        /// months and yesterday on the 15th, the start is the 14th three months back, or the Friday
        /// before it if that day falls on a weekend.
        /// </summary>
        private static void GetMonthsInterval(int deltaDaysBetweenTodayAndS, ref DateTime endPeriod, ref DateTime startPeriod, int countOfMonth)
        {
            endPeriod = DateTime.Today.AddDays(-1 * deltaDaysBetweenTodayAndS);
            DateTime dtshorter = endPeriod.AddMonths(-countOfMonth);
            startPeriod = dtshorter.AddDays(-1);
            startPeriod = CorrectStartPeriod(startPeriod);
        }

        /// <summary>
        /// Saturday steps back 1 day and Sunday 2, so a weekend start becomes the Friday before;
        /// weekdays are returned unchanged.
        /// </summary>
        private static DateTime CorrectStartPeriod(DateTime startPeriod)
        {
            if (startPeriod.DayOfWeek == DayOfWeek.Sunday) startPeriod = startPeriod.AddDays(-2);
            if (startPeriod.DayOfWeek == DayOfWeek.Saturday) startPeriod = startPeriod.AddDays(-1);
            return startPeriod;
        }

        /// <summary>
        /// Sets both bounds for the named sub-frequency relative to today. To-date and trailing
        /// periods end yesterday; the Last Completed periods end on the last day of the finished
        /// month, quarter or year. Starts are the day before the period, moved back off weekends,
        /// so a snapshot on that day counts. A name not listed leaves both refs unchanged.
        /// </summary>
        private void GetStandardPeriodsInterval(string period, int firstQuoterMonth,
            ref DateTime startPeriod, ref DateTime endPeriod)
        {
            int deltaDaysBetweenTodayAndS = 1;
            int countOfMonth = 1;

            switch (period)
            {
                // Example: if today is Monday, the end is Sunday and the start is Saturday, which
                // moves back to Friday. The end itself is not moved off the weekend.
                case "DTD":
                    endPeriod = DateTime.Today.AddDays(-deltaDaysBetweenTodayAndS);
                    startPeriod = endPeriod.AddDays(-1); 
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "WTD":
                    deltaDaysBetweenTodayAndS = 1;
                    endPeriod = DateTime.Today.AddDays(-deltaDaysBetweenTodayAndS);
                    DateTime dtref = endPeriod;
                    // Walks back from yesterday to the nearest Friday, including yesterday itself:
                    // if yesterday was Friday, start and end are the same day; if it was Tuesday,
                    // the start is the Friday before.
                    for (; dtref.DayOfWeek != DayOfWeek.Friday; dtref = dtref.AddDays(-1)) { }
                    startPeriod = dtref;
                    break;

                case "MTD":
                    deltaDaysBetweenTodayAndS = 1;
                    endPeriod = DateTime.Today.AddDays(-deltaDaysBetweenTodayAndS);
                    // The start is the last day of the month before yesterday's month. Example:
                    // when today is the 1st, yesterday closes last month, so the start is the last
                    // day of the month before that.
                    DateTime dtShort = endPeriod.AddMonths(-1);
                    DateTime dtStart = new DateTime(dtShort.Year, dtShort.Month, DateTime.DaysInMonth(dtShort.Year, dtShort.Month));
                    startPeriod = dtStart;
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "QTD":
                    deltaDaysBetweenTodayAndS = 1;
                    endPeriod = DateTime.Today.AddDays(-deltaDaysBetweenTodayAndS);
                    // Uses today's year with the quarter's first month. Example: with today in
                    // May, firstQuoterMonth is 4, the quarter begins on the first of April, and
                    // the start is the last day of March, moved back if that is a weekend.
                    DateTime dtShortQ = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1);
                    startPeriod = dtShortQ.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "YTD":
                    deltaDaysBetweenTodayAndS = 1;
                    endPeriod = DateTime.Today.AddDays(-deltaDaysBetweenTodayAndS);
                    // The start is the last day of the previous year, moved back off a weekend.
                    DateTime dtShortY = new DateTime(DateTime.Today.Year, 1, 1);
                    startPeriod = dtShortY.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "1 Week":
                    deltaDaysBetweenTodayAndS = 1;
                    endPeriod = DateTime.Today.AddDays(-deltaDaysBetweenTodayAndS);
                    // The start is 8 days before yesterday, moved back off a weekend.
                    DateTime dt1W = endPeriod.AddDays(-7);
                    startPeriod = dt1W.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "1 Month":
                    countOfMonth = 1;
                    deltaDaysBetweenTodayAndS = 1;
                    // All month and year periods go through GetMonthsInterval; a year is 12
                    // months, two years 24 and three 36.
                    GetMonthsInterval(deltaDaysBetweenTodayAndS, ref endPeriod, ref startPeriod, countOfMonth);
                    break;

                case "3 Months":
                    deltaDaysBetweenTodayAndS = 1;
                    countOfMonth = 3;
                    GetMonthsInterval(deltaDaysBetweenTodayAndS, ref endPeriod, ref startPeriod, countOfMonth);
                    break;

                case "6 Months":
                    deltaDaysBetweenTodayAndS = 1;
                    countOfMonth = 6;
                    GetMonthsInterval(deltaDaysBetweenTodayAndS, ref endPeriod, ref startPeriod, countOfMonth);
                    break;

                case "9 Months":
                    deltaDaysBetweenTodayAndS = 1;
                    countOfMonth = 9;
                    GetMonthsInterval(deltaDaysBetweenTodayAndS, ref endPeriod, ref startPeriod, countOfMonth);
                    break;

                case "1 Year":
                    deltaDaysBetweenTodayAndS = 1;
                    countOfMonth = 12;
                    GetMonthsInterval(deltaDaysBetweenTodayAndS, ref endPeriod, ref startPeriod, countOfMonth);
                    break;

                case "2 Years":
                    deltaDaysBetweenTodayAndS = 1;
                    countOfMonth = 24;
                    GetMonthsInterval(deltaDaysBetweenTodayAndS, ref endPeriod, ref startPeriod, countOfMonth);
                    break;

                case "3 Years":
                    deltaDaysBetweenTodayAndS = 1;
                    countOfMonth = 36;
                    GetMonthsInterval(deltaDaysBetweenTodayAndS, ref endPeriod, ref startPeriod, countOfMonth);
                    break;

                case "Last Completed QTR":
                    // last completed qtr: defined as the end period from the first quarter of the year on
                    // 1Q: 1/1-3/31; 2Q: 4/1-6/30; 3Q: 7/1-9/30; 4Q: 10/1-12/31

                    endPeriod = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1);
                    // Example: with today in May and firstQuoterMonth 4, the end is the last day
                    // of March and the start is the last day of the previous December, moved back
                    // off a weekend. The end is not moved.
                    endPeriod = endPeriod.AddDays(-1);
                    DateTime dtLastCompletedQTRstart = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1);
                    startPeriod = dtLastCompletedQTRstart.AddMonths(-3);
                    startPeriod = startPeriod.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "Last Completed QTR–1":
                    // last completed qtr–1: defined as the first complete quarter prior to
                    //     last completed qtr
                    endPeriod = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1).AddMonths(-3).AddDays(-1);
                    // Each QTR–n case moves both bounds back a further three months. Example with
                    // today in May: end on the last day of the previous December, start on the
                    // last day of September before it.
                    dtLastCompletedQTRstart = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1);
                    startPeriod = dtLastCompletedQTRstart.AddMonths(-6);
                    startPeriod = startPeriod.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "Last Completed QTR–2":
                    // last completed qtr–2: defined as the second complete quarter prior to
                    //      last completed qtr
                    endPeriod = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1).AddMonths(-6).AddDays(-1);
                    // With today in May: end on the last day of September last year, start on the
                    // last day of June before it.
                    dtLastCompletedQTRstart = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1);
                    startPeriod = dtLastCompletedQTRstart.AddMonths(-9);
                    startPeriod = startPeriod.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "Last Completed QTR–3":
                    // last completed qtr–3: defined as the third complete quarter prior to
                    //      last completed qtr
                    endPeriod = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1).AddMonths(-9).AddDays(-1);
                    // With today in May: end on the last day of June last year, start on the last
                    // day of March before it.
                    dtLastCompletedQTRstart = new DateTime(DateTime.Today.Year, firstQuoterMonth, 1);
                    startPeriod = dtLastCompletedQTRstart.AddMonths(-12);
                    startPeriod = startPeriod.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "Last Completed Month":
                    // last completed month: defined as the last month for which the end of 
                    //      month date is actually at least 1 day before view date
                    endPeriod = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    // Example: with today in May, the end is the last day of April and the start
                    // is the last day of March, moved back off a weekend.
                    endPeriod = endPeriod.AddDays(-1);
                    startPeriod = new DateTime(endPeriod.Year, endPeriod.Month, 1);
                    startPeriod = startPeriod.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;

                case "Last Completed Year":
                    // last completed year: defined as the last year for which the end of year
                    //      date is at least 1 day before view date.
                    endPeriod = new DateTime(DateTime.Today.Year, 1, 1);
                    // The end is the last day of last year and the start the last day of the year
                    // before; only the start is moved back off a weekend.
                    endPeriod = endPeriod.AddDays(-1);
                    startPeriod = new DateTime(endPeriod.Year, 1, 1);
                    startPeriod = startPeriod.AddDays(-1);
                    startPeriod = CorrectStartPeriod(startPeriod);
                    break;
            }
        }

        /// <summary>
        /// Keeps the entries that parse as dates and lie between the bounds, both ends included, in
        /// input order. Non-date entries are dropped. Parsing uses the current culture through
        /// TryParse and Convert.ToDateTime.
        /// </summary>
        private string[] GetArrayOfSnapshots(string[] arr, DateTime startPeriod, DateTime endPeriod)
        {
            var result =  from string date in arr
                          where ValidateDate(date) && DateTime.Compare(startPeriod, Convert.ToDateTime(date)) <= 0 && DateTime.Compare(endPeriod, Convert.ToDateTime(date)) >= 0
                          select date;
            return result.ToArray();
        }

        /// <summary>
        /// Returns the axis values between startPeriod and endPeriod, both included and zeros left
        /// out, in array order. If none equals startPeriod exactly, the last earlier value is put
        /// in front, so the result opens with the snapshot before the range. Example: values 10,
        /// 20, 30, 40 with range 25 to 40 give 20, 30, 40; a range starting at 20 gives 20, 30, 40
        /// with nothing added.
        /// </summary>
        private double[] GetArrayOfDates(double[] arr, double startPeriod, double endPeriod)
        {
            double[] resultArr = null;

            var result = from double date in arr
                         where (startPeriod <= date && date <= endPeriod && date != 0)
                         select date;

            double[] sortedArray = result.ToArray();

            result = from double date in arr
                     where (startPeriod == date && date != 0)
                     select date;

            double[] exactDateArray = result.ToArray();

            double[] additionalDate = null;
            if (exactDateArray.Length == 0)
            {
                result = from double date in arr
                         where (date < startPeriod && date != 0)
                         select date;
                additionalDate = result.ToArray();
            }

            if (additionalDate != null && additionalDate.Length > 0)
            {
                resultArr = new double[sortedArray.Length + 1];
                // Only the last element of additionalDate is copied, which in ascending XValues is
                // the nearest date before the start.
                Array.Copy(additionalDate, additionalDate.Length - 1, resultArr, 0, 1);
                Array.Copy(sortedArray, 0, resultArr, 1, sortedArray.Length);
            }
            else
            {
                resultArr = sortedArray;
            }

            return resultArr;
        }

        //<summary>
        // result:
        //          attributionDateList
        //          attributionFrequency
        //          attributionSubFrequency
        //          attributionReportDate
        //          attributionStartDate
        //</summary>
        public bool GetSettings(ref StringCollection in_out_attributionDateList,
            ref string in_out_attributionFrequency,
            ref string in_out_attributionSubFrequency,
            ref string in_out_attributionReportDate,
            ref string in_out_attributionStartDate,
            bool messageIsOk)
        {
            // Writes the current selection into the ref parameters and returns true only when a
            // plotted snapshot lies inside the cursor range or just before it. While initTime is
            // set it returns false with nothing written. The warning boxes appear only when
            // messageIsOk is true.
            bool gotSettings = false;

            if (initTime)
            {
                return gotSettings;
            }

            // A null list is replaced, so the caller receives the new collection through the ref.
            if (in_out_attributionDateList == null)
            {
                in_out_attributionDateList = new StringCollection();
            }

            in_out_attributionDateList.Clear();
            in_out_attributionFrequency = (string)comboBoxFrequency.SelectedItem;
            in_out_attributionSubFrequency = (string)comboBoxSubFrequency.SelectedItem;

            // The frequencies and both picker dates are written before the checks below, so the
            // caller gets them even when false is returned.
            in_out_attributionStartDate = dateTimePickerStartDate.Value.ToString("yyyy-MM-dd");
            in_out_attributionReportDate = dateTimePickerEndDate.Value.ToString("yyyy-MM-dd");

            if (points1.XValues.Count == 0)
            {
                if (messageIsOk)
                {
                    MessageBox.Show("In selected time period, account does not have necessary data.\r\n\r\n" +
                        "Please choose another time interval or close down application and restart to refresh data"
                            + "\r\n\tor contact your system administrator",
                        "BELRIVEX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return gotSettings;
            }

            int fromIndex = -1;
            int toIndex = -1;
            if (points1.XValues.Count > 0)
            {
                double startAxes = cursorToolStartDate.XValue;
                double endAxes = cursorToolEndDate.XValue;

                // The cursor positions are mapped to plotted snapshot values; the first value may
                // be the snapshot before the start cursor.
                double[] resultArr = GetArrayOfDates(points1.XValues.Value, startAxes, endAxes);
                if (resultArr.Length == 0)
                {
                    if (messageIsOk)
                    {
                        MessageBox.Show("In selected time period, account does not have necessary data.\r\n\r\nPlease choose another time interval or close down application and restart to refresh data or contact your system administrator",
                            "BELRIVEX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return gotSettings;
                }

                // IndexOf needs an exact match; the values came from points1.XValues, and any -1
                // result makes the method return false.
                toIndex = points1.XValues.IndexOf(resultArr[resultArr.Length - 1]);
                fromIndex = points1.XValues.IndexOf(resultArr[0]);

                if (toIndex == -1 || fromIndex == -1)
                {
                    return gotSettings;
                }

                // By default the plotted points from fromIndex to toIndex are returned, oldest
                // first, as yyyy-MM-dd.
                if (!returnInternalDatesAlso)
                {
                    for (int i = fromIndex; i <= toIndex; i++)
                    {
                        in_out_attributionDateList.Add(Utils.DateTime(points1.XValues[i]).ToString("yyyy-MM-dd"));
                    }
                }
                else
                {
                    DateTime dtFrom = Utils.DateTime(points1.XValues[fromIndex]);
                    DateTime dtTo = Utils.DateTime(points1.XValues[toIndex]);
                    // For a single Model or Manual marker the synthetic plotted dates are
                    // returned, since the history has no real dates.
                    if (timeHistory.Count == 1 && ThisIsManualModelSnapShotDate(timeHistory[0]))
                    {
                        for (int i = fromIndex; i <= toIndex; i++)
                        {
                            in_out_attributionDateList.Add(Utils.DateTime(points1.XValues[i]).ToString("yyyy-MM-dd"));
                        }
                    }
                    else
                    {
                        if (!returnOnlyPresentedFromSelectedInterval)
                        {
                            // Walking newest-first history from its end goes oldest to newest; the
                            // loop stops at the first date after dtTo, and entries that do not
                            // parse are skipped.
                            for (int i = timeHistory.Count - 1; i >= 0; --i)
                            {
                                string strVal = timeHistory[i];
                                if (ValidateDate(strVal))
                                {
                                    DateTime dtVal = Convert.ToDateTime(strVal);

                                    if (DateTime.Compare(dtVal, dtFrom) >= 0 && DateTime.Compare(dtVal, dtTo) <= 0)
                                    {
                                        in_out_attributionDateList.Add(dtVal.ToString("yyyy-MM-dd"));
                                    }
                                    else if (DateTime.Compare(dtVal, dtTo) > 0)
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Plotted points are ascending, so the loop stops at the first one
                            // past dtTo.
                            for (int i = 0; i < points1.XValues.Count; i++)
                            {
                                double xValue = points1.XValues[i];
                                DateTime dtVal = Utils.DateTime(xValue);
                                if (DateTime.Compare(dtVal, dtFrom) >= 0 && DateTime.Compare(dtVal, dtTo) <= 0)
                                {
                                    in_out_attributionDateList.Add(dtVal.ToString("yyyy-MM-dd"));
                                }
                                else if (DateTime.Compare(dtVal, dtTo) > 0)
                                    break;
                            }
                        }
                    }
                }
                gotSettings = true;
            }
            return gotSettings;
        }

        /// <summary>
        /// True for "Model" or "Manual" in any case; any other text, including null, gives false.
        /// </summary>
        public bool ThisIsManualModelSnapShotDate(string date)
        {
            return String.Compare(date, "Model", true) == 0 || String.Compare(date, "Manual", true) == 0;
        }

        /// <summary>
        /// Parses with the current culture; the initial value is overwritten by TryParse and the
        /// parsed date is thrown away. Null or empty input gives false.
        /// </summary>
        private bool ValidateDate(string date)
        {
            DateTime result = DateTime.Now;
            return DateTime.TryParse(date, out result);
        }

        /// <summary>
        /// Rebuilds points1, line1 and line2 for a frequency and sub-frequency. More than one list
        /// entry gives one point per valid date. One entry gives synthetic dates for a Model or
        /// Manual marker, or the lone date plus a monthly line1. No entries give line1 alone with
        /// the cursors off. line2 then fills every day of the combined range. The finally block
        /// resumes layout, colours the added point and centres the annotation.
        /// </summary>
        private void InitChartsByFrequency(string frequency, string subhistory)
        {
            try
            {
                annotation1.Active = false;
                // SuspendLayout is matched by ResumeLayout(true) in the finally block, so layout
                // resumes even if plotting throws.
                topChart.SuspendLayout();

                points1.Clear();
                line1.Clear();
                line2.Clear();
                // Both cursors are switched back on here; only the empty case below switches them
                // off.
                cursorToolEndDate.Active = true;
                cursorToolStartDate.Active = true;

                points1.Pointer.HorizSize = 3;
                points1.Pointer.VertSize = 3;

                SortedList<string, string> lst = null;

                // The frequency is compared in lower case, but the sub-frequency must match the
                // combo text exactly. An unmatched sub-frequency under DAILY keeps dailyList.
                switch (frequency.ToLower())
                {
                    case "daily":
                        comboBoxSubFrequency.Enabled = true;
                        lst = dailyList;
                        switch (subhistory)
                        {
                            case "DTD":
                                lst = dtdList;
                                break;
                            case "WTD":
                                lst = wtdList;
                                break;
                            case "MTD":
                                lst = mtdList;
                                break;
                            case "QTD":
                                lst = qtdList;
                                break;
                            case "YTD":
                                lst = ytdList;
                                break;
                            case "1 Week":
                                lst = week1List;
                                break;
                            case "1 Month":
                                lst = months1List;
                                break;
                            case "3 Months":
                                lst = months3List;
                                break;
                            case "6 Months":
                                lst = months6List;
                                break;
                            case "9 Months":
                                lst = months9List;
                                break;
                            case "1 Year":
                                lst = years1List;
                                break;
                            case "2 Years":
                                lst = years2List;
                                break;
                            case "3 Years":
                                lst = years3List;
                                break;
                            case "Last Completed QTR":
                                lst = lastCompletedQTRList;
                                break;
                            case "Last Completed QTR–1":
                                lst = lastCompletedQTRminus1List;
                                break;
                            case "Last Completed QTR–2":
                                lst = lastCompletedQTRminus2List;
                                break;
                            case "Last Completed QTR–3":
                                lst = lastCompletedQTRminus3List;
                                break;
                            case "Last Completed Year":
                                lst = lastCompletedYearList;
                                break;
                            case "Last Completed Month":
                                lst = lastCompletedMonthList;
                                break;
                            case "CUSTOM":
                                lst = dailyList;
                                break;
                            case "FREE":
                                lst = dailyList;
                                break;
                            case "USER DEFINED":
                                lst = dailyList;
                                break;
                        }
                        break;
                    case "monthly":
                        // The sub-frequency combo is only usable under DAILY.
                        comboBoxSubFrequency.Enabled = false;
                        lst = monthlyList;
                        break;
                    case "quarterly":
                        comboBoxSubFrequency.Enabled = false;
                        lst = quoterlyList;
                        break;
                    case "yearly":
                        comboBoxSubFrequency.Enabled = false;
                        lst = yearlyList;
                        break;
                }

                // Markers shrink as density rises: more than 90 entries gives size 2, 61 to 90
                // gives 3, 60 or fewer gives 4. Example: 75 entries give size 3.
                points1.Pointer.HorizSize = lst.Count > 90 ? 2 : lst.Count > 60 ? 3 : 4;
                points1.Pointer.VertSize = lst.Count > 90 ? 2 : lst.Count > 60 ? 3 : 4;

                // Every point gets Y = 1 and an M/d/yy label; only X carries meaning. Entries that
                // do not parse are skipped.
                if (lst.Count > 1)
                {
                    foreach (KeyValuePair<string, string> item in lst)
                    {
                        string val = item.Value;
                        if (ValidateDate(val))
                        {
                            DateTime dt = Convert.ToDateTime(val);
                            points1.Add(dt, 1, dt.ToString("M/d/yy"));
                        }
                    }
                }
                else if (lst.Count == 1)
                {
                    // Both the daily walk and the monthly walk start from yesterday.
                    DateTime dateTime = DateTime.Today.AddDays(-1);
                    DateTime dateMonth = DateTime.Today.AddDays(-1);
                    var elem = lst.First();
                    if (ThisIsManualModelSnapShotDate(elem.Value))
                    {
                        // A Model or Manual marker has no dates, so a schedule is built back from
                        // the last weekday before today.
                        dateTime = CorrectToWeekDay(DateTime.Today.AddDays(-1));
                        int currentYear = dateTime.Year;
                        switch (frequency.ToLower())
                        { 
                            case "daily":
                                switch (subhistory)
                                { 
                                    case "USER DEFINED":
                                        // Every weekday from there back to mixDaily becomes a
                                        // point; stepping back from Monday lands on Sunday, which
                                        // CorrectToWeekDay moves to Friday.
                                        while (DateTime.Compare(dateTime, mixDaily) >= 0)
                                        {
                                            points1.Add(dateTime, 1);

                                            dateTime = dateTime.AddDays(-1);
                                            dateTime = CorrectToWeekDay(dateTime);
                                        }

                                        // line1 gets yesterday's day of the month in each earlier
                                        // month down to mixDaily, so the axis spans the full daily
                                        // range.
                                        while (DateTime.Compare(dateMonth, mixDaily) >= 0)
                                        {
                                            line1.Add(dateMonth, 1);
                                            dateMonth = dateMonth.AddMonths(-1);
                                        }

                                        break;
                                    case "CUSTOM":
                                        while (DateTime.Compare(dateTime, mixDaily) >= 0)
                                        {
                                            points1.Add(dateTime, 1);

                                            dateTime = dateTime.AddDays(-1);
                                            dateTime = CorrectToWeekDay(dateTime);
                                        }

                                        while (DateTime.Compare(dateMonth, mixDaily) >= 0)
                                        {
                                            line1.Add(dateMonth, 1);
                                            dateMonth = dateMonth.AddMonths(-1);
                                        }

                                        break;
                                    case "FREE":
                                        while (DateTime.Compare(dateTime, mixDaily) >= 0)
                                        {
                                            points1.Add(dateTime, 1);

                                            dateTime = dateTime.AddDays(-1);
                                            dateTime = CorrectToWeekDay(dateTime);
                                        }

                                        while (DateTime.Compare(dateMonth, mixDaily) >= 0)
                                        {
                                            line1.Add(dateMonth, 1);
                                            dateMonth = dateMonth.AddMonths(-1);
                                        }

                                        break;
                                    // A standard period is filled with weekdays from its end,
                                    // moved off the weekend, back to its start, both ends
                                    // included. The bounds come from the combo's current
                                    // selection.
                                    default:
                                        DateTime endPeriod = DateTime.Today.AddDays(-1);
                                        DateTime startPeriod = endPeriod.AddDays(-1);
                                        GetStandardPeriodsInterval((string)comboBoxSubFrequency.SelectedItem, firstQuoterMonth,
                                            ref startPeriod, ref endPeriod);
                                        dateTime = CorrectToWeekDay(endPeriod);
                                        while (DateTime.Compare(dateTime, startPeriod) >= 0)
                                        {
                                            points1.Add(dateTime, 1);
                                            dateTime = CorrectToWeekDay(dateTime.AddDays(-1));
                                        }
                                        break;                                       
                                }
                                break;
                            case "monthly":
                                // Month ends from the previous month back to mixMonthly, each
                                // moved back to Friday if it falls on a weekend; the next month
                                // end is rebuilt from the moved date, so a shift to Friday does
                                // not carry over.
                                dateTime = dateTime.AddMonths(-1);
                                dateTime = new DateTime(dateTime.Year, dateTime.Month, DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
                                dateTime = CorrectToWeekDay(dateTime);
                                while (DateTime.Compare(dateTime, mixMonthly) >= 0)
                                {
                                    points1.Add(dateTime, 1);
                                    dateTime = dateTime.AddMonths(-1);
                                    dateTime = new DateTime(dateTime.Year, dateTime.Month, DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
                                    dateTime = CorrectToWeekDay(dateTime);
                                }
                                break;
                            case "quarterly":
                                dateTime = dateTime.AddMonths(-1);
                                while (DateTime.Compare(dateTime, mixMonthly) >= 0)
                                {
                                    // Steps back one month at a time and plots the month end only
                                    // for March, June, September and December, moved back off
                                    // weekends.
                                    if (dateTime.Month == 3 || dateTime.Month == 6 || dateTime.Month == 9 || dateTime.Month == 12)
                                    {
                                        dateTime = new DateTime(dateTime.Year, dateTime.Month, DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
                                        dateTime = CorrectToWeekDay(dateTime);
                                        points1.Add(dateTime, 1);
                                    }
                                    dateTime = dateTime.AddMonths(-1);
                                }
                                break;
                            case "yearly":
                                dateTime = dateTime.AddMonths(-1);
                                while (DateTime.Compare(dateTime, mixMonthly) >= 0)
                                {
                                    // Only December month ends are plotted, giving one point per
                                    // year.
                                    if (dateTime.Month == 12)
                                    {
                                        dateTime = new DateTime(dateTime.Year, dateTime.Month, DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
                                        dateTime = CorrectToWeekDay(dateTime);
                                        points1.Add(dateTime, 1);
                                    }
                                    dateTime = dateTime.AddMonths(-1);
                                }

                                break;
                        }

                        // Same size rule as above, applied to the number of points generated.
                        points1.Pointer.HorizSize = points1.XValues.Count > 90 ? 2 : points1.XValues.Count > 60 ? 3 : 4;
                        points1.Pointer.VertSize = points1.XValues.Count > 90 ? 2 : points1.XValues.Count > 60 ? 3 : 4;
                    }
                    else
                    {
                        // A single real date is plotted at size 4. line1 steps back from it
                        // monthly while it stays within the last year, so a date older than a year
                        // gives an empty line1.
                        points1.Pointer.HorizSize = 4;
                        points1.Pointer.VertSize = 4;
                        DateTime dt = Convert.ToDateTime(elem.Value);
                        points1.Add(dt, 1);
                        while (DateTime.Compare(dt, DateTime.Today.AddYears(-1)) >= 0)
                        {
                            line1.Add(dt, 1);
                            dt = dt.AddMonths(-1);
                        }
                    }
                }
                else
                {
                    // With nothing to show, the cursors are switched off and line1 covers the last
                    // year monthly so the axis still shows a range.
                    cursorToolEndDate.Active = false;
                    cursorToolStartDate.Active = false;

                    DateTime dt = DateTime.Today.AddDays(-1);
                    while (DateTime.Compare(dt, DateTime.Today.AddYears(-1)) >= 0)
                    {
                        line1.Add(dt, 1);
                        dt = dt.AddMonths(-1);
                    }
                }

                // With points the pickers and calendar buttons are enabled; with none the
                // not-available annotation shows and they are disabled.
                if (points1.XValues.Count > 0)
                {
                    dateTimePickerEndDate.Enabled = true;
                    dateTimePickerStartDate.Enabled = true;
                    buttonCalendarStart.Enabled = true;
                    buttonCalendarEnd.Enabled = true;
                }
                else
                {
                    annotation1.Active = true;
                    dateTimePickerEndDate.Enabled = false;
                    dateTimePickerStartDate.Enabled = false;
                    buttonCalendarStart.Enabled = false;
                    buttonCalendarEnd.Enabled = false;
                }

                // Both series keep XValues in ascending order (set in InitializeComponent), so
                // index 0 is the earliest date although the loops above add newest first. line2
                // runs from the earlier first date to the later last date.
                if (line1.XValues.Count > 0 && points1.XValues.Count > 0)
                {
                    DateTime dt1st = Utils.DateTime(line1.XValues[0]);
                    DateTime dtLast = Utils.DateTime(line1.XValues[line1.XValues.Count - 1]);
                    DateTime ptd1st = Utils.DateTime(points1.XValues[0]);
                    DateTime ptdLast = Utils.DateTime(points1.XValues[points1.XValues.Count - 1]);

                    DateTime start = DateTime.Compare(dt1st, ptd1st) <= 0 ? dt1st : ptd1st;
                    DateTime end = DateTime.Compare(dtLast, ptdLast) >= 0 ? dtLast : ptdLast;
                    while(DateTime.Compare(start, end) <= 0)
                    {
                        // One point per day, including weekends. Example: points spanning 40 days
                        // give 40 line2 points, each a place a cursor can snap to.
                        line2.Add(start, 1);
                        start = start.AddDays(1);
                    }
                }
                else if(line1.XValues.Count == 0 && points1.XValues.Count > 0)
                {
                    DateTime ptd1st = Utils.DateTime(points1.XValues[0]);
                    DateTime ptdLast = Utils.DateTime(points1.XValues[points1.XValues.Count - 1]);

                    DateTime start = ptd1st;
                    DateTime end = ptdLast;
                    while (DateTime.Compare(start, end) <= 0)
                    {
                        line2.Add(start, 1);
                        start = start.AddDays(1);
                    }
                }
                else if (line1.XValues.Count > 0 && points1.XValues.Count == 0)
                {
                    DateTime dt1st = Utils.DateTime(line1.XValues[0]);
                    DateTime dtLast = Utils.DateTime(line1.XValues[line1.XValues.Count - 1]);

                    DateTime start = dt1st;
                    DateTime end = dtLast;
                    while (DateTime.Compare(start, end) <= 0)
                    {
                        line2.Add(start, 1);
                        start = start.AddDays(1);
                    }
                }
            }
            finally
            {
                // Runs even when plotting throws, so layout is always resumed.
                topChart.ResumeLayout(true);
                if (this.points1.Count > 0)
                    SetColorOnTheVirtualPoint(addedDate);
                // Handles pending window messages, including the resumed layout, before the
                // annotation is centred from the chart's current size.
                Application.DoEvents();
                // Example: a chart 965 wide and an annotation 375 wide give Left = (965 - 375) / 2
                // = 295.
                annotation1.Left = (topChart.Width - annotation1.Width) / 2;
                annotation1.Top = (topChart.Height - annotation1.Height) / 2;
            }
        }

        /// <summary>
        /// Saturday steps back 1 day and Sunday 2, so weekend dates become the Friday before.
        /// </summary>
        private DateTime CorrectToWeekDay(DateTime date)
        {
            if (date.DayOfWeek == DayOfWeek.Sunday) date = date.AddDays(-2);
            else if (date.DayOfWeek == DayOfWeek.Saturday) date = date.AddDays(-1);
            return date;

        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            // Centres the title inside the header panel whenever the panel resizes.
            labelTitle.Left = panel1.Width / 2 - labelTitle.Width / 2;
            labelTitle.Top = panel1.Height / 2 - labelTitle.Height / 2;
        }

        private void panelAllPad_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the settings group box centred horizontally as the control resizes.
            groupBox1.Left = panelAllPad.Width / 2 - groupBox1.Width / 2;
        }

        private void topPanel_SizeChanged(object sender, EventArgs e)
        {
            // Makes the chart fill topPanel exactly.
            topChart.Left = 0;
            topChart.Top = 0;

            topChart.Width = topPanel.Width;
            topChart.Height = topPanel.Height;
        }

        private void cursorToolStartDate_Change(object sender, CursorChangeEventArgs e)
        {
            // Runs when the user drags the start cursor.
            CursorStartChange();
        }


        /// <summary>
        /// For a standard daily period the range is locked again and both picker handlers are
        /// replayed. Otherwise the start cursor is kept strictly before the end cursor on line2,
        /// and the cursor values are copied into the pickers through UpdateDates.
        /// </summary>
        private void CursorStartChange()
        {
            if ((string)comboBoxFrequency.SelectedItem == "DAILY" &&
                (string)comboBoxSubFrequency.SelectedItem != "FREE" &&
                (string)comboBoxSubFrequency.SelectedItem != "CUSTOM" &&
                (string)comboBoxSubFrequency.SelectedItem != "USER DEFINED")
            {
                try
                {
                    SetFixedPeriodToD();
                    // The picker handlers are called directly to move both cursors onto the locked
                    // picker values.
                    dateTimePickerEndDate_ValueChanged(null, null);
                    dateTimePickerStartDate_ValueChanged(null, null);
                }
                finally
                {
                    startDateSet = false;
                }
            }
            else
            {
                try
                {
                    fromStartDateCursor = true;
                    // IndexOf needs an exact match, so cursor XValues must be line2 values; the
                    // cursors snap to the nearest line2 point. A cursor value not on line2 gives -1
                    // and skips the reorder.
                    int indexBeggining = line2.XValues.IndexOf(cursorToolStartDate.XValue);
                    int indexEnd = line2.XValues.IndexOf(cursorToolEndDate.XValue);
                    // Example: with 30 line2 days, start at index 12 and end at index 10 moves the
                    // end to index 13. A start on the last day moves the start back to index 28. A
                    // line2 of one day gives both cursors the same value.
                    if (indexBeggining >= indexEnd && indexBeggining != -1 && indexEnd != -1)
                    {
                        if (indexBeggining + 1 <= line2.XValues.Count - 1)
                            cursorToolEndDate.XValue = line2.XValues[indexBeggining + 1];
                        else if (indexBeggining - 1 >= 0)
                            cursorToolStartDate.XValue = line2.XValues[indexBeggining - 1];
                        else
                            cursorToolStartDate.XValue = cursorToolEndDate.XValue;
                        UpdateDates(cursorToolStartDate.XValue, cursorToolEndDate.XValue);
                    }
                    else
                    {
                        UpdateDates(cursorToolStartDate.XValue, cursorToolEndDate.XValue);
                    }
                }
                finally
                {
                    fromStartDateCursor = false;
                }
            }
        }

        private void cursorToolEndDate_Change(object sender, CursorChangeEventArgs e)
        {
            // Runs when the user drags the end cursor.
            CursorEndChange();
        }


        /// <summary>
        /// Mirrors CursorStartChange for the end cursor: standard daily periods re-lock the range,
        /// otherwise the end is kept after the start and both values go to the pickers.
        /// </summary>
        private void CursorEndChange()
        {
            if ((string)comboBoxFrequency.SelectedItem == "DAILY" &&
                (string)comboBoxSubFrequency.SelectedItem != "FREE" &&
                (string)comboBoxSubFrequency.SelectedItem != "CUSTOM" &&
                (string)comboBoxSubFrequency.SelectedItem != "USER DEFINED")
            {
                try
                {
                    SetFixedPeriodToD();
                    dateTimePickerEndDate_ValueChanged(null, null);
                    dateTimePickerStartDate_ValueChanged(null, null);
                }
                finally
                {
                    startDateSet = false;
                }
            }
            else
            {
                try
                {
                    fromEndDateCursor = true;

                    int indexEnd = line2.XValues.IndexOf(cursorToolEndDate.XValue);
                    int indexBeggining = line2.XValues.IndexOf(cursorToolStartDate.XValue);

                    // Example: end at index 5 and start at index 8 moves the start to index 4. An
                    // end at index 0 moves the end to the day after the start. If neither move is
                    // possible both cursors share one value.
                    if (indexEnd <= indexBeggining && indexBeggining != -1 && indexEnd != -1)
                    {

                        if (indexEnd - 1 >= 0)
                            cursorToolStartDate.XValue = line2.XValues[indexEnd - 1];
                        else if (indexBeggining + 1 <= line2.XValues.Count - 1)
                            cursorToolEndDate.XValue = line2.XValues[indexBeggining + 1];
                        else
                            cursorToolEndDate.XValue = cursorToolStartDate.XValue;
                        UpdateDates(cursorToolStartDate.XValue, cursorToolEndDate.XValue);
                    }
                    else
                    {
                        UpdateDates(cursorToolStartDate.XValue, cursorToolEndDate.XValue);
                    }
                }
                finally
                {
                    fromEndDateCursor = false;
                }
            }
        }

        /// <summary>
        /// Locks the range for a standard daily period and disables manual date entry. The end is
        /// first set to the last weekday before today. With points, the pickers then take the first
        /// and last plotted dates; with none, the computed period bounds. Nothing happens while
        /// startDateSet is set. fixedTimePiriod stays set until the sub-frequency changes.
        /// </summary>
        private void SetFixedPeriodToD()
        {
            if (startDateSet)
                return;

            fixedTimePiriod = true;

            DateTime end = DateTime.Today.AddDays(-1);

            // Sunday steps back 2 days and Saturday 1, giving the last weekday before today.
            if (end.DayOfWeek == DayOfWeek.Sunday) end = end.AddDays(-2);
            else if (end.DayOfWeek == DayOfWeek.Saturday) end = end.AddDays(-1);

            DataSetDateTime(dateTimePickerEndDate, end);
            if (points1.XValues.Count > 0)
            {
                // Setting the start picker first and then the end covers the whole plotted period;
                // each write goes through DataSetDateTime's clamp.
                DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(points1.XValues[0]));
                DataSetDateTime(dateTimePickerEndDate, Utils.DateTime(points1.XValues[points1.XValues.Count - 1]));
            }
            else if ((string)comboBoxFrequency.SelectedItem == "DAILY" &&
                    (string)comboBoxSubFrequency.SelectedItem != "FREE" &&
                    (string)comboBoxSubFrequency.SelectedItem != "CUSTOM" &&
                    (string)comboBoxSubFrequency.SelectedItem != "USER DEFINED")
            {
                try
                {
                    startDateSet = true;
                    DateTime endPeriod = DateTime.Today.AddDays(-1);
                    DateTime startPeriod = endPeriod.AddDays(-1);
                    GetStandardPeriodsInterval((string)comboBoxSubFrequency.SelectedItem, firstQuoterMonth,
                        ref startPeriod, ref endPeriod);

                    DataSetDateTime(dateTimePickerEndDate, endPeriod);
                    DataSetDateTime(dateTimePickerStartDate, startPeriod);
                }
                finally
                {
                    startDateSet = false;
                }
            }

            // The pickers and calendar buttons stay disabled until
            // comboBoxSubFrequency_SelectedIndexChanged enables them again.
            dateTimePickerEndDate.Enabled = false;
            dateTimePickerStartDate.Enabled = false;
            buttonCalendarStart.Enabled = false;
            buttonCalendarEnd.Enabled = false;
        }

        /// <summary>
        /// The user-defined sub-frequencies copy the cursor values into the pickers; any other
        /// sub-frequency restores the locked range. Non-daily frequencies always carry USER
        /// DEFINED, so their cursors move freely.
        /// </summary>
        private void UpdateDates(double start, double end)
        {
            switch ((string)comboBoxSubFrequency.SelectedItem)
            {
                case "FREE":
                    DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(start));
                    DataSetDateTime(dateTimePickerEndDate, Utils.DateTime(end));
                    break;
                case "CUSTOM":
                    DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(start));
                    DataSetDateTime(dateTimePickerEndDate, Utils.DateTime(end));
                    break;
                case "USER DEFINED":
                    DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(start));
                    DataSetDateTime(dateTimePickerEndDate, Utils.DateTime(end));
                    break;
                default:
                    SetFixedPeriodToD();
                    break;
            }
        }

        /// <summary>
        /// Snaps the start picker to the nearest line2 day, moves the start cursor there, and lets
        /// CursorStartChange keep the order. It does nothing while startDateSet is held or a cursor
        /// change is running, but the start calendar is refreshed either way. A standard daily
        /// period first forces the picker to the first line2 day.
        /// </summary>
        private void dateTimePickerStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (startDateSet)
                return;

            if (!fromEndDateCursor && !fromStartDateCursor)
            {
                try
                {
                    startDateSet = true;

                    int numberOfPoint;

                    if ((string)comboBoxFrequency.SelectedItem == "DAILY")
                    {
                        switch ((string)comboBoxSubFrequency.SelectedItem)
                        {
                            case "USER DEFINED":
                                break;
                            case "CUSTOM":
                                break;
                            case "FREE":
                                break;
                            default:
                                if (line2.XValues.Count > 0)
                                {
                                    // In a standard period the start is fixed at the first line2
                                    // day, so a typed date is replaced.
                                    DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(line2.XValues[0]));
                                }
                                break;
                        }
                    }

                    // NearestPoint returns -1 only when line2 is empty, in which case the cursor
                    // is left where it is.
                    numberOfPoint = NearestPoint(line2, Utils.DateTime(dateTimePickerStartDate.Value));

                    if (numberOfPoint != -1)
                    {
                        DataSetDateTime(dateTimePickerStartDate, Utils.DateTime(line2.XValues[numberOfPoint]));
                        cursorToolStartDate.XValue = Utils.DateTime(dateTimePickerStartDate.Value);

                        CursorStartChange();
                    }
                }
                finally
                {
                    startDateSet = false;
                }
            }

            monthCalendarStart.SetDate(dateTimePickerStartDate.Value);
        }

        /// <summary>
        /// Snaps the end picker to the nearest line2 day, moves the end cursor there, and lets
        /// CursorEndChange keep the order. Like the start handler it does nothing while
        /// startDateSet or a cursor flag is set, and always refreshes the end calendar.
        /// </summary>
        private void dateTimePickerEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (startDateSet)
                return;

            if (!fromEndDateCursor && !fromStartDateCursor)
            {
                try
                {
                    startDateSet = true;

                    int numberOfPoint;

                    if ((string)comboBoxFrequency.SelectedItem == "DAILY")
                    {
                        switch ((string)comboBoxSubFrequency.SelectedItem)
                        {
                            case "USER DEFINED":
                                break;
                            case "CUSTOM":
                                break;
                            case "FREE":
                                break;
                            default:
                                SetFixedPeriodToD();
                                break;
                        }
                    }

                    numberOfPoint = NearestPoint(line2, Utils.DateTime(dateTimePickerEndDate.Value));

                    if (numberOfPoint != -1)
                    {
                        DataSetDateTime(dateTimePickerEndDate, Utils.DateTime(line2.XValues[numberOfPoint]));
                        cursorToolEndDate.XValue = Utils.DateTime(dateTimePickerEndDate.Value);
                        CursorEndChange();
                    }
                }
                finally
                {
                    startDateSet = false;
                }
            }

            monthCalendarEnd.SetDate(dateTimePickerEndDate.Value);
        }

        /// <summary>
        /// Linear scan for the index whose X is closest to x; an empty series gives -1. Because the
        /// test is &lt;=, a tie goes to the later index. Example: X values 10, 20, 30 and x = 25
        /// give distances 15, 5, 5, so the result is index 2.
        /// </summary>
        public static int NearestPoint(Series ASeries, double x)
        {
            double smDist = double.NaN;
            double dist;
            int result = -1;

            for (int n = 0; n < ASeries.XValues.Count; n++)
            {
                double xValue = ASeries.XValues[n];
                dist = Math.Abs(xValue - x);
                if (double.IsNaN(smDist) || dist <= smDist)
                {
                    smDist = dist;
                    result = n;
                }
            }

            return result;
        }

        /// <summary>
        /// A frequency change replots and restores the sub-frequency: the remembered daily choice
        /// for DAILY, otherwise USER DEFINED. The picker handlers are then replayed to snap the
        /// cursors onto the new line2.
        /// </summary>
        private void comboBoxFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initTime)
            {
                InitChartsByFrequency((string)comboBoxFrequency.SelectedItem, (string)comboBoxSubFrequency.SelectedItem);

                if ((string)comboBoxFrequency.SelectedItem == "DAILY")
                {
                    if (lastSubDailyItem != String.Empty)
                        comboBoxSubFrequency.SelectedItem = lastSubDailyItem;
                    else
                        comboBoxSubFrequency.SelectedItem = "USER DEFINED";
                }
                else
                    comboBoxSubFrequency.SelectedItem = "USER DEFINED";

                dateTimePickerEndDate_ValueChanged(null, null);
                dateTimePickerStartDate_ValueChanged(null, null);
            }
        }

        private void topChart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the chart library's built-in editor for topChart.
            topChart.ShowEditor();
        }

        /// <summary>
        /// Turns date entry back on and clears the lock before replotting, so a user-defined choice
        /// stays editable; a standard period locks again through SetFixedPeriodToD. The choice is
        /// remembered only under DAILY. The picker handlers are replayed afterwards to resnap the
        /// cursors.
        /// </summary>
        private void comboBoxSubFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initTime)
            {
                dateTimePickerEndDate.Enabled = true;
                dateTimePickerStartDate.Enabled = true;
                buttonCalendarStart.Enabled = true;
                buttonCalendarEnd.Enabled = true;
                fixedTimePiriod = false;
                InitChartsByFrequency((string)comboBoxFrequency.SelectedItem, (string)comboBoxSubFrequency.SelectedItem);
                if ((string)comboBoxFrequency.SelectedItem == "DAILY")
                    lastSubDailyItem = (string)comboBoxSubFrequency.SelectedItem;

                switch ((string)comboBoxSubFrequency.SelectedItem)
                {
                    case "USER DEFINED":
                        break;
                    case "CUSTOM":
                        break;
                    case "FREE":
                        break;
                    default:
                        SetFixedPeriodToD();
                        break;
                }
                dateTimePickerEndDate_ValueChanged(null, null);
                dateTimePickerStartDate_ValueChanged(null, null);
            }
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // OwnerDraw is set on toolTip1, so drawing is handed to CommonFunctions.DrawToolTip.
            CommonFunctions.DrawToolTip(e);
        }

        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Stored for topChart_Click and series_MouseEnter, which get no mouse position of
            // their own.
            locationOfMouseInChart = e.Location;
        }

        private void dateTimePickerStartDate_DropDown(object sender, EventArgs e)
        {
            // The ValueChanged handler is detached while the drop-down is open, so values picked
            // during browsing do not move the cursor. CloseUp reattaches it and runs it once for
            // the final value.
            saveDateBeforeOpenCalendar = dateTimePickerStartDate.Value;

            dateTimePickerStartDate.ValueChanged -= new System.EventHandler(dateTimePickerStartDate_ValueChanged);
        }

        private void dateTimePickerStartDate_CloseUp(object sender, EventArgs e)
        {
            // Each DropDown is followed by one CloseUp, so the handler is attached exactly once;
            // removal works because delegates for the same method on the same instance compare
            // equal.
            dateTimePickerStartDate.ValueChanged += new System.EventHandler(dateTimePickerStartDate_ValueChanged);

            dateTimePickerStartDate_ValueChanged(sender, e);
        }

        private void dateTimePickerStartDate_MouseDown(object sender, MouseEventArgs e)
        {
            // panelCalendarPad and panelAllPad share a parent, and panelAllPad fills the control,
            // so sending the pad to the back hides the calendar pop-up behind it.
            panelCalendarPad.SendToBack();
        }

        private void monthCalendar1_Leave(object sender, EventArgs e)
        {
            panelCalendarPad.SendToBack();
        }

        /// <summary>
        /// Tracks which calendar button opened the pop-up; each DateSelected handler acts only for
        /// its own calendar.
        /// </summary>
        private bool activeIsStart = false;
        private bool activeIsEnd = false;
        /// <summary>
        /// Computed top and left of the pop-up pad within the control.
        /// </summary>
        private int topFlow = 0;
        private int leftFlow = 0;

        /// <summary>
        /// Opens the end calendar on the end picker's date. The pad is placed to the right of the
        /// button if there is room, otherwise above the picker with its right edge near the button.
        /// The end calendar is raised inside the pad, the pad is raised over everything, and the
        /// calendar takes focus so Escape and Leave work.
        /// </summary>
        private void buttonCalendarEnd_Click(object sender, EventArgs e)
        {
            activeIsEnd = true;
            activeIsStart = false;

            monthCalendarEnd.SelectionRange = new SelectionRange(dateTimePickerEndDate.Value, dateTimePickerEndDate.Value);
            monthCalendarEnd.SetDate(dateTimePickerEndDate.Value);

            Point pnt = groupBox1.PointToScreen(new Point(buttonCalendarEnd.Left + buttonCalendarEnd.Width,
                buttonCalendarEnd.Top + buttonCalendarEnd.Height));

            Screen screen = Screen.FromPoint(pnt);

            // Both tests must pass: screen space to the right of the button's lower-right corner,
            // and space inside panelAllPad to the right of the group box, each more than the pad
            // width plus 3.
            bool leftRightInLine = (screen.WorkingArea.Width - pnt.X) > (panelCalendarPad.Width + 3) &&
                (panelAllPad.Width - (groupBox1.Left + groupBox1.Width)) > (panelCalendarPad.Width + 3);

            if (leftRightInLine)
            {
                // Example: group box Top 318, picker Top 84, button height 23 and pad height 162
                // give 318 + 84 + 23 - 162 + 9 = 272. Left is the group box Left plus 197 + 33 +
                // 4.
                topFlow = groupBox1.Top + dateTimePickerEndDate.Top + buttonCalendarStart.Height - panelCalendarPad.Height + 9;
                leftFlow = groupBox1.Left + buttonCalendarEnd.Left + buttonCalendarEnd.Width + 4;
            }
            else
            {
                // Example: 318 + 84 - 162 + 10 = 250 for Top, and the group box Left plus 197 + 33
                // - 227 + 3 for Left, so the pad's right edge sits near the button's right edge.
                topFlow = groupBox1.Top + dateTimePickerEndDate.Top - panelCalendarPad.Height + 10;
                leftFlow = groupBox1.Left + buttonCalendarEnd.Left + buttonCalendarEnd.Width - panelCalendarPad.Width + 3;
            }

            panelCalendarPad.Left = leftFlow;
            panelCalendarPad.Top = topFlow;

            // Both calendars fill the pad, so BringToFront picks which one shows.
            monthCalendarEnd.BringToFront();
            panelCalendarPad.BringToFront();
            monthCalendarEnd.Focus();
        }

        /// <summary>
        /// Mirrors buttonCalendarEnd_Click for the start picker, button and calendar.
        /// </summary>
        private void buttonCalendarStart_Click(object sender, EventArgs e)
        {
            activeIsEnd = false;
            activeIsStart = true;

            monthCalendarStart.SelectionRange = new SelectionRange(dateTimePickerStartDate.Value, dateTimePickerStartDate.Value);
            monthCalendarStart.SetDate(dateTimePickerStartDate.Value);

            Point pnt = groupBox1.PointToScreen(new Point(buttonCalendarStart.Left + buttonCalendarStart.Width,
                buttonCalendarStart.Top + buttonCalendarStart.Height));

            Screen screen = Screen.FromPoint(pnt);

            bool leftRightInLine = (screen.WorkingArea.Width - pnt.X) > (panelCalendarPad.Width + 3) &&           
                (panelAllPad.Width - (groupBox1.Left + groupBox1.Width)) > (panelCalendarPad.Width + 3);

            if (leftRightInLine)
            {
                // Example: 318 + 54 + 23 - 162 + 9 = 242 for Top with the designer sizes.
                topFlow = groupBox1.Top + dateTimePickerStartDate.Top + buttonCalendarStart.Height - panelCalendarPad.Height + 9;
                leftFlow = groupBox1.Left + buttonCalendarStart.Left + buttonCalendarStart.Width + 4;
            }
            else
            {
                topFlow = groupBox1.Top + dateTimePickerStartDate.Top - panelCalendarPad.Height + 10;
                leftFlow = groupBox1.Left + buttonCalendarStart.Left + buttonCalendarStart.Width - panelCalendarPad.Width + 3;
            }

            panelCalendarPad.Left = leftFlow;
            panelCalendarPad.Top = topFlow;

            monthCalendarStart.BringToFront();
            panelCalendarPad.BringToFront();
            monthCalendarStart.Focus();
        }

        private void panelAllPad_Click(object sender, EventArgs e)
        {
            panelCalendarPad.SendToBack();
        }

        private void dateTimePickerEndDate_MouseDown(object sender, MouseEventArgs e)
        {
            panelCalendarPad.SendToBack();
        }

        private void comboBoxFrequency_MouseDown(object sender, MouseEventArgs e)
        {
            panelCalendarPad.SendToBack();
        }

        private void comboBoxSubFrequency_MouseDown(object sender, MouseEventArgs e)
        {
            panelCalendarPad.SendToBack();
        }

        private void monthCalendar1_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the start pop-up without changing the date.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                panelCalendarPad.SendToBack();
        }

        /// <summary>
        /// Hides the pop-up and copies the picked day into the start picker only if it lies within
        /// the picker's MinDate and MaxDate. Setting the picker raises its ValueChanged handler,
        /// which snaps the date to line2 and moves the cursor.
        /// </summary>
        private void monthCalendarStart_DateSelected(object sender, DateRangeEventArgs e)
        {
            panelCalendarPad.SendToBack();
            if (this.activeIsStart && !this.activeIsEnd)
            {
                if (monthCalendarStart.SelectionStart >= dateTimePickerStartDate.MinDate &&
                    monthCalendarStart.SelectionStart <= dateTimePickerStartDate.MaxDate)
                    DataSetDateTime(dateTimePickerStartDate, monthCalendarStart.SelectionStart);
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {
            panelCalendarPad.SendToBack();
        }

        private void panelGroup_Click(object sender, EventArgs e)
        {
            panelCalendarPad.SendToBack();
        }

        /// <summary>
        /// Mirrors monthCalendarStart_DateSelected for the end calendar and picker.
        /// </summary>
        private void monthCalendarEnd_DateSelected(object sender, DateRangeEventArgs e)
        {
            panelCalendarPad.SendToBack();
            if (this.activeIsEnd && !this.activeIsStart)
            {
                if (monthCalendarEnd.SelectionStart >= dateTimePickerEndDate.MinDate &&
                    monthCalendarEnd.SelectionStart <= dateTimePickerEndDate.MaxDate)
                    DataSetDateTime(dateTimePickerEndDate, monthCalendarEnd.SelectionStart);
            }
        }

        private void monthCalendarEnd_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the end pop-up without changing the date.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                panelCalendarPad.SendToBack();
        }

        /// <summary>
        /// Clamps setValue into the picker's MinDate to MaxDate range before assigning it, since
        /// DateTimePicker throws on an out-of-range Value. Example: MaxDate is yesterday and
        /// setValue is today, so the picker gets yesterday.
        /// </summary>
        private void DataSetDateTime(DateTimePicker dtPicker, DateTime setValue)
        {
            if (DateTime.Compare(dtPicker.MaxDate, setValue) < 0)
            {
                dtPicker.Value = dtPicker.MaxDate;
            }
            else if (DateTime.Compare(dtPicker.MinDate, setValue) > 0)
            {
                dtPicker.Value = dtPicker.MinDate;
            }
            else
                dtPicker.Value = setValue;
        }
        private void AccountHistory_SizeChanged(object sender, EventArgs e)
        {
            
        }

        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the not-available annotation centred in the chart whenever the chart resizes.
            annotation1.Left = (topChart.Width - annotation1.Width) / 2;
            annotation1.Top = (topChart.Height - annotation1.Height) / 2;
        }
    }
}
