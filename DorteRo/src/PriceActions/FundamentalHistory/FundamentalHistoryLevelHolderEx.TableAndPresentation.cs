/*
 * Fills a read-only fiscal-year grid from date and value rows, and switches the top chart between
 * absolute, growth and relative series. FillSpread reads the rows twice. The first pass counts the
 * fiscal years inside the window, and the second writes quarter values and yearly averages. It
 * then builds year-over-year differences from the averages it kept in an array. A click on the
 * relative button toggles the button state, has SetTopState derive the holder states from it,
 * redraws the series and statistics, and finally rewrites the titles. Splitter handlers keep the
 * split at a stored fraction of the height.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Steema.TeeChart.Tools;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using DorteRo.Properties;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
    {
        /// <summary>
        /// Lays the grid out as rows 0–6 (year, average, difference, four quarters), with one
        /// column per fiscal year starting at column 2. Rows are read from maxIndex down to
        /// minIndex. A new column opens only when a row's fiscal year end is later than the last
        /// one seen, so the oldest rows are expected at the high index. Dates come from reqDate
        /// when it is given, otherwise from reqValue's own dateOfValue column.
        /// </summary>
        private void FillSpread(System.Data.DataRow[] reqDate, System.Data.DataRow[] reqValue, int minIndex, int maxIndex)
        {
            // A null value array leaves the grid exactly as it was; nothing is cleared.
            if (reqValue == null)
                return;

            ClearSpread();
            // Layout stays suspended until ResumeLayout at the end, so all cell writes land before
            // one relayout.
            fpSpread1.SuspendLayout();

            string formatter = null;

            // In any relative top state the cells use plain "N" formatting, whatever the axis
            // shows.
            bool isRelative = NeedRelative();

            if (isRelative)
                formatter = "N";
            else
            {
                // In absolute view the decimals follow the left axis format, by counting digits
                // after its last '.'. For example, "#,##0.##" has 2 and gives "N", "#0.###" gives
                // "N3", and any other count gives "N1". A format with no '.' is used unchanged.
                formatter = "N";
                if (absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute)
                {
                    formatter = topChart.Axes.Left.Labels.ValueFormat;
                    int lastInd = formatter.LastIndexOf('.');
                    if (lastInd != -1)
                    {
                        if (formatter.Length - lastInd - 1 == 2)
                            formatter = "N";
                        else if (formatter.Length - lastInd - 1 == 3)
                            formatter = "N3";
                        else
                            formatter = "N1";
                    }
                }

            }
            // Holds the sum of each shown year's quarter values, indexed by column minus 2, and is
            // later overwritten by that year's average. A year with no counted values ends up as
            // 0, which the difference row treats as empty.
            double[] fYearsSum = new double[100];
            string q1Name = null;
            string q2Name = null;
            string q3Name = null;
            string q4Name = null;

            // Calendar quarter-end months, used unless CalculateFiscalQuoters changes them along
            // with the quarter names and fiscalMonthMain. A row is placed only when its month
            // equals one of these.
            int q1month = 3;
            int q2month = 6;
            int q3month = 9;
            int q4month = 12;

            int fiscalMonthMain = 12;
            DateTime dt = DateTime.Now;
            CommonFunctions.CalculateFiscalQuoters(this, ref fiscalMonthMain, out q1Name, out q2Name, out q3Name, out q4Name, ref q1month, ref q2month, ref q3month, ref q4month);

            // Normal mode with no frozen columns while cells are written; the end of the method
            // switches to ReadOnly with two frozen columns.
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            fpSpread1.Sheets[0].FrozenColumnCount = 0;

            fpSpread1.Sheets[0].Cells[0, 0].Value = "Fiscal Year";
            fpSpread1.Sheets[0].Cells[1, 0].Value = "Yr. Avg";
            fpSpread1.Sheets[0].Cells[2, 0].Value = "Y(n)-Y(n-1)";
            fpSpread1.Sheets[0].Cells[3, 0].Value = q1Name;
            fpSpread1.Sheets[0].Cells[4, 0].Value = q2Name;
            fpSpread1.Sheets[0].Cells[5, 0].Value = q3Name;
            fpSpread1.Sheets[0].Cells[6, 0].Value = q4Name;


            // Only fiscal years whose end falls between the end of the fiscal year before
            // baseDate's and the end of endDate's fiscal year are used. Both bounds are inclusive.
            DateTime baseDateExtra = CommonFunctions.GetEndOfFiscalYear(baseDate.AddYears(-1), fiscalMonthMain);
            DateTime endDateExtra = CommonFunctions.GetEndOfFiscalYear(endDate, fiscalMonthMain);

            int i;
            int j = 0;
            // The 1975 start means no year has been seen yet, so the first row inside the window
            // always counts.
            DateTime currentDate = new DateTime(1975, 1, 1);
            DateTime endFiscalYear = DateTime.Now;
            string dtString = null;

            // The first pass only counts distinct, rising fiscal years in the window into j. An
            // unparsable date leaves dt at the previous row's date (or at now on the first row),
            // so that row counts under that year.
            for (i = maxIndex; i >= minIndex; i--)
            {
                if (reqDate != null)
                    dtString = (string)reqDate[i]["value"];
                else
                    dtString = (string)reqValue[i]["dateOfValue"];
                if (CommonFunctions.ValidateDate(dtString))
                    dt = System.Convert.ToDateTime(dtString);
                endFiscalYear = CommonFunctions.GetEndOfFiscalYear(dt, fiscalMonthMain);
                if (DateTime.Compare(endFiscalYear, baseDateExtra) >= 0
                    && DateTime.Compare(endFiscalYear, endDateExtra) <= 0
                    && endFiscalYear > currentDate)
                {
                    j++;
                    currentDate = endFiscalYear;
                }
            }

            // Number of years that exceed the grid's free columns, taken as the current column
            // count minus 3. For example, 12 columns and 12 years give 12 - 9 = 3.
            int yFrozen = j - (fpSpread1.Sheets[0].ColumnCount - 2 - 1);

            double firstValue = 0;
            int index1 = 1;
            int index2 = 1;
            currentDate = new DateTime(1975, 1, 1);
            endFiscalYear = DateTime.Now;
            int counterdata = 0;
            // The second pass writes the cells. index1 is the current year's column, and the first
            // year lands in column 2. index2 tracks the last column for the final column count,
            // and counterdata counts the numeric quarter values of the current year.
            for (i = maxIndex; i >= minIndex; i--)
            {
                if (reqDate != null)
                    dtString = (string)reqDate[i]["value"];
                else
                    dtString = (string)reqValue[i]["dateOfValue"];

                // reqDate can hold more rows than reqValue; an index past the end of reqValue
                // is skipped.
                if (i >= reqValue.Length)
                    continue;
                string dtValue = (string)reqValue[i]["value"];
                // A row needs both a valid date and a valid value; otherwise it is skipped without
                // opening a column.
                if (CommonFunctions.ValidateDate(dtString) && CommonFunctions.ValidateValue(dtValue))
                {

                    if (CommonFunctions.ValidateDate(dtString))
                        dt = System.Convert.ToDateTime(dtString);
                    endFiscalYear = CommonFunctions.GetEndOfFiscalYear(dt, fiscalMonthMain);

                    if (DateTime.Compare(endFiscalYear, baseDateExtra) >= 0 &&
                        DateTime.Compare(endFiscalYear, endDateExtra) <= 0)
                    {


                        if (endFiscalYear > currentDate)
                       {

                           // Drops the oldest years while yFrozen is positive. Each new year
                           // decrements it and its rows are skipped, but the year that brings it
                           // to 0 becomes the first one shown. With yFrozen at 3, the first two
                           // years are dropped and the third opens column 2.
                           if (yFrozen > 0) { yFrozen--; counterdata = 0; currentDate = endFiscalYear; if (yFrozen > 0) continue; }
                           // Before a new column opens, the previous one is closed: its sum is
                           // divided by counterdata and the average is written to row 1. In
                           // absolute growth view the stored fraction is shown times 100, and
                           // averages over 500 drop their decimals through "##,##0".
                           if (index1 - 2 >= 0)
                           {
                               // A year with no numeric quarter values gets 0 in the array and no
                               // average cell.
                               if (counterdata > 0)
                               {
                                   if (!Double.IsNaN(fYearsSum[index1 - 2]))
                                   {
                                       fYearsSum[index1 - 2] = fYearsSum[index1 - 2] / counterdata;
                                       if (!isRelative)
                                       {
                                           if (absoluteGrowthButtonState == ViewButtonState.hvLineGrowth)
                                               firstValue = fYearsSum[index1 - 2] * 100;
                                           else
                                               firstValue = fYearsSum[index1 - 2];
                                       }
                                       else
                                           firstValue = fYearsSum[index1 - 2];
                                       string formatter1 = formatter;
                                       if (firstValue > 500)
                                           formatter1 = "##,##0";
                                       fpSpread1.Sheets[0].Cells[1, index1].Value = firstValue.ToString(formatter1);
                                       fpSpread1.Sheets[0].Cells[1, index1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                   }
                               }
                               else
                                   fYearsSum[index1 - 2] = 0;
                           }
                            counterdata = 0;
                           index1++;

                            index2++;
                            // Row 0 shows the four-digit year of the fiscal year end, so a fiscal
                            // year ending in March 2021 shows as 2021.
                            fpSpread1.Sheets[0].Cells[0, index1].Value = endFiscalYear.ToString("yyyy");
                            fpSpread1.Sheets[0].Cells[0, index1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

                            currentDate = endFiscalYear;
                        }
                       else if (yFrozen > 0) { continue; }
                       // Rows of a year still being skipped were dropped by the else branch above.
                       // The row's month selects quarter row 3–6. A month that is not a quarter
                       // end leaves index at -1, and the value is ignored. If two quarter months
                       // were equal, the later check would win.
                       int index = -1;

                        if (dt.Month == q1month) { index = 3; }
                        if (dt.Month == q2month) { index = 4; }
                        if (dt.Month == q3month) { index = 5; }
                        if (dt.Month == q4month) { index = 6; }

                        if (index != -1)
                        {
                            if (dtValue.IndexOf("N/A") == -1)
                            {
                                counterdata++;
                                double dbl = 0;
                                dbl = Convert.ToDouble(dtValue);
                                // The unscaled value goes into the sum. Only the displayed copy is
                                // multiplied by 100 in absolute growth view, and quarter cells
                                // always use formatter, never the over-500 pattern.
                                fYearsSum[index1 - 2] += dbl;
                                if (absoluteGrowthButtonState == ViewButtonState.hvLineGrowth)
                                {
                                    if (!isRelative)
                                        dbl *= 100;
                                }
                                fpSpread1.Sheets[0].Cells[index, index1].Value = dbl.ToString(formatter);
                            }
                            else
                                fpSpread1.Sheets[0].Cells[index, index1].Value = dtValue;
                            fpSpread1.Sheets[0].Cells[index, index1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                        }
                    }
                }
            }
            // The loop closes a year only when the next one begins, so the last shown year's
            // average is written here under the same rules.
            double level2Value = 0;

            if (index1 - 2 >= 0 && !Double.IsNaN(fYearsSum[index1 - 2]))
            {
                if (counterdata > 0)
                {
                    fYearsSum[index1 - 2] = fYearsSum[index1 - 2] / counterdata;

                    if (!isRelative)
                    {
                        if (absoluteGrowthButtonState == ViewButtonState.hvLineGrowth)
                            firstValue = fYearsSum[index1 - 2] * 100;
                        else
                            firstValue = fYearsSum[index1 - 2];
                    }
                    else
                        firstValue = fYearsSum[index1 - 2];
                    string formatter1 = formatter;
                    if (firstValue > 500)
                        formatter1 = "##,##0";

                    fpSpread1.Sheets[0].Cells[1, index1].Value = firstValue.ToString(formatter1);
                    fpSpread1.Sheets[0].Cells[1, index1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                }
            }
            level2Value = 0;
            index1 = 3;
            // Builds the difference row. For each pair of adjacent nonzero averages, the later
            // minus the earlier goes into the later year's column, since array index i sits in
            // column i+2. For example, averages 1.2 and 1.5 in columns 2 and 3 give 0.3 in column
            // 3, or 30 in absolute growth view. A zero average suppresses the difference for its
            // own year and for the next.
            for (i = fYearsSum.Length - 1; i > 0; i--)
            {
                if (fYearsSum[i] != 0 && fYearsSum[i - 1] != 0)
                {
                    level2Value = fYearsSum[i] - fYearsSum[i - 1];
                    if (!Double.IsNaN(level2Value))
                    {
                        if (!isRelative && absoluteGrowthButtonState == ViewButtonState.hvLineGrowth)
                            level2Value *= 100;
                        // The pattern depends on firstValue, the last average written, not on the
                        // size of the difference itself.
                        string formatter1 = formatter;
                        if (firstValue > 500)
                            formatter1 = "##,##0";
                        fpSpread1.Sheets[0].Cells[2, i+2].Value = Convert.ToDouble(level2Value).ToString(formatter1);
                        fpSpread1.Sheets[0].Cells[2, i+2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                    }


                    // Gives the difference the estimate color when the average cell one column to
                    // its left carries that color.
                    SetEstimateColor(2, i +2);

                    index1++;
                }
            }

            // The column count is cut to the last year column plus one. index2 starts at 1 and
            // rises once per shown year, so three years give columns 0–4 and a count of 5.
            fpSpread1.Sheets[0].FrozenColumnCount = 2;
            fpSpread1.Sheets[0].ColumnCount = index2 + 1;

            // Re-runs the panel layout for the new column count, then selects the newest year's
            // header and scrolls it into view at the right edge.
            bottomPanel_Resize(null, null);

            fpSpread1.Sheets[0].SetActiveCell(0, index2);

            fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Right);

            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

            fpSpread1.ResumeLayout(true);
        }


        /// <summary>
        /// True for the three relative top states (line, growth, bar). FillSpread and
        /// CorrectCandelLabelsFormat use it to fall back to plain "N".
        /// </summary>
        bool NeedRelative()
        {
            return (holderTopState == HolderTopState.hsLineRelative || holderTopState == HolderTopState.hsGrowthRelative || holderTopState == HolderTopState.hsBarRelative);
        }

        /// <summary>
        /// Copies the estimate color to (row, col) only when the row-1 cell one column to the left
        /// already has it; the match is plain color equality with the setting.
        /// </summary>
        void SetEstimateColor(int row, int col)
        {
            if (fpSpread1.Sheets[0].Cells[1, col - 1].ForeColor == Settings.Default.TableEstimateColor)
                fpSpread1.Sheets[0].Cells[row, col].ForeColor = Settings.Default.TableEstimateColor;
        }


        /// <summary>
        /// Toggles between the two button states and sets the caption to the new state's name; any
        /// other state is left alone. SetTopState reads the result, so this runs first.
        /// </summary>
        void CorrectRelativeTopButton()
        {
            switch (relativeTopButtonState)
            {
                case RelativeTopButtonState.hrvAbsolute:
                    relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                    this.relativeTopButton.Text = "Relative";
                    break;
                case RelativeTopButtonState.hrvRelative:
                    relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    this.relativeTopButton.Text = "Absolute";
                    break;
            }
        }

        void CorrectTitlesByState()
        {
            if (frequencyMain == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.quarterly)
            {
                if (this.topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1)
                    this.topChart.Header.Lines[0] = this.topChart.Header.Lines[0].Replace("TTM", "Quarterly");
                else
                {
                    if (this.topChart.Header.Lines[0].ToUpper().IndexOf("QUARTERLY") == -1)
                        this.topChart.Header.Lines[0] = this.topChart.Header.Lines[0] + " ( Quarterly )";
                }
            }
            else if (frequencyMain == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual)
            {
                if (this.topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1)
                    this.topChart.Header.Lines[0] = this.topChart.Header.Lines[0].Replace("TTM", "Annual");
                else
                {
                    if (this.topChart.Header.Lines[0].ToUpper().IndexOf("ANNUAL") == -1)
                        this.topChart.Header.Lines[0] = this.topChart.Header.Lines[0] + " ( Annual )";
                }
            }
            else
                this.topChart.Header.Lines[0] = action.title;

            switch (relativeTopButtonState)
            {
                case RelativeTopButtonState.hrvRelative:
                    this.topChart.Header.Lines[1] = this.topChart.Header.Lines[1].Replace("   relative to  ", "   vs.  ");
                    if (absoluteGrowthButtonState == ViewButtonState.hvLineGrowth)
                        this.rightLabel.Text = this.topChart.Header.Lines[0] + "   ( " + context.ticker + " % Growth)";
                    else
                        this.rightLabel.Text = this.topChart.Header.Lines[0] + "   ( " + context.ticker + " )";
                    break;
                case RelativeTopButtonState.hrvAbsolute:
                    this.topChart.Header.Lines[1] = this.topChart.Header.Lines[1].Replace("   vs.  ", "   relative to  ");
                    this.rightLabel.Text = this.topChart.Header.Lines[0] + "   ( " + this.topChart.Header.Lines[1] + " )";
                    break;
            }
        }

        private void relativeTopButton_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // A natural-log scale is switched to linear while the series are rebuilt, and restored
            // after FillStatistics with the same arguments.
            bool isLog10Enabled = GetScale() == TypeOfScale.isLogarithmicE;
            if (isLog10Enabled)
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);

            // Order matters here. The button state toggles first, SetTopState derives the holder
            // states from it, and only then are the bottom view, series and statistics redrawn.
            CorrectRelativeTopButton();
            SetTopState();
            // The bottom view is refreshed only when a comparison code other than "NONE" is set.
            if (string.CompareOrdinal(context.compareCode, "NONE") != 0)
                correctBottomView();

            DisplayCorrectPresentation();
            FillStatistics();
            if (isLog10Enabled)
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);

            // Titles are rewritten last, from the already toggled button state.
            CorrectTitlesByState();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps the view buttons to holder states, checked in this order. lineBarButtonState at
        /// hvLineAbsolute gives the bar states, absoluteGrowthButtonState at hvLineAbsolute gives
        /// the growth states, and at hvLineGrowth it gives the line states. In each branch,
        /// hrvAbsolute selects the relative top and bottom states and hrvRelative the absolute
        /// ones. If no branch matches, both states keep their earlier values.
        /// </summary>
        void SetTopState()
        {
            if (lineBarButtonState == ViewButtonState.hvLineAbsolute)
            {
                switch (relativeTopButtonState)
                {
                    case RelativeTopButtonState.hrvAbsolute:
                        holderTopState = HolderTopState.hsBarRelative;
                        holderBottomState = HolderBottomState.hsRelative;
                        break;
                    case RelativeTopButtonState.hrvRelative:
                        holderTopState = HolderTopState.hsBarAbsolute;
                        holderBottomState = HolderBottomState.hsAbsolute;
                        break;
                }
            }
            else if (absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute)
            {
                switch (relativeTopButtonState)
                {
                    case RelativeTopButtonState.hrvAbsolute:
                        holderTopState = HolderTopState.hsGrowthRelative;
                        holderBottomState = HolderBottomState.hsRelative;
                        break;
                    case RelativeTopButtonState.hrvRelative:
                        holderTopState = HolderTopState.hsGrowthAbsolute;
                        holderBottomState = HolderBottomState.hsAbsolute;
                        break;
                }
            }
            else if (absoluteGrowthButtonState == ViewButtonState.hvLineGrowth)
            {
                switch (relativeTopButtonState)
                {
                    case RelativeTopButtonState.hrvAbsolute:
                        holderTopState = HolderTopState.hsLineRelative;
                        holderBottomState = HolderBottomState.hsRelative;
                        break;
                    case RelativeTopButtonState.hrvRelative:
                        holderTopState = HolderTopState.hsLineAbsolute;
                        holderBottomState = HolderBottomState.hsAbsolute;
                        break;
                }
            }
        }

        void FillRelativeLine()
        {
            // Rebuilds line3 from tblRelative, keeping only rows whose date is valid and whose
            // value converts to a finite number; line8 is only cleared. A null table leaves both
            // lines empty and the bar series untouched.
            this.line3.Clear();
            this.line8.Clear();
            if (tblRelative == null)
                return;
            DataRow[] dr = tblRelative.Select();
            string dateOfValue = null;
            string nextValue = null;
            double retval = 0;

            for (int i = 0; i < dr.Length; i++)
            {
                dateOfValue = (string)dr[i]["dateOfValue"];
                nextValue = (string)dr[i]["value"];
                if (CommonFunctions.ValidateValue(nextValue) && CommonFunctions.ValidateDate(dateOfValue))
                {
                    DateTime dt = System.Convert.ToDateTime(dateOfValue);
                    retval = System.Convert.ToDouble(nextValue);
                    if (!Double.IsInfinity(retval) && !Double.IsNaN(retval))
                    {
                        this.line3.Add(dt, retval);
                    }
                }
            }

            // The same rows then feed candle3, candle4 and points2 through FillBar, limited to
            // baseDate–endDate.
            BaseHolderControl.FillBar(null, tblRelative.Select(), candle3, candle4, points2, baseDate, endDate);

        }
        /// <summary>
        /// Starts with every series inactive, then turns on the set that holderTopState and
        /// absoluteGrowthButtonState call for. Finally it switches off any series with no points,
        /// so an empty series never shows.
        /// </summary>
        void DisplayCorrectPresentation()
        {
            line9.Active = false;
            line10.Active = false;
            line3.Active = false;
            line8.Active = false;
            line1.Active = false;
            line6.Active = false;
            line7.Active = false;
            line2.Active = false;
            line4.Active = false;
            line5.Active = false;
            candle1.Active = false;
            candle2.Active = false;
            candle3.Active = false;
            candle4.Active = false;
            points1.Active = false;
            points2.Active = false;

            topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
			// The consensus line4 is shown only when it is wanted and estimates are on.
			bool consensusDemands = ActivateConsensus();
            switch (holderTopState)
            {
                case HolderTopState.hsBarAbsolute:
                    candle1.Active = true;
                    candle2.Active = true;
                    points1.Active = true;
                    break;
                case HolderTopState.hsBarRelative:
                    candle3.Active = true;
                    candle4.Active = true;
                    points2.Active = true;
                    break;
                case HolderTopState.hsLineAbsolute:
                    // The absolute line and absolute growth states behave alike. Growth view shows
                    // line6 and line7 with percent axes, while absolute view first clips line1,
                    // line9, line4 and line10 to the date range. Comparison lines (line2/line5 or
                    // line9/line10) appear only when compareCode is not "NONE". Any other view
                    // state leaves every series off.
                    switch (absoluteGrowthButtonState)
                    {
                        case ViewButtonState.hvLineGrowth:
                            topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                            topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                            line6.Active = true;
                            line7.Active = true;
                            line2.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                            line5.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                            break;
                        case ViewButtonState.hvLineAbsolute:
                            CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, this.customEndDate);
                            CommonFunctions.ClearByMinMaxMethod(line9, baseDate, endDate, this.customEndDate);
                            CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, this.customEndDate);
                            CommonFunctions.ClearByMinMaxMethod(line10, baseDate, endDate, this.customEndDate);

                            topChart.Axes.Right.Labels.ValueFormat = "#,##0.##";
                            topChart.Axes.Left.Labels.ValueFormat = "#,##0.##";
                            line1.Active = true;
							line4.Active = consensusDemands;
                            line9.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                            line10.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                            break;
                    } break;

                case HolderTopState.hsGrowthAbsolute:
                    switch (absoluteGrowthButtonState)
                    {
                        case ViewButtonState.hvLineGrowth:
                            topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                            topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                            line6.Active = true;
                            line7.Active = true;
                            line2.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                            line5.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                            break;
                        case ViewButtonState.hvLineAbsolute:
                            CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, this.customEndDate);
                            CommonFunctions.ClearByMinMaxMethod(line9, baseDate, endDate, this.customEndDate);
                            CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, this.customEndDate);
                            CommonFunctions.ClearByMinMaxMethod(line10, baseDate, endDate, this.customEndDate);

                            topChart.Axes.Right.Labels.ValueFormat = "#,##0.##";
                            topChart.Axes.Left.Labels.ValueFormat = "#,##0.##";
                            line1.Active = true;
							line4.Active = consensusDemands;
                            line9.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                            line10.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                            break;
                    } break;
                // Both relative line states show line3 and line8 with two-decimal axes.
                case HolderTopState.hsLineRelative:
                    topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                    topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
                    line3.Active = true;
                    line8.Active = true;
                    break;
                case HolderTopState.hsGrowthRelative:
                    topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                    topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
                    line3.Active = true;
                    line8.Active = true;
                    break;
                // Any remaining state is shown like the absolute line view.
                default:
                    CommonFunctions.ClearByMinMaxMethod(line1, baseDate, endDate, this.customEndDate);
                    CommonFunctions.ClearByMinMaxMethod(line4, baseDate, endDate, this.customEndDate);
                    CommonFunctions.ClearByMinMaxMethod(line9, baseDate, endDate, this.customEndDate);
                    CommonFunctions.ClearByMinMaxMethod(line10, baseDate, endDate, this.customEndDate);

                    topChart.Axes.Right.Labels.ValueFormat = "#,##0.##";
                    topChart.Axes.Left.Labels.ValueFormat = "#,##0.##";
                    line1.Active = true;
					line4.Active = consensusDemands;
                    line9.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                    line10.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                    break;
            }
            // Relative states then have their label format reset from action.initStateKey, after
            // the axis formats set above.
            if (holderTopState == HolderTopState.hsLineRelative || holderTopState == HolderTopState.hsGrowthRelative || holderTopState == HolderTopState.hsBarRelative)
            {
                InitLabelsFormat(action.initStateKey);
            }
            // These checks run after the switch, so they override any case that turned an empty
            // series on.
            if (line1.YValues.Count == 0)
                line1.Active = false;
            if (line6.YValues.Count == 0)
                line6.Active = false;
            if (line7.YValues.Count == 0)
                line7.Active = false;
            if (line2.YValues.Count == 0)
                line2.Active = false;

            if (line3.YValues.Count == 0)
                line3.Active = false;
            if (line4.YValues.Count == 0)
                line4.Active = false;
            if (line5.YValues.Count == 0)
                line5.Active = false;
            if (line8.YValues.Count == 0)
                line8.Active = false;
            if (line9.YValues.Count == 0)
                line9.Active = false;
            if (line10.YValues.Count == 0)
                line10.Active = false;

            if (candle1.YValues.Count == 0)
                candle1.Active = false;
            if (candle2.YValues.Count == 0)
                candle2.Active = false;
            if (candle3.YValues.Count == 0)
                candle3.Active = false;
            if (candle4.YValues.Count == 0)
                candle4.Active = false;
            if (points1.YValues.Count == 0)
                points1.Active = false;
            if (points2.YValues.Count == 0)
                points2.Active = false;
        }

        bool ActivateConsensus()
        {
            return needConsensusLine && ShowEstimates;
        }

        /// <summary>
        /// Delegates placing the grid and right label inside bottomPanel to the shared resize
        /// helper; FillSpread calls this directly with null arguments.
        /// </summary>
        private void bottomPanel_Resize(object sender, System.EventArgs e)
        {
            CommonFunctions.Panel_Resize(this, fpSpread1, bottomPanel, rightLabel, null, topBottomMinMargin, leftRightMinMargin, false);
        }

        private void splitContainer1_Resize(object sender, System.EventArgs e)
        {
            // Keeps the splitter at the stored fraction of the height, for example 0.6 of 400
            // pixels puts it at 240. This is skipped when the height is 26 pixels or less or
            // either panel is collapsed.
            if (splitContainer1.Height > 26 && !splitContainer1.Panel1Collapsed && !this.splitContainer1.Panel2Collapsed)
                splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
        }

        private void splitContainer1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // Stores the splitter position as a fraction of the height, for example 240 of 400
            // gives 0.6, for the resize handler above.
            spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / (splitContainer1.Height);
        }

        /// <summary>
        /// Candle value labels follow the left axis format, or plain "N" in relative states, so
        /// this reads the axis after it has been set.
        /// </summary>
        void CorrectCandelLabelsFormat()
        {
            bool isRelative = NeedRelative();
            string valueFormat = topChart.Axes.Left.Labels.ValueFormat;
            if (isRelative)
                valueFormat = "N";
            this.candle1.ValueFormat = valueFormat;
            this.candle3.ValueFormat = valueFormat;
            this.candle2.ValueFormat = valueFormat;
            this.candle4.ValueFormat = valueFormat;
        }
    }
}
