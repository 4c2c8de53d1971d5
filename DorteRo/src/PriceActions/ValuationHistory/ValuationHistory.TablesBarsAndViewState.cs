/*
 * Turns parallel date and value DataRow arrays into the bottom spreadsheet table, the bottom-chart
 * candle and median series, and plain chart lines, and switches the control between its line and
 * bar views. The spread and bar fillers share one pattern. They copy the value rows into a cloned
 * DataTable, overwriting dateOfValue from the date rows when those are given. They then walk the
 * rows in reverse index order, closing a month, quarter or year whenever a row's period end is
 * later than the last one closed, and ask CommonFunctions.GetOHLCByFiscalYear for open, close,
 * high, low and median over that interval. FillBar picks yearly, quarterly or monthly bucketing
 * from GetTypeOfBottomScaling(baseDate, endDate) and may widen the saved main-chart limits. The
 * view methods flip viewButtonState or relativeTopButtonState, derive holderTopState from the
 * pair, then redraw and retitle.
 */
using System;
using System.Data;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinEditors;

namespace DorteRo.PriceActions.ValuationHistory
{
    public partial class ValuationHistory : BaseHolderControl
    {
        #region Bottom chart

        #region EPS Estimates , EPS Estimates Revisions, Dorvera Consensus Estimate,EBIT Estimates ,EBIT Estimates Revisions

        /// <summary>
        /// Fill spread for some reqValues (EPS Estimates,EPS Estimates Revisions,EBIT Estimates ,EBIT Estimates Revisions)
        /// </summary>
        /// <param name="reqDate"></param>
        /// <param name="reqValue"></param>
        private void FillSpreadQuterly(DataRow[] reqDate, DataRow[] reqValue)
        {
            // With no value rows the method returns before ClearSpread, so the sheet keeps
            // whatever it showed before.
            if (reqValue == null) return;

            ClearSpread(); 
            fpSpread1.SuspendLayout();
            // Column 0 holds the row captions and row 0 holds the period headers; data starts at
            // row 1, column 2.
            fpSpread1.Sheets[0].Cells[0, 0].Value = "Quarter";

            DateTime curDate = System.DateTime.Now;
            string format = "N";

            // Enterprise values are shown with thousands separators and no decimals; every other
            // key uses the standard "N" numeric format.
            if (action.initStateKey == "EnterpriseValue") format = "#,###0";

            // The sheet is editable only while it is being written and is switched back to
            // ReadOnly at the end.
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            int i = 0;

            // Clone copies only the schema. ImportRow below copies each row into dt, so the
            // periods are cut from a private table.
            DataTable dt = reqValue[0].Table.Clone();

            for (i = 0; i < reqValue.Length; i++)
            {
                // This assigns into the caller's reqValue row itself, so the caller also sees the
                // new dateOfValue. reqDate must be at least as long as reqValue here, or the index
                // throws.
                if (reqDate != null && reqDate.Length != 0) reqValue[i]["dateOfValue"] = reqDate[i]["value"];
                dt.ImportRow(reqValue[i]);
            }

            int columnIndex = 0;
            // The end of Q1 1975 (31 Mar 1975) is the floor, so the first valid date after it
            // always starts a new quarter.
            DateTime previousEnd = getEndOfQuoter(1, 1975);
            DateTime currentEnd = getEndOfQuoter(GetNumberOfQuoter(DateTime.Now.Month), DateTime.Now.Year);

            int length = 0;

            // A non-null but empty reqDate gives length 0, and then neither walk runs.
            if (reqDate != null) length = reqDate.Length;
            else length = reqValue.Length;
            // The first pass counts distinct quarter ends in walk order. For example, 10 Feb 2023,
            // 20 Mar 2023 and 1 May 2023 map to 31 Mar, 31 Mar and 30 Jun 2023, giving columnIndex
            // 2.
            for (i = length - 1; i >= 0; i--)
            {
                string value = null;

                if (reqDate != null && reqDate.Length != 0) value = (string)reqDate[i]["value"];
                else value = (string)reqValue[i]["dateOfValue"];

                // Strings that ValidateDate rejects are skipped in both passes and never open a
                // column.
                if (CommonFunctions.ValidateDate(value))
                {
                    curDate = Convert.ToDateTime(value);
                    currentEnd = getEndOfQuoter(GetNumberOfQuoter(curDate.Month), curDate.Year);

                    if (currentEnd > previousEnd)
                    {
                        columnIndex++;
                        previousEnd = currentEnd;
                    }
                }
            }

            int reqColumnCount = columnIndex - (fpSpread1.Sheets[0].ColumnCount - 2);
            int colCount = 1;
            // colCount and colIndex rise together. Both are incremented before writing, so the
            // first data column is 2.
            int colIndex = 1;
            // The floor and current end are reset so the second pass starts from the same state as
            // the first.
            previousEnd = getEndOfQuoter(1, 1975);
            currentEnd = getEndOfQuoter(GetNumberOfQuoter(DateTime.Now.Month), DateTime.Now.Year);
            for (i = length - 1; i >= 0; i--)
            {
                string value = null;

                if (reqDate != null && reqDate.Length != 0) value = (string)reqDate[i]["value"];
                else value = (string)reqValue[i]["dateOfValue"];

                if (CommonFunctions.ValidateDate(value))
                {
                    curDate = Convert.ToDateTime(value);

                    // Rows in a quarter before baseDate's quarter only move previousEnd. The first
                    // shown column then measures from the end of the last hidden quarter. For
                    // example, with baseDate 15 May 2022, a row dated 10 Feb 2022 sets previousEnd
                    // to 31 Mar 2022, so Q2/22 spans 31 Mar to 30 Jun 2022.
                    if (CompareQuoters(curDate, baseDate) < 0)
                    {
                        previousEnd = getEndOfQuoter(GetNumberOfQuoter(curDate.Month), curDate.Year);
                    }
                    else if (curDate.Year <= endDate.Year)
                    {
                        currentEnd = getEndOfQuoter(GetNumberOfQuoter(curDate.Month), curDate.Year);

                        // A second row in a quarter already written adds nothing, because its
                        // quarter end equals previousEnd.
                        if (currentEnd > previousEnd)
                        {
                            colCount++;
                            colIndex++;
                            // The header is the quarter number and two-digit year. For example, 14
                            // Aug 2023 gives quarter end 30 Sep 2023 and the header "Q3/23".
                            string q = "Q" + GetNumberOfQuoter(currentEnd.Month).ToString() + "/" + currentEnd.ToString("yy");
                            fpSpread1.Sheets[0].Cells[0, colCount].Value = q;
                            fpSpread1.Sheets[0].Cells[0, colCount].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                            // FillColumn writes rows 1 to 4 of this column from the rows falling
                            // between previousEnd and currentEnd.
                            FillColumn(format, dt, previousEnd, currentEnd, colCount);

                            previousEnd = currentEnd;
                        }
                    }
                }
            }

            // ColumnCount is zero-based plus one, so this keeps columns up to the last one written
            // and drops any left from earlier fills.
            fpSpread1.Sheets[0].ColumnCount = colIndex + 1;
            // The resize handler is called directly so column widths are laid out again for the
            // new column count.
            bottomPanel_Resize(null, null);
            // The active cell moves to the last written column and scrolls it into view at the
            // right edge, so the latest period is visible.
            fpSpread1.Sheets[0].SetActiveCell(0, colIndex);
            fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Right);
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Fill Spread for some reqValues (Dorvera ROEs for the current fiscal year and out years, Dorvera Cash Per Shares)
        /// </summary>
        /// <param name="reqDate"></param>
        /// <param name="reqValue"></param>
        private void FillSpreadMonthly(DataRow[] reqDate, DataRow[] reqValue)
        {
            // This works like FillSpreadQuterly, but the columns are calendar months and baseDate
            // and endDate are compared as full dates.
            if (reqValue == null) return;

            ClearSpread();
            fpSpread1.SuspendLayout();
            fpSpread1.Sheets[0].Cells[0, 0].Value = "Month";

            DateTime curDate = System.DateTime.Now;
            string format = "N";

            if (action.initStateKey == "EnterpriseValue") format = "#,###0";

            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            int i = 0;

            DataTable dt = reqValue[0].Table.Clone();

            for (i = 0; i < reqValue.Length; i++)
            {
                if (reqDate != null && reqDate.Length != 0) reqValue[i]["dateOfValue"] = reqDate[i]["value"];
                dt.ImportRow(reqValue[i]);
            }

            int columnIndex = 0;
            // The floor is 31 Jan 1975, the end of the first month this walk can start from.
            DateTime previousEnd = new DateTime(1975, 1, 31);
            DateTime currentEnd = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month));

            int length = 0;

            if (reqDate != null) length = reqDate.Length;
            else length = reqValue.Length;
            for (i = length - 1; i >= 0; i--)
            {
                string value = null;

                if (reqDate != null && reqDate.Length != 0) value = (string)reqDate[i]["value"];
                else value = (string)reqValue[i]["dateOfValue"];

                if (CommonFunctions.ValidateDate(value))
                {
                    curDate = Convert.ToDateTime(value);
                    // This counting pass groups by calendar year (year end 31 Dec), not by month,
                    // so columnIndex here is the number of distinct years.
                    currentEnd = new DateTime(curDate.Year, 12, 31);

                    if (currentEnd > previousEnd)
                    {
                        columnIndex++;
                        previousEnd = currentEnd;
                    }
                }
            }

            int reqColumnCount = columnIndex - (fpSpread1.Sheets[0].ColumnCount - 2);
            int colCount = 1;
            int colIndex = 1;
            previousEnd = new DateTime(1975, 1, 31);
            currentEnd = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month));
            for (i = length - 1; i >= 0; i--)
            {
                string value = null;

                if (reqDate != null && reqDate.Length != 0) value = (string)reqDate[i]["value"];
                else value = (string)reqValue[i]["dateOfValue"];

                if (CommonFunctions.ValidateDate(value))
                {
                    curDate = Convert.ToDateTime(value);

                    // Dates on or before baseDate, inclusive, only move previousEnd to their month
                    // end. Dates after baseDate and up to endDate, inclusive, produce columns.
                    if (DateTime.Compare(curDate, baseDate) <= 0)
                    {
                        previousEnd = new DateTime(curDate.Year, curDate.Month, DateTime.DaysInMonth(curDate.Year, curDate.Month));
                    }
                    else if (DateTime.Compare(curDate, endDate) <= 0)
                    {
                        // For example, rows dated 3 Jan, 20 Jan and 2 Feb 2024 give month ends 31
                        // Jan, 31 Jan and 29 Feb. That yields two columns, "1/24" and "2/24"; the
                        // second January row adds nothing.
                        currentEnd = new DateTime(curDate.Year, curDate.Month, DateTime.DaysInMonth(curDate.Year, curDate.Month));

                        if (currentEnd > previousEnd)
                        {
                            colCount++;
                            colIndex++;
                            // The "M/yy" header has no zero padding, so 29 Feb 2024 is shown as
                            // "2/24".
                            fpSpread1.Sheets[0].Cells[0, colCount].Value = currentEnd.ToString("M/yy");
                            fpSpread1.Sheets[0].Cells[0, colCount].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                            FillColumn(format, dt, previousEnd, currentEnd, colCount);

                            previousEnd = currentEnd;
                        }
                    }
                }
            }

            fpSpread1.Sheets[0].ColumnCount = colIndex + 1;
            bottomPanel_Resize(null, null);
            fpSpread1.Sheets[0].SetActiveCell(0, colIndex);
            fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Right);
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Writes one period's statistics into column colIndex: row 1 is the median, row 2 the
        /// close, row 3 the high and row 4 the low. The open value only takes part in the no-data
        /// test.
        /// </summary>
        private void FillColumn(string format, DataTable dt, DateTime previousEnd, DateTime currentEnd, int colIndex)
        {

            // The median starts as NaN so that a period without a median can be told apart from a
            // median of zero.
            double open = 0, close = 0, high = 0, low = 0, med = (double.NaN);


            // LIKE '%' keeps the rows whose dateOfValue is not null. They are sorted ascending as
            // text, because dateOfValue is read as a string.
            CommonFunctions.GetOHLCByFiscalYear(dt.Select("dateOfValue LIKE '%'", "dateOfValue ASC"), previousEnd, currentEnd, ref open, ref close, ref high, ref low, ref med);
            // An all-zero result counts as no data. The column is hidden by setting its width to
            // 0, not removed, so later column indexes stay unchanged. A period whose four values
            // really sum to zero is hidden as well.
            if (open + close + high + low != 0)
            {

                // If GetOHLCByFiscalYear leaves med as NaN, the median cell is left blank rather
                // than showing "NaN".
                fpSpread1.Sheets[0].Cells[1, colIndex].Value = (!double.IsNaN(med) ? med.ToString(format) : "");
                fpSpread1.Sheets[0].Cells[2, colIndex].Value = close.ToString(format);
                fpSpread1.Sheets[0].Cells[3, colIndex].Value = high.ToString(format);
                fpSpread1.Sheets[0].Cells[4, colIndex].Value = low.ToString(format);
                fpSpread1.Sheets[0].Cells[1, colIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                fpSpread1.Sheets[0].Cells[2, colIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                fpSpread1.Sheets[0].Cells[3, colIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                fpSpread1.Sheets[0].Cells[4, colIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            else
            {
                fpSpread1.Sheets[0].Columns[colIndex].Width = 0;
            }
        }
        #endregion

        #region Valuation (Forward EPS),Valuation (Forward EBIT),P/E, Enterprise Value to EBITDA, Forward P/E, Enterprise Value to EBIT, Price To Cash Flow per Share, Price Brokers and Dorvera Earings Surprises
        /// <summary>
        /// Sets the title values from the current ratio and price, rebuilds the candle and median
        /// series at the chosen period size, then widens the main chart limits if the current ratio
        /// falls outside them.
        /// </summary>
        private void FillBar(DataRow[] linesDate,
                     DataRow[] linesValue,
                     Candle candleHigh,
                     Candle candleLow,
                     Points medianPoints)
        {
            //Date title update
            if (linesDate != null)
            {
                // Both values are reset to NaN so that missing data leads to the "N/A" title
                // below.
                currentRatio = double.NaN;
                currentPrice = double.NaN;

                if (CommonFunctions.ValidateValue(CommonFunctions.GetDBCMPrice(this)))
                    currentPrice = Convert.ToDouble(CommonFunctions.GetDBCMPrice(this));
                // The current ratio is the first valid value in array order, rounded to three
                // decimals. For example, "15.23456" becomes 15.235.
                for (int i = 0; i < linesValue.Length; i++)
                {
                    if (CommonFunctions.ValidateValue((string)linesValue[i]["value"]))
                    {
                        currentRatio = Convert.ToDouble(linesValue[i]["value"]);
                        currentRatio = Math.Round(currentRatio, 3);
                        break;
                    }
                }

                if (!double.IsNaN(currentRatio) && !double.IsNaN(currentPrice))
                {
                    // On a fresh load the model values follow the current ones and the title shows
                    // the price with a 0.00% change. When restoring, modelRatio is kept and the
                    // price is scaled by it. For example, price 50, current ratio 20 and model
                    // ratio 25 give modelPrice 62.5.
                    if (!restoreFromDescription)
                    {
                        modelRatio = currentRatio;
                        modelPrice = currentPrice;
                        // changeAcc is always 0 here, so the percentage in the title reads 0.00.
                        double changeAcc = 0 / 100.0d;
                        titleChange = modelPrice.ToString("0.00") + "  (" + changeAcc.ToString("0.00") + "%)";
                        modelRatio = currentRatio;
                    }
                    else modelPrice = (currentPrice * (modelRatio / currentRatio));
                }
                else titleChange = "N/A" + "  ( " + "N/A" + ") %";
            }


            // "Y", "Q" and "M" choose the bucket size; any other result falls back to monthly.
            switch (GetTypeOfBottomScaling(baseDate, endDate))
            {
                case "Y":
                    FillBarYearly(linesDate, linesValue, candleHigh, candleLow, medianPoints);
                    break;
                case "Q":
                    FillBarQuoterly(linesDate, linesValue, candleHigh, candleLow, medianPoints);
                    break;
                case "M":
                    FillBarMonthly(linesDate, linesValue, candleHigh, candleLow, medianPoints);
                    break;
                default:
                    FillBarMonthly(linesDate, linesValue, candleHigh, candleLow, medianPoints);
                    break;
            }

            // Only a shown, non-empty high candle series can move the limits.
            if (candleHigh.Active && candleHigh.Count > 0)
            {
                double tempMax = 0;
                double tempMin = 0;

                // The bounds come from the last candle added, which is the latest period in walk
                // order.
                tempMax = candleHigh.HighValues[candleHigh.HighValues.Count - 1];
                tempMin = candleLow.LowValues[candleLow.HighValues.Count - 1];

                // The limits change only when currentRatio lies outside them, and they are widened
                // to the last candle's values rather than to currentRatio. A NaN currentRatio
                // makes both tests false, so nothing changes.
                if (panel1_mainChartMin > currentRatio || panel1_mainChartMax < currentRatio)
                {
                    if (panel1_mainChartMin > currentRatio)
                        panel1_mainChartMin = tempMin;

                    if (panel1_mainChartMax < currentRatio)
                        panel1_mainChartMax = tempMax;

                    string errorMessage = string.Empty;
                    // The new limits are applied for context.ticker and then saved for the current
                    // action.
                    UpdateCurrentLimits(errorMessage, context.ticker, panel1_mainChartMin, panel1_mainChartMax, 1, action);
                    SaveCurrentLimits(action);
                }
            }
        }
        /// <summary>
        /// Builds one candle per calendar year. Years before baseDate's year only move previousEnd
        /// to their 31 Dec, and years up to endDate's year each close one period.
        /// </summary>
        private void FillBarYearly(DataRow[] linesDate,
                                   DataRow[] linesValue,
                                   Candle candleHigh,
                                   Candle candleLow,
                                   Points medianPoints)
        {
            // The series are cleared before the empty check, so empty input leaves the chart blank
            // rather than stale.
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();


            // A null linesValue stops here, but linesDate must match linesValue in length for the
            // copy loop below.
            if (linesValue == null || linesValue.Length == 0) return;

            DateTime current = System.DateTime.Now;
            DataTable dt = linesValue[0].Table.Clone();

            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dt.ImportRow(linesValue[i]);
            }

            // The floor is 1 Jan 1975, so any valid later year end opens the first period.
            DateTime previousEnd = new DateTime(1975, 1, 1);
            DateTime currentEnd = System.DateTime.Now;
            int length = 0;

            if (linesDate != null) length = linesDate.Length;
            else length = linesValue.Length;
            for (int i = length - 1; i >= 0; i--)
            {
                string value = null;

                if (linesDate != null && linesDate.Length != 0) value = (string)linesDate[i]["value"];
                else value = (string)linesValue[i]["dateOfValue"];

                if (CommonFunctions.ValidateDate(value))
                {
                    current = Convert.ToDateTime(value);

                    if (current.Year < baseDate.Year)
                    {
                        previousEnd = new DateTime(current.Year, 12, 31);
                    }
                    else if (current.Year <= endDate.Year)
                    {
                        currentEnd = new DateTime(current.Year, 12, 31);
                        // FillCandleAndMedian returns currentEnd only when it is later than
                        // previousEnd. Further rows in the same year therefore add no second
                        // candle.
                        previousEnd = FillCandleAndMedian(candleHigh, candleLow, medianPoints, dt, previousEnd, currentEnd, "Y");
                    }
                }
            }
        }
        /// <summary>
        /// Builds one candle per calendar month. Dates on or before baseDate, inclusive, only move
        /// previousEnd, and dates up to endDate, inclusive, add candles.
        /// </summary>
        private void FillBarMonthly(DataRow[] linesDate,
                                   DataRow[] linesValue,
                                   Candle candleHigh,
                                   Candle candleLow,
                                   Points medianPoints)
        {
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();

            if (linesValue == null || linesValue.Length == 0) return;

            DateTime current = System.DateTime.Now;
            DataTable dt = linesValue[0].Table.Clone();

            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dt.ImportRow(linesValue[i]);
            }

            DateTime previousEnd = new DateTime(1975, 1, 31);
            // This starting currentEnd, the last day of the current month, is replaced before it
            // is read whenever a row falls in range.
            DateTime currentEnd = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month));
            int length = 0;

            if (linesDate != null) length = linesDate.Length;
            else length = linesValue.Length;
            for (int i = length - 1; i >= 0; i--)
            {
                string value = null;

                if (linesDate != null && linesDate.Length != 0)
                    value = (string)linesDate[i]["value"];
                else
                    value = (string)linesValue[i]["dateOfValue"];

                if (CommonFunctions.ValidateDate(value))
                {
                    current = Convert.ToDateTime(value);

                    if (DateTime.Compare(current, baseDate) <= 0)
                    {
                        previousEnd = new DateTime(current.Year, current.Month, DateTime.DaysInMonth(current.Year, current.Month));
                    }
                    else if (DateTime.Compare(current, endDate) <= 0)
                    {
                        currentEnd = new DateTime(current.Year, current.Month, DateTime.DaysInMonth(current.Year, current.Month));
                        // For example, rows dated 5 Mar and 28 Mar 2024 both give 31 Mar 2024, so
                        // only the first one closes March.
                        previousEnd = FillCandleAndMedian(candleHigh, candleLow, medianPoints, dt, previousEnd, currentEnd, "M");
                    }
                }
            }
        }
        /// <summary>
        /// Orders two dates by year, then by calendar quarter, returning -1, 0 or 1. For example,
        /// 10 Feb 2022 against 15 May 2022 is Q1 against Q2 and returns -1; the day and month
        /// inside a quarter are ignored.
        /// </summary>
        private int CompareQuoters(DateTime currentDate, DateTime previousDate)
        {
            int ret = 0;
            if (currentDate.Year > previousDate.Year)
            {
                ret = 1;
            }
            else if (currentDate.Year == previousDate.Year)
            {
                int curM = currentDate.Month;
                int prevM = previousDate.Month;
                // These starting values are overwritten by the GetNumberOfQuoter calls just below.
                int curNumberOfQuoter = currentDate.Month, prevNumberOfQuoter = previousDate.Month;
                curNumberOfQuoter = GetNumberOfQuoter(curM);
                prevNumberOfQuoter = GetNumberOfQuoter(prevM);
                if (curNumberOfQuoter > prevNumberOfQuoter) ret = 1;
                else if (curNumberOfQuoter == prevNumberOfQuoter) ret = 0;
                if (curNumberOfQuoter < prevNumberOfQuoter) ret = -1;
            }
            else
            {
                ret = -1;
            }

            return ret;
        }
        /// <summary>
        /// Maps months 1 to 3 to quarter 1, 4 to 6 to 2, 7 to 9 to 3 and 10 to 12 to 4. Values of 0
        /// or below, and values above 12, give 1.
        /// </summary>
        private static int GetNumberOfQuoter(int curM)
        {
            int ret = 1;
            if (curM <= 3)
            {
                ret = 1;
            }
            else if (curM <= 6)
            {
                ret = 2;
            }
            else if (curM <= 9)
            {
                ret = 3;
            }
            else if (curM <= 12)
            {
                ret = 4;
            }
            return ret;
        }
        /// <summary>
        /// Returns the last day of the quarter's final month, numberOfQuoter * 3. For example, (1,
        /// 2024) gives 31 Mar 2024 and (4, 2024) gives 31 Dec 2024. A quarter outside 1 to 4
        /// returns the current time.
        /// </summary>
        private DateTime getEndOfQuoter(int numberOfQuoter, int Year)
        {
            DateTime resultDate = System.DateTime.Now;
            switch (numberOfQuoter)
            {
                case 1:
                    resultDate = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                    break;
                case 2:
                    resultDate = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                    break;
                case 3:
                    resultDate = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                    break;
                case 4:
                    resultDate = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                    break;
                default: break;
            }
            return resultDate;
        }
        /// <summary>
        /// Builds one candle per calendar quarter. Quarters before baseDate's quarter only move
        /// previousEnd, and the upper bound is endDate's year, not its quarter.
        /// </summary>
        private void FillBarQuoterly(DataRow[] linesDate,
                                     DataRow[] linesValue,
                                     Candle candleHigh,
                                     Candle candleLow,
                                     Points medianPoints)
        {
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();

            if (linesValue == null || linesValue.Length == 0) return;

            DateTime current = System.DateTime.Now;
            DataTable dt = linesValue[0].Table.Clone();

            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dt.ImportRow(linesValue[i]);
            }
            // The floor is 31 Mar 1975, the same as in FillSpreadQuterly, so the table and the
            // chart split quarters identically.
            DateTime previousEnd = getEndOfQuoter(1, 1975);
            DateTime currentEnd = getEndOfQuoter(GetNumberOfQuoter(DateTime.Now.Month), DateTime.Now.Year);
            int length = 0;

            if (linesDate != null) length = linesDate.Length;
            else length = linesValue.Length;
            for (int i = length - 1; i >= 0; i--)
            {
                string value = null;

                if (linesDate != null && linesDate.Length != 0) value = (string)linesDate[i]["value"];
                else value = (string)linesValue[i]["dateOfValue"];

                if (CommonFunctions.ValidateDate(value))
                {
                    current = Convert.ToDateTime(value);
                    // A row in baseDate's own quarter compares as 0, so it is drawn, not skipped.
                    if (CompareQuoters(current, baseDate) < 0)
                    {
                        previousEnd = getEndOfQuoter(GetNumberOfQuoter(current.Month), current.Year);
                    }
                    else if (current.Year <= endDate.Year)
                    {
                        currentEnd = getEndOfQuoter(GetNumberOfQuoter(current.Month), current.Year);
                        previousEnd = FillCandleAndMedian(candleHigh, candleLow, medianPoints, dt, previousEnd, currentEnd, "Q");
                    }
                }
            }
        }

        #endregion Valuation (Forward EPS),Valuation (Forward EBIT),P/E and so on

        #region Common

        /// <summary>
        /// Adds at most one candle and median point for the interval from previousEnd to
        /// currentEnd, and returns the end to measure the next interval from.
        /// </summary>
        private static DateTime FillCandleAndMedian(Candle candleHigh, Candle candleLow, Points medianPoints, DataTable dt,
                                                  DateTime previousEnd, DateTime currentEnd, string period)
        {
            // When currentEnd is not later than previousEnd the period is already closed, and
            // previousEnd is returned unchanged.
            if (DateTime.Compare(currentEnd, previousEnd) > 0)
            {
                double open = 0, close = 0, high = 0, low = 0, med = (double.NaN);
                CommonFunctions.GetOHLCByFiscalYear(dt.Select("dateOfValue LIKE '%'", "dateOfValue ASC"), previousEnd, currentEnd, ref open, ref close, ref high, ref low, ref med);
                // An all-zero result counts as no data, so the period draws nothing.
                if (open + close + high + low != 0)
                {
                    DateTime labelDate = currentEnd;

                    // The point is placed mid-period. "Y" gives 30 Jun for 31 Dec. "Q" gives 45
                    // days before the quarter end, so 30 Jun becomes 16 May. "M" gives the 15th.
                    // "W" and any other value keep the period end.
                    switch (period)
                    {
                        case "Y":
                            labelDate = currentEnd.AddMonths(-6);
                            break;
                        case "Q":
                            labelDate = currentEnd.AddDays(-45);
                            break;
                        case "M":
                            labelDate = new DateTime(currentEnd.Year, currentEnd.Month, 15);
                            break;
                        case "W":
                            break;
                        default: break;
                    }
                    // Both candle series take their values from the rounded high and close only,
                    // at two decimals; open and low are not passed.
                    candleHigh.Add(labelDate, System.Math.Round(high, 2), System.Math.Round(close, 2), System.Math.Round(high, 2), System.Math.Round(close, 2));
                    candleLow.Add(labelDate, System.Math.Round(high, 2), System.Math.Round(close, 2), System.Math.Round(high, 2), System.Math.Round(high, 2));
                    // The median point is added only when GetOHLCByFiscalYear supplied one.
                    if (!double.IsNaN(med))
                    {
                        medianPoints.Add(labelDate, System.Math.Round(med, 2));
                    }
                }
                // previousEnd advances even when the period had no data, so an empty period closes
                // without a candle.
                previousEnd = currentEnd;
            }

            return previousEnd;
        }

        /// <summary>
        /// Plots each row where both the value and the date at the same index are valid. The two
        /// arrays are read in step, so linesDate must be non-null and at least as long.
        /// </summary>
        private void FillLine(DataRow[] linesDate,
                      DataRow[] linesValue,
                      Line line)
        {
            // An empty linesValue returns before Clear, so the line keeps its previous points.
            if (linesValue.Length == 0) return;

            line.Clear();

            for (int i = 0; i < linesValue.Length; i++)
            {
                if (CommonFunctions.ValidateValue((string)linesValue[i]["value"]) &&
                    CommonFunctions.ValidateDate((string)linesDate[i]["value"]))
                {
                    line.Add(Convert.ToDateTime(linesDate[i]["value"]), Convert.ToDouble(linesValue[i]["value"]));
                }
            }
        }

        #endregion

        #endregion

        #region Common for System

        /// <summary>
        /// Toggles between the bar and line views. Leaving the bar view switches to linear scale,
        /// resets zoom and data display, and reloads data when zoomed. Entering the bar view only
        /// changes the offsets. The top state and presentation are then rebuilt for the new view.
        /// </summary>
        private void CorrectViewStateAndBehavior()
        {
            base.Cursor = Cursors.WaitCursor;
            switch (viewButtonState)
            {
                case ViewButtonState.hvBar:
                    {
                        // Drawings are hidden while the layout changes and shown again at the end
                        // only if the new view is bar.
                        zrsDrawings.HideAll();
                        if (intervalChangeIsDisplayed) ClearIntervalChange();
                        // The log scale is turned off before the offsets change, so the new
                        // offsets apply to the linear chart.
                        bool savedIsLogarithmic = GetScale() == TypeOfScale.isLogarithmicE;
                        if (savedIsLogarithmic)
                            SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                        SetOffSets(24);
                        scaleToolStripMenuItem.Text = "Log Scale";
                        viewButtonState = ViewButtonState.hvLine;
                        // A non-default zoom, or the whole region being selected, triggers a zoom
                        // reset and a fresh request and display. Because the chart is then at
                        // default zoom, every zoom menu item is disabled.
                        if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
                        {
                            SetZoomDirection(Magnify.Default, topChart);
                            InitRequests(action.initStateKey);
                            DoDisplay();
                            zoomInToolStripMenuItem.Enabled = false;
                            zoomOutToolStripMenuItem.Enabled = false;
                            zoomDefaultToolStripMenuItem.Enabled = false;
                        }
                        displayDataToolStripMenuItem.Text = "Display Data";
                        // Data display is switched off together with its cursor tool, so the menu
                        // text, the flag and the tool stay in agreement.
                        dataIsDisplayed = false;
                        cursorTool1.Active = dataIsDisplayed;
                        InitTitles();
                        break;
                    }
                case ViewButtonState.hvLine:
                    {
                        viewButtonState = ViewButtonState.hvBar;
                        SetOffSets(3);
                        break;
                    }
                default: break;
            }

            // SetTopState must run after viewButtonState changes, because it derives
            // holderTopState from the new value.
            SetTopState();
            DisplayCorrectPresentation();
            if (viewButtonState == ViewButtonState.hvBar) zrsDrawings.ShowAfterHide();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Flips between absolute and relative. Any other value is left as it is.
        /// </summary>
        private void CorrectRelativeTopButton()
        {
            switch (relativeTopButtonState)
            {
                case RelativeTopButtonState.hrvAbsolute:
                    {
                        relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                        break;
                    }
                case RelativeTopButtonState.hrvRelative:
                    {
                        relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                        break;
                    }
            }
        }
        /// <summary>
        /// Flips the relative button, then rebuilds the display and titles in order.
        /// CorrectTitlesByState runs last and reads the holderTopState that SetTopState has just
        /// set.
        /// </summary>
        private void SetCommonStateOfHolder()
        {
            base.Cursor = Cursors.WaitCursor;
            CorrectRelativeTopButton();
            SetTopState();
            DisplayCorrectPresentation();
            correctBottomView();
            CorrectTitlesByState();
            base.Cursor = Cursors.Default;
        }

        private void CorrectTitlesByState()
        {
            // For the ShillerPE key the compare code is treated as "NONE", so its relative bar
            // state titles the company alone.
            string compareCode = (action.initStateKey == "ShillerPE") ? "NONE" : context.compareCode;
            string tickerName = CommonFunctions.GetTickerName(context.ticker);
            // The ticker is appended when the name does not already contain it. For example, name
            // "Alpha" and ticker "ALP" give "Alpha (ALP)".
            if (!tickerName.Contains(context.ticker)) tickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
            switch (holderTopState)
            {
                case HolderTopState.hsLineAbsolute:
                    {
                        InitTitles();
                        ((TextShape)topChart.Header).Lines[1] = ((TextShape)topChart.Header).Lines[1].Replace("   relative to  ", "   vs.  ");
                        rightLabel.Text = ((TextShape)topChart.Header).Lines[0] + "   ( " + context.ticker + " )";
                        break;
                    }
                case HolderTopState.hsLineRelative:
                    {
                        InitTitles();
                        ((TextShape)topChart.Header).Lines[1] = ((TextShape)topChart.Header).Lines[1].Replace("   vs.  ", "   relative to  ");
                        rightLabel.Text = ((TextShape)topChart.Header).Lines[0] + "   ( " + ((TextShape)topChart.Header).Lines[1] + " )";
                        break;
                    }
                case HolderTopState.hsBarCompany:
                    {
                        ((TextShape)topChart.Header).Lines[1] = tickerName;
                        rightLabel.Text = ((TextShape)topChart.Header).Lines[0] + " ( " + context.ticker + " )";
                        break;
                    }
                case HolderTopState.hsBarRelative:
                    {
                        if (compareCode == "NONE")
                            ((TextShape)topChart.Header).Lines[1] = tickerName;
                        else
                        {
                            InitTitles();
                            ((TextShape)topChart.Header).Lines[1] = ((TextShape)topChart.Header).Lines[1].Replace("   vs.  ", "   relative to  ");
                        }
                        rightLabel.Text = ((TextShape)topChart.Header).Lines[0] + "   ( " + ((TextShape)topChart.Header).Lines[1] + " )";
                        break;
                    }
            }
            // Each ampersand is doubled so the WinForms label shows it literally instead of
            // treating it as a mnemonic prefix.
            rightLabel.Text = rightLabel.Text.Replace("&", "&&");
        }

        /// <summary>
        /// Maps the pair of button states to holderTopState: bar with absolute gives
        /// hsLineRelative, bar with relative gives hsLineAbsolute, line with absolute gives
        /// hsBarRelative, and line with relative gives hsBarCompany. Any other pair leaves
        /// holderTopState unchanged.
        /// </summary>
        private void SetTopState()
        {
            switch (viewButtonState)
            {
                case ViewButtonState.hvBar:
                    {
                        switch (relativeTopButtonState)
                        {
                            case RelativeTopButtonState.hrvAbsolute:
                                {
                                    holderTopState = HolderTopState.hsLineRelative;
                                    break;
                                }
                            case RelativeTopButtonState.hrvRelative:
                                {
                                    holderTopState = HolderTopState.hsLineAbsolute;
                                    break;
                                }
                        }
                        break;
                    }
                case ViewButtonState.hvLine:
                    {
                        switch (relativeTopButtonState)
                        {
                            case RelativeTopButtonState.hrvAbsolute:
                                {
                                    holderTopState = HolderTopState.hsBarRelative;
                                    break;
                                }
                            case RelativeTopButtonState.hrvRelative:
                                {
                                    holderTopState = HolderTopState.hsBarCompany;
                                    break;
                                }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Calculate and fill Relative Line
        /// </summary>
        private void CalculateRelativeLine()
        {
            // line3 is cleared first, so a null tblRelative leaves the relative line empty.
            line3.Clear();

            if (tblRelative == null) return;


            // Select with no filter returns every row of tblRelative, in table order.
            DataRow[] rows = tblRelative.Select();

            string date = null;
            string valStr = null;
            double val = 0;

            for (int i = 0; i < rows.Length; i++)
            {
                // Both columns are cast to string, so a non-string value in either throws here.
                date = (string)rows[i]["dateOfValue"];
                valStr = (string)rows[i]["value"];
                if (CommonFunctions.ValidateValue(valStr) && CommonFunctions.ValidateDate(date))
                {
                    DateTime dateFromBase = Convert.ToDateTime(date);
                    val = Convert.ToDouble(valStr);

                    // Values that convert to infinity or NaN are dropped, so they never reach the
                    // chart's axis range.
                    if (!double.IsInfinity(val) && !double.IsNaN(val))
                        line3.Add(dateFromBase, val);
                }
            }
        }
        #endregion

    }
}
