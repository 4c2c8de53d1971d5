/*
 * Builds the relative, base-dated and estimate lines of an embedded chart and writes its header.
 * FillRelativeLineWithActualAndEstimateData reads dated rows for the selected context and for the
 * relative context from their request managers. It aligns them with FillRelativeTables into two
 * derived tables and hands those to DisplayRelativeLineByContextAS, which plots one series chosen
 * by the context's displayAs. correctTopView chooses between that relative path and the plain
 * actual-plus-estimate path. InitDataByBaseDate clears cached request data from a base date pushed
 * back by the look-back a display mode needs, and InitTitles writes the header from the base date
 * or the bottom axis minimum.
 */
namespace DorteRo.CustomChart
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;
    using Newtonsoft.Json;
    using Steema.TeeChart;
    using Steema.TeeChart.Drawing;
    using Steema.TeeChart.Styles;
    using Steema.TeeChart.Tools;
    using Steema.TeeChart.WinForms;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DorteRo.BaseControls;
    using DorteRo.commonManagement;
    using ZBaseWrapper;
    
    /// <summary>
    /// CustomChartEmbededHolder - Anotated.
    /// </summary>
    public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// For relative charts where we need to compare two sets of data, this function scales 
        /// each time line, so we can display them together in one chart.
        /// </summary>
        /// <param name="line">The Steema line we intend to populate.</param>
        /// <param name="tableRelative">The first inData table.</param>
        /// <param name="tableRelativeDiff">The second inData table.</param>
        /// <param name="lineContext">The second ContextBase object.</param>
        private void DisplayRelativeLineByContextAS(DataTable tableRelative, DataTable tableRelativeDiff, Steema.TeeChart.Styles.Line line, ContextBase lineContext)
        {
            string DateOfValue = null;
            string MarkStr = null;
            double MarkDouble = 0;
            DataRow[] r_relativeDiff = null;
            DataRow[] r = null;

            // Returns without touching the line when there is no first table; the second table is
            // read only in the relativeDifference case.
            if (tableRelative == null)
            {
                return;
            }

            // Both arrays start as snapshots of the first table's rows; only the
            // relativeDifference case replaces them with rows of the second table.
            r = tableRelative.Select();
            r_relativeDiff = tableRelative.Select();

            Steema.TeeChart.Styles.Line line1 = null;
            // Each case fills line and then sets the number format of the line's vertical axis
            // from the span between its highest and lowest Y value, so the format applies to any
            // series sharing that axis.
            switch (lineContext.displayAs)
            {

                case ContextBase.DisplayAs.relativeRatio:
                    // Pairs row i of the two arrays by position; a row is plotted only if its
                    // value and date pass validation and the parsed number is finite, so rejected
                    // rows leave gaps rather than zeros.
                    for (int i = 0; i < r.Length; i++)
                    {
                        DateOfValue = (string)r_relativeDiff[i]["dateOfValue"];
                        MarkStr = (string)r[i]["value"];
                        if (CommonFunctions.ValidateValue(MarkStr) && CommonFunctions.ValidateDate(DateOfValue))
                        {
                            // The conversions run only after both validators accept the strings,
                            // because the && conditions are checked first.
                            DateTime dtForAdd = Convert.ToDateTime(DateOfValue);
                            MarkDouble = Convert.ToDouble(MarkStr);
                            if (!Double.IsInfinity(MarkDouble) && !Double.IsNaN(MarkDouble))
                            {
                                line.Add(dtForAdd, MarkDouble);
                            }

                        }
                    }

                    // Plain-number modes switch format at a span of 10: a line from 0.8 to 1.3
                    // (span 0.5) shows labels like 1.05, while one from 40 to 900 shows 1,250 with
                    // a thousands separator.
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
                    // This mode reads dates and values from the second table, which
                    // FillRelativeTables fills row for row alongside the first.
                    r_relativeDiff = tableRelativeDiff.Select();
                    r = tableRelativeDiff.Select();

                    for (int i = 0; i < r.Length; i++)
                    {
                        DateOfValue = (string)r[i]["dateOfValue"];
                        MarkStr = (string)r_relativeDiff[i]["value"];
                        if (CommonFunctions.ValidateValue(MarkStr) && CommonFunctions.ValidateDate(DateOfValue))
                        {
                            DateTime dtForAdd = Convert.ToDateTime(DateOfValue);
                            MarkDouble = Convert.ToDouble(MarkStr);
                            if (!Double.IsInfinity(MarkDouble) && !Double.IsNaN(MarkDouble))
                            {
                                line.Add(dtForAdd, MarkDouble);
                            }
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
                    // Percentage modes hand both row arrays to CommonFunctions helpers with a
                    // final true flag; their labels switch at a span of 0.1, so values between
                    // 0.02 and 0.07 show as 4.35% while a span of 0.4 shows 35%.
                    CommonFunctions.DisplayGrowthLine(line, r, r_relativeDiff, true);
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
                    // The integer is the period in months: 3 here and 12 in the one-year cases.
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line, r, r_relativeDiff, true);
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
                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, line, r, r_relativeDiff, true);
                    // Absolute-change modes use the same 10-unit span threshold as the plain
                    // modes.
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
                    // Excess modes first build the 3-month percentage change into a scratch line
                    // that is never shown, then plot differences taken from it.
                    line1 = new Steema.TeeChart.Styles.Line();
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line1, r, r_relativeDiff, true);

                    // Walking back from the newest point, each point i is paired with the nearest
                    // earlier point j dated on or before three months before it, and line gets i's
                    // date with Y(i) minus Y(j). Example: a point on 30 Jun pairs with the latest
                    // point on or before 30 Mar. Points with no such earlier point add nothing,
                    // and points are added newest first.
                    for (int i = line1.YValues.Count - 1; i >= 0; i--)
                    {
                        // XValues hold dates as doubles; they are turned back into DateTime by
                        // formatting with TeeChart's DateTimeToStr and parsing the text.
                        DateTime dtEnd = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[i]));
                        DateTime dtStart = dtEnd.AddMonths(-3);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            DateTime dtForRestriction = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[j]));
                            if (DateTime.Compare(dtForRestriction, dtStart) <= 0)
                            {
                                line.Add(dtEnd, line1.YValues[i] - line1.YValues[j]);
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
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line, r, r_relativeDiff, true);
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
                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, line, r, r_relativeDiff, true);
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
                    // Same as the 3-month excess case but with a 12-month change series and a
                    // 12-month look-back.
                    line1 = new Steema.TeeChart.Styles.Line();
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line1, r, r_relativeDiff, true);

                    for (int i = line1.YValues.Count - 1; i >= 0; i--)
                    {
                        DateTime dtEnd = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[i]));
                        DateTime dtStart = dtEnd.AddMonths(-12);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            DateTime dtForRestriction = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[j]));
                            if (DateTime.Compare(dtForRestriction, dtStart) <= 0)
                            {
                                line.Add(dtEnd, line1.YValues[i] - line1.YValues[j]);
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
                    // Any other mode is written back into the caller's context as relativeRatio,
                    // so code that later reads lineContext.displayAs sees the ratio mode. The plot
                    // then pairs dates from r with values from r_relativeDiff, both taken from the
                    // first table.
                    lineContext.displayAs = ContextBase.DisplayAs.relativeRatio;
                    for (int i = 0; i < r.Length; i++)
                    {
                        DateOfValue = (string)r[i]["dateOfValue"];
                        MarkStr = (string)r_relativeDiff[i]["value"];
                        if (CommonFunctions.ValidateValue(MarkStr) && CommonFunctions.ValidateDate(DateOfValue))
                        {
                            DateTime dtForAdd = Convert.ToDateTime(DateOfValue);
                            MarkDouble = Convert.ToDouble(MarkStr);
                            if (!Double.IsInfinity(MarkDouble) && !Double.IsNaN(MarkDouble))
                            {
                                line.Add(dtForAdd, MarkDouble);
                            }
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
        /// The crazy method (below) keeps track of how many days are in our month when we go to the "baseDate".
        /// </summary>
        private void InitDataByBaseDate()
        {
            // Any exception is shown to the user as its full text in a message box, and the method
            // then returns normally, so a failed clear does not stop the caller.
            try
            {
                // A compare code containing COMPOSIT selects the cmpFakeCell cache cell and any
                // other code selects tkrFakeCell; compareCode must be non-null or IndexOf throws.
                bool result = !(localContext.compareCode.IndexOf("COMPOSIT") == -1);

                string cellName = !result ? "tkrFakeCell" : "cmpFakeCell";

                // The manager key and request keys are built from the context's current group ID
                // the same way as in the Fill methods of this class.
                string curPartOfKey = keyFirstPart + localContext.currentGroupID;
                string keyForMainRequest = "Main" + localContext.currentGroupID;
                string keyForConsensusRequest = "MainConsensus" + localContext.currentGroupID;

                DateTime baseDateForClear = baseDate;
                // Months to move the clear date back: 3 or 12 for modes that compare a value with
                // the one a period earlier, 6 or 24 for the excess modes, whose difference of two
                // period changes reaches back two periods, and 0 otherwise. Example: base date 31
                // May with relative3MoPrcChange gives 28 Feb in a non-leap year.
                int additionToBAseDate = 0;
                if (localContext.displayAs == ContextBase.DisplayAs.changeP2P
                    || localContext.displayAs == ContextBase.DisplayAs.prcChangeP2P
                    || localContext.displayAs == ContextBase.DisplayAs.relative3MoDiff
                    || localContext.displayAs == ContextBase.DisplayAs.relative3MoPrcChange)
                {
                    additionToBAseDate = -3;
                }
                else if (localContext.displayAs == ContextBase.DisplayAs.absExcess3MoPrc
                    || localContext.displayAs == ContextBase.DisplayAs.relativeExcess3MoPrc)
                {
                    additionToBAseDate = -6;
                }
                else if (localContext.displayAs == ContextBase.DisplayAs.changeP2PminYear
                    || localContext.displayAs == ContextBase.DisplayAs.prcChangeP2PminYear
                    || localContext.displayAs == ContextBase.DisplayAs.relative1YrDiff
                    || localContext.displayAs == ContextBase.DisplayAs.relative1YrPrcChange)
                {
                    additionToBAseDate = -12;
                }
                else if (localContext.displayAs == ContextBase.DisplayAs.absExcess1YrPrcChange
                    || localContext.displayAs == ContextBase.DisplayAs.relativeExcess1YrPrcChange)
                {
                    additionToBAseDate = -24;
                }

                baseDateForClear = baseDateForClear.AddMonths(additionToBAseDate);

                if (System.DateTime.DaysInMonth(baseDateForClear.Year, baseDateForClear.Month) < baseDateForClear.Day)
                {
                    baseDateForClear = new DateTime(baseDateForClear.Year, baseDateForClear.Month, System.DateTime.DaysInMonth(baseDateForClear.Year, baseDateForClear.Month));
                }

                // Consensus data is cleared through ClearDataByBaseDate whatever the end date.
                dictOfRequestManagers[curPartOfKey].ClearDataByBaseDate(baseDateForClear, keyForConsensusRequest, keyForConsensusRequest, cellName);

                // When endDate is before today, the main, open, high and low requests are cleared
                // over the range from the shifted date to endDate; otherwise main uses
                // ClearDataByBaseDate while open, high and low keep the range. Price-and-dividend
                // and price-only follow the main request's choice but always use the tkrFakeCell
                // cell.
                if (DateTime.Compare(endDate, DateTime.Today) < 0)
                {
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, keyForMainRequest, keyForMainRequest, cellName);
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, "PriceOpen", "PriceOpen", cellName);
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, "PriceHigh", "PriceHigh", cellName);
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, "PriceLow", "PriceLow", cellName);
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, "PriceAndDividend", "PriceAndDividend", "tkrFakeCell");
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, "PriceOnly", "PriceOnly", "tkrFakeCell");
                }
                else
                {
                    dictOfRequestManagers[curPartOfKey].ClearDataByBaseDate(baseDateForClear, keyForMainRequest, keyForMainRequest, cellName);
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, "PriceOpen", "PriceOpen", cellName);
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, "PriceHigh", "PriceHigh", cellName);
                    dictOfRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, "PriceLow", "PriceLow", cellName);
                    dictOfRequestManagers[curPartOfKey].ClearDataByBaseDate(baseDateForClear, "PriceAndDividend", "PriceAndDividend", "tkrFakeCell");
                    dictOfRequestManagers[curPartOfKey].ClearDataByBaseDate(baseDateForClear, "PriceOnly", "PriceOnly", "tkrFakeCell");
                }

                // The relative context repeats these steps with its own cell, key prefix and
                // manager dictionary but the same shifted date, and only its main and consensus
                // requests are cleared, not the price requests.
                if (localRelativeContext != null)
                {
                    result = !(localRelativeContext.compareCode.IndexOf("COMPOSIT") == -1);

                    cellName = !result ? "tkrFakeCell" : "cmpFakeCell";

                    curPartOfKey = keyRelativeFirstPart + localRelativeContext.currentGroupID;
                    keyForMainRequest = "Main" + localRelativeContext.currentGroupID;
                    keyForConsensusRequest = "MainConsensus" + localRelativeContext.currentGroupID;

                    dictOfRelativeRequestManagers[curPartOfKey].ClearDataByBaseDate(baseDateForClear, keyForConsensusRequest, keyForConsensusRequest, cellName);

                    if (DateTime.Compare(endDate, DateTime.Today) < 0)
                    {
                        dictOfRelativeRequestManagers[curPartOfKey].ClearDataByMinMaxDate(baseDateForClear, endDate, keyForMainRequest, keyForMainRequest, cellName);
                    }
                    else
                    {
                        dictOfRelativeRequestManagers[curPartOfKey].ClearDataByBaseDate(baseDateForClear, keyForMainRequest, keyForMainRequest, cellName);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Get largest common denominator for periods on two charts (the current ContextBase and the 
        /// "fixed" ContextBase).
        /// </summary>
        /// <param name="reqDateMain">inData in data.</param>
        /// <param name="reqValueMain">inData in data.</param>
        /// <param name="reqRelativeDateMain">inData in data.</param>
        /// <param name="reqRelativeValueMain">inData in data.</param>
        /// <param name="tableRelative">Out param.</param>
        /// <param name="tableRelativeDiff">Out param.</param>
        /// <param name="startCompare">Out param.</param>
        /// <param name="start">Out param.</param>
        /// <param name="end">Out param.</param>
        private static void FillRelativeTables(DataRow[] reqDateMain, DataRow[] reqValueMain, DataRow[] reqRelativeDateMain, DataRow[] reqRelativeValueMain, DataTable tableRelative, DataTable tableRelativeDiff, int startCompare, int start, int end)
        {
            // start, end and startCompare are only read, and the tables are filled through their
            // references. j holds the matching index in the relative date rows and starts at
            // startCompare.
            int j = 0;
            int ordeFromLastMainElement = reqDateMain.Length;
            string stringValueMain = null;
            string stringValue = null;
            j = startCompare;
            string date = null;

            for (int i = 0; i < ordeFromLastMainElement; i++)
            {
                // Only main rows between start and end inclusive with a non-null value are used;
                // ordeFromLastMainElement is simply the main date count.
                if (i >= start && i <= end && reqValueMain[i] != null)
                {
                    date = (string)reqDateMain[i]["value"];

                    // The first match is searched from startCompare and each later one from the
                    // previous match, so both date arrays are walked forward together. When
                    // startCompare is not -1 and a lookup gives -1, j stays -1 and every later
                    // main row is skipped.
                    if (j == startCompare)
                    {
                        j = CommonFunctions.GetIndexForCalculateRelativeFast(date, reqRelativeDateMain, startCompare);
                    }
                    else if (j != -1)
                    {
                        j = CommonFunctions.GetIndexForCalculateRelativeFast(date, reqRelativeDateMain, j);
                    }

                    if (j != -1)
                    {
                        // For each matched date both tables get a row with that date and N/A as
                        // value, added before the calculation; CalculateRelativeValue receives
                        // these live rows, and any value it does not set stays N/A.
                        DataRow drRelative = tableRelative.NewRow();
                        drRelative["value"] = "N/A";
                        drRelative["dateOfValue"] = date;
                        tableRelative.Rows.Add(drRelative);

                        DataRow drRelativeDiff = tableRelativeDiff.NewRow();
                        drRelativeDiff["value"] = "N/A";
                        drRelativeDiff["dateOfValue"] = date;
                        tableRelativeDiff.Rows.Add(drRelativeDiff);

                        stringValue = (string)reqValueMain[i]["value"];
                        // The relative value, read with j, is passed first and the main value,
                        // read with i, second, so this argument order must be kept.
                        stringValueMain = (string)reqRelativeValueMain[j]["value"];
                        CommonFunctions.CalculateRelativeValue(stringValueMain, stringValue, drRelative, drRelativeDiff);
                    }
                }
            }
        }

        /// <summary>
        /// Get the name of this group from the ActionDescription.
        /// </summary>
        /// <param name="mainKey">string</param>
        /// <returns>string</returns>
        protected override string GetBaseName(string mainKey)
        {
            // An unknown key gives an empty string rather than an exception.
            if (dictOfMainActionDescription.ContainsKey(mainKey))
            {
                return dictOfMainActionDescription[mainKey].title;
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Custom chart embeded holder doesn't need as much Title support as it moves from one context to 
        /// another without much meta data.
        /// </summary>
        protected override void InitTitles()
        {
            // The header date starts as baseDate and, in the non-tearsheet path, is replaced by
            // the bottom axis minimum when that is positive.
            DateTime dtBaseDate = baseDate;

            // Tearsheet charts use only the fixed titles and return early: displayOnlyEPS false
            // selects titleTearshetEPS10 and true selects titleTearshetEPS, and the since-date
            // suffix is added only when main series exist.
            if (itIsTearsheet)
            {
                titleTearshet = (!displayOnlyEPS ? titleTearshetEPS10 : titleTearshetEPS);

                if (dictOfMainSeries.Count > 0)
                {

                    ((TextShape)topChart.Header).Lines[0] = titleTearshet + " ( since " + dtBaseDate.ToString("MM/dd/yy") + " )";
                }

                else
                {
                    ((TextShape)topChart.Header).Lines[0] = titleTearshet;
                }

                return;
            }

            // View name: for the interactive holder, the file name without extension of the last
            // settings path, using the TE path when the TEnvironment setting is on; for custom
            // views, nameForCustomView; otherwise null.
            string nameForView = null;
            if (whoI == whoIam.interactiveChartHolder)
            {
                if (!Properties.Settings.Default.TEnvironment)
                {
                    nameForView = System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.LastInteractiveChartSettingsPath);
                }
                else
                {
                    nameForView = System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.LastInteractiveChartSettingsPathTE);
                }
            }
            else if ((whoI == whoIam.partOfCustomView) ||
                     (whoI == whoIam.partOfCustomViewOnDesignTime))
            {
                nameForView = nameForCustomView;
            }

            // Axis values are date numbers, so a positive minimum is converted back into a
            // DateTime. For example, an axis starting on 1 Mar 2020 while baseDate is 15 Jan 2020
            // makes the header read since 03/01/20; the '/' in MM/dd/yy is the culture's date
            // separator.
            if (topChart.Axes.Bottom.MinXValue > 0)
            {
                dtBaseDate = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
            }

            // A null or empty view name, or the literal T__T, falls back to titleTearshet; the
            // date suffix appears only when main series exist.
            if (dictOfMainSeries.Count > 0)
            {
                if ((nameForView == null) || (nameForView.Length == 0) || (string.CompareOrdinal(nameForView, "T__T") == 0))
                {
                    ((TextShape)topChart.Header).Lines[0] = titleTearshet + " ( since " + dtBaseDate.ToString("MM/dd/yy") + " )";
                }
                else
                {
                    ((TextShape)topChart.Header).Lines[0] = nameForView + " ( since " + dtBaseDate.ToString("MM/dd/yy") + " )";
                }
            }
            else
            {
                if ((nameForView == null) || (nameForView.Length == 0) || (string.CompareOrdinal(nameForView, "T__T") == 0))
                {
                    // With no series, one fixed action identifier gets a fixed header text instead
                    // of titleTearshet.
                    if (customHolder != null && customHolder.action != null && customHolder.action.mainGUID == "Name69292ab58b2943c68179ce384116fb74")
                    {
                        ((TextShape)topChart.Header).Lines[0] = "Relative Price Performance";
                    }
                    else
                    {
                        ((TextShape)topChart.Header).Lines[0] = titleTearshet;
                    }
                }
                else
                {
                    ((TextShape)topChart.Header).Lines[0] = nameForView;
                }
            }
        }

        /// <summary>
        /// When a context can't be found, use one of the following context's.
        /// </summary>
        private void correctTopView()
        {
            // Rebuilds the top lines from cached data. With no relative context it fills actuals
            // and, if ShowEstimates, estimates joined to them; with one, it builds the relative
            // line, whose cell is chosen from the relative context's own compare code.
            bool result = localContext.compareCode.IndexOf("COMPOSIT") != -1;
            string cellName = !result ? "tkrFakeCell" : "cmpFakeCell";

            if (localRelativeContext == null)
            {
                FillActualData(cellName, dictOfMainSeries);

                if (ShowEstimates)
                {
                    FillEstimateDataAndConnectToActual(cellName, dictOfMainConsensusSeries, dictOfMainSeries);
                }
            }
            else
            {
                bool result2 = localRelativeContext.compareCode.IndexOf("COMPOSIT") != -1;
                string cellNameRelative = !result2 ? "tkrFakeCell" : "cmpFakeCell";

                FillRelativeLineWithActualAndEstimateData(cellName, cellNameRelative, dictOfMainConsensusSeries, dictOfMainSeries);
            }
        }

        /// <summary>
        /// Get inData ready to plot on a relative line on the chart.
        /// </summary>
        /// <param name="cellName">inData in param.</param>
        /// <param name="cellNameRelative">inData in param.</param>
        /// <param name="consencusDictionary">Out param.</param>
        /// <param name="mainDictionary">Out param.</param>
        private void FillRelativeLineWithActualAndEstimateData(string cellName, string cellNameRelative, Dictionary<string, Series> consencusDictionary, Dictionary<string, Series> mainDictionary)
        {
            Steema.TeeChart.Styles.Line lineTopConsensus = null;
            Steema.TeeChart.Styles.Line lineTopMain = null;
            DataRow[] dates = null;
            DataRow[] values = null;
            DataRow[] datesRelative = null;
            DataRow[] valuesRelative = null;

            // Keys for both contexts follow the pattern used in InitDataByBaseDate, with
            // keyFirstPart for the selected context and keyRelativeFirstPart for the relative one.
            string prefixIndexForSelectedContext = localContext.currentGroupID;
            string curPartOfKey = keyFirstPart + prefixIndexForSelectedContext;
            string keyForMainRequest = "Main" + prefixIndexForSelectedContext;
            string keyForConsensusRequest = "MainConsensus" + prefixIndexForSelectedContext;

            string prefixIndexForRelativeContext = localRelativeContext.currentGroupID;
            string curPartOfKeyRelative = keyRelativeFirstPart + prefixIndexForRelativeContext;
            string keyForMainRequestRelative = "Main" + prefixIndexForRelativeContext;
            string keyForConsensusRequestRelative = "MainConsensus" + prefixIndexForRelativeContext;

            // The main line is used only when it is present and is a Line; the consensus line is
            // cast without a check. Both are cleared, and this path never refills the consensus
            // line, so it stays empty after this method.
            if ((mainDictionary.ContainsKey(keyForMainRequest)) && (mainDictionary[keyForMainRequest] is Steema.TeeChart.Styles.Line))
            {
                lineTopMain = (Steema.TeeChart.Styles.Line)mainDictionary[keyForMainRequest];
                lineTopMain.Clear();
            }

            if (consencusDictionary.ContainsKey(keyForConsensusRequest))
            {
                lineTopConsensus = (Steema.TeeChart.Styles.Line)consencusDictionary[keyForConsensusRequest];
                lineTopConsensus.Clear();
            }

            Steema.TeeChart.Styles.Line line = new Steema.TeeChart.Styles.Line();
            Steema.TeeChart.Styles.Line lineRelativeDiff = new Steema.TeeChart.Styles.Line();
            Steema.TeeChart.Styles.Line line1 = new Steema.TeeChart.Styles.Line();
            Steema.TeeChart.Styles.Line lineRelativeDiff1 = new Steema.TeeChart.Styles.Line();

            // D and V select the date rows and the value rows of the same response, which are
            // paired by index.
            dates = dictOfRequestManagers[curPartOfKey].GetResponseByKey(keyForMainRequest, keyForMainRequest, null, cellName, "D");
            values = dictOfRequestManagers[curPartOfKey].GetResponseByKey(keyForMainRequest, keyForMainRequest, null, cellName, "V");

            datesRelative = dictOfRelativeRequestManagers[curPartOfKeyRelative].GetResponseByKey(keyForMainRequestRelative, keyForMainRequestRelative, null, cellNameRelative, "D");
            valuesRelative = dictOfRelativeRequestManagers[curPartOfKeyRelative].GetResponseByKey(keyForMainRequestRelative, keyForMainRequestRelative, null, cellNameRelative, "V");

            DataRow[] value1 = null;
            DataRow[] valueRelative1 = null;

            // When exactly one side is an index, the other side's values are converted by
            // ConvertToIndexValues into a new array of the same length so both are compared in
            // index terms; when both or neither are indices the raw rows are used.
            if (localContext.internalState != ContextBase.InternalState.indices && localRelativeContext.internalState == ContextBase.InternalState.indices)
            {
                valueRelative1 = valuesRelative;
                value1 = new DataRow[values.Length];
                CommonFunctions.ConvertToIndexValues(dates, values, value1);
            }
            else if (localContext.internalState == ContextBase.InternalState.indices && localRelativeContext.internalState != ContextBase.InternalState.indices)
            {
                value1 = values;

                valueRelative1 = new DataRow[valuesRelative.Length];
                CommonFunctions.ConvertToIndexValues(datesRelative, valuesRelative, valueRelative1);
            }
            else
            {
                value1 = values;
                valueRelative1 = valuesRelative;
            }

            // The relative line is built only for these relative states; for any other state the
            // main line stays cleared.
            if (localRelativeContext.internalState == ContextBase.InternalState.stockTicker
            || localRelativeContext.internalState == ContextBase.InternalState.tickerETF
            || localRelativeContext.internalState == ContextBase.InternalState.stockComposite
            || localRelativeContext.internalState == ContextBase.InternalState.tickerMF
            || localRelativeContext.internalState == ContextBase.InternalState.composites
            || localRelativeContext.internalState == ContextBase.InternalState.economic
            || localRelativeContext.internalState == ContextBase.InternalState.indices)
            {
                DataTable tableRelative = null;
                DataTable tableRelativeDiff = null;

                int start = 0;
                int end = 0;
                int start_compare = 0;
                int end_compare = 0;

                if (dates != null && dates.Length > 0 && values.Length > 0 && datesRelative != null && datesRelative.Length > 0)
                {
                    // GetStartPeriods and GetEndPeriods set the index ranges in both date arrays.
                    // The two output tables are empty copies of the date table's schema, which
                    // gives them the value and dateOfValue columns.
                    CommonFunctions.GetStartPeriods(dates, datesRelative, ref start, ref start_compare);
                    CommonFunctions.GetEndPeriods(dates, datesRelative, ref end, ref end_compare);
                    tableRelative = dates[0].Table.Clone();
                    tableRelativeDiff = dates[0].Table.Clone();
                }

                // Nothing is plotted when the date arrays or main values are empty or when there
                // are no relative values.
                if (tableRelative == null || valueRelative1.Length == 0)
                {
                    return;
                }

                FillRelativeTables(dates, value1, datesRelative, valueRelative1, tableRelative, tableRelativeDiff, start_compare, start, end);

                // The combined result goes onto the existing main line, drawn in the selected
                // context's display mode.
                DisplayRelativeLineByContextAS(tableRelative, tableRelativeDiff, lineTopMain, localContext);
            }
        }

        /// <summary>
        /// This is one final attempt to get as much synched data on a chart as we can, we fill
        /// in estimate data as far as we can and then connect it to the cached actuals.
        /// </summary>
        /// <param name="cellName"><inData data.</param>
        /// <param name="consencusDictionary"><out data.</param>
        /// <param name="mainDictionary"><out data.</param>
        private void FillEstimateDataAndConnectToActual(string cellName, Dictionary<string, Series> consencusDictionary, Dictionary<string, Series> mainDictionary)
        {
            DataRow[] dates = null;
            DataRow[] values = null;

            string curPartOfKey = keyFirstPart + localContext.currentGroupID;
            string keyForConsensusRequest = "MainConsensus" + localContext.currentGroupID;
            string keyForMainRequest = "Main" + localContext.currentGroupID;

            // sb, arraySize and valuePosition are passed by reference into both compound-array
            // calls, so the value call starts from the state the date call leaves.
            StringBuilder sb = new StringBuilder();
            int arraySize = 0;
            int valuePosition = 0;

            // Runs only when a consensus series exists for the current group.
            if (consencusDictionary.ContainsKey(keyForConsensusRequest))
            {
                // With accumulated mixed requests, each valid estimate v with |v| above 0.001 is
                // replaced in the returned rows by Coefficient / v to two decimals; for example,
                // coefficient 50 and v 2.5 give 20.00. Smaller values are left as they are,
                // avoiding division by near zero, and nothing changes without a valid coefficient.
                if (dictOfRequestManagers[curPartOfKey].itAccomulatedMixRequests)
                {
                    DataRow[] secretEstimateValues = dictOfRequestManagers[curPartOfKey].GetResponseByKey(keyForConsensusRequest, keyForConsensusRequest, null, cellName, "V");
                    if (secretEstimateValues.Length > 0)
                    {
                        string key = "Coefficient";
                        DataRow[] coefficValue = dictOfRequestManagers[curPartOfKey].GetResponseByKey("HelpersValues", key, null, "tkrFakeCell", "V");
                        if (coefficValue.Length > 0 && CommonFunctions.ValidateValue((string)coefficValue[0]["value"]))
                        {
                            double coefficMult = Convert.ToDouble((string)coefficValue[0]["value"]);

                            for (int j = 0; j < secretEstimateValues.Length; j++)
                            {
                                string curr = (string)secretEstimateValues[j]["value"];
                                if (CommonFunctions.ValidateValue(curr))
                                {
                                    double currValue = Convert.ToDouble(curr);
                                    if (Math.Abs(currValue) > 0.001)
                                    {
                                        secretEstimateValues[j]["value"] = (coefficMult / currValue).ToString("#0.00");
                                    }
                                }
                            }
                        }
                    }
                }

                // The compound arrays merge the main and consensus responses into one date array
                // and one value array for the line.
                dictOfRequestManagers[curPartOfKey].GetCompaundDateArrayForInteractiveChart(keyForMainRequest, keyForMainRequest, keyForConsensusRequest, keyForConsensusRequest, cellName, "D", ref sb, null, ref arraySize, ref valuePosition, ref dates);
                dictOfRequestManagers[curPartOfKey].GetCompaundValueArrayForInteractiveChart(keyForMainRequest, keyForMainRequest, keyForConsensusRequest, keyForConsensusRequest, cellName, "V", ref sb, null, ref arraySize, ref valuePosition, ref values);

                // The consensus line is cleared first, so with no data or with customEndDate set
                // it stays empty.
                Steema.TeeChart.Styles.Line line = (Steema.TeeChart.Styles.Line)consencusDictionary[keyForConsensusRequest];
                line.Clear();

                if (dates.Length > 0 && values.Length > 0 && !customEndDate)
                {
                    DisplayLineByContextAS(dates, values, line);

                    // For the EPS10 key, every plotted estimate is multiplied by 10 after drawing;
                    // for example, 1.25 becomes 12.5.
                    if (keyFirstPart == "EPS10")
                    {
                        for (int j = 0; j < line.YValues.Count; j++)
                        {
                            line.YValues[j] *= 10;
                        }
                    }

                    string mainRequestParent = "Main" + localContext.currentGroupID;
                    Steema.TeeChart.Styles.Line lineTop = (Steema.TeeChart.Styles.Line)mainDictionary[mainRequestParent];

                    // Joins the estimate line to the actuals: every estimate point dated on or
                    // before the last actual point is removed, walking backwards so RemoveAt does
                    // not shift unvisited points, and then the last actual point is added.
                    // Example: actuals end 31 Mar at 5.0 and estimates are dated 31 Dec, 31 Mar
                    // and 30 Jun; only 30 Jun stays and (31 Mar, 5.0) is added. With no actual
                    // points nothing is trimmed.
                    int mainLineIndex = 0;
                    int historicalIndex = 0;
                    if (lineTop.YValues.Count > 0)
                    {
                        mainLineIndex = lineTop.YValues.Count - 1;
                        historicalIndex = line.XValues.Count - 1;

                        for (; historicalIndex >= 0; historicalIndex--)
                        {
                            if (lineTop.XValues[mainLineIndex] >= line.XValues[historicalIndex])
                            {
                                line.XValues.RemoveAt(historicalIndex);
                                line.YValues.RemoveAt(historicalIndex);
                            }
                        }

                        line.Add(lineTop.XValues[mainLineIndex], lineTop.YValues[mainLineIndex]);
                    }
                }
            }
        }
    }
}
