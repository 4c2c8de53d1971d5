/*
 * Turns rows of dated ratio values into the price-to chart's series, and switches which of those
 * series the top chart shows. FillBar sets the current ratio and model price, then picks a yearly,
 * quarterly or monthly filler from the span between baseDate and endDate. Each filler merges the
 * dates into a cloned table, walks the rows and calls FillCandleAndMedian once per period to add
 * high and low candles and a median point. FillLine and CalculateRelativeLine fill plain line
 * series, and FillColumn writes one period's figures to a spreadsheet column. SetTopState combines
 * the two toggled states, viewButtonState and relativeTopButtonState, into holderTopState.
 * DisplayCorrectPresentation and CorrectTitlesByState read holderTopState, so it has to be set
 * before they run.
 */
using System;
using System.Windows.Forms;
using System.Data;


using Newtonsoft.Json;
using DateTime = System.DateTime;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;
using TimeSpan = System.TimeSpan;

using DorteRo.commonManagement;
using DorteRo.BaseControls;
using static DorteRo.BaseControls.BaseHolderControl;
using static DorteRo.commonManagement.CommonFunctions;

namespace DorteRo.KeyStats.Valuation.PriceToBook
{
    public partial class PriceTo : BaseHolderControl
    {
        #region private fields

        /// <summary>
        /// ViewButtonStates
        /// </summary>
        private enum ViewButtonState { hvBar, hvLine };

        /// <summary>
        /// HolderTopStates
        /// </summary>
        enum HolderTopState
        {
            /// <summary>
            /// SetTopState sets only the first four values; hsNone is never assigned there, and it
            /// reaches the default branch of DisplayCorrectPresentation, which shows line1 and,
            /// with a compare code, line2.
            /// </summary>
            hsLineAbsolute,
            hsLineRelative,
            hsBarCompany,
            hsBarRelative,
            hsNone
        };

        /// <summary>
        /// RelativeTopButtonStates
        /// </summary>
        enum RelativeTopButtonState { hrvAbsolute, hrvRelative };

        #endregion private fields

        #region FillBars
        /// <summary>
        /// Fills rows 1 to 4 of one spreadsheet column with the median, close, high and low that
        /// GetOHLCByFiscalYear returns for previousEnd to currentEnd, formatted with format and
        /// right-aligned. When open, close, high and low add up to zero, the period counts as empty
        /// and the column is hidden by setting its width to 0.
        /// </summary>
        private void FillColumn(
            string format,
            DataTable dt,
            DateTime previousEnd,
            DateTime currentEnd,
            int colIndex)
        {
            var open = 0.0;
            var close = 0.0;
            var high = 0.0;
            var low = 0.0;
            // Median starts as NaN, so unless the helper sets it, row 1 is left blank.
            var median = double.NaN;
            // The LIKE '%' filter with an ascending sort hands the helper the rows ordered by
            // their dateOfValue text.
            GetOHLCByFiscalYear(
                dt.Select("dateOfValue LIKE '%'", "dateOfValue ASC"),
                previousEnd, currentEnd,
                ref open, ref close, ref high, ref low, ref median);
            if ((open + close + high + low) != 0.0)
            {
                fpSpread1.Sheets[0].Cells[1, colIndex].Value = (!Double.IsNaN(median) ? median.ToString(format) : "");
                fpSpread1.Sheets[0].Cells[2, colIndex].Value = close.ToString(format);
                fpSpread1.Sheets[0].Cells[3, colIndex].Value = high.ToString(format);
                fpSpread1.Sheets[0].Cells[4, colIndex].Value = low.ToString(format);
                fpSpread1.Sheets[0].Cells[1, colIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                fpSpread1.Sheets[0].Cells[2, colIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                fpSpread1.Sheets[0].Cells[3, colIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                fpSpread1.Sheets[0].Cells[4, colIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            }
            else
            {
                fpSpread1.Sheets[0].Columns[colIndex].Width = 0;
            }
        }

        /// <summary>
        /// Entry point for the bar view. When linesDate is given, it first refreshes currentPrice,
        /// currentRatio, modelPrice and titleChange. It then dispatches to a period filler, and
        /// finally widens the stored chart limits when the current ratio lies outside them.
        /// </summary>
        private void FillBar(
            DataRow[] linesDate,
            DataRow[] linesValue,
            Steema.TeeChart.Styles.Candle candleHigh,
            Steema.TeeChart.Styles.Candle candleLow,
            Steema.TeeChart.Styles.Points medianPoints)
        {
            if (linesDate != null)
            {
                // Both start as NaN, so a missing price or ratio leads to the N/A title below.
                currentRatio = double.NaN;
                currentPrice = double.NaN;

                if (ValidateValue(GetDBCMPrice(this)))
                {
                    currentPrice = Convert.ToDouble(GetDBCMPrice(this));
                }

                // Takes the first valid value in array order, rounded to three decimals; for
                // example, 2.34567 becomes 2.346.
                for (int c = 0; c < linesValue.Length; c++)
                {
                    if (ValidateValue((string)linesValue[c]["value"]))
                    {
                        currentRatio = Convert.ToDouble(linesValue[c]["value"]);
                        currentRatio = Math.Round(currentRatio, 3);
                        break;
                    }
                }


                if (!double.IsNaN(currentRatio) && !double.IsNaN(currentPrice))
                {
                    // A fresh model starts at the latest ratio and price with a fixed 0.00%
                    // change, so a price of 25.5 gives the title "25.50  (0.00%)". When a saved
                    // model is restored, modelRatio is kept and the price scales with it: price
                    // 20, modelRatio 3 and currentRatio 2.5 give a modelPrice of 24.
                    if (!this.restoreFromDescription)
                    {
                        modelRatio = currentRatio;
                        // Here the model price is found on base of model and last day ratios
                        modelPrice = currentPrice;
                        double valPrice = 0;
                        titleChange = modelPrice.ToString("0.00") + "  (" + valPrice.ToString("0.00") + "%)";
                        modelRatio = currentRatio;
                    }
                    else
                    {
                        // It calculates model price when the old model restores.
                        modelPrice = currentPrice * (modelRatio / currentRatio);
                    }
                }
                else
                {
                    // Reached when the price is invalid or no row holds a valid ratio.
                    titleChange = "N/A  ( N/A) %";
                }
            }

            // Any scaling code other than Y, Q or M falls back to monthly bars.
            switch (BaseHolderControl.GetTypeOfBottomScaling(baseDate, endDate))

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

            // Candles are added in time order, so the last high and low candles belong to the
            // latest period. The limits are rewritten only when the current ratio lies below
            // panel1_mainChartMin or above panel1_mainChartMax, and a NaN ratio fails both tests.
            if (candleHigh.Active && candleHigh.Count > 0)
            {
                double highChart = 0d;
                double lowChart = 0d;
                highChart = candleHigh.HighValues[candleHigh.HighValues.Count - 1];
                lowChart = candleLow.LowValues[candleLow.HighValues.Count - 1];
                bool isChartLimitModified = false;
                if (panel1_mainChartMin > currentRatio)
                {
                    panel1_mainChartMin = lowChart;
                    isChartLimitModified = true;
                }
                if (panel1_mainChartMax < currentRatio)
                {
                    panel1_mainChartMax = highChart;
                    isChartLimitModified = true;
                }
                if (isChartLimitModified)
                {
                    string zeroValue = String.Empty;
                    // The widened limits are passed with an empty first argument to
                    // UpdateCurrentLimits, then to SaveCurrentLimits for the same action.
                    UpdateCurrentLimits(
                        zeroValue,
                        context.ticker,
                        panel1_mainChartMin,
                        panel1_mainChartMax,
                        1, action);
                    SaveCurrentLimits(action);
                }
            }
        }

        /// <summary>
        /// Builds one high candle, one low candle and at most one median point per calendar year. A
        /// row before baseDate's year only moves previousEnd to that year's 31 December; a row up
        /// to endDate's year closes a period at its own 31 December. For example, with baseDate in
        /// 2019, a 2018-05 row sets previousEnd to 2018-12-31. The first 2019 row then plots the
        /// period to 2019-12-31, and a later 2019 row adds nothing because previousEnd already
        /// equals that end.
        /// </summary>
        private void FillBarYearly(DataRow[] linesDate,
            DataRow[] linesValue,
            Steema.TeeChart.Styles.Candle candleHigh,
            Steema.TeeChart.Styles.Candle candleLow,
            Steema.TeeChart.Styles.Points medianPoints)
        {
            // The series are cleared before the empty check, so with no data the chart shows
            // nothing rather than stale bars.
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();
            if (linesValue == null || linesValue.Length == 0) return;

            DateTime currDate = DateTime.Now;
            // Copies each linesDate value into the matching value row's dateOfValue, which changes
            // the caller's rows, and imports them into a clone of their table. linesDate must hold
            // at least as many rows as linesValue.
            DataTable dtDatesAndValues = linesValue[0].Table.Clone();
            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dtDatesAndValues.ImportRow(linesValue[i]);
            }

            // With no earlier row, the first period reaches back to 1975-01-01.
            DateTime previousEnd = new DateTime(1975, 1, 1);
            DateTime currentEnd = DateTime.Now;
            var rowCount = 0;
            // A linesDate that is not null but empty gives zero rows, so no candles are drawn.
            if (linesDate != null)
            {
                rowCount = linesDate.Length;
            }
            else
            {
                rowCount = linesValue.Length;
            }
            // Rows are walked from the last index to the first, and FillCandleAndMedian adds only
            // a period ending later than previousEnd. Bars therefore appear only when the rows are
            // stored newest first.
            for (int row = rowCount - 1; row >= 0; row--)
            {
                string dataCell = null;
                if (linesDate != null && linesDate.Length != 0)
                {
                    dataCell = (string)linesDate[row]["value"];
                }
                else
                {
                    dataCell = (string)linesValue[row]["dateOfValue"];
                }
                // Rows with an invalid date are skipped.
                if (ValidateDate(dataCell))
                {
                    currDate = Convert.ToDateTime(dataCell);
                    if (currDate.Year < baseDate.Year)
                    {
                        previousEnd = new DateTime(currDate.Year, 12, 31);
                    }
                    else
                    if (currDate.Year <= endDate.Year)
                    {
                        currentEnd = new DateTime(currDate.Year, 12, 31);
                        previousEnd = FillCandleAndMedian(candleHigh, candleLow, medianPoints,
                            dtDatesAndValues, previousEnd, currentEnd, "Y");
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same walk as FillBarYearly, by calendar month. A date on or before baseDate
        /// moves previousEnd to its month's last day. A later date up to endDate closes a period at
        /// its month's last day; for example, 2024-02-10 gives 2024-02-29.
        /// </summary>
        private void FillBarMonthly(DataRow[] linesDate,
            DataRow[] linesValue,
            Steema.TeeChart.Styles.Candle candleHigh,
            Steema.TeeChart.Styles.Candle candleLow,
            Steema.TeeChart.Styles.Points medianPoints)
        {
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();
            if (linesValue == null || linesValue.Length == 0) return;

            DateTime currDate = DateTime.Now;
            DataTable dtDatesAndValues = linesValue[0].Table.Clone();
            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dtDatesAndValues.ImportRow(linesValue[i]);
            }

            // The first period starts after 1975-01-31 when no row precedes baseDate.
            DateTime previousEnd = new DateTime(1975, 1, 31);
            DateTime currentEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
            var rowCount = 0;
            if (linesDate != null)
            {
                rowCount = linesDate.Length;
            }
            else
            {
                rowCount = linesValue.Length;
            }
            for (int row = rowCount - 1; row >= 0; row--)
            {
                string dataCell = null;
                if (linesDate != null && linesDate.Length != 0)
                {
                    dataCell = (string)linesDate[row]["value"];
                }
                else
                {
                    dataCell = (string)linesValue[row]["dateOfValue"];
                }
                if (ValidateDate(dataCell))
                {
                    currDate = Convert.ToDateTime(dataCell);
                    if (DateTime.Compare(currDate, baseDate) <= 0)
                    {
                        previousEnd = new DateTime(currDate.Year, currDate.Month, DateTime.DaysInMonth(currDate.Year, currDate.Month));
                    }
                    else
                    if (DateTime.Compare(currDate, endDate) <= 0)
                    {
                        currentEnd = new DateTime(currDate.Year, currDate.Month, DateTime.DaysInMonth(currDate.Year, currDate.Month));
                        previousEnd = FillCandleAndMedian(candleHigh, candleLow, medianPoints,
                            dtDatesAndValues, previousEnd, currentEnd, "M");
                    }
                }
            }
        }
        /// <summary>
        /// Orders two dates by calendar quarter: 1 when currentDate's quarter is later, 0 for the
        /// same year and quarter, -1 when earlier. For example, 2021-02-10 against 2020-11-30 gives
        /// 1 from the year alone, and 2021-05-01 against 2021-06-30 gives 0.
        /// </summary>
        private int CompareQuoters(DateTime currentDate, DateTime previousDate)
        {
            int compareResult = 0;
            if (currentDate.Year > previousDate.Year)
            {
                compareResult = 1;
            }
            else
            if (currentDate.Year == previousDate.Year)
            {
                int currM = currentDate.Month;
                int prevM = previousDate.Month;
                int currentNumberQ = currentDate.Month;
                int previousNumberQ = previousDate.Month;

                currentNumberQ = GetNumberOfQuoter(currM);
                previousNumberQ = GetNumberOfQuoter(prevM);
                if (currentNumberQ > previousNumberQ)
                {
                    compareResult = 1;
                }
                else
                if (currentNumberQ == previousNumberQ)
                {
                    compareResult = 0;
                }
                if (currentNumberQ < previousNumberQ)
                {
                    compareResult = -1;
                }
            }
            else
            {
                compareResult = -1;
            }
            return compareResult;
        }

        /// <summary>
        /// Maps months 1–3 to 1, 4–6 to 2, 7–9 to 3 and 10–12 to 4; any value above 12 also gives
        /// 1.
        /// </summary>
        private static int GetNumberOfQuoter(int curM)
        {
            int numOfQ = 1;
            if (curM <= 3)
            {
                numOfQ = 1;
            }
            else
                if (curM <= 6)
            {
                numOfQ = 2;
            }
            else
                    if (curM <= 9)
            {
                numOfQ = 3;
            }
            else
                        if (curM <= 12)
            {
                numOfQ = 4;
            }
            return numOfQ;
        }

        /// <summary>
        /// Returns the last day of the quarter's third month; for example, quarter 2 of 2024 gives
        /// 2024-06-30. A number outside 1 to 4 returns DateTime.Now.
        /// </summary>
        private DateTime getEndOfQuoter(int numberOfQuoter, int Year)
        {
            DateTime endOfQuoter = DateTime.Now;
            switch (numberOfQuoter)
            {
                case 1:
                    {
                        endOfQuoter = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                        break;
                    }
                case 2:
                    {
                        endOfQuoter = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                        break;
                    }
                case 3:
                    {
                        endOfQuoter = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                        break;
                    }
                case 4:
                    {
                        endOfQuoter = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                        break;
                    }
            }
            return endOfQuoter;
        }

        /// <summary>
        /// Runs the same walk by quarter. A date in a quarter before baseDate's quarter moves
        /// previousEnd to that quarter's end; a later date closes a period at its own quarter's
        /// end. Only the year is checked against endDate, so every quarter of endDate's year is
        /// plotted.
        /// </summary>
        private void FillBarQuoterly(DataRow[] linesDate,
            DataRow[] linesValue,
            Steema.TeeChart.Styles.Candle candleHigh,
            Steema.TeeChart.Styles.Candle candleLow,
            Steema.TeeChart.Styles.Points medianPoints)
        {
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();
            if (linesValue == null || linesValue.Length == 0) return;

            DateTime currDate = DateTime.Now;
            DataTable dtDatesAndValues = linesValue[0].Table.Clone();
            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dtDatesAndValues.ImportRow(linesValue[i]);
            }

            // With no earlier row, the first period starts after 1975-03-31.
            DateTime previousEnd = getEndOfQuoter(1, 1975);
            DateTime currentEnd = getEndOfQuoter(GetNumberOfQuoter(DateTime.Now.Month), DateTime.Now.Year);
            var rowCount = 0;
            if (linesDate != null)
            {
                rowCount = linesDate.Length;
            }
            else
            {
                rowCount = linesValue.Length;
            }
            for (int row = rowCount - 1; row >= 0; row--)
            {
                string dataCell = null;
                if (linesDate != null && linesDate.Length != 0)
                {
                    dataCell = (string)linesDate[row]["value"];
                }
                else
                {
                    dataCell = (string)linesValue[row]["dateOfValue"];
                }
                if (ValidateDate(dataCell))
                {
                    currDate = Convert.ToDateTime(dataCell);
                    // A date in the same quarter as baseDate compares as 0, so it already starts
                    // plotting.
                    if (CompareQuoters(currDate, baseDate) < 0)
                    {
                        previousEnd = getEndOfQuoter(GetNumberOfQuoter(currDate.Month), currDate.Year);
                    }
                    else
                    {
                        if (currDate.Year <= endDate.Year)
                        {
                            currentEnd = getEndOfQuoter(GetNumberOfQuoter(currDate.Month), currDate.Year);
                            previousEnd = FillCandleAndMedian(candleHigh, candleLow, medianPoints,
                                dtDatesAndValues, previousEnd, currentEnd, "Q");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one period to the three series and returns the new previousEnd. A currentEnd no
        /// later than previousEnd is ignored and previousEnd comes back unchanged, which stops a
        /// second row in the same period from adding a duplicate bar. A period whose open, close,
        /// high and low sum to zero adds nothing but still advances previousEnd.
        /// </summary>
        private static DateTime FillCandleAndMedian(Steema.TeeChart.Styles.Candle candleHigh, Steema.TeeChart.Styles.Candle candleLow,
            Steema.TeeChart.Styles.Points medianPoints, DataTable dt, DateTime previousEnd, DateTime currentEnd, string period)
        {
            if (DateTime.Compare(currentEnd, previousEnd) > 0)
            {
                var open = 0.0;
                var close = 0.0;
                var high = 0.0;
                var low = 0.0;
                var median = double.NaN;
                GetOHLCByFiscalYear(
                    dt.Select("dateOfValue LIKE '%'", "dateOfValue ASC"),
                    previousEnd, currentEnd,
                    ref open, ref close, ref high, ref low, ref median);
                if ((open + close + high + low) != 0.0)
                {
                    // The point is placed inside its period rather than on the last day. A year
                    // ending 2023-12-31 sits at 2023-06-30, a quarter ending 2023-03-31 at
                    // 2023-02-14, and a month on its 15th; W and unknown codes keep currentEnd.
                    DateTime currentAdjustedForViewing = currentEnd;
                    switch (period)
                    {
                        case "Y":
                            {
                                currentAdjustedForViewing = currentEnd.AddMonths(-6);
                                break;
                            }
                        case "Q":
                            {
                                currentAdjustedForViewing = currentEnd.AddDays(-45);
                                break;
                            }
                        case "M":
                            {
                                currentAdjustedForViewing = new DateTime(currentEnd.Year, currentEnd.Month, 15);
                                break;
                            }
                        case "W":
                            {
                                break;
                            }
                    }

                    // candleHigh is built from high and close and candleLow from low and close,
                    // all rounded to two decimals; no median point is added while median is NaN.
                    candleHigh.Add(currentAdjustedForViewing, Math.Round(high, 2), Math.Round(close, 2), Math.Round(high, 2), Math.Round(close, 2));
                    candleLow.Add(currentAdjustedForViewing, Math.Round(low, 2), Math.Round(close, 2), Math.Round(low, 2), Math.Round(low, 2));
                    if (!Double.IsNaN(median))
                    {
                        medianPoints.Add(currentAdjustedForViewing, Math.Round(median, 2));
                    }
                }
                previousEnd = currentEnd;
            }
            return previousEnd;
        }

        /// <summary>
        /// Pairs linesDate[i] with linesValue[i] and plots each pair whose date and value are both
        /// valid, so linesDate needs at least as many rows. An empty linesValue returns before
        /// Clear, so the line keeps its earlier points.
        /// </summary>
        private void FillLine(DataRow[] linesDate, DataRow[] linesValue, Steema.TeeChart.Styles.Line line)
        {
            if (linesValue.Length == 0) return;
            line.Clear();
            for (int counter = 0; counter < linesValue.Length; counter++)
            {
                if (ValidateDate((string)linesDate[counter]["value"]) && ValidateValue((string)linesValue[counter]["value"]))
                {
                    line.Add(Convert.ToDateTime(linesDate[counter]["value"]), Convert.ToDouble(linesValue[counter]["value"]));
                }
            }
        }
        #endregion FillBars

        #region state methods
        /// <summary>
        /// it is being set in activate event - could be in any state.
        /// correct the viewButtonState by following business rules
        /// </summary>
        private void CorrectViewStateAndBehavior()
        {
            // should be initialized
            this.Cursor = Cursors.WaitCursor;

            // Flips viewButtonState and prepares the chart for the view it leads to. From hvBar it
            // hides the drawings, drops the interval change, forces a linear scale, sets offsets
            // 24 and turns off data display; from hvLine it only sets offsets 3. SetTopState and
            // DisplayCorrectPresentation then apply the new state.
            switch (this.viewButtonState)
            {
                case ViewButtonState.hvBar:
                    {
                        lansaroDrawings.HideAll();
                        if (intervalChangeIsDisplayed)
                        {
                            ClearIntervalChange();
                        }
                        // The candle view always gets a linear scale, and the menu item is reset
                        // to offer Log Scale.
                        if (this.GetScale() == BaseHolderControl.TypeOfScale.isLogarithmicE)
                        {
                            this.SetScale(this.topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                        }
                        this.SetOffSets(24);

                        scaleToolStripMenuItem.Text = "Log Scale";
                        viewButtonState = ViewButtonState.hvLine;

                        // A zoomed chart, or one whose currentRegion is all, is redrawn from the
                        // initial requests with default zoom.
                        if (this.magnifyState != 0
                            || this.currentRegion == ClickedRegion.all)
                        {
                            SetZoomDirection(Magnify.Default, topChart);
                            InitRequests(action.initStateKey);

                            DoDisplay();

                            // unshortcut
                            zoomInToolStripMenuItem.Enabled = false;
                            zoomOutToolStripMenuItem.Enabled = false;
                            zoomDefaultToolStripMenuItem.Enabled = false;
                        }

                        displayDataToolStripMenuItem.Text = "Display Data";
                        // The data display flag and the cursor tool are switched off together.
                        dataIsDisplayed = false;
                        this.cursorTool1.Active = dataIsDisplayed;
                        InitTitles();
                        break;
                    }

                case ViewButtonState.hvLine:
                    {
                        viewButtonState = ViewButtonState.hvBar;
                        // initialize 
                        this.SetOffSets(3);
                        break;
                    }
            }

            // should be corrected
            SetTopState();
            DisplayCorrectPresentation();

            // Drawings come back only when the state ends as hvBar, which SetTopState turns into a
            // line top state.
            if (viewButtonState == ViewButtonState.hvBar)
            {
                lansaroDrawings.ShowAfterHide();
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Flips between absolute and relative; nothing changes on screen until SetTopState and a
        /// redraw run.
        /// </summary>
        private void CorrectRelativeTopButtonState()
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
        /// it is being set in activate event - could be in any state.
        /// it is called when initial and other states.
        /// </summary>
        private void SetCommonStateOfHolder()
        {
            // should be initialized
            this.Cursor = Cursors.WaitCursor;

            // After the toggle, holderTopState is recomputed, but the series are not re-selected
            // here; DisplayCorrectPresentation does that.
            CorrectRelativeTopButtonState();

            // should be corrected
            SetTopState();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sets the second header line and rightLabel from holderTopState. The company name gets
        /// the ticker in brackets when it lacks it, so name "Name" and ticker "XYZ" give "Name
        /// (XYZ)". Line states rebuild the headers with InitTitles, then swap the joining words so
        /// absolute reads "vs." and relative reads "relative to". hsNone changes no text before the
        /// ampersand step.
        /// </summary>
        private void CorrectTitlesByState()
        {
            string tempCode = context.compareCode;
            string wmName = DorteRo.commonManagement.CommonFunctions.GetTickerName(context.ticker);
            if (!wmName.Contains(this.context.ticker))
            {
                wmName = String.Format("{0} ({1})", DorteRo.commonManagement.CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }
            switch (holderTopState)
            {
                case PriceTo.HolderTopState.hsLineAbsolute:
                    {
                        InitTitles();
                        topChart.Header.Lines[1] = topChart.Header.Lines[1].Replace("   relative to  ", "   vs.  ");
                        rightLabel.Text = topChart.Header.Lines[0] + wmName;
                        break;
                    }
                case PriceTo.HolderTopState.hsLineRelative:
                    {
                        InitTitles();
                        topChart.Header.Lines[1] = topChart.Header.Lines[1].Replace("   vs.  ", "   relative to  ");
                        rightLabel.Text = topChart.Header.Lines[0] + "   ( " + topChart.Header.Lines[1] + " )";
                        break;
                    }
                case PriceTo.HolderTopState.hsBarCompany:
                    {
                        topChart.Header.Lines[1] = wmName;
                        rightLabel.Text = topChart.Header.Lines[0] + wmName;
                        break;
                    }
                case PriceTo.HolderTopState.hsBarRelative:
                    {
                        // With no compare code, the relative bar view names only the company.
                        if (tempCode == "NONE")
                        {
                            topChart.Header.Lines[1] = wmName;
                        }
                        else
                        {
                            InitTitles();
                            topChart.Header.Lines[1] = topChart.Header.Lines[1].Replace("   vs.  ", "   relative to  ");
                        }
                        rightLabel.Text = topChart.Header.Lines[0] + "   ( " + topChart.Header.Lines[1] + " )";
                        break;
                    }
            }
            // taking into account that ampersans is being understand as promt for underscore.
            rightLabel.Text = rightLabel.Text.Replace("&", "&&");
        }

        /// <summary>
        /// Combines the two toggles. hvLine gives hsBarRelative with hrvAbsolute and hsBarCompany
        /// with hrvRelative; hvBar gives hsLineRelative with hrvAbsolute and hsLineAbsolute with
        /// hrvRelative.
        /// </summary>
        private void SetTopState()
        {
            switch (viewButtonState)
            {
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
                        // setting holderTopState
                        break;
                    }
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
                        // setting holderTopState
                        break;
                    }
            }
        }

        #endregion state methods


        #region Calculate Methods
        /// <summary>
        /// Rebuilds line3 from the rows of tblRelative. The line is cleared before the null check,
        /// so a null table leaves it empty. Each row needs a valid value and date, and infinite or
        /// NaN values are skipped.
        /// </summary>
        private void CalculateRelativeLine()
        {
            line3.Clear();
            if (tblRelative == null) return;
            DataRow[] lines = tblRelative.Select();
            string xDate = null;
            string yDate = null;
            double value = 0.0;
            for (int counter = 0; counter < lines.Length; counter++)
            {
                xDate = (string)lines[counter]["dateOfValue"];
                yDate = (string)lines[counter]["value"];
                if (ValidateValue(yDate) && ValidateDate(xDate))
                {
                    DateTime xDateTime = Convert.ToDateTime(xDate);
                    value = Convert.ToDouble(yDate);
                    if (!Double.IsInfinity(value) && !Double.IsNaN(value))
                    {
                        line3.Add(xDateTime, value);
                    }
                }
            }
        }
        #endregion Calculate Methods

        #region Display methods: Presentation, Diagnostic --> Display Data
        /// <summary>
        /// Turns off every series, then turns on those that holderTopState calls for and sets the
        /// left axis format: one decimal for absolute views, two for relative ones. Afterwards, any
        /// line, candle or points series with no Y values is turned off again, and statistics are
        /// refilled last.
        /// </summary>
        private void DisplayCorrectPresentation()
        {
            // displaying correct data
            toolStripMenuItemMedian.Visible = false;
            toolStripMenuItemMedian.Enabled = false;

            line3.Active = false; line1.Active = false; line2.Active = false; line4.Active = false; line5.Active = false;
            candle1.Active = false; candle2.Active = false; candle3.Active = false; candle4.Active = false;
            points1.Active = false;
            points2.Active = false;
            line6.Active = false;
            line7.Active = false;

            topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            switch (holderTopState)
            {
                case HolderTopState.hsLineAbsolute:
                    {
                        topChart.Axes.Left.Labels.ValueFormat = "##0.0";
                        // clearing the fillarea 
                        CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
                        CommonFunctions.ClearByMinMaxMethod(line2, baseDate, endDate, customEndDate);
                        CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
                        CommonFunctions.ClearByMinMaxMethod(line5, baseDate, endDate, customEndDate);

                        line1.Active = true; line4.Active = true;
                        // The comparison lines are shown only when the compare code is something
                        // other than NONE.
                        line2.Active = String.CompareOrdinal(this.context.compareCode, "NONE") != 0;
                        line5.Active = String.CompareOrdinal(this.context.compareCode, "NONE") != 0;
                        upDownModelManageUserControl1.Visible = false;
                        break;
                    }
                case HolderTopState.hsLineRelative:
                    {
                        topChart.Axes.Left.Labels.ValueFormat = "##0.00";
                        upDownModelManageUserControl1.Visible = false;
                        line3.Active = true;
                        break;
                    }
                case HolderTopState.hsBarCompany:
                    {
                        topChart.Axes.Left.Labels.ValueFormat = "##0.0";
                        candle1.Active = true;
                        candle2.Active = true;
                        points1.Active = true;
                        toolStripMenuItemMedian.Visible = true;
                        toolStripMenuItemMedian.Enabled = true;
                        // The median line needs both the showMedianLine flag and data of its own.
                        if (showMedianLine && line6.YValues.Count > 0)
                        {
                            line6.Active = true;
                        };
                        // The model control is hidden when the holder is part of a report, and it
                        // is given focus either way.
                        upDownModelManageUserControl1.Visible = whoI == whoIam.partOfReport ? false : true;
                        upDownModelManageUserControl1.Select();

                        break;
                    }
                case HolderTopState.hsBarRelative:
                    {
                        topChart.Axes.Left.Labels.ValueFormat = "##0.00";
                        candle3.Active = true;
                        candle4.Active = true;
                        points2.Active = true;
                        toolStripMenuItemMedian.Visible = true;
                        toolStripMenuItemMedian.Enabled = true;

                        if (showMedianLine && line7.YValues.Count > 0)
                        {
                            line7.Active = true;
                        };
                        upDownModelManageUserControl1.Visible = false;

                        break;
                    }
                default:
                    {
                        // hsNone shows line1 and, with a compare code, line2, but not line4 or
                        // line5.
                        topChart.Axes.Left.Labels.ValueFormat = "##0.0";
                        // clearing the fillarea
                        CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, customEndDate);
                        CommonFunctions.ClearByMinMaxMethod(line2, baseDate, endDate, customEndDate);
                        CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, customEndDate);
                        CommonFunctions.ClearByMinMaxMethod(line5, baseDate, endDate, customEndDate);

                        line1.Active = true;
                        line2.Active = String.CompareOrdinal(this.context.compareCode, "NONE") != 0;
                        break;
                    }
            }

            SetModelManageOnThePlace();

            // cocrecting active state based on data availability.
            if (line1.YValues.Count == 0) line1.Active = false;
            if (line2.YValues.Count == 0) line2.Active = false;
            if (line4.YValues.Count == 0) line4.Active = false;
            if (line5.YValues.Count == 0) line5.Active = false;
            if (line3.YValues.Count == 0) line3.Active = false;

            if (candle1.YValues.Count == 0) candle1.Active = false;
            if (candle2.YValues.Count == 0) candle2.Active = false;
            if (candle3.YValues.Count == 0) candle3.Active = false;
            if (candle4.YValues.Count == 0) candle4.Active = false;

            if (points1.YValues.Count == 0) points1.Active = false;
            if (points2.YValues.Count == 0) points2.Active = false;

            FillStatistics();
        }

        #endregion Display methods: Presentation, Diagnostic --> Display Data
    }

}
