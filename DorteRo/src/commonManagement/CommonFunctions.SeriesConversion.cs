/*
 * Turns strings and DataRow data into chart-ready series, and configures TeeChart axes and Line
 * series from them. A stored "from;to" period is ranked against two settings to choose daily,
 * weekly or monthly data, or is restored into a date-picker pair. DataRow arrays come as parallel
 * date and value rows, each with a string "value" column, and are rewritten as growth, index or
 * quarter-end series. The Display methods then plot those rows, first adding up to two points from
 * the static fields existNewPoint, countOfNewPoints and pointTimeNext/pointValue. Other helpers
 * find the point nearest an X position and set axis steps and label formats.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Steema.TeeChart.Styles;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;
using DorteRo.Properties;

namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {


        /// <summary>
        /// Chooses the data frequency for a period by giving the period and two settings ranks on
        /// one scale from 1 to 9. The period's rank is compared with the daily limit first, then
        /// with the weekly limit, and anything above both gives monthly.
        /// </summary>
        public static KeyStatsCommonRequest.Frequency GetFrequencyByInterval(string interval)
        {
            // Only the first ';'-separated word is read, so "YEAR1;endDate" and "YEAR1" give the
            // same result. The interval must not be null.
            string[] words = interval.Split(';');
            KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.byDef;
            int dayOfInterval;
            int dailyMaximoOfInterval;
            int weeklyMaximoOfInterval;
            // Turns the daily-limit setting into a rank with the same values the interval uses:
            // MONTH1=1 up to YEAR10=8.
            switch (Settings.Default.DailyFrequencyEnd.ToUpper())
            {
                case "MONTH1":
                    dailyMaximoOfInterval = 1;
                    break;
                case "MONTH3":
                    dailyMaximoOfInterval = 2;
                    break;
                case "MONTH6":
                    dailyMaximoOfInterval = 3;
                    break;
                case "YEAR1":
                    dailyMaximoOfInterval = 4;
                    break;
                case "YEAR2":
                    dailyMaximoOfInterval = 5;
                    break;
                case "YEAR3":
                    dailyMaximoOfInterval = 6;
                    break;
                case "YEAR5":
                    dailyMaximoOfInterval = 7;
                    break;
                case "YEAR10":
                    dailyMaximoOfInterval = 8;
                    break;
                default:
                    // An unlisted setting gives the YEAR3 rank, 6.
                    dailyMaximoOfInterval = 6;
                    break;
            }
            // The weekly limit has no MONTH1 case, so MONTH1 falls to the default along with any
            // other unlisted text. The default is the highest rank, 8, so every named period up to
            // YEAR10 can still be weekly.
            switch (Settings.Default.WeeklyFrequencyEnd.ToUpper())
            {
                case "MONTH3":
                    weeklyMaximoOfInterval = 2;
                    break;
                case "MONTH6":
                    weeklyMaximoOfInterval = 3;
                    break;
                case "YEAR1":
                    weeklyMaximoOfInterval = 4;
                    break;
                case "YEAR2":
                    weeklyMaximoOfInterval = 5;
                    break;
                case "YEAR3":
                    weeklyMaximoOfInterval = 6;
                    break;
                case "YEAR5":
                    weeklyMaximoOfInterval = 7;
                    break;
                case "YEAR10":
                    weeklyMaximoOfInterval = 8;
                    break;
                default:
                    weeklyMaximoOfInterval = 8;
                    break;
            }
            // Period-to-date codes share ranks with fixed periods: MTD ranks with MONTH1 (1), QTD
            // with MONTH3 (2) and YTD with YEAR1 (4).
            switch (words[0].ToUpper())
            {
                case "MTD":
                    dayOfInterval = 1;
                    break;
                case "QTD":
                    dayOfInterval = 2;
                    break;
                case "YTD":
                    dayOfInterval = 4;
                    break;
                case "MONTH1":
                    dayOfInterval = 1;
                    break;
                case "MONTH3":
                    dayOfInterval = 2;
                    break;
                case "MONTH6":
                    dayOfInterval = 3;
                    break;
                case "YEAR1":
                    dayOfInterval = 4;
                    break;
                case "YEAR2":
                    dayOfInterval = 5;
                    break;
                case "YEAR3":
                    dayOfInterval = 6;
                    break;
                case "YEAR5":
                    dayOfInterval = 7;
                    break;
                case "YEAR10":
                    dayOfInterval = 8;
                    break;
                default:
                    DateTime startDate;
                    // Any other word is read as a custom start date, and its rank comes from how
                    // far it lies before now.
                    if (CommonFunctions.TryParseHistoryDate(words[0], out startDate))
                    {
                        // TS.Days counts whole days. A start date in the future gives a negative
                        // count and so lands in the first branch.
                        TimeSpan TS = DateTime.Now - startDate;
                        if (TS.Days <= 365)
                        {
                            // Up to a year back ranks 3, the same as MONTH6.
                            dayOfInterval = 3;
                        }
                        else
                        {
                            // More than 365 days is rounded up to whole years. For example, 800
                            // days gives 800/365 ≈ 2.19, which rounds to 3 and ranks 6, the same
                            // as YEAR3. Since TS.Days exceeds 365 here, the ceiling is at least 2.
                            switch ((int)Math.Ceiling((double)(TS.Days / 365.0)))
                            {
                                case 1:
                                    dayOfInterval = 4;
                                    break;
                                case 2:
                                    dayOfInterval = 5;
                                    break;
                                case 3:
                                    dayOfInterval = 6;
                                    break;
                                case 4:
                                    dayOfInterval = 6;
                                    break;
                                case 5:
                                    dayOfInterval = 7;
                                    break;
                                case 6:
                                    dayOfInterval = 8;
                                    break;
                                case 7:
                                    dayOfInterval = 8;
                                    break;
                                case 8:
                                    dayOfInterval = 8;
                                    break;
                                case 9:
                                    dayOfInterval = 8;
                                    break;
                                case 10:
                                    dayOfInterval = 8;
                                    break;
                                default:
                                    // Eleven or more years ranks 9. That is above every limit
                                    // either setting can give, so the result is always monthly.
                                    dayOfInterval = 9;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // An unreadable date also ranks 9 and so yields monthly.
                        dayOfInterval = 9;
                    }
                    break;
            }
            // Example: with DailyFrequencyEnd "YEAR1" (4) and WeeklyFrequencyEnd "YEAR5" (7),
            // "YEAR3" ranks 6, which is above 4 but at most 7, so the result is weekly.
            if (dayOfInterval <= dailyMaximoOfInterval)
            {
                frequency = KeyStatsCommonRequest.Frequency.daily;
            }
            else if (dayOfInterval <= weeklyMaximoOfInterval)
            {
                frequency = KeyStatsCommonRequest.Frequency.weekly;
            }
            else
            {
                frequency = KeyStatsCommonRequest.Frequency.monthly;
            }
            return frequency;
        }

        /// <summary>
        /// Reads a date of a stored "from;to" period: the MM/dd/yyyy form it is written in, else
        /// any date the current culture reads.
        /// </summary>
        public static bool TryParseHistoryDate(string text, out DateTime date)
        {
            // The invariant-culture exact parse runs first, so text saved as MM/dd/yyyy reads the
            // same whatever the machine culture is.
            if (DateTime.TryParseExact(text, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
                return true;
            // Fallback: if ValidateDate accepts the text, it is converted with the current
            // culture.
            if (CommonFunctions.ValidateDate(text))
            {
                date = Convert.ToDateTime(text);
                return true;
            }
            // On failure, date keeps the value the failed TryParseExact assigned.
            return false;
        }

        /// <summary>
        /// Puts a saved "from;to" custom period back into the two pickers of setDate. The "to" part
        /// may be the word "endDate", in which case the "to" picker is left unchanged.
        /// </summary>
        public static void RestoreCustomHistoryInterval(SetBaseDate setDate, ContextBase contextIn)
        {
            // With no saved period, the pickers keep their current values.
            if (!string.IsNullOrWhiteSpace(contextIn.SaveCustomHistoryInterval))
            {
                // The saved text must contain a ';', since words[1] is read unconditionally.
                string[] words = contextIn.SaveCustomHistoryInterval.Split(';');
                // to needs a starting value because the second parse can be skipped by
                // short-circuiting, and the compiler needs it definitely assigned.
                DateTime from, to = DateTime.MinValue;
                // Either both parts parse as dates, or the second part is "endDate". In the
                // "endDate" case, from holds whatever the first parse produced, even when that
                // parse failed.
                if ((CommonFunctions.TryParseHistoryDate(words[0], out from) && CommonFunctions.TryParseHistoryDate(words[1], out to)) || words[1] == "endDate")
                {
                    setDate.dateTimePickerFrom.Value = from;
                    if (words[1] != "endDate")
                    {
                        setDate.dateTimePickerTo.Value = to;
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan for the index whose X value is closest to x in data units. Returns -1 for an
        /// empty series.
        /// </summary>
        public static int NearestPointDouble(Series ASeries, double x)
        {
            // NaN marks "no distance yet", so the first point always becomes the candidate.
            double smDist = double.NaN;
            double dist;
            int result = -1;
            for (int t = 0; t < ASeries.XValues.Count; t++)
            {
                dist = Math.Abs(ASeries.XValues[t] - x);
                // Using <= means that on a tie the later index wins. With X values 1 and 3 and
                // x=2, the result is 1.
                if (double.IsNaN(smDist) || (dist <= smDist))
                {
                    smDist = dist;
                    result = t;
                }
            }
            return result;
        }

        /// <summary>
        /// Walks backwards and returns the highest index whose X value is at or below x, or -1 if
        /// every X is greater than x. With X values 1,2,5 and x=4, the result is 1.
        /// </summary>
        public static int NearestPointDoubleFromLeft(Series ASeries, double x)
        {
            double smDist = double.NaN;
            double dist;
            int result = -1;
            for (int t = ASeries.XValues.Count - 1; t >= 0; t--)
            {
                dist = ASeries.XValues[t] - x;
                if (dist <= 0)
                {
                    result = t;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the closest point by horizontal pixel distance, using CalcXPos to map each index
        /// to screen X. The result therefore depends on the chart's current axis scaling.
        /// </summary>
        public static int NearestPoint(Series ASeries, int x, int y)
        {
            // -1 marks "no distance yet", which works because pixel distances are never negative.
            int smDist = -1;
            int dist;
            int t;
            int result = -1;
            for (t = 0; t < ASeries.Count; t++)
            {
                dist = Math.Abs(ASeries.CalcXPos(t) - x);
                // Ties go to the later index because of <=. An empty series returns -1.
                if ((smDist == -1) || (dist <= smDist))
                {
                    smDist = dist;
                    result = t;
                }
            }
            return result;
        }

        /// <summary>
        /// Scans every point by absolute horizontal pixel distance from x and keeps the last index
        /// at the minimal distance. Returns -1 when the series is empty.
        /// </summary>
        public static int NearestPointFromLeft(Series ASeries, int x, int y)
        {
            int smDist = -1;
            int dist;
            int t;
            int result = -1;
            for (t = 0; t < ASeries.Count; t++)
            {
                dist = Math.Abs(ASeries.CalcXPos(t) - x);
                if ((smDist == -1) || (dist <= smDist))
                {
                    smDist = dist;
                    result = t;
                }
            }
            return result;
        }

        /// <summary>
        /// Sets matching date steps and label formats on both horizontal axes for a frequency, so
        /// the top axis lines up with the bottom one.
        /// </summary>
        public static void SetTimeIncrement(Steema.TeeChart.TChart chart, KeyStatsCommonRequest.Frequency frequency)
        {
            double timeIncrement = 365;
            // "M/yy" is kept for annual, quarterly, monthly and unknown frequencies. Only weekly
            // and daily switch to "M/d/yy", and intraDay switches to "h:mm".
            string formatLabel = "M/yy";
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.annual:
                    timeIncrement = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneYear);
                    break;
                case KeyStatsCommonRequest.Frequency.quarterly:
                    timeIncrement = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.ThreeMonths);
                    break;
                case KeyStatsCommonRequest.Frequency.monthly:
                    timeIncrement = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneMonth);
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    timeIncrement = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneWeek);
                    formatLabel = "M/d/yy";
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    timeIncrement = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneDay);
                    formatLabel = "M/d/yy";
                    break;
                case KeyStatsCommonRequest.Frequency.intraDay:
                    timeIncrement = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.ThirtyMinutes);
                    formatLabel = "h:mm";
                    break;
                // Any frequency not listed, such as byDef, gets a one-month step.
                default:
                    timeIncrement = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneMonth);
                    break;
            }
            chart.Axes.Bottom.Increment = timeIncrement;
            chart.Axes.Bottom.Labels.DateTimeFormat = formatLabel;
            chart.Axes.Bottom.MinorTicks.Visible = false;
            // The 10-pixel offsets are always applied to the bottom axis, but to the top axis only
            // while it is visible.
            chart.Axes.Bottom.MaximumOffset = 10;
            chart.Axes.Bottom.MinimumOffset = 10;
            chart.Axes.Top.Increment = timeIncrement;
            chart.Axes.Top.Labels.DateTimeFormat = formatLabel;
            chart.Axes.Top.MinorTicks.Visible = false;
            if (chart.Axes.Top.Visible)
            {
                chart.Axes.Top.MaximumOffset = 10;
                chart.Axes.Top.MinimumOffset = 10;
            }
        }

        /// <summary>
        /// Widens the date step on long date-time charts. It changes nothing unless the bottom axis
        /// is date-time and spans more than 180 months.
        /// </summary>
        public static void AdjustedTimeIncrement(Steema.TeeChart.TChart chart)
        {
            double timeIncrement = 365;
            string formatLabel = "M/yy";
            if (chart.Axes.Bottom.IsDateTime)
            {
                DateTime dateMin = Steema.TeeChart.Utils.DateTime(chart.Axes.Bottom.MinXValue);
                DateTime dateMax = Steema.TeeChart.Utils.DateTime(chart.Axes.Bottom.MaxXValue);
                TimeSpan timeSpan = dateMax - dateMin;
                // Months are estimated as 30-day blocks. For example, 20 years ≈ 7305 days gives
                // 243 months, which is above the limit.
                int deltaInMonths = (int)(timeSpan.TotalDays / 30);
                if (deltaInMonths > 180)
                {
                    // The step becomes one and a half times 365 (547.5), and labels use "M/yy" on
                    // both axes.
                    timeIncrement = 365 * 1.5;
                    chart.Axes.Bottom.Increment = timeIncrement;
                    chart.Axes.Bottom.Labels.DateTimeFormat = formatLabel;
                    chart.Axes.Top.Increment = timeIncrement;
                    chart.Axes.Top.Labels.DateTimeFormat = formatLabel;
                    // Invalidate asks for a repaint so the new step shows at once.
                    chart.Invalidate();
                }
            }
        }

        /// <summary>
        /// Fills growthLines with rebased copies of reqValue rows: each valid value becomes 100
        /// plus CalculationOfRelativeGrowthInPercentage(value, base). growthLines must be at least
        /// as long as reqValue, and the source rows are left as they were.
        /// </summary>
        public static void ConvertToGrowthValuesStandartdTo100(DataRow[] reqDate, DataRow[] reqValue,
            DataRow[] growthLines)
        {
            string valueStr = null;
            double initValue = double.NaN;
            int indx = reqValue.Length;
            // Rows are walked from the last index down. The base is therefore the valid value with
            // the highest index.
            for (int t = indx - 1; t >= 0; t--)
            {
                // NewRow makes a detached row of the same table. Its cells are filled from a copy
                // of the source row, so only "value" differs.
                var row = reqValue[t].Table.NewRow();
                object[] objArray = new object[reqValue[t].ItemArray.Length];
                for (int j = 0; j < reqValue[t].ItemArray.Length; j++)
                {
                    // Each cell is cast to string, so every column of the source row must hold a
                    // string.
                    objArray[j] = string.Copy((string)reqValue[t].ItemArray[j]);
                }
                row.ItemArray = objArray;
                valueStr = (string)reqValue[t]["value"];
                if (CommonFunctions.ValidateValue(valueStr))
                {
                    // The first valid value met sets the base. If
                    // CalculationOfRelativeGrowthInPercentage returns 25 for a row, that row gets
                    // 125.
                    if (double.IsNaN(initValue))
                    {
                        initValue = Convert.ToDouble(valueStr);
                    }
                    double growth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(valueStr), initValue) + 100;
                    // 100099 is the +100-shifted form of a raw result of 99999. Such rows are
                    // written as "N/A".
                    if (growth != 100099)
                    {
                        row["value"] = growth.ToString();
                    }
                    else
                    {
                        // A zero base is dropped, so the next valid row down becomes the new base.
                        if(initValue == 0)
                        {
                            initValue = double.NaN;
                        }
                        row["value"] = "N/A";
                    }
                }
                // Rows whose value is invalid are still stored, keeping the copied original text.
                growthLines[t] = row;
            }
        }

        /// <summary>
        /// Lays a quarter-end grid between startPrevFYend and endFYlast and puts into each slot the
        /// input value dated inside that quarter. It then turns the grid into growth rows the way
        /// ConvertToGrowthValues does. If reqValue is null or empty, both outputs stay null.
        /// </summary>
        public static void ConvertToGrowthValuesByQuoterPeriod(DataRow[] reqDate, DataRow[] reqValue,
            out DataRow[] growthDate, out DataRow[] growthLines, DateTime startPrevFYend, DateTime endFYlast)
        {
            growthDate = null;
            growthLines = null;
            if (reqValue == null || reqValue.Length == 0)
            {
                return;
            }
            string dateStr = null;
            string valueStr = null;
            double value;
            int i;
            // reqDate and reqValue are parallel: index i of each describes one observation, and
            // reqDate must not be shorter than reqValue.
            int dataRowslength = reqDate.Length;
            DateTime startPrevQuater = startPrevFYend.AddMonths(-3).AddDays(1);
            if (startPrevQuater.Day > 10)
            {
                startPrevQuater = new DateTime(startPrevQuater.AddMonths(1).Year, startPrevQuater.AddMonths(1).Month, 1);
            }
            DateTime endNextQuater = startPrevFYend;
            // One slot per quarter plus one. For example, 12/31/2015 to a fiscal end in 2020 gives
            // (2020-2015)*4+1 = 21 slots.
            int dataRowsNewLength = (endFYlast.Year - startPrevFYend.Year) * 4 + 1;
            DataRow[] dateDataRowsNew = new DataRow[dataRowsNewLength];
            DataRow[] valueDataRowsNew = new DataRow[dataRowsNewLength];
            // The grid is filled from the last index down. The last slot holds startPrevFYend and
            // each lower index is three months later, so index 0 is the latest quarter end
            // (12/31/2020 in the 21-slot example).
            for (i = dataRowsNewLength - 1; i >= 0; i--)
            {
                var row = reqDate[0].Table.NewRow();
                object[] objArray = new object[reqDate[0].ItemArray.Length];
                for (int j = 0; j < reqDate[0].ItemArray.Length; j++)
                {
                    objArray[j] = string.Copy((string)reqDate[0].ItemArray[j]);
                }
                row.ItemArray = objArray;
                // Date cells are written as "MM/dd/yy" and are read back with Convert.ToDateTime
                // when windows are rebuilt.
                row["value"] = endNextQuater.ToString("MM/dd/yy");
                dateDataRowsNew[i] = row;
                row = reqDate[0].Table.NewRow();
                objArray = new object[reqValue[0].ItemArray.Length];
                for (int j = 0; j < reqValue[0].ItemArray.Length; j++)
                {
                    objArray[j] = string.Copy((string)reqValue[0].ItemArray[j]);
                }
                row.ItemArray = objArray;
                // Every value slot starts as "N/A" and keeps it if no input date falls in its
                // quarter.
                row["value"] = "N/A";
                valueDataRowsNew[i] = row;
                endNextQuater = endNextQuater.AddMonths(3);
                // This snaps to the month's last day, because AddMonths keeps the day where it
                // can. Without it, 9/30 + 3 months would give 12/30 instead of 12/31.
                endNextQuater = new DateTime(endNextQuater.Year, endNextQuater.Month, DateTime.DaysInMonth(endNextQuater.Year, endNextQuater.Month));
            }

            // fill value
            value = double.NaN;
            // Value filling starts at the oldest slot, the last index.
            int indxOfdateDataRowsNew = dataRowsNewLength - 1;

            endNextQuater = Convert.ToDateTime(dateDataRowsNew[indxOfdateDataRowsNew]["value"]);
            startPrevQuater = endNextQuater.AddMonths(-3).AddDays(1);
            // A quarter window runs from three months before its end plus a day. If that start
            // lands late in a month, it moves to the 1st of the next month. For example, 6/30
            // gives 3/31, which becomes 4/1, while 3/31 gives 1/1 unchanged.
            if (startPrevQuater.Day > 10)
            {
                startPrevQuater = new DateTime(startPrevQuater.AddMonths(1).Year, startPrevQuater.AddMonths(1).Month, 1);
            }
            // Input rows are also walked from the last index. When a date is earlier than the
            // current window, its row is skipped, because the search only moves toward later
            // slots.
            for (i = dataRowslength - 1; i >= 0; i--)
            {
                dateStr = (string)reqDate[i]["value"];
                valueStr = (string)reqValue[i]["value"];
                if (CommonFunctions.ValidateDate(dateStr))
                {
                    DateTime curDate = Convert.ToDateTime(dateStr);
                    // The date is past the current quarter, so the code looks through lower
                    // indices (later quarters) for the window that contains it.
                    if (DateTime.Compare(endNextQuater, curDate) < 0)
                    {
                        if (!double.IsNaN(value))
                        {
                            // Values are kept with three decimals: 12.3456 becomes "12.346".
                            valueDataRowsNew[indxOfdateDataRowsNew]["value"] = value.ToString("#.000");
                        }
                        value = double.NaN;
                        bool find = false;
                        for (int j = indxOfdateDataRowsNew - 1; j >= 0; j--)
                        {
                            endNextQuater = Convert.ToDateTime(dateDataRowsNew[j]["value"]);
                            startPrevQuater = endNextQuater.AddMonths(-3).AddDays(1);
                            if (startPrevQuater.Day > 10)
                            {
                                startPrevQuater = new DateTime(startPrevQuater.AddMonths(1).Year, startPrevQuater.AddMonths(1).Month, 1);
                            }
                            // The slot that contains the date becomes current. Its value is set
                            // from this row if valid, and the outer loop continues with the next
                            // row.
                            if ((DateTime.Compare(startPrevQuater, curDate) <= 0) && (DateTime.Compare(endNextQuater, curDate) >= 0))
                            {
                                indxOfdateDataRowsNew = j;
                                if (CommonFunctions.ValidateValue(valueStr))
                                {
                                    value = Convert.ToDouble(valueStr);
                                    valueDataRowsNew[indxOfdateDataRowsNew]["value"] = value.ToString("#.000");
                                }
                                find = true;
                                break;
                            }
                        }
                        if (find)
                        {
                            continue;
                        }
                        else
                        {
                            // A date past the latest slot ends the filling. All remaining rows are
                            // ignored.
                            break;
                        }
                    }
                    // Inside the current window, each valid value overwrites the last one. The
                    // slot therefore keeps the value of the lowest-index row dated in that
                    // quarter.
                    if ((DateTime.Compare(startPrevQuater, curDate) <= 0) && (DateTime.Compare(endNextQuater, curDate) >= 0))
                    {
                        if (CommonFunctions.ValidateValue(valueStr))
                        {
                            value = Convert.ToDouble(valueStr);
                            valueDataRowsNew[indxOfdateDataRowsNew]["value"] = value.ToString("#.000");
                        }
                    }
                }
            }

            // Only the growth rows are new. growthDate is handed back as the grid's date rows.
            growthLines = new DataRow[valueDataRowsNew.Length];
            growthDate = dateDataRowsNew;

            // convert value to growth
            double initValue = double.NaN;
            dateStr = null;
            valueStr = null;
            dataRowslength = valueDataRowsNew.Length;
            // Walks the grid from the oldest slot. The first slot with a readable date and value
            // becomes the base, and slots still marked "N/A" are copied unchanged.
            for (i = dataRowslength - 1; i >= 0; i--)
            {
                var row = valueDataRowsNew[i].Table.NewRow();
                object[] objArray = new object[valueDataRowsNew[i].ItemArray.Length];
                for (int j = 0; j < valueDataRowsNew[i].ItemArray.Length; j++)
                {
                    objArray[j] = string.Copy((string)valueDataRowsNew[i].ItemArray[j]);
                }
                row.ItemArray = objArray;
                dateStr = (string)dateDataRowsNew[i]["value"];
                valueStr = (string)valueDataRowsNew[i]["value"];
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                {
                    DateTime curDate = Convert.ToDateTime(dateStr);
                    if (double.IsNaN(initValue))
                    {
                        initValue = Convert.ToDouble(valueStr);
                    }
                    // Divided by 100, the marker 99999 becomes 999.99, and that case is written as
                    // "N/A". A zero base is reset so the next valid slot becomes the base.
                    double growth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(valueStr), initValue) / 100;
                    if (growth != 999.99)
                    {
                        row["value"] = growth.ToString();
                    }
                    else
                    {
                        if (initValue == 0)
                        {
                            initValue = double.NaN;
                        }
                        row["value"] = "N/A";
                    }
                }
                growthLines[i] = row;
            }
        }

        /// <summary>
        /// Builds the same quarter-end grid and fills it with input values as
        /// ConvertToGrowthValuesByQuoterPeriod does. It returns the raw quarterly values with no
        /// growth step. Null or empty reqValue leaves both outputs null.
        /// </summary>
        public static void ConvertToQuoters(DataRow[] reqDate, DataRow[] reqValue,
            out DataRow[] arrDate, out DataRow[] arrValue, DateTime startPrevFYend, DateTime endFYlast)
        {
            arrDate = null;
            arrValue = null;
            if (reqValue == null || reqValue.Length == 0)
            {
                return;
            }
            string dateStr = null;
            string valueStr = null;
            double value;
            int i;
            int dataRowslength = reqDate.Length;
            DateTime startPrevQuater = startPrevFYend.AddMonths(-3).AddDays(1);
            if (startPrevQuater.Day > 10)
            {
                startPrevQuater = new DateTime(startPrevQuater.AddMonths(1).Year, startPrevQuater.AddMonths(1).Month, 1);
            }
            DateTime endNextQuater = startPrevFYend;
            // Slot count and order follow the same rule: (endFYlast.Year -
            // startPrevFYend.Year)*4+1 slots, with index 0 holding the latest quarter end.
            int dataRowsNewLength = (endFYlast.Year - startPrevFYend.Year) * 4 + 1;
            arrDate = new DataRow[dataRowsNewLength];
            arrValue = new DataRow[dataRowsNewLength];
            for (i = dataRowsNewLength - 1; i >= 0; i--)
            {
                var row = reqDate[0].Table.NewRow();
                object[] objArray = new object[reqDate[0].ItemArray.Length];
                for (int j = 0; j < reqDate[0].ItemArray.Length; j++)
                {
                    objArray[j] = string.Copy((string)reqDate[0].ItemArray[j]);
                }
                row.ItemArray = objArray;
                row["value"] = endNextQuater.ToString("MM/dd/yy");
                arrDate[i] = row;
                row = reqDate[0].Table.NewRow();
                objArray = new object[reqValue[0].ItemArray.Length];
                for (int j = 0; j < reqValue[0].ItemArray.Length; j++)
                {
                    objArray[j] = string.Copy((string)reqValue[0].ItemArray[j]);
                }
                row.ItemArray = objArray;
                row["value"] = "N/A";
                arrValue[i] = row;
                endNextQuater = endNextQuater.AddMonths(3);
                endNextQuater = new DateTime(endNextQuater.Year, endNextQuater.Month, DateTime.DaysInMonth(endNextQuater.Year, endNextQuater.Month));
            }

            // fill value
            value = double.NaN;
            // Filling starts at the oldest slot, and the window start uses the same late-day
            // rollover to the next month's 1st.
            int indxOfArrDate = dataRowsNewLength - 1;

            endNextQuater = Convert.ToDateTime(arrDate[indxOfArrDate]["value"]);
            startPrevQuater = endNextQuater.AddMonths(-3).AddDays(1);
            if (startPrevQuater.Day > 10)
            {
                startPrevQuater = new DateTime(startPrevQuater.AddMonths(1).Year, startPrevQuater.AddMonths(1).Month, 1);
            }
            for (i = dataRowslength - 1; i >= 0; i--)
            {
                dateStr = (string)reqDate[i]["value"];
                valueStr = (string)reqValue[i]["value"];
                if (CommonFunctions.ValidateDate(dateStr))
                {
                    DateTime curDate = Convert.ToDateTime(dateStr);
                    if (DateTime.Compare(endNextQuater, curDate) < 0)
                    {
                        if (!double.IsNaN(value))
                        {
                            arrValue[indxOfArrDate]["value"] = value.ToString("#.000");
                        }
                        value = double.NaN;
                        bool find = false;
                        for (int j = indxOfArrDate - 1; j >= 0; j--)
                        {
                            endNextQuater = Convert.ToDateTime(arrDate[j]["value"]);
                            startPrevQuater = endNextQuater.AddMonths(-3).AddDays(1);
                            if (startPrevQuater.Day > 10)
                            {
                                startPrevQuater = new DateTime(startPrevQuater.AddMonths(1).Year, startPrevQuater.AddMonths(1).Month, 1);
                            }
                            if ((DateTime.Compare(startPrevQuater, curDate) <= 0) && (DateTime.Compare(endNextQuater, curDate) >= 0))
                            {
                                indxOfArrDate = j;
                                if (CommonFunctions.ValidateValue(valueStr))
                                {
                                    value = Convert.ToDouble(valueStr);
                                    arrValue[indxOfArrDate]["value"] = value.ToString("#.000");
                                }
                                find = true;
                                break;
                            }
                        }
                        // A date past the latest slot ends the method. arrDate and arrValue are
                        // already assigned, so the slots filled so far are kept.
                        if (!find)
                        {
                            return;
                        }
                    }
                    else if ((DateTime.Compare(startPrevQuater, curDate) <= 0) && (DateTime.Compare(endNextQuater, curDate) >= 0))
                    {
                        // A row inside the current window overwrites the slot's value, so the
                        // lowest-index matching row wins.
                        if (CommonFunctions.ValidateValue(valueStr))
                        {
                            value = Convert.ToDouble(valueStr);
                            arrValue[indxOfArrDate]["value"] = value.ToString("#.000");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills growthLines with copies of reqValue rows whose "value" becomes
        /// CalculationOfRelativeGrowthInPercentage(value, base)/100. The base is the highest-index
        /// row with both a valid date and a valid value. growthLines must be at least
        /// reqDate.Length long.
        /// </summary>
        public static void ConvertToGrowthValues(DataRow[] reqDate, DataRow[] reqValue, DataRow[] growthLines)
        {
            string dateStr = null;
            string valueStr = null;
            double initValue = double.NaN;
            int indx = reqDate.Length;
            for (int t = indx - 1; t >= 0; t--)
            {
                var row = reqValue[t].Table.NewRow();
                object[] objArray = new object[reqValue[t].ItemArray.Length];
                for (int j = 0; j < reqValue[t].ItemArray.Length; j++)
                {
                    // DBNull cells become empty strings, so rows with missing columns can still be
                    // copied as text.
                    if (reqValue[t].ItemArray[j] is System.DBNull)
                    {
                        objArray[j] = string.Empty;
                    }
                    else
                    {
                        objArray[j] = string.Copy((string)reqValue[t].ItemArray[j]);
                    }
                }
                row.ItemArray = objArray;
                dateStr = (string)reqDate[t]["value"];
                valueStr = (string)reqValue[t]["value"];
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                {
                    // Walking downward, the first usable row sets the base.
                    if (double.IsNaN(initValue))
                    {
                        initValue = Convert.ToDouble(valueStr);
                    }
                    // A result of 999.99, the raw 99999 divided by 100, is written as "N/A". If
                    // the base was 0 it is cleared, so the next usable row becomes the base.
                    double growth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(valueStr), initValue) / 100;
                    if (growth != 999.99)
                    {
                        row["value"] = growth.ToString();
                    }
                    else
                    {
                        if (initValue == 0)
                        {
                            initValue = double.NaN;
                        }
                        row["value"] = "N/A";
                    }
                }
                // Rows failing the date or value check keep the copied text of the source row.
                growthLines[t] = row;
            }
        }

        /// <summary>
        /// Works like ConvertToGrowthValues, but only indices up to startIndex are rebased, and
        /// every row above startIndex is set to "N/A".
        /// </summary>
        public static void ConvertToGrowthValuesFromIndex(DataRow[] reqDate, DataRow[] reqValue,
            DataRow[] growthLines, int startIndex)
        {
            string dateStr = null;
            string valueStr = null;
            double initValue = double.NaN;
            int indx = reqDate.Length;
            for (int t = indx - 1; t >= 0; t--)
            {
                var row = reqValue[t].Table.NewRow();
                object[] objArray = new object[reqValue[t].ItemArray.Length];
                for (int j = 0; j < reqValue[t].ItemArray.Length; j++)
                {
                    if (reqValue[t].ItemArray[j] is System.DBNull)
                    {
                        objArray[j] = string.Empty;
                    }
                    else
                    {
                        objArray[j] = string.Copy((string)reqValue[t].ItemArray[j]);
                    }
                }
                row.ItemArray = objArray;
                // For example, with 15 rows and startIndex 10, rows 11–14 become "N/A" and row 10,
                // if usable, sets the base. A startIndex of at least the row count rebases
                // everything.
                if (t <= startIndex)
                {
                    dateStr = (string)reqDate[t]["value"];
                    valueStr = (string)reqValue[t]["value"];
                    if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                    {
                        if (double.IsNaN(initValue))
                        {
                            initValue = Convert.ToDouble(valueStr);
                        }
                        double growth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(valueStr), initValue) / 100;
                        if (growth != 999.99)
                        {
                            row["value"] = growth.ToString();
                        }
                        else
                        {
                            if (initValue == 0)
                            {
                                initValue = double.NaN;
                            }
                            row["value"] = "N/A";
                        }
                    }
                }
                else
                {
                    // Rows above startIndex keep their other columns but show no value.
                    row["value"] = "N/A";
                }
                growthLines[t] = row;
            }
        }

        /// <summary>
        /// Like ConvertToGrowthValues, but each usable value becomes an index level: 100 plus the
        /// growth divided by 100. A raw growth of 2500 gives 125.
        /// </summary>
        public static void ConvertToIndexValues(DataRow[] reqDate, DataRow[] reqValue, DataRow[] indexLines)
        {
            string dateStr = null;
            string valueStr = null;
            double initValue = double.NaN;
            int indx = reqDate.Length;
            for (int t = indx - 1; t >= 0; t--)
            {
                var row = reqValue[t].Table.NewRow();
                object[] objArray = new object[reqValue[t].ItemArray.Length];
                for (int j = 0; j < reqValue[t].ItemArray.Length; j++)
                {
                    objArray[j] = string.Copy((string)reqValue[t].ItemArray[j]);
                }
                row.ItemArray = objArray;
                dateStr = (string)reqDate[t]["value"];
                valueStr = (string)reqValue[t]["value"];
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                {
                    if (double.IsNaN(initValue))
                    {
                        initValue = Convert.ToDouble(valueStr);
                    }
                    double growth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(valueStr), initValue) / 100;
                    if (growth != 999.99)
                    {
                        // The +100 is added only after the 999.99 check, so rows with the marker
                        // still become "N/A".
                        double index = growth + 100;
                        row["value"] = index.ToString();
                    }
                    else
                    {
                        if (initValue == 0)
                        {
                            initValue = double.NaN;
                        }
                        row["value"] = "N/A";
                    }
                }
                indexLines[t] = row;
            }
        }

        /// <summary>
        /// Plots the data on line and hides points at or below about zero, then adds marker points
        /// at height commomPlusMin where the series crosses that threshold. Steps: optional extra
        /// points, data rows, boundary midpoints, markers, then nulling of low points.
        /// </summary>
        public static void DisplayCompanyDataOnlyMoreOrEqualZero(Line line, DataRow[] reqDate, DataRow[] reqValue, bool setLabel, double commomPlusMin)
        {
            int t = 0;
            line.Clear();
            // With DoNotPaint, points later marked null leave gaps instead of being drawn.
            line.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DoNotPaint;
            string dateStr = null;
            string valueStr = null;
            // When existNewPoint is set, the static pointTimeNext/pointValue points are added
            // first: the second one only when countOfNewPoints is 2, then the first.
            if (existNewPoint)
            {
                if (countOfNewPoints == 2)
                {
                    line.Add(pointTimeNextSecond, pointValueSecond);
                }
                line.Add(pointTimeNextFirst, pointValueFirst);
            }
            int indx = reqDate.Length;
            t = 0;
            for (; t < indx; t++)
            {
                dateStr = (string)reqDate[t]["value"];
                valueStr = (string)reqValue[t]["value"];
                // Only rows with a valid date and a valid value are plotted. If setLabel is true,
                // each point gets an "M/yy" label.
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                {
                    if (setLabel)
                    {
                        DateTime curDate = Convert.ToDateTime(dateStr);
                        string label = curDate.ToString("M/yy");
                        line.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr), label);
                    }
                    else
                    {
                        line.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                    }
                }
            }

            // listtValues collects the X positions where markers go. fZero becomes true once any Y
            // value is above 0.0001.
            var listtValues = new List<double>();
            bool fZero = false;
            double fValues = double.NaN;
            double lValues = double.NaN;
            int fIndx = -1;
            // Walks the leading run of values at or below 0.0001. fValues becomes the X midpoint
            // between the last of them and a following value of at least 0.0001.
            for (int t1 = 0; t1 < line.YValues.Count; t1++)
            {
                if (!(line.YValues[t1] <= 0.0001))
                {
                    break;
                }
                fIndx = t1;
                if (t1 + 1 < line.YValues.Count && line.YValues[t1 + 1] >= 0.0001)
                {
                    fValues = (line.XValues[t1] + line.XValues[t1 + 1]) / 2;
                }
            }
            int lIndx = -1;
            // Mirrors the scan from the end: lValues is the midpoint between the earliest point of
            // the trailing low run and the value just before it.
            for (int t1 = line.YValues.Count - 1; t1 >= 0; t1--)
            {
                if (!(line.YValues[t1] <= 0.0001))
                {
                    break;
                }
                lIndx = t1;
                if (t1 - 1 >= 0 && line.YValues[t1 - 1] >= 0.0001)
                {
                    lValues = (line.XValues[t1] + line.XValues[t1 - 1]) / 2;
                }
            }
            // For example, X 10,20,30 with Y 0,5,0 gives fValues 15 and lValues 25. The list then
            // ends up as 15, 15, 25, 25, because the loop below finds the same midpoints again.
            if (!double.IsNaN(fValues))
            {
                listtValues.Add(fValues);
            }
            // Every low point contributes the midpoint to each neighbour of at least 0.0001, so
            // positions between a low point and a high point are found from both runs.
            for (int t1 = 0; t1 < line.YValues.Count; t1++)
            {
                if (line.YValues[t1] <= 0.0001)
                {
                    if (t1 - 1 >= 0 && line.YValues[t1 - 1] >= 0.0001)
                    {
                        listtValues.Add((line.XValues[t1] + line.XValues[t1 - 1]) / 2);
                    }
                    if (t1 + 1 < line.YValues.Count && line.YValues[t1 + 1] >= 0.0001)
                    {
                        listtValues.Add((line.XValues[t1] + line.XValues[t1 + 1]) / 2);
                    }
                    // A one-point low series has no neighbours, so the marker goes at its own X.
                    if (line.YValues.Count == 1)
                    {
                        listtValues.Add(line.XValues[t1]);
                    }
                }
                else
                {
                    fZero = true;
                }
            }
            if (!double.IsNaN(lValues))
            {
                listtValues.Add(lValues);
            }
            // When every point is low and none has a high neighbour, markers go at the first and
            // last X.
            if (listtValues.Count == 0 && !fZero && line.YValues.Count > 0)
            {
                listtValues.Add(line.XValues[0]);
                listtValues.Add(line.XValues[line.YValues.Count - 1]);
            }
            // Each marker is added at commomPlusMin. It is removed again when a neighbour of the
            // index IndexOf finds already has that Y value, which drops repeated markers sitting
            // side by side.
            for (int t1 = 0; t1 < listtValues.Count; t1++)
            {
                line.Add(listtValues[t1], commomPlusMin);
                int t2 = line.XValues.IndexOf(listtValues[t1]);
                if ((t2 - 1 >= 0 && line.YValues[t2 - 1] == commomPlusMin) ||
                    (t2 + 1 < line.XValues.Count && line.YValues[t2 + 1] == commomPlusMin))
                {
                    line.XValues.RemoveAt(t2);
                    line.YValues.RemoveAt(t2);
                }
            }
            // All points below 0.0001 are set null, and so are markers when commomPlusMin is
            // itself below 0.0001.
            for (int t1 = line.YValues.Count - 1; t1 >= 0; t1--)
            {
                if (line.YValues[t1] < 0.0001)
                {
                    line.SetNull(t1, true);
                }
            }
        }
        
        /// <summary>
        /// Clears line and plots every row with a valid date and value, in array order. If setLabel
        /// is true, each point gets an "M/yy" label.
        /// </summary>
        public static void DisplayCompanyData(Line line, DataRow[] reqDate, DataRow[] reqValue, bool setLabel)
        {
            int t = 0;
            line.Clear();
            string dateStr = null;
            string valueStr = null;
            // The static extra points go in before the data: the second only when countOfNewPoints
            // is 2, then the first.
            if (existNewPoint)
            {
                if (countOfNewPoints == 2)
                {
                    line.Add(pointTimeNextSecond, pointValueSecond);
                }
                line.Add(pointTimeNextFirst, pointValueFirst);
            }
            int indx = reqDate.Length;
            t = 0;
            for (; t < indx; t++)
            {
                dateStr = (string)reqDate[t]["value"];
                valueStr = (string)reqValue[t]["value"];
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                {
                    if (setLabel)
                    {
                        DateTime curDate = Convert.ToDateTime(dateStr);
                        string label = curDate.ToString("M/yy");
                        line.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr), label);
                    }
                    else
                    {
                        line.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                    }
                }
            }
        }

        /// <summary>
        /// Same as DisplayCompanyData, except that values below 0.001, including zero and
        /// negatives, are left out instead of plotted.
        /// </summary>
        public static void DisplayCompanyDataNoZiro(Line line, DataRow[] reqDate, DataRow[] reqValue, bool setLabel)
        {
            int t = 0;
            line.Clear();
            string dateStr = null;
            string valueStr = null;
            if (existNewPoint)
            {
                if (countOfNewPoints == 2)
                {
                    line.Add(pointTimeNextSecond, pointValueSecond);
                }
                line.Add(pointTimeNextFirst, pointValueFirst);
            }
            int indx = reqDate.Length;
            t = 0;
            for (; t < indx; t++)
            {
                dateStr = (string)reqDate[t]["value"];
                valueStr = (string)reqValue[t]["value"];
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr) && Convert.ToDouble(valueStr) >= 0.001)
                {
                    if (setLabel)
                    {
                        DateTime curDate = Convert.ToDateTime(dateStr);
                        string label = curDate.ToString("M/yy");
                        line.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr), label);
                    }
                    else
                    {
                        line.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                    }
                }
            }
        }
    }
}
