/*
 * Turns company and comparison time series into "relative" chart lines for up to four lines, and
 * lays out their axes and statistics panels. CalculateRelativeValues rebuilds sixteen tables, a
 * plain and a consensus pair per line, by pairing company dates with index or sector dates and
 * filling each row through CommonFunctions.CalculateRelativeValue. FillRelativeLineByKey clears a
 * TeeChart Line and hands a table pair to DisplayRelativeLineByContextAS, which chooses a
 * transform from the line's displayAs mode and picks the axis label format from the plotted range.
 * DisplayCorrectPresentation splits the chart height into bands for the selected lines and fills
 * their statistics list boxes, and AdjustedAxes passes each selected line to AjasMinMax. Both
 * layout methods do nothing while loadTime is set, and a combo box counts as selected only when
 * its SelectedIndex is above zero.
 */
using System;
using Infragistics.Win.UltraWinExplorerBar;
using System.Windows.Forms;
using System.Data;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinStatusBar;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
    public partial class FourLineChartEx : BaseHolderControl
    {
        /// <summary>
        /// Adds points to line from the relative tables according to lineContext.displayAs, then
        /// sets the vertical axis label format. It only adds points, so FillRelativeLineByKey
        /// clears the line first. The ratio and difference modes plot stored values directly.
        /// Performance and period-change modes go through CommonFunctions helpers. The excess modes
        /// subtract, from each period change, the period change one period earlier. A null
        /// tableRelative leaves the line untouched for every mode, including the difference mode.
        /// </summary>
        private void DisplayRelativeLineByContextAS(System.Data.DataTable tableRelative,
                                                System.Data.DataTable tableRelativeDiff,
                                                Line line,
                                                ContextBase lineContext)
        {
            bool isDataMonthly = false;
            string dateOfValue = null;
            string currentValue = null;
            double doubleValue = 0;
            DataRow[] rowsSource = null;
            DataRow[] rows = null;

            if (tableRelative == null)
            {
                return;
            }

            // Both arrays come from the same table, so row i supplies both the date and the value
            // for the direct modes. The helper calls below take the two arrays separately.
            rows = tableRelative.Select();
            rowsSource = tableRelative.Select();

            switch (lineContext.displayAs)
            {
                case ContextBase.DisplayAs.relativeRatio:
                    for (int i = 0; i < rows.Length; i++)
                    {
                        // Rows that either validator rejects are skipped without stopping the
                        // loop, so one bad row costs only its own point.
                        dateOfValue = (string)rowsSource[i]["dateOfValue"];
                        currentValue = (string)rows[i]["value"];

                        if (!CommonFunctions.ValidateValue(currentValue) ||
                            !CommonFunctions.ValidateDate(dateOfValue))
                        {
                            continue;
                        }

                        DateTime date = Convert.ToDateTime(dateOfValue);
                        doubleValue = Convert.ToDouble(currentValue);

                        // Infinite and NaN results are dropped here, so they never reach the axis
                        // range used to choose the label format below.
                        if (!double.IsInfinity(doubleValue) && !double.IsNaN(doubleValue))
                        {
                            line.Add(date, doubleValue);
                        }
                    }

                    // A value range of at most 10 gets two decimals, and anything wider gets
                    // grouped integers. For example, values from 95 to 103 (range 8) show as
                    // "0.00", while 50 to 200 (range 150) show as "#,##0".
                    if ((line.MaxYValue() - line.MinYValue()) <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }

                    break;
                case ContextBase.DisplayAs.relativeDifference:
                    // The difference mode reads tableRelativeDiff instead of tableRelative. Its
                    // rows are filled in the same step and carry the same dates.
                    rows = tableRelativeDiff.Select();
                    rowsSource = tableRelativeDiff.Select();

                    for (int i = 0; i < rows.Length; i++)
                    {
                        dateOfValue = (string)rowsSource[i]["dateOfValue"];
                        currentValue = (string)rows[i]["value"];

                        if (!CommonFunctions.ValidateValue(currentValue) ||
                            !CommonFunctions.ValidateDate(dateOfValue))
                        {
                            continue;
                        }

                        DateTime date = Convert.ToDateTime(dateOfValue);
                        doubleValue = Convert.ToDouble(currentValue);

                        if (!double.IsInfinity(doubleValue) && !double.IsNaN(doubleValue))
                        {
                            line.Add(date, doubleValue);
                        }
                    }

                    if ((line.MaxYValue() - line.MinYValue()) <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }

                    break;
                case ContextBase.DisplayAs.relativePerformance:
                    // From here on the modes plot fractions, so the formats are percentages. A
                    // range below 0.1 keeps two decimals: values from 0.02 to 0.09 show as 2.00%
                    // to 9.00%, while a 0.5 range shows whole percents.
                    CommonFunctions.DisplayGrowthLine(line, rowsSource, rows, true);

                    if ((line.MaxYValue() - line.MinYValue()) < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }

                    break;
                case ContextBase.DisplayAs.relative3MoPrcChange:
                    // The first argument is the look-back in months: 3 here, and 12 in the
                    // one-year cases below.
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line, rowsSource, rows, true);

                    if ((line.MaxYValue() - line.MinYValue()) < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }

                    break;
                case ContextBase.DisplayAs.relative3MoDiff:
                    // Absolute period changes are plain numbers, so this mode uses the same
                    // 10-unit threshold as the ratio mode rather than percent formats.
                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, line, rowsSource, rows, true);

                    if ((line.MaxYValue() - line.MinYValue()) <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }

                    break;
                case ContextBase.DisplayAs.relativeExcess3MoPrc:
                    // The excess mode builds the three-month percent-change series on a scratch
                    // line and plots only the differences between its points. The scratch line is
                    // never added to the chart.
                    Line line3M = new Line();
                    isDataMonthly = CommonFunctions.TSIsMonthly(rowsSource, true);
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line3M, rowsSource, rows, true);
                    // Walks from the newest point backwards. Each point looks for the latest
                    // earlier point dated at or before three months before it.
                    for (int i = line3M.YValues.Count - 1; i >= 0; i--)
                    {
                        // X values are stored as numbers. They pass through Utils.DateTimeToStr
                        // and back so they can be compared as DateTime values.
                        DateTime date = Convert.ToDateTime(Utils.DateTimeToStr(line3M.XValues[i]));
                        DateTime datePeriod = date.AddMonths(-3);
                        // For monthly data the target date is moved to the last day of its month.
                        // For example, a monthly point on the 15th steps back three months and
                        // then moves to that month's last day, so a month-end point still counts
                        // as at or before it.
                        if (DateTime.DaysInMonth(datePeriod.Year, datePeriod.Month) < datePeriod.Day || isDataMonthly)
                        {
                            datePeriod = new DateTime(datePeriod.Year, datePeriod.Month, DateTime.DaysInMonth(datePeriod.Year, datePeriod.Month));
                        }

                        // The first j found is the newest point not after the target. A point with
                        // no such earlier point gets no excess value, so the plotted line starts
                        // later than the scratch line.
                        for (int j = i - 1; j >= 0; j--)
                        {
                            DateTime datep = Convert.ToDateTime(Utils.DateTimeToStr(line3M.XValues[j]));
                            if (DateTime.Compare(datep, datePeriod) <= 0)
                            {
                                line.Add(date, line3M.YValues[i] - line3M.YValues[j]);
                                break;
                            }
                        }
                    }
                    if ((line.MaxYValue() - line.MinYValue()) < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;
                case ContextBase.DisplayAs.relative1YrPrcChange:
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line, rowsSource, rows, true);

                    if ((line.MaxYValue() - line.MinYValue()) < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }

                    break;
                case ContextBase.DisplayAs.relative1YrDiff:
                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, line, rowsSource, rows, true);

                    if ((line.MaxYValue() - line.MinYValue()) <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }
                    break;
                case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                    // Same procedure as the three-month excess case, with a twelve-month change
                    // series and a twelve-month look-back.
                    Line line1Y = new Line();
                    isDataMonthly = CommonFunctions.TSIsMonthly(rowsSource, true);
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line1Y, rowsSource, rows, true);
                    for (int i = line1Y.YValues.Count - 1; i >= 0; i--)
                    {
                        DateTime date = Convert.ToDateTime(Utils.DateTimeToStr(line1Y.XValues[i]));
                        DateTime datePeriod = date.AddMonths(-12);
                        if (DateTime.DaysInMonth(datePeriod.Year, datePeriod.Month) < datePeriod.Day || isDataMonthly)
                        {
                            datePeriod = new DateTime(datePeriod.Year, datePeriod.Month, DateTime.DaysInMonth(datePeriod.Year, datePeriod.Month));
                        }

                        for (int j = i - 1; j >= 0; j--)
                        {
                            DateTime datep = Convert.ToDateTime(Utils.DateTimeToStr(line1Y.XValues[j]));
                            if (DateTime.Compare(datep, datePeriod) <= 0)
                            {
                                line.Add(date, line1Y.YValues[i] - line1Y.YValues[j]);
                                break;
                            }
                        }
                    }
                    if ((line.MaxYValue() - line.MinYValue()) < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }

                    break;
                default:
                    // An unknown mode is written back to the shared context as relativeRatio.
                    // Later calls with the same context therefore take the ratio case directly,
                    // and anything else reading lineContext sees the changed mode.
                    lineContext.displayAs = ContextBase.DisplayAs.relativeRatio;
                    for (int i = 0; i < rows.Length; i++)
                    {
                        dateOfValue = (string)rowsSource[i]["dateOfValue"];
                        currentValue = (string)rows[i]["value"];

                        if (!CommonFunctions.ValidateValue(currentValue) ||
                            !CommonFunctions.ValidateDate(dateOfValue))
                        {
                            continue;
                        }

                        DateTime date = Convert.ToDateTime(dateOfValue);
                        doubleValue = Convert.ToDouble(currentValue);

                        if (!double.IsInfinity(doubleValue) && !double.IsNaN(doubleValue))
                        {
                            line.Add(date, doubleValue);
                        }
                    }

                    if ((line.MaxYValue() - line.MinYValue()) <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }

                    break;
            }
        }

        /// <summary>
        /// Rebuilds all eight relative and eight difference tables, a plain and a consensus pair
        /// for each of the four lines. Every table is reset first. CalculateRelativeValuesByKey
        /// also starts its outputs at null, so a line without usable data ends with null tables
        /// rather than tables from an earlier run.
        /// </summary>
        private void CalculateRelativeValues()
        {
            tblRelative1 = null;
            tblRelativeConsensus1 = null;
            tblRelative2 = null;
            tblRelativeConsensus2 = null;
            tblRelative3 = null;
            tblRelativeConsensus3 = null;
            tblRelative4 = null;
            tblRelativeConsensus4 = null;
            tblRelativeDiff1 = null;
            tblRelativeConsensusDiff1 = null;
            tblRelativeDiff2 = null;
            tblRelativeConsensusDiff2 = null;
            tblRelativeDiff3 = null;
            tblRelativeConsensusDiff3 = null;
            tblRelativeDiff4 = null;
            tblRelativeConsensusDiff4 = null;

            // Plain lines pass a null consensus name. The consensus calls below pass the line name
            // with consensusName appended. Each line reads from its own request manager.
            CalculateRelativeValuesByKey(this.keyFirstPart, "Line1", null, out tblRelative1, out tblRelativeDiff1, aggIsIndex1, requestManager_1);
            CalculateRelativeValuesByKey(this.keyFirstPart, "Line2", null, out tblRelative2, out tblRelativeDiff2, aggIsIndex2, requestManager_2);
            CalculateRelativeValuesByKey(this.keyFirstPart, "Line3", null, out tblRelative3, out tblRelativeDiff3, aggIsIndex3, requestManager_3);
            CalculateRelativeValuesByKey(this.keyFirstPart, "Line4", null, out tblRelative4, out tblRelativeDiff4, aggIsIndex4, requestManager_4);
            CalculateRelativeValuesByKey(this.keyFirstPart, "Line1", "Line1" + this.consensusName, out tblRelativeConsensus1, out tblRelativeConsensusDiff1, aggIsIndex1, requestManager_1);
            CalculateRelativeValuesByKey(this.keyFirstPart, "Line2", "Line2" + this.consensusName, out tblRelativeConsensus2, out tblRelativeConsensusDiff2, aggIsIndex2, requestManager_2);
            CalculateRelativeValuesByKey(this.keyFirstPart, "Line3", "Line3" + this.consensusName, out tblRelativeConsensus3, out tblRelativeConsensusDiff3, aggIsIndex3, requestManager_3);
            CalculateRelativeValuesByKey(this.keyFirstPart, "Line4", "Line4" + this.consensusName, out tblRelativeConsensus4, out tblRelativeConsensusDiff4, aggIsIndex4, requestManager_4);
        }

        /// <summary>
        /// Builds two tables with the same dates from four response sets. They are company dates
        /// and values (the "tkrFakeCell" key) and index or sector dates and values (the
        /// "cmpFakeCell" key), with "D" marking dates and "V" marking values. For each usable
        /// company date, it finds the matching comparison row and lets
        /// CommonFunctions.CalculateRelativeValue fill the new relative row and the new difference
        /// row. Both outputs stay null when the company dates, company values or comparison dates
        /// are empty, or when there are no comparison values.
        /// </summary>
        private void CalculateRelativeValuesByKey(string group, string name, string consName,
                                                    out DataTable tableRelative, out DataTable tableRelativeDiff,
                                                    bool aggIsIndex, KeyStatsCommonRequest requestManager)
        {
            tableRelative = null;
            tableRelativeDiff = null;

            System.Data.DataRow[] rowsCompany = null;
            System.Data.DataRow[] rowsValuesCompany = null;
            System.Data.DataRow[] rowsIndexOrSectar = null;
            System.Data.DataRow[] rowsValuesIndex = null;

            // The date sets hold their date strings in the "value" column, which is why the loop
            // below reads dates from rowsCompany[i]["value"].
            rowsCompany = requestManager.GetResponseByKey(group, name, consName, "tkrFakeCell", "D");
            rowsValuesCompany = requestManager.GetResponseByKey(group, name, consName, "tkrFakeCell", "V");
            rowsIndexOrSectar = requestManager.GetResponseByKey(group, name, consName, "cmpFakeCell", "D");
            rowsValuesIndex = requestManager.GetResponseByKey(group, name, consName, "cmpFakeCell", "V");

            int startCompany = 0;
            int startIndex = 0;
            int endCompany = 0;
            int endIndex = 0;

            if (rowsCompany != null && rowsCompany.Length != 0 && rowsValuesCompany.Length != 0 && rowsIndexOrSectar != null && rowsIndexOrSectar.Length != 0)
            {
                // Start and end positions are computed for both series, but the loop below bounds
                // the company position i by startIndex and endIndex only.
                CommonFunctions.GetStartPeriods(rowsCompany, rowsIndexOrSectar, ref startCompany, ref startIndex);
                CommonFunctions.GetEndPeriods(rowsCompany, rowsIndexOrSectar, ref endCompany, ref endIndex);
                // Both outputs copy only the schema of the company date table, not its rows. The
                // code relies on that schema having "value" and "dateOfValue" columns.
                tableRelative = rowsCompany[0].Table.Clone();
                tableRelativeDiff = rowsCompany[0].Table.Clone();
            }

            if (tableRelative == null || rowsValuesIndex.Length == 0)
            {
                return;
            }

            int countDates = rowsCompany.Length;
            string currentDiffValue = null;
            string currentIndexValue = null;

            // beg is the search start in the comparison dates. After the first lookup it moves
            // forward with each match, so the dates are matched in one forward pass rather than by
            // searching from the start each time.
            int beg = startCompany;
            DataRow currentRowRelative = null;
            DataRow currentRowRelativeDiff = null;
            string date = null;
            for (int i = 0; i < countDates; i++)
            {
                if (i < startIndex || i > endIndex || rowsValuesCompany[i] == null)
                {
                    continue;
                }

                date = (string)rowsCompany[i]["value"];
                // While beg still equals startCompany, the lookup starts from startCompany again.
                // Once it has moved, the previous match is reused as the starting point.
                if (beg == startCompany)
                {
                    beg = CommonFunctions.GetIndexForCalculateRelativeFast(date, rowsIndexOrSectar, startCompany);
                }
                else
                {
                    if (beg != -1)
                    {
                        beg = CommonFunctions.GetIndexForCalculateRelativeFast(date, rowsIndexOrSectar, beg);
                    }
                }

                // A failed lookup leaves beg at -1. The branch above then stops searching, so
                // every later company date is skipped as well.
                if (beg == -1)
                {
                    continue;
                }

                // Each row starts as "N/A" with its date set and is added to its table before
                // CalculateRelativeValue runs. A row that the calculation does not overwrite
                // therefore keeps "N/A" and its date.
                currentRowRelative = tableRelative.NewRow();
                currentRowRelative["value"] = "N/A";
                currentRowRelative["dateOfValue"] = date;
                tableRelative.Rows.Add(currentRowRelative);
                currentRowRelativeDiff = tableRelativeDiff.NewRow();
                currentRowRelativeDiff["value"] = "N/A";
                currentRowRelativeDiff["dateOfValue"] = date;
                tableRelativeDiff.Rows.Add(currentRowRelativeDiff);
                // The company value comes from the same position i as the date. The comparison
                // value comes from the matched position beg, and it is passed first to
                // CalculateRelativeValue.
                currentDiffValue = (string)rowsValuesCompany[i]["value"];
                currentIndexValue = (string)rowsValuesIndex[beg]["value"];

                CommonFunctions.CalculateRelativeValue(currentIndexValue, currentDiffValue, currentRowRelative, currentRowRelativeDiff);
            }
        }

        /// <summary>
        /// Clearing first is required because DisplayRelativeLineByContextAS only appends points.
        /// Without it, a redraw would add a second copy of every point.
        /// </summary>
        private void FillRelativeLineByKey(Line line, DataTable tableRelative, 
                                           DataTable tableRelativeDiff, ContextBase lineContext)
        {
            line.Clear();
            
            this.DisplayRelativeLineByContextAS(tableRelative, tableRelativeDiff, line, lineContext);
        }

        /// <summary>
        /// Display accordingly Show Stats
        /// </summary>
        /// <param name="refresh">refresh flag</param>
        /// <param name="noStatistic">noStatistic flag</param>
        private void DisplayCorrectPresentation(bool refresh, bool noStatistic)
        {
            // During loading the axes and panels are left as they are. The method works only after
            // loadTime is cleared.
            if (loadTime)
            {
                return;
            }

            string statInfo = null;
            int startPos = 0;
            int endPos = 0;
            // maxSpace is the free axis span, as a percentage of the chart height, still available
            // for the remaining bands. portion is each band's size, and stp is the gap left after
            // it. startPos is never changed here, so it adds nothing to the arithmetic.
            int maxSpace = 100;
            int portion = 22;
            int stp = 4;
            int curLines = 0;
            if (this.facadeComboBoxLine4.SelectedIndex > 0)
            {
                curLines++;
            }
            if (facadeComboBoxLine3.SelectedIndex > 0)
            {
                curLines++;
            }
            if (facadeComboBoxLine2.SelectedIndex > 0)
            {
                curLines++;
            }
            if (facadeComboBoxLine1.SelectedIndex > 0)
            {
                curLines++;
            }
            //4 control
            if (curLines > 0)
            {
                switch (curLines)
                {
                    case 1:
                        portion = 100;
                        stp = 0;
                        break;
                    case 2:
                        portion = 48;
                        stp = 4;
                        break;
                    case 3:
                        portion = 30;
                        stp = 5;
                        break;
                    case 4:
                        portion = 22;
                        stp = 4;
                        break;
                }
                if (this.facadeComboBoxLine4.SelectedIndex > 0 && actLine4 != null)
                {
                    curLines--;
                    axis3.Visible = true;
                    // The start is clamped at zero so that a band never starts at a negative
                    // position.
                    endPos = maxSpace - portion - startPos >= 0 ? maxSpace - portion - startPos : 0;
                    axis3.StartPosition = endPos;
                    axis3.EndPosition = maxSpace;
                    maxSpace = maxSpace - (portion + stp + startPos);

                    line10.Active = true;
                    line11.Active = true;

                    correctTitle(labelLine10, actLine4.title, null, checkBoxRelative4.Checked, this.contextLine4);

                    labelLine10.Visible = true;

                    Line lineTemp = null;
                    // Statistics use a copy that holds only the non-negative points of the main
                    // series, not the plotted line itself.
                    lineTemp = getClearedLine(line10);

                    if (!noStatistic)
                    {
                        // Statistics errors are reported and then swallowed. The list box is still
                        // shown, and the remaining lines are still laid out.
                        try
                        {
                            // seriesStats1 is one shared statistics tool. Its Series is set just
                            // before Statistics is read, so each line's figures come from its own
                            // filtered copy.
                            seriesStats1.Series = lineTemp;
                            statInfo = seriesStats1.Statistics;
                            FillStatisticsInfo(listBoxInfo4, line10, lineTemp, statInfo,
                                    line10.GetVertAxis.Inverted, showMean_4, showMedian_4, line23, line24, line25, out saveListItems_4);
                        }
                        catch (Exception ex)
                        {
                            CommonFunctions.ExceptionReport(ex, "Statistics Info Line 10");
                        }
                    }
                    listBoxInfo4.Visible = true;
                }
                else
                {
                    // Hiding a line also turns off its three helper series, the ones passed to
                    // FillStatisticsInfo for that line.
                    axis3.Visible = false;
                    line10.Active = false;
                    line11.Active = false;
                    labelLine10.Visible = false;
                    listBoxInfo4.Visible = false;
                    line23.Active = false;
                    line24.Active = false;
                    line25.Active = false;
                }

                if (this.facadeComboBoxLine3.SelectedIndex > 0 && actLine3 != null)
                {
                    curLines--;

                    axis2.Visible = true;
                    endPos = maxSpace - portion - startPos >= 0 ? maxSpace - portion - startPos : 0;
                    axis2.StartPosition = endPos;
                    axis2.EndPosition = maxSpace;
                    maxSpace = maxSpace - (portion + stp + startPos);

                    line7.Active = true;
                    line8.Active = true;

                    correctTitle(labelLine7, actLine3.title, null, checkBoxRelative3.Checked, this.contextLine3);

                    labelLine7.Visible = true;

                    Line lineTemp = null;
                    lineTemp = getClearedLine(line7);

                    if (!noStatistic)
                    {
                        try
                        {
                            seriesStats1.Series = lineTemp;
                            statInfo = seriesStats1.Statistics;
                            FillStatisticsInfo(listBoxInfo3, line7, lineTemp, statInfo,
                                 line7.GetVertAxis.Inverted, showMean_3, showMedian_3, line20, line21, line22, out saveListItems_3);
                        }
                        catch (Exception ex)
                        {
                            CommonFunctions.ExceptionReport(ex, "Statistics Info Line 7");
                        }
                    }

                    listBoxInfo3.Visible = true;
                }
                else
                {
                    axis2.Visible = false;
                    line7.Active = false;
                    line8.Active = false;
                    labelLine7.Visible = false;
                    listBoxInfo3.Visible = false;
                    line20.Active = false;
                    line21.Active = false;
                    line22.Active = false;
                }

                if (this.facadeComboBoxLine2.SelectedIndex > 0 && actLine2 != null)
                {
                    curLines--;

                    axis1.Visible = true;
                    endPos = maxSpace - portion - startPos >= 0 ? maxSpace - portion - startPos : 0;
                    axis1.StartPosition = endPos;
                    axis1.EndPosition = maxSpace;
                    maxSpace = maxSpace - (portion + stp + startPos);

                    line4.Active = true;
                    line5.Active = true;

                    correctTitle(labelLine4, actLine2.title, null, checkBoxRelative2.Checked, this.contextLine2);

                    labelLine4.Visible = true;

                    Line lineTemp = null;
                    lineTemp = getClearedLine(line4);

                    if (!noStatistic)
                    {
                        try
                        {
                            seriesStats1.Series = lineTemp;
                            statInfo = seriesStats1.Statistics;
                            FillStatisticsInfo(listBoxInfo2, line4, lineTemp, statInfo,
                                 line4.GetVertAxis.Inverted, showMean_2, showMedian_2, line17, line18, line19, out saveListItems_2);
                        }
                        catch (Exception ex)
                        {
                            CommonFunctions.ExceptionReport(ex, "Statistics Info Line 4");
                        }
                    }

                    listBoxInfo2.Visible = true;
                }
                else
                {
                    axis1.Visible = false;
                    line4.Active = false;
                    line5.Active = false;
                    labelLine4.Visible = false;
                    listBoxInfo2.Visible = false;
                    line17.Active = false;
                    line18.Active = false;
                    line19.Active = false;
                }

                if (this.facadeComboBoxLine1.SelectedIndex > 0 && actLine1 != null)
                {
                    curLines--;

                    topChart.Axes.Left.Visible = true;
                    endPos = maxSpace - portion - startPos >= 0 ? maxSpace - portion - startPos : 0;
                    topChart.Axes.Left.StartPosition = endPos;
                    topChart.Axes.Left.EndPosition = maxSpace;

                    line1.Active = true;
                    line2.Active = true;

                    correctTitle(labelLine1, actLine1.title, null, checkBoxRelative1.Checked, this.contextLine1);

                    labelLine1.Visible = true;

                    Line lineTemp = null;
                    lineTemp = getClearedLine(line1);

                    if (!noStatistic)
                    {
                        try
                        {
                            seriesStats1.Series = lineTemp;
                            statInfo = seriesStats1.Statistics;
                            FillStatisticsInfo(listBoxInfo1, line1, lineTemp, statInfo,
                                line1.GetVertAxis.Inverted, showMean_1, showMedian_1, line14, line15, line16, out saveListItems_1);
                        }
                        catch (Exception ex)
                        {
                            CommonFunctions.ExceptionReport(ex, "Statistics Info Line 1");
                        }
                    }

                    listBoxInfo1.Visible = true;
                }
                else
                {
                    topChart.Axes.Left.Visible = false;
                    line1.Active = false;
                    line2.Active = false;
                    labelLine1.Visible = false;
                    listBoxInfo1.Visible = false;
                    line14.Active = false;
                    line15.Active = false;
                    line16.Active = false;
                }
            }
            else
            {
                // With nothing selected, all four axes, labels, list boxes and main series pairs
                // are hidden.
                axis3.Visible = false;
                line10.Active = false;
                line11.Active = false;
                labelLine10.Visible = false;
                listBoxInfo4.Visible = false;
                axis2.Visible = false;
                line7.Active = false;
                line8.Active = false;
                labelLine7.Visible = false;
                listBoxInfo3.Visible = false;
                axis1.Visible = false;
                line4.Active = false;
                line5.Active = false;
                labelLine4.Visible = false;
                listBoxInfo2.Visible = false;
                topChart.Axes.Left.Visible = false;
                line1.Active = false;
                line2.Active = false;
                labelLine1.Visible = false;
                listBoxInfo1.Visible = false;
            }

            if (refresh)
            {
                topChart.Refresh();
            }
            // Positions of the info panels are recomputed after the visibility changes above.
            CorrectPositionOfInfo();

            // These checks run after layout and override the Active flags set above. Any of the
            // eight series with no points is switched off even when its line is selected.
            if (line1.YValues.Count == 0)
            {
                line1.Active = false;
            }
            if (line2.YValues.Count == 0)
            {
                line2.Active = false;
            }
            if (line4.YValues.Count == 0)
            {
                line4.Active = false;
            }
            if (line5.YValues.Count == 0)
            {
                line5.Active = false;
            }
            if (line7.YValues.Count == 0)
            {
                line7.Active = false;
            }
            if (line8.YValues.Count == 0)
            {
                line8.Active = false;
            }
            if (line10.YValues.Count == 0)
            {
                line10.Active = false;
            }
            if (line11.YValues.Count == 0)
            {
                line11.Active = false;
            }
        }

        /// <summary>
        /// Display clear Line
        /// </summary>
        ///<param name="currentMainLine"> currentMainLine </param>
        private Line getClearedLine(Line currentMainLine)
        {
            // Builds a new Line with only the points whose Y is zero or greater. The source line
            // is not changed, so negative values are left out of the statistics but stay on the
            // chart.
            Line lineTemp = new Line();
            for (int i = 0; i < currentMainLine.XValues.Count; i++)
            {
                if (currentMainLine.YValues[i] >= 0.0)
                {
                    lineTemp.Add(currentMainLine.XValues[i], currentMainLine.YValues[i]);
                }
            }
            return lineTemp;
        }

        /// <summary>
        /// Adjusted axes
        /// </summary>
        private void AdjustedAxes()
        {
            // Like DisplayCorrectPresentation, this does nothing while loading. The count below
            // only decides whether any line is checked at all.
            if (loadTime)
            {
                return;
            }

            int curLines = 0;
            if (facadeComboBoxLine4.SelectedIndex > 0)
            {
                curLines++;
            }
            if (facadeComboBoxLine3.SelectedIndex > 0)
            {
                curLines++;
            }
            if (facadeComboBoxLine2.SelectedIndex > 0)
            {
                curLines++;
            }
            if (facadeComboBoxLine1.SelectedIndex > 0)
            {
                curLines++;
            }
            if (curLines > 0)
            {
                //4 control
                if (this.facadeComboBoxLine4.SelectedIndex > 0 && actLine4 != null)
                {
                    AjasMinMax(axis3, line10, line11, actLine4, 4, this.contextLine4);
                }
                if (facadeComboBoxLine3.SelectedIndex > 0 && actLine3 != null)
                {
                    AjasMinMax(axis2, line7, line8, actLine3, 3, this.contextLine3);
                }
                if (facadeComboBoxLine2.SelectedIndex > 0 && actLine2 != null)
                {
                    AjasMinMax(axis1, line4, line5, actLine2, 2, this.contextLine2);
                }
                if (facadeComboBoxLine1.SelectedIndex > 0 && actLine1 != null)
                {
                    AjasMinMax(topChart.Axes.Left, line1, line2, actLine1, 1, this.contextLine1);
                }
            }
        }

        /// <summary>
        /// CreateSeriesForStatistic
        /// </summary>
        private Line CreateSeriesForStatistic(Line lineOrg, ActionDescription action)
        {
            // Copies lineOrg while clamping each Y into the action's mainChartMin to mainChartMax
            // range. For example, with min 0 and max 50, a value of 60 becomes 50, -5 becomes 0,
            // and 20 stays 20. A NaN value fails every comparison and is dropped.
            Line line = new Line();
            for (int i = 0; i < lineOrg.YValues.Count; i++)
            {
                if (lineOrg.YValues[i] <= action.mainChartMax && lineOrg.YValues[i] >= action.mainChartMin)
                {
                    line.Add(lineOrg.XValues[i], lineOrg.YValues[i]);
                }
                else if (lineOrg.YValues[i] < action.mainChartMin)
                {
                    line.Add(lineOrg.XValues[i], action.mainChartMin);
                }
                else if (lineOrg.YValues[i] > action.mainChartMax)
                {
                    line.Add(lineOrg.XValues[i], action.mainChartMax);
                }
            }
            return line;
        }
    }
}
