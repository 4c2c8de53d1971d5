/*
 * Builds the data behind a TeeChart history chart: it clears cached request data from a base date,
 * sets the header title, and redraws the main line either as actual-plus-estimate or as a line
 * relative to a second security. InitDataByBaseDate moves the base date back by a lookback period
 * that depends on localContext.displayAs. It then clears main, consensus and price responses on
 * the request manager keyed by keyFirstPart plus the group ID, and does the same for
 * localRelativeContext when one is set. correctTopView picks the drawing path. Without a relative
 * context it fills the actual line and then joins the consensus estimates to it. With one,
 * FillRelativeLineWithActualAndEstimateData aligns the two series by date, FillRelativeTables
 * writes ratio and difference rows, and DisplayRelativeLineByContextAS turns those rows into
 * points according to the display mode.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
#endregion

namespace DorteRo.CustomChart
{
    /// <summary>
    /// Summary description for CustomChartIAFundamentalHistoryHolder.
    /// </summary>
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        #region i n i t    f u n c t i o n s

        /// <summary>
        /// init  requests by main date
        /// </summary>
        private void InitDataByBaseDate()
        {

            try
            {
                // A compare code containing "COMPOSIT" anywhere counts as composite, and this
                // picks the cell name later used to read responses. Keys follow the patterns
                // keyFirstPart+group, "Main"+group and "MainConsensus"+group, which must match the
                // keys the request managers were filled with.
                bool isComposite = localContext.compareCode.IndexOf("COMPOSIT") == -1 ? false : true;
                string secondCellName = isComposite ? "cmpFakeCell" : "tkrFakeCell";
                string keyString = keyFirstPart + localContext.currentGroupID;
                string mainString = "Main" + localContext.currentGroupID;
                string consensusString = "MainConsensus" + localContext.currentGroupID;

                DateTime localBaseDate = baseDate;

                // Display modes not listed below keep an offset of 0, so the base date stays
                // unchanged.
                int baseMonth = 0;

                // Each lookback covers the window the display mode needs. Three-month change modes
                // go back 3 months and one-year modes go back 12. The excess modes double it to 6
                // or 24, because they subtract a change measured one whole period earlier, which
                // itself needs a period of history.
                if (localContext.displayAs == ContextBase.DisplayAs.changeP2P ||
                    localContext.displayAs == ContextBase.DisplayAs.prcChangeP2P ||
                    localContext.displayAs == ContextBase.DisplayAs.relative3MoDiff ||
                    localContext.displayAs == ContextBase.DisplayAs.relative3MoPrcChange)
                {
                    baseMonth = -3;
                }
                else
                    if (localContext.displayAs == ContextBase.DisplayAs.absExcess3MoPrc ||
                        localContext.displayAs == ContextBase.DisplayAs.relativeExcess3MoPrc)
                    {
                        baseMonth = -6;
                    }
                    else
                        if (localContext.displayAs == ContextBase.DisplayAs.changeP2PminYear ||
                            localContext.displayAs == ContextBase.DisplayAs.prcChangeP2PminYear ||
                            localContext.displayAs == ContextBase.DisplayAs.relative1YrDiff ||
                            localContext.displayAs == ContextBase.DisplayAs.relative1YrPrcChange)
                        {
                            baseMonth = -12;
                        }
                        else
                            if (localContext.displayAs == ContextBase.DisplayAs.absExcess1YrPrcChange ||
                                localContext.displayAs == ContextBase.DisplayAs.relativeExcess1YrPrcChange)
                            {
                                baseMonth = -24;
                            }

                // AddMonths keeps the day inside the target month, for example the 31st minus one
                // month lands on the last day of the shorter month. The check below clamps to that
                // month's last day in the same way.
                localBaseDate = localBaseDate.AddMonths(baseMonth);
                if (System.DateTime.DaysInMonth(localBaseDate.Year, localBaseDate.Month) < localBaseDate.Day)
                {
                    localBaseDate = new DateTime(localBaseDate.Year, localBaseDate.Month, System.DateTime.DaysInMonth(localBaseDate.Year, localBaseDate.Month));
                }

                // Consensus data is always cleared from the base date on, whatever the end date.
                dictOfRequestManagers[keyString].ClearDataByBaseDate(localBaseDate, consensusString, consensusString, secondCellName);

                // If the end date is before today, the main series is cleared over a closed range
                // from base date to end date. Otherwise it is cleared open-ended from the base
                // date.
                if (System.DateTime.Compare(endDate, DateTime.Today) < 0)
                {
                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, mainString, mainString, secondCellName);

                    // Open, high and low prices are cleared by range in both branches.
                    // PriceAndDividend and PriceOnly always use "tkrFakeCell", even for
                    // composites.
                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, "PriceOpen", "PriceOpen", secondCellName);
                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, "PriceHigh", "PriceHigh", secondCellName);
                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, "PriceLow", "PriceLow", secondCellName);
                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, "PriceAndDividend", "PriceAndDividend", "tkrFakeCell");
                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, "PriceOnly", "PriceOnly", "tkrFakeCell");
                }
                else
                {
                    dictOfRequestManagers[keyString].ClearDataByBaseDate(localBaseDate, mainString, mainString, secondCellName);

                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, "PriceOpen", "PriceOpen", secondCellName);
                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, "PriceHigh", "PriceHigh", secondCellName);
                    dictOfRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, "PriceLow", "PriceLow", secondCellName);
                    dictOfRequestManagers[keyString].ClearDataByBaseDate(localBaseDate, "PriceAndDividend", "PriceAndDividend", "tkrFakeCell");
                    dictOfRequestManagers[keyString].ClearDataByBaseDate(localBaseDate, "PriceOnly", "PriceOnly", "tkrFakeCell");
                }
                // The relative series repeats the key building with the relative context's group
                // and compare code. It uses the same shifted base date, which was derived from the
                // main context's display mode, and it clears only main and consensus data, not
                // price series.
                if (localRelativeContext != null)
                {
                    isComposite = localRelativeContext.compareCode.IndexOf("COMPOSIT") == -1 ? false : true;
                    secondCellName = isComposite ? "cmpFakeCell" : "tkrFakeCell";
                    keyString = keyRelativeFirstPart + localRelativeContext.currentGroupID;
                    mainString = "Main" + localRelativeContext.currentGroupID;
                    consensusString = "MainConsensus" + localRelativeContext.currentGroupID;
                    dictOfRelativeRequestManagers[keyString].ClearDataByBaseDate(localBaseDate, consensusString, consensusString, secondCellName);
                    if (System.DateTime.Compare(endDate, DateTime.Today) < 0)
                    {
                        dictOfRelativeRequestManagers[keyString].ClearDataByMinMaxDate(localBaseDate, endDate, mainString, mainString, secondCellName);
                    }
                    else
                    {
                        dictOfRelativeRequestManagers[keyString].ClearDataByBaseDate(localBaseDate, mainString, mainString, secondCellName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a key missing from a request manager dictionary, is shown
                // in a message box, and the remaining clears are skipped.
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// get base name for key
        /// </summary>
        /// <param name="mainKey"></param>
        /// <returns></returns>
        protected override string GetBaseName(string mainKey)
        {
            // Unknown keys give an empty string rather than an exception.
            if (dictOfMainActionDescription.ContainsKey(mainKey))
            {
                return dictOfMainActionDescription[mainKey].title;
            }
            return string.Empty;
        }
        /// <summary>
        /// init titles
        /// </summary>
        protected override void InitTitles()
        {

            // A programmer instance takes the file name, without extension, of the last saved
            // settings path, and the TEnvironment setting picks which path. A custom-view instance
            // uses nameForCustomView. Any other role leaves it null, which leads to a default
            // title below.
            string actionName = null;
            if (whoI == whoIam.programmer)
            {
                if (!Properties.Settings.Default.TEnvironment)
                {
                    actionName = System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.LastInteractiveChartSettingsPath);
                }
                else
                {
                    actionName = System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.LastInteractiveChartSettingsPathTE);
                }
            }
            else
            {
                if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
                {
                    actionName = nameForCustomView;
                }
            }

            // The "since" date defaults to baseDate, but a positive bottom-axis minimum wins,
            // converted from the chart's double X value with TeeChart's date helper.
            DateTime minDate = baseDate;
            if (topChart.Axes.Bottom.MinXValue > 0)
            {
                minDate = minDate = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
            }

            // With main series present, the header ends with the start date in MM/dd/yy format, as
            // "Interactive Chart ( since MM/dd/yy )" or "<name> ( since MM/dd/yy )".
            if (dictOfMainSeries.Count > 0)
            {
                // A null name, an empty name or the literal "T__T" all fall back to the default
                // title.
                if (actionName == null || actionName.Length == 0 || string.CompareOrdinal(actionName, "T__T") == 0)
                {
                    ((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Interactive Chart ( since " + minDate.ToString("MM/dd/yy") + " )";
                }
                else
                {
                    ((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = actionName + " ( since " + minDate.ToString("MM/dd/yy") + " )";
                }
            }
            else
            {
                if (actionName == null || actionName.Length == 0 || string.CompareOrdinal(actionName, "T__T") == 0)
                {
                    // Only when the custom holder's action has this exact mainGUID is the default
                    // header "Relative Price Performance" instead of "Interactive Chart".
                    if (customHolder != null && customHolder.action != null && customHolder.action.mainGUID == "Name69292ab58b2943c68179ce384116fb74")
                    {
                        ((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Relative Price Performance";
                    }
                    else
                    {
                        ((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Interactive Chart";
                    }
                }
                else
                {
                    ((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = actionName;
                }

            }

        }
        #endregion

        /// <summary>
        /// corrects the top of the portlet with actual and estimuted data
        /// </summary>
        private void correctTopView()
        {

            // The cell name comes from the main context. The relative branch works out a second
            // one from the relative context's own compare code.
            bool isComposite = localContext.compareCode.IndexOf("COMPOSIT") == -1 ? false : true;
            string secondCellName = isComposite ? "cmpFakeCell" : "tkrFakeCell";

            if (localRelativeContext == null)
            {
                // Actual data has to be filled first, because the estimate step reads the last
                // actual point to join the two lines.
                FillActualData(secondCellName, dictOfMainSeries);
                FillEstimateDataAndConnectToActual(secondCellName, dictOfMainConsensusSeries, dictOfMainSeries);
            }
            else
            {
                bool isCompositeRelative = localRelativeContext.compareCode.IndexOf("COMPOSIT") == -1 ? false : true;
                string secondCellNameRelative = isCompositeRelative ? "cmpFakeCell" : "tkrFakeCell";
                FillRelativeLineWithActualAndEstimateData(secondCellName, secondCellNameRelative, dictOfMainConsensusSeries, dictOfMainSeries);
            }
        }

        /// <summary>
        /// fills line with actual and estimate data for relative chart
        /// </summary>
        /// <param name="cellName"></param>
        /// <param name="consencusDictionary"></param>
        /// <param name="mainDictionary"></param>
        private void FillRelativeLineWithActualAndEstimateData(string cellName, string cellNameRelative, Dictionary< string, Series > consencusDictionary, Dictionary< string, Series > mainDictionary)
        {
            Line lineRelative = null;
            Line consencusLineRelative = null;

            System.Data.DataRow[] reqDateMain = null;
            System.Data.DataRow[] reqValueMain = null;
            System.Data.DataRow[] reqRelativeDateMain = null;
            System.Data.DataRow[] reqRelativeValueMain = null;

            string keyString = keyFirstPart + localContext.currentGroupID;
            string mainString = "Main" + localContext.currentGroupID;
            string consensusString = "MainConsensus" + localContext.currentGroupID;
            string keyStringRelative = keyRelativeFirstPart + localRelativeContext.currentGroupID;
            string mainStringRelative = "Main" + localRelativeContext.currentGroupID;
            string consensusStringRelative = "MainConsensus" + localRelativeContext.currentGroupID;

            // The main line is used only when the stored series is a Line. The consensus series is
            // cast directly and cleared.
            if (mainDictionary.ContainsKey(mainString))
            {
                if (mainDictionary[mainString] is Line)
                {
                    lineRelative = (Line)mainDictionary[mainString];
                    lineRelative.Clear();
                }
            }

            if (consencusDictionary.ContainsKey(consensusString))
            {

                consencusLineRelative = (Line)consencusDictionary[consensusString];
                consencusLineRelative.Clear();
            }

            Line lci = new Line();
            Line lciRelative = new Line();
            Line rLineActualMainSecond = new Line();
            Line rLineActualRelativeSecond = new Line();

            //first line for comparison only actual dates and values
            reqDateMain = dictOfRequestManagers[keyString].GetResponseByKey(mainString, mainString, null, cellName, "D");
            reqValueMain = dictOfRequestManagers[keyString].GetResponseByKey(mainString, mainString, null, cellName, "V");
            reqRelativeDateMain = dictOfRelativeRequestManagers[keyStringRelative].GetResponseByKey(mainStringRelative, mainStringRelative, null, cellNameRelative, "D");
            reqRelativeValueMain = dictOfRelativeRequestManagers[keyStringRelative].GetResponseByKey(mainStringRelative, mainStringRelative, null, cellNameRelative, "V");

            System.Data.DataRow[] tempDataValueForline = null;
            System.Data.DataRow[] tempDataValueForRelative = null;

            // When exactly one side is an index, the non-index side's values are converted through
            // ConvertToIndexValues into a new array of the same length, so both lines are compared
            // on the same basis. When both sides are indices, or neither is, the raw values are
            // used.
            if (localContext.internalState != ContextBase.InternalState.indices && localRelativeContext.internalState == ContextBase.InternalState.indices)
            {
                //initial is not index (XZX / NYSE), the relative is index (NYSE)
                tempDataValueForRelative = reqRelativeValueMain;
                tempDataValueForline = new System.Data.DataRow[reqValueMain.Length];
                //create the index array for the initial ticker price
                CommonFunctions.ConvertToIndexValues(reqDateMain, reqValueMain, tempDataValueForline);
            }
            else
            {
                if (localContext.internalState == ContextBase.InternalState.indices && localRelativeContext.internalState != ContextBase.InternalState.indices)
                {
                    //initial is index (NYSE) , the relative is not (XZX / NYSE)
                    tempDataValueForline = reqValueMain;
                    tempDataValueForRelative = new System.Data.DataRow[reqRelativeValueMain.Length];
                    //create the index array for the serach ticker
                    CommonFunctions.ConvertToIndexValues(reqRelativeDateMain, reqRelativeValueMain, tempDataValueForRelative);
                }
                else
                {
                    tempDataValueForline = reqValueMain;
                    tempDataValueForRelative = reqRelativeValueMain;
                }
            }


            // Only these relative internal states produce a line. For any other state the main
            // line stays cleared.
            if (localRelativeContext.internalState == ContextBase.InternalState.stockTicker ||
                localRelativeContext.internalState == ContextBase.InternalState.tickerETF ||
                localRelativeContext.internalState == ContextBase.InternalState.all ||
                localRelativeContext.internalState == ContextBase.InternalState.tickerMF ||
                localRelativeContext.internalState == ContextBase.InternalState.composites ||
                localRelativeContext.internalState == ContextBase.InternalState.economic ||
                localRelativeContext.internalState == ContextBase.InternalState.indices
                 )
            {
                DataTable tableRelative = null;
                DataTable tableRelativeDiff = null;

                int startCompare = 0;
                int start = 0;
                int startRelCompare = 0;
                int end = 0;

                // Main dates, main values and relative dates must all be non-empty.
                // GetStartPeriods and GetEndPeriods then find the overlap, with startCompare as
                // the starting index into the relative dates and start and end as the inclusive
                // bounds in the main dates.
                if (reqDateMain != null && reqDateMain.Length != 0 &&
                    reqValueMain.Length != 0 && reqRelativeDateMain != null && reqRelativeDateMain.Length != 0)
                {

                    CommonFunctions.GetStartPeriods(reqDateMain, reqRelativeDateMain, ref startCompare, ref start);
                    CommonFunctions.GetEndPeriods(reqDateMain, reqRelativeDateMain, ref startRelCompare, ref end);

                    // Clone copies the column layout of the response table with no rows, so the
                    // result tables have the same "value" and "dateOfValue" string columns.
                    tableRelative = reqDateMain[0].Table.Clone();
                    tableRelativeDiff = reqDateMain[0].Table.Clone();
                }

                // No overlap, or no relative values, ends the method and leaves the main line
                // empty.
                if (tableRelative == null || reqRelativeValueMain.Length == 0)
                {
                    return;
                }

                // Ratio, difference and period modes work from row tables. The percent-difference
                // mode instead subtracts two growth lines point by point.
                if (localContext.displayAs != ContextBase.DisplayAs.relativePescentDifference)
                {
                    FillRelativeTables(reqDateMain, tempDataValueForline, reqRelativeDateMain, tempDataValueForRelative, tableRelative, tableRelativeDiff, startCompare, start, end);
                }
                else
                {
                    Steema.TeeChart.Styles.Line tempLineMain = new Line();
                    Steema.TeeChart.Styles.Line tempLineRelative = new Line();
                    CommonFunctions.DisplayGrowthLine(tempLineMain, reqDateMain, tempDataValueForline, false);
                    CommonFunctions.DisplayGrowthLine(tempLineRelative, reqRelativeDateMain, tempDataValueForRelative, false);
                    Steema.TeeChart.Styles.Line tempLineTotal = new Line();
                    // This walks main points newest to oldest and pairs each with the relative
                    // point whose index NearestPointDoubleFromLeft returns. A result of -1 means
                    // no match, and that main point is dropped. For example, a main growth of 0.12
                    // against a relative growth of 0.05 gives 0.07.
                    for (int k = tempLineMain.XValues.Count - 1; k >= 0; k--)
                    {
                        int tempIndexRight = CommonFunctions.NearestPointDoubleFromLeft(tempLineRelative, tempLineMain.XValues[k]);
                        if (tempIndexRight != -1)
                        {
                            tempLineTotal.Add(tempLineMain.XValues[k], tempLineMain.YValues[k] - tempLineRelative.YValues[tempIndexRight]);
                        }
                    }
                    lineRelative.Clear();
                    // tempLineTotal was filled newest-first, so copying it back in reverse
                    // restores ascending date order in the chart line.
                    for (int k = tempLineTotal.XValues.Count - 1; k >= 0; k--)
                    {
                        lineRelative.Add(tempLineTotal.XValues[k], tempLineTotal.YValues[k]);
                    }
                }
                // In percent-difference mode both tables are still empty clones, so this call only
                // sets the axis format for points that are already drawn.
                DisplayRelativeLineByContextAS(tableRelative, tableRelativeDiff, lineRelative, localContext);
            }
        }

        /// <summary>
        /// displays realtive line by as dislpay style
        /// </summary>
        /// <param name="tableRelative"></param>
        /// <param name="tableRelativeDiff"></param>
        /// <param name="line"></param>
        /// <param name="lineContext"></param>
        private void DisplayRelativeLineByContextAS(DataTable tableRelative, DataTable tableRelativeDiff, Line line, ContextBase lineContext)
        {
            string reportDate = null;
            string reportValue = null;
            double tempValue = 0;
            System.Data.DataRow[] reqValueMain = null;
            System.Data.DataRow[] reqDateMain = null;

            if (tableRelative == null)
            {
                return;
            }

            // Both arrays select the same rows of the same table, so reqDateMain[k] and
            // reqValueMain[k] are one row, and either can supply "dateOfValue" or "value".
            reqDateMain = tableRelative.Select();
            reqValueMain = tableRelative.Select();



            Line tempLine = null;

            switch (lineContext.displayAs)
            {
                case ContextBase.DisplayAs.relativeRatio:

                    // Rows whose value or date fails validation, and values that parse to infinity
                    // or NaN, are skipped rather than plotted.
                    for (int k = 0; k < reqDateMain.Length; k++)
                    {
                        reportDate = (string)reqValueMain[k]["dateOfValue"];
                        reportValue = (string)reqDateMain[k]["value"];
                        if (CommonFunctions.ValidateValue(reportValue) && CommonFunctions.ValidateDate(reportDate))
                        {
                            DateTime localReportDate = Convert.ToDateTime(reportDate);
                            tempValue = Convert.ToDouble(reportValue);
                            if (Double.IsInfinity(tempValue) || Double.IsNaN(tempValue))
                            {
                                // add nothing to the line
                            }
                            else
                            {
                                line.Add(localReportDate, tempValue);
                            }
                        }
                    }
                    // A Y range of 10 or less shows two decimals, so a ratio between 0.8 and 1.3
                    // reads 1.05. Wider ranges show whole numbers with thousands separators.
                    if (line.MaxYValue() - line.MinYValue() <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }
                    break;
                case ContextBase.DisplayAs.relativeDifference:
                    // Difference mode reads the difference table filled by FillRelativeTables
                    // instead of the ratio table.
                    reqDateMain = tableRelativeDiff.Select();
                    reqValueMain = tableRelativeDiff.Select();
                    for (int k = 0; k < reqDateMain.Length; k++)
                    {
                        reportDate = (string)reqValueMain[k]["dateOfValue"];
                        reportValue = (string)reqDateMain[k]["value"];
                        if (CommonFunctions.ValidateValue(reportValue) && CommonFunctions.ValidateDate(reportDate))
                        {
                            DateTime localReportDate = Convert.ToDateTime(reportDate);
                            tempValue = Convert.ToDouble(reportValue);
                            if (Double.IsInfinity(tempValue) || Double.IsNaN(tempValue))
                            {
                                // add nothing to the line
                            }
                            else
                            {
                                line.Add(localReportDate, tempValue);
                            }
                        }
                    }
                    if (line.MaxYValue() - line.MinYValue() <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }
                    break;
                case ContextBase.DisplayAs.relativePescentDifference:
                    // Percent modes use two-decimal percent when the Y range is under 0.1, so a
                    // range of 0.02 to 0.08 shows 5.00%. Wider ranges use whole percents.
                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;
                case ContextBase.DisplayAs.relativePerformance:

                    // The growth line is built from the ratio table, so performance is the growth
                    // of the main-to-relative ratio.
                    CommonFunctions.DisplayGrowthLine(line, reqValueMain, reqDateMain, true);

                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;
                case ContextBase.DisplayAs.relative3MoPrcChange:
                    // The period argument is in months: 3 here and 12 in the one-year cases.
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line, reqValueMain, reqDateMain, true);
                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;
                case ContextBase.DisplayAs.relative3MoDiff:
                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, line, reqValueMain, reqDateMain, true);
                    if (line.MaxYValue() - line.MinYValue() <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }
                    break;
                case ContextBase.DisplayAs.relativeExcess3MoPrc:
                    // The excess mode first builds the 3-month percent change into a scratch line.
                    // For each point, newest first, it subtracts the change at the latest earlier
                    // point dated at or before 3 months back. Points with no such earlier point
                    // are dropped, and points are added newest first.
                    tempLine = new Line();
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, tempLine, reqValueMain, reqDateMain, true);
                    for (int k = tempLine.YValues.Count - 1; k >= 0; k--)
                    {
                        // X values are doubles, so they round-trip through TeeChart's
                        // date-to-string helper and Convert.ToDateTime to get a DateTime for
                        // AddMonths.
                        DateTime localReportDate = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(tempLine.XValues[k]));
                        DateTime localSearchDate = localReportDate.AddMonths(-3);
                        for (int j = k - 1; j >= 0; j--)
                        {
                            DateTime localPreusReportDate = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(tempLine.XValues[j]));
                            if (System.DateTime.Compare(localPreusReportDate, localSearchDate) <= 0)
                            {
                                // For example, a change of 0.10 at a point whose matching earlier
                                // point has 0.04 plots 0.06.
                                line.Add(localReportDate, tempLine.YValues[k] - tempLine.YValues[j]);
                                break;
                            }
                        }
                    }
                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;
                case ContextBase.DisplayAs.relative1YrPrcChange:
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line, reqValueMain, reqDateMain, true);
                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;
                case ContextBase.DisplayAs.relative1YrDiff:
                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, line, reqValueMain, reqDateMain, true);
                    if (line.MaxYValue() - line.MinYValue() <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }
                    break;
                case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                    tempLine = new Line();
                    // This is the same excess calculation over 12 months. Each point is compared
                    // with the latest point dated at least a year earlier.
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, tempLine, reqValueMain, reqDateMain, true);
                    for (int k = tempLine.YValues.Count - 1; k >= 0; k--)
                    {
                        DateTime localReportDate = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(tempLine.XValues[k]));
                        DateTime localSearchDate = localReportDate.AddMonths(-12);
                        for (int j = k - 1; j >= 0; j--)
                        {
                            DateTime localPreusReportDate = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(tempLine.XValues[j]));
                            if (System.DateTime.Compare(localPreusReportDate, localSearchDate) <= 0)
                            {
                                line.Add(localReportDate, tempLine.YValues[k] - tempLine.YValues[j]);
                                break;
                            }
                        }
                    }
                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;
                default:
                    // Any unlisted mode is written back into the context as relativeRatio, so
                    // later calls on this context also take the ratio path.
                    lineContext.displayAs = ContextBase.DisplayAs.relativeRatio;

                    for (int k = 0; k < reqDateMain.Length; k++)
                    {
                        reportDate = (string)reqValueMain[k]["dateOfValue"];
                        reportValue = (string)reqDateMain[k]["value"];
                        if (CommonFunctions.ValidateValue(reportValue) && CommonFunctions.ValidateDate(reportDate))
                        {
                            DateTime localReportDate = Convert.ToDateTime(reportDate);
                            tempValue = Convert.ToDouble(reportValue);
                            if (Double.IsInfinity(tempValue) || Double.IsNaN(tempValue))
                            {
                                // add nothing to the line
                            }
                            else
                            {
                                line.Add(localReportDate, tempValue);
                            }
                        }
                    }
                    if (line.MaxYValue() - line.MinYValue() <= 10)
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
        /// fill relative tables
        /// </summary>
        /// <param name="reqDateMain"></param>
        /// <param name="reqValueMain"></param>
        /// <param name="reqRelativeDateMain"></param>
        /// <param name="reqRelativeValueMain"></param>
        /// <param name="tableRelative"></param>
        /// <param name="tableRelativeDiff"></param>
        /// <param name="startCompare"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        private static void FillRelativeTables(System.Data.DataRow[] reqDateMain, System.Data.DataRow[] reqValueMain,
            System.Data.DataRow[] reqRelativeDateMain, System.Data.DataRow[] reqRelativeValueMain, DataTable tableRelative,
            DataTable tableRelativeDiff, int startCompare, int start, int end)
        {
            // The search index starts at startCompare, and each later lookup starts from the
            // previous match, so the relative dates are scanned forward only. Once a lookup
            // returns -1, no further lookups run and later main rows produce no output.
            int index;

            int tempCompare;

            int Nreq = reqDateMain.Length;
            string mainValue = null;
            string relativeValue = null;

            index = startCompare;
            string tempRdate = null;
            for (int jj = 0; jj < Nreq; jj++)
            {
                // Only main rows in the inclusive start..end window, with a non-null value row,
                // are considered.
                if (jj >= start && jj <= end && reqValueMain[jj] != null)
                {
                    tempRdate = (string)reqDateMain[jj]["value"];

                    if (index == startCompare)
                    {
                        index = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(tempRdate, reqRelativeDateMain, startCompare);
                    }
                    else
                        if (index != -1)
                    {
                        tempCompare = index;
                        index = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(tempRdate, reqRelativeDateMain, tempCompare);
                    }

                    if (index != -1)
                    {
                        // Each matched date gets a row in both tables, pre-set to "N/A".
                        // CalculateRelativeValue then overwrites those rows with the computed
                        // ratio and difference where it can.
                        System.Data.DataRow r = tableRelative.NewRow();
                        r["value"] = "N/A";
                        r["dateOfValue"] = tempRdate;
                        tableRelative.Rows.Add(r);

                        System.Data.DataRow rd = tableRelativeDiff.NewRow();
                        rd["value"] = "N/A";
                        rd["dateOfValue"] = tempRdate;
                        tableRelativeDiff.Rows.Add(rd);

                        // The main value array feeds the variable named relativeValue, and the
                        // relative series value at the matched index feeds mainValue. The pair is
                        // passed to CalculateRelativeValue in that order.
                        relativeValue = ((string)reqValueMain[jj]["value"]);
                        mainValue = (string)reqRelativeValueMain[index]["value"];

                        DorteRo.commonManagement.CommonFunctions.CalculateRelativeValue(mainValue, relativeValue, r, rd);
                    }
                }
            }
        }

        /// <summary>
        /// fills estimate data and connects to the actual data
        /// </summary>
        /// <param name="cellName"></param>
        /// <param name="consencusDictionary"></param>
        /// <param name="mainDictionary"></param>
        private void FillEstimateDataAndConnectToActual(string cellName, Dictionary< string, Series > consencusDictionary, Dictionary< string, Series > mainDictionary)
        {
            System.Data.DataRow[] rd = null;
            System.Data.DataRow[] rv = null;
            string key = keyFirstPart + localContext.currentGroupID;
            string consencusString = "MainConsensus" + localContext.currentGroupID;
            string mainString = "Main" + localContext.currentGroupID;

            System.Text.StringBuilder requestInOneString = new StringBuilder();
            int nRequestWithManyValues = 0;
            int nRequestWithOneValue = 0;

            // Nothing happens unless a consensus series exists for the current group.
            if (consencusDictionary.ContainsKey(consencusString))
            {
                // For accumulated mixed requests, each consensus value is replaced by the helper
                // "Coefficient" divided by that value, written back as a two-decimal string. For
                // example, a coefficient of 20 and a value of 2.5 give "8.00". Values within 0.001
                // of zero, and invalid values, are left unchanged.
                if (dictOfRequestManagers[key].itAccomulatedMixRequests)
                {
                    System.Data.DataRow[] rvA = dictOfRequestManagers[key].GetResponseByKey(consencusString, consencusString, null, cellName, "V");
                    if (rvA.Length > 0)
                    {
                        string keyForCoefficient = "Coefficient";
                        System.Data.DataRow[] requestResultACB = dictOfRequestManagers[key].GetResponseByKey("HelpersValues", keyForCoefficient, null, "tkrFakeCell", "V");
                        if (requestResultACB.Length > 0 && DorteRo.commonManagement.CommonFunctions.ValidateValue((string)requestResultACB[0]["value"]))
                        {
                            double relace = Convert.ToDouble((string)requestResultACB[0]["value"]);
                            for (int j = 0; j < rvA.Length; j++)
                            {
                                string currentValueRelace = (string)rvA[j]["value"];
                                if (DorteRo.commonManagement.CommonFunctions.ValidateValue(currentValueRelace))
                                {
                                    double valueForRelace = Convert.ToDouble(currentValueRelace);
                                    if (Math.Abs(valueForRelace) > 0.001)
                                    {
                                        rvA[j]["value"] = (relace / valueForRelace).ToString("#0.00");
                                    }
                                }
                            }
                        }
                    }
                }


                // The compound calls merge the main and consensus responses into one date array
                // and one value array, returned through rd and rv. The shared string builder and
                // counters are passed by ref to both calls.
                dictOfRequestManagers[key].GetCompaundDateArrayForInteractiveChart(mainString, mainString, consencusString, consencusString, cellName, "D", ref requestInOneString, null, ref nRequestWithOneValue, ref nRequestWithManyValues, ref rd);
                dictOfRequestManagers[key].GetCompaundValueArrayForInteractiveChart(mainString, mainString, consencusString, consencusString, cellName, "V", ref requestInOneString, null, ref nRequestWithOneValue, ref nRequestWithManyValues, ref rv);

                Steema.TeeChart.Styles.Line consencusLine = (Line)consencusDictionary[consencusString];
                consencusLine.Clear();

                // Estimates are drawn only when both arrays have data, no custom end date is set
                // and ShowEstimates is on. Otherwise the consensus line stays empty after the
                // Clear above.
                if (rd.Length != 0 && rv.Length != 0 && !customEndDate && ShowEstimates)
                {
                    DisplayLineByContextAS(rd, rv, consencusLine);

                    // Only when keyFirstPart is exactly "EPS10" are all consensus Y values
                    // multiplied by 10.
                    if (keyFirstPart == "EPS10")
                    {
                        for (int i = 0; i < consencusLine.YValues.Count; i++)
                        {
                            consencusLine.YValues[i] = consencusLine.YValues[i] * 10;
                        }
                    }

                    string mainName = "Main" + localContext.currentGroupID;
                    Line actualLine = (Line)mainDictionary[mainName];
                    int iValue = 0;
                    int jValue = 0;

                    // This joins the estimates to the actuals. Every consensus point at or before
                    // the last actual X is removed, iterating backward so that RemoveAt does not
                    // shift indices not yet visited. The last actual point is then appended. For
                    // example, with a last actual X of 100 and consensus Xs of 90, 100 and 110,
                    // the points at 90 and 100 go and (100, actual Y) is added. An empty actual
                    // line leaves the consensus points untouched.
                    if (actualLine.YValues.Count > 0 )
                    {
                        iValue = actualLine.YValues.Count - 1;
                        for (jValue = (consencusLine.XValues.Count - 1); jValue >= 0; jValue--)
                        {
                            if (actualLine.XValues[iValue] >= consencusLine.XValues[jValue])
                            {
                                consencusLine.XValues.RemoveAt(jValue);
                                consencusLine.YValues.RemoveAt(jValue);
                            }
                        }
                        consencusLine.Add(actualLine.XValues[iValue], actualLine.YValues[iValue]);
                    }
                }
            }
        }
    }
}
