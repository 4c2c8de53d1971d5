/*
 * Fills TeeChart series (Line, Volume, Candle) from parallel arrays of DataRow, where row i of a
 * date array belongs with row i of each value array and dates and numbers are held as strings in a
 * "value" column, or in "dateOfValue" for dates when relativeSource is true. Each method walks the
 * rows by index, skips rows that fail ValidateDate or ValidateValue, converts the rest and adds
 * points; the Line methods clear their series first, while the Volume and Candle methods append.
 * The period-to-period methods pair each row with the first later row dated on or before a date
 * some months earlier, which finds the nearest earlier observation only when rows run from newest
 * to oldest. The growth and index methods rebase every point to a first value found by scanning
 * from the end of the arrays. ConvertDataByFrequency writes filled-in values back into the value
 * rows it receives, so every holder of those rows sees the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Steema.TeeChart.Styles;

using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {
        /// <summary>
        /// Plots the V value of each row pair, but takes the X date from the D value string rather
        /// than from either date column, so the D value must be an 8-character year-month-day
        /// string; rows whose V value is below 0.001, including all negatives, are dropped.
        /// </summary>
        public static void DisplayCompanyDivByExDataNoZiro(Line line, DataRow[] reqDateD, DataRow[] reqValueD, DataRow[] reqDateV, DataRow[] reqValueV)
        {
            int i = 0;
            line.Clear();
            string strDate = null;
            string strValueD = null;
            string strDateV = null;
            string strValueV = null;
            int nD = reqDateD.Length;
            int nV = reqDateV.Length;
            // Only as many rows as the shorter date array are visited; reqValueD and reqValueV
            // must each have at least that many rows, or the indexing below throws.
            nD = Math.Min(nD, nV);

            for (i = 0; i < nD; i++)
            {
                strDate = (string)reqDateD[i]["value"];
                strValueD = (string)reqValueD[i]["value"];
                strDateV = (string)reqDateV[i]["value"];
                strValueV = (string)reqValueV[i]["value"];

                if (ValidateDate(strDate) && ValidateValue(strValueD) &&
                    ValidateDate(strDateV) && ValidateValue(strValueV) &&
                    strValueD.Length == 8)
                {
                    // Reorders the 8-character string into month/day/year for Convert.ToDateTime,
                    // e.g. "20230415" becomes "04/15/2023"; the parse depends on the current
                    // culture accepting that order.
                    string dateForChart = strValueD.Substring(4, 2) + "/" +
                        strValueD.Substring(6, 2) + "/" +
                        strValueD.Substring(0, 4);

                    //отсекаю круглые нули
                    if (Convert.ToDouble(strValueV) >= 0.001)
                        line.Add(Convert.ToDateTime(dateForChart), Convert.ToDouble(strValueV));
                }
            }
        }

        /// <summary>
        /// With setLabel the raw value is plotted with a short date label; without it only the sign
        /// is plotted as +1 or -1, which gives an up/down step series.
        /// </summary>
        public static void DisplayCompanyDataUpDown(Line line, DataRow[] reqDate, DataRow[] reqValue, bool setLabel, bool naIsMinus999900)
        {
            int i = 0;
            line.Clear();
            string strDate = null;
            string strValue = null;
            int n = reqDate.Length;

            for (i = 0; i < n; i++)
            {
                strDate = (string)reqDate[i]["value"];
                strValue = (string)reqValue[i]["value"];

                {
                    // When the flag is set, an invalid value that equals "N/A" in any letter case
                    // is replaced by "-1.0", so that row passes validation below and plots as a
                    // negative (or -1 in sign mode) instead of being skipped.
                    if (naIsMinus999900 == true && ValidateValue(strValue) == false)
                    {
                        if (String.Compare(strValue, "N/A", true) == 0)
                            strValue = "-1.0";
                    }
                }

                if (ValidateDate(strDate) && ValidateValue(strValue))
                {
                    if (setLabel)
                    {
                        DateTime dt = Convert.ToDateTime(strDate);
                        // Label has month without a leading zero and a two-digit year, e.g. 15 Apr
                        // 2023 gives "4/23".
                        String label = dt.ToString("M/yy");
                        line.Add(Convert.ToDateTime(strDate), Convert.ToDouble(strValue), label);
                    }
                    else
                        if (ValidateValue(strValue))
                    {
                        // Zero adds no point at all, so a flat value leaves a gap rather than a 0
                        // on the step series.
                        double val = Convert.ToDouble(strValue);
                        if (val > 0)
                            line.Add(Convert.ToDateTime(strDate), 1);
                        else
                            if (val < 0)
                            line.Add(Convert.ToDateTime(strDate), -1);
                    }
                }
            }
        }

        /// <summary>
        /// Plots value divided by the matching per-share value row by row; all three arrays must be
        /// at least as long as reqDate.
        /// </summary>
        public static void DisplayCompanyDataPerShare(Line line, DataRow[] reqDate, DataRow[] reqValue, DataRow[] reqValuePerShare)
        {
            int i = 0;
            line.Clear();
            string strDate = null;
            string strValue = null;
            string strValuePerShare = null;
            int n = reqDate.Length;

            for (i = 0; i < n; i++)
            {
                strDate = (string)reqDate[i]["value"];
                strValue = (string)reqValue[i]["value"];
                strValuePerShare = (string)reqValuePerShare[i]["value"];

                // Requiring the divisor to exceed 0.001 keeps out zero, negative and near-zero
                // divisors, so the division cannot blow up; such rows are simply not plotted.
                if (ValidateDate(strDate) && ValidateValue(strValue) && ValidateValue(strValuePerShare) &&
                    Convert.ToDouble(strValuePerShare) > 0.001)
                    line.Add(Convert.ToDateTime(strDate), Convert.ToDouble(strValue) / Convert.ToDouble(strValuePerShare));
            }
        }

        /// <summary>
        /// Values arrive already as doubles, and NaN marks a missing value; reqValue must have at
        /// least as many entries as reqDate.
        /// </summary>
        public static void DisplayCompanyData(Line line, DataRow[] reqDate, double[] reqValue)
        {
            int i = 0;
            line.Clear();
            string strDate = null;
            double d = Double.NaN;
            int n = reqDate.Length;

            for (i = 0; i < n; i++)
            {
                strDate = (string)reqDate[i]["value"];
                d = reqValue[i];

                if (ValidateDate(strDate) && Double.IsNaN(d) == false)
                    line.Add(Convert.ToDateTime(strDate), d);
            }
        }

        /// <summary>
        /// Unlike the Line methods this does not clear the series, so calling it twice plots the
        /// data twice.
        /// </summary>
        public static void DisplayCompanyVolumeData(Volume volume, DataRow[] reqDate, DataRow[] reqValue)
        {
            int i = 0;
            string strDate = null;
            string strValue = null;
            int n = reqDate.Length;

            for (i = 0; i < n; i++)
            {
                strDate = (string)reqDate[i]["value"];
                strValue = (string)reqValue[i]["value"];

                if (ValidateDate(strDate) && ValidateValue(strValue))
                    volume.Add(Convert.ToDateTime(strDate), Convert.ToDouble(strValue));
            }

        }

        /// <summary>
        /// For each valid row, finds the first later row dated on or before the same date
        /// deltaPeriodInMonths earlier and plots CalculationOfRatio of the two values at the
        /// current row's date. Example: delta 12, current row 2023-03-31, target 2022-03-31; the
        /// first later row dated 2022-03-31 or earlier supplies the denominator.
        /// </summary>
        public static void DisplayCompanyDataSimpleRatioPeriod2Period(int deltaPeriodInMonths, Line line, DataRow[] reqDate, DataRow[] reqValue)
        {
            line.Clear();
            int i = 0;
            double d = 0;
            string strDate = null;
            string strValueNumerator = null;
            string strValueDenominator = null;
            string strDateCurrent = null;

            for (i = 0; i < reqValue.Length; i++)
            {
                strValueNumerator = (string)reqValue[i]["value"];
                strDateCurrent = (string)reqDate[i]["value"];
                if (ValidateValue(strValueNumerator) && ValidateDate(strDateCurrent))
                {
                    // Shifts the current date back by the period; the next check pins the day to
                    // the last day of the resulting month if it would overflow it.
                    DateTime dt = Convert.ToDateTime(strDateCurrent).AddMonths(-deltaPeriodInMonths);
                    if (DateTime.DaysInMonth(dt.Year, dt.Month) < dt.Day)
                    {
                        dt = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
                    }

                    // Searches only forward from i, so the matched row is the nearest earlier date
                    // only when rows are ordered newest first.
                    for (int j = i + 1; j < reqValue.Length; j++)
                    {
                        strDate = (string)reqDate[j]["value"];
                        strValueDenominator = (string)reqValue[j]["value"];
                        if (ValidateValue(strValueDenominator) && ValidateDate(strDate))
                        {
                            DateTime dtJ = Convert.ToDateTime(strDate);
                            if (DateTime.Compare(dtJ, dt) <= 0)
                            {
                                d = CalculationOfRatio(Convert.ToDouble(strValueNumerator), Convert.ToDouble(strValueDenominator));
                                // A result of 999.99 gives no point for this row, and the break
                                // stops the search so no older row is tried instead.
                                if (d == 999.99)
                                {
                                    break;
                                }

                                line.Add(Convert.ToDateTime(strDateCurrent), d);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plots percentage growth of each row's value over the value found by the same
        /// backward-by-months search as the ratio method; relativeSource switches the date column
        /// to "dateOfValue".
        /// </summary>
        public static void DisplayCompanyDataPrcPeriod2Period(int deltaPeriodInMonths, Line line, DataRow[] reqDate, DataRow[] reqValue, bool relativeSource)
        {
            line.Clear();
            int i = 0;
            double d = 0.0;
            string strDate = null;
            string strValue = null;
            string strValue2 = null;
            string strDateCurrent = null;

            // Computed once from rows 1 and 2; when true every target date below is snapped to
            // month end.
            bool TSismonthly = TSIsMonthly(reqDate, relativeSource);

            // newD = (currD - oldD) / oldD;
            for (i = 0; i < reqValue.Length; i++)
            {
                if (relativeSource == true)
                {
                    strDateCurrent = (string)reqDate[i]["dateOfValue"];
                    strValue = (string)reqValue[i]["value"];
                }
                else
                {
                    strDateCurrent = (string)reqDate[i]["value"];
                    strValue = (string)reqValue[i]["value"];
                }

                {
                    if (ValidateValue(strValue) && ValidateDate(strDateCurrent))
                    {
                        DateTime dt = Convert.ToDateTime(strDateCurrent);
                        dt = dt.AddMonths(-deltaPeriodInMonths);
                        // Snapping to month end lets month-end series match across months of
                        // different length, e.g. current 2023-04-30 with delta 1 gives 2023-03-30,
                        // snapped to 2023-03-31, so a row dated 2023-03-31 qualifies.
                        if (DateTime.DaysInMonth(dt.Year, dt.Month) < dt.Day || TSismonthly == true)
                        {
                            dt = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
                        }

                        for (int j = i + 1; j < reqValue.Length; j++)
                        {
                            if (relativeSource == true)
                            {
                                strDate = (string)reqDate[j]["dateOfValue"];
                                strValue2 = (string)reqValue[j]["value"];
                            }
                            else
                            {
                                strDate = (string)reqDate[j]["value"];
                                strValue2 = (string)reqValue[j]["value"];
                            }

                            if (ValidateValue(strValue2) && ValidateDate(strDate))
                            {
                                DateTime dtJ = Convert.ToDateTime(strDate);
                                if (DateTime.Compare(dtJ, dt) <= 0)
                                {
                                    // The growth percentage is divided by 100 so the line holds a
                                    // fraction; a scaled result of 999.99 skips this row without
                                    // trying older rows.
                                    d = CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(strValue), Convert.ToDouble(strValue2)) / 100;
                                    // увеличение процентов на 100, в прицепе рисуется делилка на 100
                                    if (d == 999.99)
                                        break;

                                    line.Add(Convert.ToDateTime(strDateCurrent), d);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pairing as the percentage version, but plots the plain difference current minus
        /// earlier value, with no sentinel check.
        /// </summary>
        public static void DisplayCompanyDataAbsoluteChangePeriod2Period(int deltaPeriodInMonths, Line line, DataRow[] reqDate, DataRow[] reqValue, bool relativeSource)
        {
            //newD = (currD - oldD);
            line.Clear();
            int i = 0;
            double d = 0.0;
            string strDate = null;
            string strValue = null;
            string strValue2 = null;
            string strDateCurrent = null;

            bool TSismonthly = TSIsMonthly(reqDate, relativeSource);

            for (i = 0; i < reqValue.Length; i++)
            {
                if (relativeSource == true)
                {
                    strDateCurrent = (string)reqDate[i]["dateOfValue"];
                    strValue = (string)reqValue[i]["value"];
                }
                else
                {
                    strDateCurrent = (string)reqDate[i]["value"];
                    strValue = (string)reqValue[i]["value"];
                }

                {
                    if (ValidateValue(strValue) && ValidateDate(strDateCurrent))
                    {
                        DateTime dt = Convert.ToDateTime(strDateCurrent);
                        dt = dt.AddMonths(-deltaPeriodInMonths);
                        if (DateTime.DaysInMonth(dt.Year, dt.Month) < dt.Day || TSismonthly == true)
                        {
                            dt = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
                        }

                        for (int j = i + 1; j < reqValue.Length; j++)
                        {
                            if (relativeSource == true)
                            {
                                strDate = (string)reqDate[j]["dateOfValue"];
                                strValue2 = (string)reqValue[j]["value"];
                            }
                            else
                            {
                                strDate = (string)reqDate[j]["value"];
                                strValue2 = (string)reqValue[j]["value"];
                            }

                            if (ValidateValue(strValue2) && ValidateDate(strDate))
                            {
                                DateTime dtJ = Convert.ToDateTime(strDate);
                                if (DateTime.Compare(dtJ, dt) <= 0)
                                {
                                    // E.g. current 120 and earlier 100 plot 20 at the current
                                    // row's date.
                                    d = (Convert.ToDouble(strValue) - Convert.ToDouble(strValue2));
                                    line.Add(Convert.ToDateTime(strDateCurrent), d);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Treats the series as monthly when rows 1 and 2 are more than 20 days apart, e.g.
        /// 2023-03-31 and 2023-02-28 are 31 days apart, giving true, while weekly rows 7 days apart
        /// give false.
        /// </summary>
        public static bool TSIsMonthly(DataRow[] reqDate, bool relativeSource)
        {
            string strDate1 = null;
            string strDate2 = null;
            bool ismonthly = false;
            // Needs at least three rows and reads rows 1 and 2, not row 0; with fewer rows or an
            // invalid date the result is false.
            if (reqDate.Length > 2)
            {
                if (relativeSource == true)
                {
                    strDate1 = (string)reqDate[1]["dateOfValue"];
                    strDate2 = (string)reqDate[2]["dateOfValue"];
                }
                else
                {
                    strDate1 = (string)reqDate[1]["value"];
                    strDate2 = (string)reqDate[2]["value"];
                }
                if (ValidateDate(strDate1) && ValidateDate(strDate2))
                {
                    // The difference is row 1 minus row 2, so it is positive only for newest-first
                    // data; ascending dates give negative days and thus false.
                    ismonthly = (Convert.ToDateTime(strDate1) - Convert.ToDateTime(strDate2)).Days > 20;
                }
            }
            return ismonthly;
        }

        /// <summary>
        /// Sets the candle style, then appends one candle per row whose date and all four prices
        /// validate; the series is not cleared first.
        /// </summary>
        public static void DisplayCompanyOHLCPriceData(Candle candle, CandleStyles style, 
                                                       DataRow[] reqDate, DataRow[] reqOpenValue, DataRow[] reqHightValue, DataRow[] reqLowValue, DataRow[] reqCloseValue)
        {
            int i = 0;
            string strDate = null;
            string strOpenValue = null;
            string strHightValue = null;
            string strLowValue = null;
            string strCloseValue = null;
            candle.Style = style;
            int n = reqDate.Length;

            for (i = 0; i < n; i++)
            {
                strDate = (string)reqDate[i]["value"];
                // Rows beyond the end of any of the four price arrays are skipped, so price arrays
                // shorter than reqDate do not throw.
                if (i < reqOpenValue.Length && i < reqHightValue.Length && i < reqLowValue.Length && i < reqCloseValue.Length)
                {
                    strOpenValue = (string)reqOpenValue[i]["value"];
                    strHightValue = (string)reqHightValue[i]["value"];
                    strLowValue = (string)reqLowValue[i]["value"];
                    strCloseValue = (string)reqCloseValue[i]["value"];

                    if (ValidateDate(strDate) && ValidateValue(strOpenValue) && ValidateValue(strHightValue) && 
                        ValidateValue(strLowValue) && ValidateValue(strCloseValue))
                    {
                        candle.Add(Convert.ToDateTime(strDate), Convert.ToDouble(strOpenValue), Convert.ToDouble(strHightValue), 
                                   Convert.ToDouble(strLowValue), Convert.ToDouble(strCloseValue));
                    }
                }
            }
        }

        /// <summary>
        /// Thins daily rows to weekly or monthly rows and returns the kept rows as new arrays; the
        /// rows themselves are the same objects as in the inputs, not copies.
        /// </summary>
        public static void ConvertDataByFrequency(DataRow[] reqDate, DataRow[] reqValue, out DataRow[] reqDateConv, out DataRow[] reqValueConv, 
                                                  KeyStatsCommonRequest.Frequency frequency)
        {
            //на этот момент в frequency может быть либо weekly, либо monthly
            reqDateConv = null;
            reqValueConv = null;
            List<DataRow> reqDateList = new List<DataRow>();
            List<DataRow> reqValueList = new List<DataRow>();
            string strDate = null;
            string strDate1 = null;
            string strValue = null;
            string strValue1 = null;
            int n = reqDate.Length;

            //IBIS-3360
            for (int i = n - 1; i > 0; i--)
            {
                // Walking from the end toward index 0, a valid value is copied into the preceding
                // invalid row, so it spreads across a whole run of gaps, e.g. values [bad, bad, 5]
                // become [5, 5, 5]; this changes the caller's rows.
                strValue = (string)reqValue[i]["value"];
                strValue1 = (string)reqValue[i - 1]["value"];
                if (ValidateValue(strValue) && !ValidateValue(strValue1))
                    reqValue[i - 1]["value"] = strValue;
            }

            // Any frequency other than weekly or monthly matches no case and leaves both result
            // arrays empty.
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.weekly:

                    // Keeps every row dated on a Friday, in input order, plus the first
                    // valid-dated row even when it is not a Friday, so the series always starts
                    // with its first valid row.
                    for (int i = 0; i < n; i++)
                    {
                        strDate = (string)reqDate[i]["value"];
                        if (ValidateDate(strDate))
                        {
                            DateTime dt = Convert.ToDateTime(strDate);
                            if (dt.DayOfWeek == DayOfWeek.Friday)
                            {
                                reqDateList.Add(reqDate[i]);
                                reqValueList.Add(reqValue[i]);
                            }
                            else
                                if (reqDateList.Count == 0)
                            {
                                reqDateList.Add(reqDate[i]);
                                reqValueList.Add(reqValue[i]);
                            }
                        }
                    }

                    break;

                case KeyStatsCommonRequest.Frequency.monthly:

                    // Walks from the end and keeps row i when its month differs from row i-1's,
                    // i.e. for newest-first data the latest row of each month; output is in
                    // reverse input order. E.g. [Apr 3, Mar 31, Mar 30, Feb 28] yields [Feb 28,
                    // Mar 31, Apr 3]. Only the month number is compared, not the year.
                    for (int i = n - 1; i > 0; i--)
                    {
                        strDate = (string)reqDate[i]["value"];
                        strDate1 = (string)reqDate[i - 1]["value"];
                        if (ValidateDate(strDate) && ValidateDate(strDate1))
                        {
                            DateTime dt = Convert.ToDateTime(strDate);
                            DateTime dt1 = Convert.ToDateTime(strDate1);
                            if (dt.Month != dt1.Month)
                            {
                                reqDateList.Add(reqDate[i]);
                                reqValueList.Add(reqValue[i]);
                            }

                            // Row 0 is added at the last step, but only when rows 0 and 1 both
                            // have valid dates; with one row or none the monthly result is empty.
                            if (i - 1 == 0)
                            {
                                reqDateList.Add(reqDate[i - 1]);
                                reqValueList.Add(reqValue[i - 1]);
                            }

                        }
                    }

                    break;
            }

            // Converts the collected lists into the output arrays; they are empty but never null
            // when the method returns.
            reqDateConv = reqDateList.ToArray();
            reqValueConv = reqValueList.ToArray();
        }

        /// <summary>
        /// Plots growth relative to a base value between start and end inclusive, starting with a 0
        /// point at the base date.
        /// </summary>
        public static void DisplayGrowthLineByPeriod(Line line, DataRow[] reqDate, DataRow[] reqValue, bool relativeSource, DateTime start, DateTime end)
        {
            line.Clear();
            int i = 0;
            string strDate = null;
            string strValue = null;
            int n = 0;
            double valueFirst = double.NaN;
            string dateFirst = null;

            n = reqDate.Length;

            // Scans from the last index and takes the first valid row dated on or after start as
            // the base; with newest-first rows that is the oldest date not before start. The end
            // bound is not checked here.
            for (i = n - 1; i >= 0; i--)
            {
                if (relativeSource == true)
                {
                    strDate = (string)reqDate[i]["dateOfValue"];
                    strValue = (string)reqValue[i]["value"];
                }
                else
                {
                    strDate = (string)reqDate[i]["value"];
                    strValue = (string)reqValue[i]["value"];
                }

                if (ValidateDate(strDate) && ValidateValue(strValue))
                {
                    DateTime dt = Convert.ToDateTime(strDate);
                    if (DateTime.Compare(start, dt) <= 0 && Double.IsNaN(valueFirst))
                    {
                        valueFirst = Convert.ToDouble(strValue);
                        dateFirst = strDate;
                    }
                }
            }

            // When no row qualifies, valueFirst stays NaN and the second pass adopts the first
            // in-range value as base.
            if (Double.IsNaN(valueFirst) == false)
                line.Add(Convert.ToDateTime(dateFirst), 0);

            for (i = n - 1; i >= 0; i--)
            {
                if (relativeSource == true)
                {
                    strDate = (string)reqDate[i]["dateOfValue"];
                    strValue = (string)reqValue[i]["value"];
                }
                else
                {
                    strDate = (string)reqDate[i]["value"];
                    strValue = (string)reqValue[i]["value"];
                }

                if (ValidateDate(strDate) && ValidateValue(strValue))
                {
                    DateTime dt = Convert.ToDateTime(strDate);
                    // Both bounds are inclusive, so rows dated exactly on start or end are
                    // plotted.
                    if (DateTime.Compare(start, dt) <= 0 && DateTime.Compare(end, dt) >= 0)
                    {
                        if (Double.IsNaN(valueFirst))
                            valueFirst = Convert.ToDouble(strValue);

                        double d = CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(strValue), valueFirst) / 100;
                        // On the 999.99 result, a zero base with a zero value clears the base so
                        // the next value becomes it; a zero base with a nonzero value rebases on
                        // that value and plots 0.
                        if (d != 999.99)
                            line.Add(Convert.ToDateTime(strDate), d);
                        else
                        {
                            double valueCurrent = Convert.ToDouble(strValue);
                            if (valueFirst == 0.0 && valueCurrent == 0.0)
                            {
                                valueFirst = double.NaN;
                            }
                            else if (valueFirst == 0.0 && valueCurrent != 0.0)
                            {
                                valueFirst = valueCurrent;
                                line.Add(Convert.ToDateTime(strDate), 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a compounded index from the periodic returns and plots each point's growth, as a
        /// fraction, over the first index value found from the end.
        /// </summary>
        public static void DisplayReturnsGrowthLine(Line line, DataRow[] reqDate, DataRow[] reqValue, bool itIsMF, bool dailyFrequensy)
        {
            line.Clear();
            int i = 0;
            string strDate = null;
            int n = 0;
            n = reqDate.Length;
            // The index array has NaN for invalid rows, which are skipped below without breaking
            // the compounding chain.
            double[] unitValueIndex = BuildUnitValueIndexArray(reqDate, reqValue);
            double valueFirst = double.NaN;
            for (i = n - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                if (Double.IsNaN(valueFirst) && Double.IsNaN(unitValueIndex[i]) == false)
                    valueFirst = unitValueIndex[i];
                if (Double.IsNaN(valueFirst) == false && Double.IsNaN(unitValueIndex[i]) == false)
                {
                    double d = CalculationOfRelativeGrowthInPercentage(unitValueIndex[i], valueFirst) / 100;

                    if (d != 999.99)
                        line.Add(Convert.ToDateTime(strDate), d);
                    else if (valueFirst == 0)
                    {
                        valueFirst = double.NaN;
                    }
                }
            }
        }

        /// <summary>
        /// Turns percentage returns into a compounded index scanning from the last index: the first
        /// valid row is set to 100 and its own return is not applied; each later valid row
        /// multiplies by (1 + return/100). E.g. returns at indexes 2, 1, 0 of 3, 5 and -2 give 100,
        /// 105 and 102.9.
        /// </summary>
        public static double[] BuildUnitValueIndexArray(DataRow[] reqDate, DataRow[] reqValue)
        {
            int i;
            string strDate;
            string strValue;
            double baseUnitValuex = double.NaN;
            double unitValue = double.NaN;
            double[] returnMF = new double[reqDate.Length];

            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                strValue = (string)reqValue[i]["value"];

                if (ValidateDate(strDate) && ValidateValue(strValue))
                {
                    // NaN means no base yet, so this is the first valid row found from the end.
                    if (Double.IsNaN(baseUnitValuex))
                    {
                        baseUnitValuex = 100d;
                        returnMF[i] = baseUnitValuex;
                    }
                    else
                    {
                        unitValue = baseUnitValuex * (1 + Convert.ToDouble(strValue) / 100);
                        returnMF[i] = unitValue;
                        baseUnitValuex = unitValue;
                    }
                }
                else
                {
                    // Invalid rows get NaN but leave baseUnitValuex as it was, so the next valid
                    // row compounds from the last valid index value.
                    returnMF[i] = double.NaN;
                }
            }
            return returnMF;
        }

        /// <summary>
        /// Builds the compounded return index, plots it rebased to 100 at the first value from the
        /// end, and then optionally rewrites the plotted Y values into changes chosen by displayAs.
        /// </summary>
        public static void DisplayReturnsIndexLine(Line line, DataRow[] reqDate, DataRow[] reqValue, ContextBase.DisplayAs displayAs)
        {
            int i = 0;
            string strDate = null;
            line.Clear();
            int n = 0;
            n = reqDate.Length;
            double[] unitValueIndex = BuildUnitValueIndexArray(reqDate, reqValue);
            double valueFirst = double.NaN;
            for (i = n - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                if (Double.IsNaN(valueFirst) && Double.IsNaN(unitValueIndex[i]) == false)
                    valueFirst = unitValueIndex[i];
                if (Double.IsNaN(valueFirst) == false && Double.IsNaN(unitValueIndex[i]) == false)
                {
                    // Adding 100 instead of dividing by 100 makes the base point 100 and every
                    // other point an index level; a result of 100099 is skipped, and if the base
                    // is zero the base is cleared.
                    double d = CalculationOfRelativeGrowthInPercentage(unitValueIndex[i], valueFirst) + 100;

                    if (d != 100099)
                        line.Add(Convert.ToDateTime(strDate), d);
                    else if (valueFirst == 0)
                    {
                        valueFirst = double.NaN;
                    }
                }
            }
            double valueFirst1, valueNext1, d1;
            switch (displayAs)
            {
                case ContextBase.DisplayAs.prcChangeP2P:
                    // Iterates downward so that Y[i-1] still holds the original index level when
                    // Y[i] is overwritten; a 999.99 result leaves that Y as the raw level.
                    i = line.YValues.Count - 1;
                    for (; i > 0; i--)
                    {
                        valueNext1 = line.YValues[i];
                        valueFirst1 = line.YValues[i - 1];
                        d1 = CalculationOfRelativeGrowthInPercentage(valueNext1, valueFirst1) / 100;
                        if (d1 != 999.99)
                            line.YValues[i] = d1;
                    }
                    if (line.YValues.Count > 0)
                    {
                        // The first point has no predecessor, so its X and Y are removed together
                        // to keep both lists aligned.
                        line.XValues.RemoveAt(0);
                        line.YValues.RemoveAt(0);
                    }
                    break;

                case ContextBase.DisplayAs.prcChangeP2PminYear:
                    i = line.YValues.Count - 1;
                    // Compares each point with the one four positions earlier, e.g. Y[7] with
                    // Y[3]; the first four points have no partner and are removed after the loop.
                    for (; i > 3; i--)
                    {
                        valueNext1 = line.YValues[i];
                        valueFirst1 = line.YValues[i - 4];
                        d1 = CalculationOfRelativeGrowthInPercentage(valueNext1, valueFirst1) / 100;
                        if (d1 != 999.99)
                            line.YValues[i] = d1;
                    }
                    // Math.Min prevents RemoveRange from throwing when the series has fewer than
                    // four points.
                    line.XValues.RemoveRange(0, Math.Min(4, line.XValues.Count));
                    line.YValues.RemoveRange(0, Math.Min(4, line.YValues.Count));
                    break;

                case ContextBase.DisplayAs.changeP2P:
                    i = line.YValues.Count - 1;
                    for (; i > 0; i--)
                    {
                        valueNext1 = line.YValues[i];
                        valueFirst1 = line.YValues[i - 1];
                        d1 = (valueNext1 - valueFirst1);
                        line.YValues[i] = d1;
                    }
                    if (line.YValues.Count > 0)
                    {
                        line.XValues.RemoveAt(0);
                        line.YValues.RemoveAt(0);
                    }
                    break;

                case ContextBase.DisplayAs.changeP2PminYear:
                    i = line.YValues.Count - 1;
                    for (; i > 3; i--)
                    {
                        valueNext1 = line.YValues[i];
                        valueFirst1 = line.YValues[i - 4];
                        d1 = (valueNext1 - valueFirst1);
                        line.YValues[i] = d1;
                    }
                    line.XValues.RemoveRange(0, Math.Min(4, line.XValues.Count));
                    line.YValues.RemoveRange(0, Math.Min(4, line.YValues.Count));
                    break;

                // Both leave the index line exactly as plotted above.
                case ContextBase.DisplayAs.performance:
                case ContextBase.DisplayAs.value:
                    break;
            }
        }


        /// <summary>
        /// Plots growth of each valid value, as a fraction, relative to the first valid value found
        /// from the last index, over the whole arrays with no date window.
        /// </summary>
        public static void DisplayGrowthLine(Line line, DataRow[] reqDate, DataRow[] reqValue, bool relativeSource)
        {
            line.Clear();
            int i = 0;
            string strDate = null;
            string strValue = null;
            int n = 0;
            double valueFirst = double.NaN;
            n = reqDate.Length;

            for (i = n - 1; i >= 0; i--)
            {
                if (relativeSource == true)
                {
                    strDate = (string)reqDate[i]["dateOfValue"];
                    strValue = (string)reqValue[i]["value"];
                }
                else
                {
                    strDate = (string)reqDate[i]["value"];
                    strValue = (string)reqValue[i]["value"];
                }

                if (ValidateDate(strDate) && ValidateValue(strValue))
                {
                    // The first valid row from the end becomes the base and plots as 0.
                    if (Double.IsNaN(valueFirst))
                        valueFirst = Convert.ToDouble(strValue);

                    double d = CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(strValue), valueFirst) / 100;
                    if (d != 999.99)
                        line.Add(Convert.ToDateTime(strDate), d);
                    else
                    {
                        double valueCurrent = Convert.ToDouble(strValue);
                        // A zero base makes the ratio undefined: both zero clears the base so the
                        // next value becomes it, while a nonzero value after a zero base becomes
                        // the new base and plots as 0.
                        if (valueFirst == 0.0 && valueCurrent == 0.0)
                        {
                            valueFirst = Double.NaN;
                        }
                        else if (valueFirst == 0.0 && valueCurrent != 0.0)
                        {
                            valueFirst = valueCurrent;
                            line.Add(Convert.ToDateTime(strDate), 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plots growth relative to the value at the row whose date is closest to basePoint and
        /// returns the date of the row actually used as base, or basePoint when no row is used.
        /// </summary>
        public static DateTime DisplayGrowthLineFromStartPointDate(Line line, DataRow[] reqDate, DataRow[] reqValue,
                                                                                DateTime basePoint)
        {
            //отображение по дате, ищем по минимальной разнице дат

            DateTime baseDate = basePoint;
            line.Clear();
            int i = 0;
            string resDate = null;
            string strValue = null;
            int count = 0;
            double valueFirst = double.NaN; //данные за базовую дату
            count = reqDate.Length;
            string baseDateSrt = basePoint.ToString("MM/dd/yy");
            int nearestIndex = count - 1;
            // Starts from the full DateTime range in days, so any real row's distance is smaller
            // and replaces it.
            TimeSpan deltaInRow = DateTime.MaxValue - DateTime.MinValue;
            int minDelta = deltaInRow.Days;

            if (basePoint != DateTime.MinValue)
            {
                for (i = count - 1; i >= 0; i--) //начинаем с конца, если берем какую дату, начинаем с конца
                {
                    resDate = (string)reqDate[i]["value"];
                    if (ValidateDate(resDate))
                    {
                        //находим дельту всегда

                        if (DateTime.Compare(basePoint, Convert.ToDateTime(resDate)) >= 0)
                            deltaInRow = basePoint - Convert.ToDateTime(resDate);
                        else
                            deltaInRow = Convert.ToDateTime(resDate) - basePoint;

                        // The strict comparison keeps the first row found on ties, which is the
                        // higher index since the scan runs from the end. E.g. basePoint 2023-01-15
                        // with rows 2023-01-13 and 2023-01-16 picks 2023-01-16, at one day away.
                        if (minDelta > deltaInRow.Days)
                        {
                            minDelta = deltaInRow.Days;
                            nearestIndex = i;
                        }
                    }
                }
            }

            // If basePoint is DateTime.MinValue, no dates are valid, or the nearest row is already
            // the last index, this forward pass is skipped.
            if (nearestIndex != count - 1)
            {
                // Walks from the nearest row toward the end of the arrays; the first valid value
                // met becomes the base and its date is recorded as baseDate.
                for (i = nearestIndex; i < count; i++)
                {
                    resDate = (string)reqDate[i]["value"];
                    strValue = (string)reqValue[i]["value"];

                    if (ValidateDate(resDate) && ValidateValue(strValue))
                    {
                        if (Double.IsNaN(valueFirst))
                        {
                            valueFirst = Convert.ToDouble(strValue);
                            baseDate = Convert.ToDateTime(resDate);
                        }

                        double d = CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(strValue), valueFirst) / 100;
                        if (d != 999.99)
                            line.Add(Convert.ToDateTime(resDate), d);
                        else
                        {
                            double valueCurrent = Convert.ToDouble(strValue);
                            if (valueFirst == 0.0 && valueCurrent == 0.0)
                            {
                                valueFirst = double.NaN;
                            }
                            else if (valueFirst == 0.0 && valueCurrent != 0.0)
                            {
                                valueFirst = valueCurrent;
                                line.Add(Convert.ToDateTime(resDate), 0);
                            }
                        }
                    }
                }
            }

            // Walks from the nearest row down to index 0, continuing with whatever base the
            // forward pass left, including a base reset by the zero handling; with an empty array
            // nearestIndex is -1 and nothing runs.
            for (i = nearestIndex; i >= 0; i--)
            {
                resDate = (string)reqDate[i]["value"];
                strValue = (string)reqValue[i]["value"];

                if (ValidateDate(resDate) && ValidateValue(strValue))
                {
                    if (Double.IsNaN(valueFirst))
                    {
                        valueFirst = Convert.ToDouble(strValue);
                        baseDate = Convert.ToDateTime(resDate);
                    }

                    double d = CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(strValue), valueFirst) / 100;
                    if (d != 999.99)
                        line.Add(Convert.ToDateTime(resDate), d);
                    else
                    {
                        double valueCurrent = Convert.ToDouble(strValue);
                        if (valueFirst == 0.0 && valueCurrent == 0.0)
                        {
                            valueFirst = double.NaN;
                        }
                        else if (valueFirst == 0.0 && valueCurrent != 0.0)
                        {
                            valueFirst = valueCurrent;
                            line.Add(Convert.ToDateTime(resDate), 0);
                        }
                    }
                }
            }

            // baseDate holds the date of the last row adopted as base, which changes if a zero
            // base was cleared and a later row became the base.
            return baseDate;
        }
    }
}
