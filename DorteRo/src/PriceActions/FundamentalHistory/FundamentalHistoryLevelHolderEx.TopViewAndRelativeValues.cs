/*
 * Builds the top chart's titles and series and the bottom spreadsheet for a
 * company-versus-benchmark history view. correctTopView refreshes one side at a time,
 * "tkrFakeCell" for the company or "cmpFakeCell" for the benchmark, from responses cached in
 * requestManager. It first draws actual values, then consensus estimates joined to the last actual
 * point, and finally a relative estimate line. The fiscal-year bounds baseDateFiscalYear and
 * endDateFiscalYearEnd are set by correctTopView and read by the fill methods and by
 * correctBottomView. CalculateRelativeValues or CalculateRelativeValuesIndex builds tblRelative,
 * which correctBottomView copies into the grid; ClearSpread blanks the grid when there is nothing
 * to show.
 */
using System;
using System.Data;
using System.Drawing;

using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;

using FarPoint.Win.Spread;

using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

using System.Windows.Forms;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
    {
        #region Init titles

        private void InitTitles()
        {
            //Title 1
            string companyTitleName = CommonFunctions.GetTickerName(context.ticker);
            if (!companyTitleName.Contains(context.ticker)) //not should be
            {
                companyTitleName = String.Format("{0} ({1})",
                    CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }

            // Built the same way as the company title, but only used by the default case below.
            string CompareTitleName = CommonFunctions.GetTickerName(context.compareTicker);
            if (!CompareTitleName.Contains(context.compareTicker)) //not should be
            {
                CompareTitleName = String.Format("{0} ({1})",
                    CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);
            }

            // Chooses the benchmark label. Every case except "NONE" sets both the header and
            // line2.Title. "NONE" sets only the header, so line2 keeps whatever title it already
            // had.
            switch (context.compareCode)
            {
                case "XIND":
                    {
                        topChart.Header.Lines[1] = companyTitleName + "   vs.  " +
                                                        CommonFunctions.GetXIndustryName((BaseHolderControl)this);
                        line2.Title = CommonFunctions.GetXIndustryName((BaseHolderControl)this);
                        break;
                    }
                case "MIND":
                    {
                        topChart.Header.Lines[1] = companyTitleName + "   vs.  " +
                                                        CommonFunctions.GetMIndustryName((BaseHolderControl)this);
                        line2.Title = CommonFunctions.GetMIndustryName((BaseHolderControl)this);
                        break;
                    }
                case "SECT":
                    {
                        topChart.Header.Lines[1] = companyTitleName + "   vs.  " +
                                                        CommonFunctions.GetXSectorName((BaseHolderControl)this);
                        line2.Title = CommonFunctions.GetXSectorName((BaseHolderControl)this);
                        break;
                    }
                case "GSECT":
                    {
                        topChart.Header.Lines[1] = companyTitleName + "   vs.  " +
                                                        CommonFunctions.GetGSectorName((BaseHolderControl)this);
                        line2.Title = CommonFunctions.GetGSectorName((BaseHolderControl)this);
                        break;
                    }
                case "SP500":
                    {
                        topChart.Header.Lines[1] = companyTitleName + "   vs.  " + "S&P 500";
                        line2.Title = "S&P 500 ETF Eq (SP5E)";
                        break;
                    }
                case "SP500MW":
                    {
                        topChart.Header.Lines[1] = companyTitleName + "   vs.  " + "S&P 500";
                        line2.Title = "S&P 500 ETF Mkt (SP5M)";
                        break;
                    }
                case "PeerGroup":
                    {
                        topChart.Header.Lines[1] = companyTitleName + "   vs.  " + "Peer Group";
                        line2.Title = "Peer Group";
                        break;
                    }

                case "NONE":
                    {
                        topChart.Header.Lines[1] = companyTitleName;
                        break;
                    }
                // Any code not listed above is treated as a composite or ticker benchmark. The
                // full composite name is used when it is non-empty; otherwise the "Name (TICKER)"
                // form is used. This is the only case that titles line9.
                default:
                    {
                        string companiTitle_1 = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                        string compareTitle_1 = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);

                        string perentTitle_1 = companiTitle_1.Length == 0 ? companyTitleName : companiTitle_1;
                        string perentTitle_2 = compareTitle_1.Length == 0 ? CompareTitleName : compareTitle_1;

                        topChart.Header.Lines[1] = perentTitle_1 + "   vs.  " + perentTitle_2;
                        line2.Title = CompareTitleName;
                        line9.Title = CompareTitleName;
                        break;
                    }

            }
            // Runs before line2.Title gets its " % Growth" suffix, so the relative title reads,
            // for example, "Foo (FOO) relative to S&P 500" without the suffix. Moving the suffix
            // step above this line would change both the line3 and candle3 titles.
            line3.Title = companyTitleName + " relative to " + line2.Title;

            line1.Title = companyTitleName;
            candle3.Title = line3.Title;
            line2.Title = line2.Title + " % Growth";
            candle1.Title = companyTitleName;
            line6.Title = companyTitleName + " % Growth";
            // The company estimate-growth series (line7) is given an empty title.
            line7.Title = "";

            //Width of series names 
            SetLegendsWidth();

        }
        #endregion

        #region Correct Top View

        /// <summary>
        /// Refreshes the top chart for one side, named by cellName. It recomputes the fiscal
        /// bounds, clears that side's series, refills the actual data and, when consensus is
        /// active, the estimates. The benchmark pass reads line7 and line3 through
        /// ClearCompareEstimateAndCalculateRelative, so its relative estimate line depends on what
        /// the company pass left in those series.
        /// </summary>
        private void correctTopView(string cellName)
        {
            //Title 1
            string companyTitleName = CommonFunctions.GetTickerName(context.ticker);
            if (!companyTitleName.Contains(context.ticker)) //not should be
            {
                companyTitleName = String.Format("{0} ({1})",
                    CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }

            //Fiscal Year
            string val = CommonFunctions.GetFiscalMonthEnd((BaseHolderControl)this);
            // If the fiscal month-end value fails validation, December (12) is used.
            if (CommonFunctions.ValidateValue(val))
            {
                lastFiscalMonth = Convert.ToInt32(val.Trim());
            }
            else
            {
                lastFiscalMonth = 12;
            }
            // The lower bound is the fiscal-year end of the year before baseDate, so the growth
            // lines start one fiscal year before baseDate.
            baseDateFiscalYear = CommonFunctions.GetEndOfFiscalYear(baseDate.AddYears(-1), lastFiscalMonth);
            endDateFiscalYearEnd = CommonFunctions.GetEndOfFiscalYear(endDate, lastFiscalMonth);

            // Clears the side's line series before refilling, so repeated calls do not add points
            // on top of old ones. Any other cellName clears nothing here.
            switch (cellName)
            {
                case "tkrFakeCell":
                    {
                        line1.Clear();
                        line6.Clear();
                        line7.Clear();
                        line4.Clear();
                        break;
                    }
                case "cmpFakeCell":
                    {
                        line2.Clear();
                        line9.Clear();
                        line10.Clear();
                        line5.Clear();

                        // With no benchmark, every benchmark-derived series is switched off. The
                        // method then returns before any data is fetched, which leaves the
                        // benchmark series empty.
                        if ("NONE".Equals(context.compareCode))
                        {
                            line2.Active = false;
                            line3.Active = false;
                            line8.Active = false;
                            line5.Active = false;
                            line9.Active = false;
                            line10.Active = false;
                            topChart.Header.Lines[1] = companyTitleName; //Message
                            return;
                        }
                        else
                        {
                            // Only line2 is switched back on. The other series turned off in the
                            // "NONE" branch keep their Active state here.
                            line2.Active = true;
                        }
                        break;
                    }
            }

            FillActualData(cellName);
            bool isConsensusActivated = ActivateConsensus();
            // Estimates are drawn only when consensus is active and the user has not set a custom
            // end date. The trimming and relative step applies to the benchmark pass only.
            if (isConsensusActivated && (customEndDate == false))
            {
                FillEstimateDataAndConnectToActual(cellName);
                if (cellName == "cmpFakeCell")
                {
                    ClearCompareEstimateAndCalculateRelative();
                }
            }

        }
        /// <summary>
        /// Reads the cached date rows ("D") and value rows ("V") for cellName. If either array is
        /// empty, nothing is drawn, and series that correctTopView cleared stay empty. The candle
        /// and point series are cleared only here, and only when data exists.
        /// </summary>
        private void FillActualData(string cellName)
        {

            DataRow[] rowDate = null;
            DataRow[] rowValue = null;

            rowDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
            rowValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");

            if (rowDate.Length > 0 && rowValue.Length > 0)
            {
                if ("tkrFakeCell".Equals(cellName))
                {
                    candle1.Clear();
                    candle2.Clear();
                    points1.Clear();
                    // Keeps the company's raw rows in fields for use elsewhere. line1 gets raw
                    // values; line6 gets growth limited to the fiscal bounds.
                    reqValueMain = rowValue;
                    reqDateMain = rowDate;
                    FillBar(rowDate, rowValue, candle1, candle2, points1, baseDate, endDate);
                    CommonFunctions.DisplayCompanyData(line1, rowDate, rowValue, false);
                    CommonFunctions.DisplayGrowthLineByPeriod
                    (line6, rowDate, rowValue, false, baseDateFiscalYear, endDateFiscalYearEnd);
                }
                else if ("cmpFakeCell".Equals(cellName))
                {
                    // The benchmark mirrors the company: line2 gets growth and line9 gets raw
                    // values.
                    reqValueCompare = rowValue;
                    reqDateCompare = rowDate;
                    CommonFunctions.DisplayGrowthLineByPeriod
                    (line2, rowDate, rowValue, false, baseDateFiscalYear, endDateFiscalYearEnd);
                    CommonFunctions.DisplayCompanyData(line9, rowDate, rowValue, false);
                }
            }
        }
        /// <summary>
        /// Draws consensus estimates for one side, then joins each estimate series to its actual
        /// series. The join makes the estimate line begin at the last actual point.
        /// </summary>
        private void FillEstimateDataAndConnectToActual(string cellName)
        {
            int i = 0;
            string dateValue = null;
            string dataValue = null;

            // Estimate data
            DataRow[] rowDate = null;
            DataRow[] rowValue = null;

            rowDate = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "D");
            // Date and value rows are paired by position: row i of rowDate goes with row i of
            // rowValue.
            rowValue = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "V");

            if (rowDate.Length > 0 && rowValue.Length > 0)
            {
                switch (cellName)
                {
                    case "tkrFakeCell":
                        {
                            for (; i < rowDate.Length; i++)
                            {
                                dateValue = (string)rowDate[i]["value"];
                                dataValue = (string)rowValue[i]["value"];

                                // Rows whose date or value fails validation are skipped one by
                                // one, so line4 can have fewer points than rowDate.
                                if (CommonFunctions.ValidateDate(dateValue)
                                    && CommonFunctions.ValidateValue(dataValue)
                                    )
                                {
                                    line4.Add(Convert.ToDateTime(dateValue), Convert.ToDouble(dataValue));
                                }
                            }
                            CommonFunctions.DisplayGrowthLineByPeriod(line7, rowDate, rowValue, false,
                                                                            baseDateFiscalYear, endDateFiscalYearEnd);
                            break;
                        }
                    case "cmpFakeCell":
                        {
                            // Benchmark estimate growth uses the fiscal-year bounds, matching the
                            // benchmark's actual growth line and the company's growth lines.
                            CommonFunctions.DisplayGrowthLineByPeriod(line5, rowDate, rowValue, false,
                                                                            baseDateFiscalYear, endDateFiscalYearEnd);
                            CommonFunctions.DisplayCompanyData(line10, rowDate, rowValue, false);
                            break;
                        }
                }

                //first values
                int indeximainit = 0;
                int indexfinal = 0;

                if ("tkrFakeCell".Equals(cellName))
                {
                    // Raw company series: line4 estimates are joined to line1 actuals.
                    if (line1.YValues.Count > 0)
                    {
                        indeximainit = line1.YValues.Count - 1;
                        indexfinal = line4.XValues.Count - 1;
                        for (; indexfinal >= 0; indexfinal--)
                        {
                            if (line1.XValues[indeximainit] >= line4.XValues[indexfinal])
                            {
                                line4.XValues.RemoveAt(indexfinal);
                                line4.YValues.RemoveAt(indexfinal);
                            }
                        }
                        line4.Add(line1.XValues[indeximainit], line1.YValues[indeximainit]);
                    }
                    // Growth company series: line7 estimate growth is joined to line6 actual
                    // growth.
                    if (line6.YValues.Count > 0)
                    {
                        indeximainit = line6.YValues.Count - 1;
                        indexfinal = line7.XValues.Count - 1;
                        for (; indexfinal >= 0; indexfinal--)
                        {
                            if (line6.XValues[indeximainit] >= line7.XValues[indexfinal])
                            {
                                line7.XValues.RemoveAt(indexfinal);
                                line7.YValues.RemoveAt(indexfinal);
                            }
                        }
                        line7.Add(line6.XValues[indeximainit], line6.YValues[indeximainit]);
                    }
                }
                else if ("cmpFakeCell".Equals(cellName))
                {
                    // Benchmark growth: line5 estimate growth is joined to line2 actual growth.
                    if (line2.YValues.Count > 0)
                    {
                        indeximainit = line2.YValues.Count - 1;
                        indexfinal = line5.XValues.Count - 1;
                        for (; indexfinal >= 0; indexfinal--)
                        {
                            if (line2.XValues[indeximainit] >= line5.XValues[indexfinal])
                            {
                                line5.XValues.RemoveAt(indexfinal);
                                line5.YValues.RemoveAt(indexfinal);
                            }
                        }
                        line5.Add(line2.XValues[indeximainit], line2.YValues[indeximainit]);
                    }
                    // Raw benchmark series: line10 estimates are joined to line9 actuals.
                    if (line9.YValues.Count > 0)
                    {
                        indeximainit = line9.YValues.Count - 1;
                        indexfinal = line10.XValues.Count - 1;
                        for (; indexfinal >= 0; indexfinal--)
                        {
                            if (line9.XValues[indeximainit] >= line10.XValues[indexfinal])
                            {
                                line10.XValues.RemoveAt(indexfinal);
                                line10.YValues.RemoveAt(indexfinal);
                            }
                        }
                        line10.Add(line9.XValues[indeximainit], line9.YValues[indeximainit]);
                    }
                }
            }
        }
        /// <summary>
        /// Trims the benchmark estimate growth (line5) to the company estimate growth's date range,
        /// then draws line8 as company growth divided by benchmark growth. If the company has no
        /// estimate growth points, line5 is emptied, and the relative step below then draws
        /// nothing.
        /// </summary>
        private void ClearCompareEstimateAndCalculateRelative()
        {
            int index = 0;
            if (line7.XValues.Count > 0)
            {
                int lastIndex = line7.XValues.Count - 1;
                DateTime dte = Steema.TeeChart.Utils.DateTime(line7.XValues[lastIndex]);

                //Loop from the end in order to delete a new value
                index = line5.XValues.Count - 1;
                for (; index >= 0; index--)
                {
                    DateTime dte2 = Steema.TeeChart.Utils.DateTime(line5.XValues[index]);
                    // Only benchmark points later than the company's last estimate date are
                    // considered. Those more than 20 days later are removed. With a last company
                    // date of Dec 31, a Jan 15 point (15 days later) stays and a Feb 10 point (41
                    // days later) is removed.
                    if (DateTime.Compare(dte, dte2) < 0)
                    {
                        if ((dte2 - dte).TotalDays > 20)
                        {
                            line5.XValues.RemoveAt(index);
                            line5.YValues.RemoveAt(index);
                        }
                    }
                }
            }
            else
            {
                line5.Clear();
            }

            // Needs at least two points in each series. The loop stops at index 1, so the first
            // company estimate point, which is the joined actual point, is never divided.
            if (line7.XValues.Count > 1 && line5.XValues.Count > 1)
            {
                index = line7.XValues.Count - 1;
                for (; index >= 1; index--)
                {
                    double dte = line7.XValues[index];
                    // Each company date is looked up in line5 starting from index 0. Dates with no
                    // match (-1) or a zero benchmark growth are skipped. For example, growths of
                    // 0.12 and 0.08 give a point of 1.5.
                    int indexInCompare = CommonFunctions.GetIndexForCalculateRelative(dte, line5.XValues, 0);
                    if (indexInCompare != -1 && line5.YValues[indexInCompare] != 0)
                    {
                        line8.Add(dte, line7.YValues[index] / line5.YValues[indexInCompare]);
                    }
                }
                // Appends the last point of the actual relative line (line3) so that the estimate
                // relative line connects to it.
                if (line8.XValues.Count > 0 && line3.XValues.Count > 0)
                {
                    line8.Add(line3.XValues[line3.XValues.Count - 1], line3.YValues[line3.YValues.Count - 1]);
                }
            }
        }
        #endregion

        #region Correct Base View

        /// <summary>
        /// Fills the bottom grid according to holderBottomState. In every branch, an empty source
        /// leads to ClearSpread, so the grid is never left with stale values.
        /// </summary>
        private void correctBottomView()
        {
            DataRow[] rowDate = null;
            DataRow[] rowValue = null;
            switch (holderBottomState)
            {
                case HolderBottomState.hsAbsolute:
                    {
                        rowDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
                        rowValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");

                        if (rowDate.Length > 0 && rowValue.Length > 0)
                        {
                            // Relative top view with default growth: company rows are converted to
                            // growth per quarter period within the fiscal bounds. The array
                            // allocated on the next line is replaced by the out argument.
                            if ((relativeTopButtonState == RelativeTopButtonState.hrvRelative)
                                && (absoluteGrowthButtonState == ViewButtonState.hv_default))
                            {
                                DataRow[] rowValueChanged = new DataRow[rowValue.Length];
                                DataRow[] rowDateChanged = null;

                                CommonFunctions.ConvertToGrowthValuesByQuoterPeriod(rowDate, rowValue, out rowDateChanged,
                                    out rowValueChanged, baseDateFiscalYear, endDateFiscalYearEnd);

                                FillSpread(rowDateChanged, rowValueChanged, 0, rowDateChanged.Length - 1);
                            }
                            else if (relativeTopButtonState == RelativeTopButtonState.hr_default
                                && (absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute
                                    || absoluteGrowthButtonState == ViewButtonState.hv_default))
                            {
                                // With the default top view and absolute or default growth, the
                                // grid shows the relative table. It passes null for the dates;
                                // each relative row carries its own dateOfValue column.
                                if (tblRelative != null && tblRelative.Rows.Count > 0)
                                {
                                    rowValue = tblRelative.Select();
                                    FillSpread(null, rowValue, 0, rowValue.Length - 1);
                                }
                                else
                                {
                                    ClearSpread();
                                }
                            }
                            else
                            {
                                DataRow[] rowValueChanged = new DataRow[rowValue.Length];
                                DataRow[] rowDateChanged = null;

                                // In all other state combinations, the company rows are converted
                                // to quarters within the fiscal bounds.
                                CommonFunctions.ConvertToQuoters(rowDate, rowValue, out rowValueChanged,
                                    out rowDateChanged, baseDateFiscalYear, endDateFiscalYearEnd);
                                FillSpread(rowValueChanged, rowDateChanged,
                                    0, rowValueChanged.Length - 1);

                            }
                        }
                        else
                        {
                            ClearSpread();
                        }
                        break;
                    }
                // The relative bottom state shows tblRelative and does not read the company rows.
                case HolderBottomState.hsRelative:
                    {
                        if (tblRelative != null && tblRelative.Rows.Count > 0)
                        {
                            rowValue = tblRelative.Select();
                            FillSpread(null, rowValue, 0, rowValue.Length - 1);
                        }
                        else
                        {
                            ClearSpread();
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Builds tblRelative as one row per company date that can be matched to a benchmark date,
        /// using the raw cached values. These four locals hide the same-named fields set by
        /// FillActualData, so those fields are neither read nor changed here.
        /// </summary>
        private void CalculateRelativeValues()
        {
            DataRow[] reqDateMain = null;
            DataRow[] reqValueMain = null;
            DataRow[] reqDateCompare = null;
            DataRow[] reqValueCompare = null;

            reqDateMain = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
            reqValueMain = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
            reqDateCompare = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
            reqValueCompare = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");

            int cmpStartIndex = 0;
            int tickerStartIndex = 0;

            int cmpEndIndex = 0;
            int tickerEndIndex = 0;

            // Reset first, so that missing data leaves tblRelative null. The method then returns
            // early, and correctBottomView clears the grid instead of showing old results.
            tblRelative = null;

            if (reqDateMain != null && reqDateMain.Length > 0 && reqValueMain.Length > 0 &&
                reqDateCompare != null && reqDateCompare.Length > 0 && reqValueCompare.Length > 0)
            {
                // The helpers narrow both series to their overlapping start and end indexes.
                // Company rows outside tickerStartIndex through tickerEndIndex are skipped in the
                // loop.
                CommonFunctions.GetStartPeriods(reqDateMain, reqDateCompare, ref cmpStartIndex, ref tickerStartIndex);
                CommonFunctions.GetEndPeriods(reqDateMain, reqDateCompare, ref cmpEndIndex, ref tickerEndIndex);

                if (reqDateMain.Length > 0)
                {
                    // Clone copies the column schema without rows. The new rows need the "value"
                    // and "dateOfValue" columns used below.
                    tblRelative = reqDateMain[0].Table.Clone();
                }
            }

            if (tblRelative == null)
            {
                return;
            }

            int numberOfEstimateRows = reqDateMain.Length;
            string cmpCurrVal = null;
            string tickerCurrVal = null;
            // The matching index starts at cmpStartIndex. Each later search begins from the last
            // match, so the scan through the benchmark rows only moves forward. Once a search
            // returns -1, every later row is skipped.
            int indexInCompare = cmpStartIndex;
            for (int i = 0; i < numberOfEstimateRows; i++)
            {
                if (i >= tickerStartIndex && i <= tickerEndIndex && reqValueMain[i] != null)
                {
                    string tickerCurrDate = (string)reqDateMain[i]["value"];
                    if (indexInCompare == cmpStartIndex)
                    {
                        indexInCompare = CommonFunctions.GetIndexForCalculateRelativeFast(tickerCurrDate, reqDateCompare, cmpStartIndex);
                    }
                    else if (indexInCompare != -1)
                    {
                        indexInCompare = CommonFunctions.GetIndexForCalculateRelativeFast(tickerCurrDate, reqDateCompare, indexInCompare);
                    }
                    if (indexInCompare != -1)
                    {
                        // The row is added with "N/A" and then handed to CalculateRelativeValue,
                        // which is given the row to write its result into.
                        DataRow tmpDr = tblRelative.NewRow();
                        tmpDr["value"] = "N/A";
                        tmpDr["dateOfValue"] = tickerCurrDate;
                        tblRelative.Rows.Add(tmpDr);

                        tickerCurrVal = (string)reqValueMain[i]["value"];
                        cmpCurrVal = (string)reqValueCompare[indexInCompare]["value"];
                        CommonFunctions.CalculateRelativeValue(cmpCurrVal, tickerCurrVal, tmpDr, null);
                    }
                }
            }
        }
        /// <summary>
        /// Same matching scheme as CalculateRelativeValues, but both series are first turned into
        /// growth from an index base. The end periods come from baseDate. Each phase is timed as a
        /// step under StatisticsManager.currentAction.
        /// </summary>
        private void CalculateRelativeValuesIndex()
        {
            DataRow[] reqDateMain = null;
            DataRow[] reqValueMain = null;
            DataRow[] reqDateCompare = null;
            DataRow[] reqValueCompare = null;
            String keyBenchMark;

            // The benchmark key is the same as keyFirstPart, so the company and benchmark rows
            // come from the same key pair.
            keyBenchMark = keyFirstPart;
            reqDateMain = requestManager.GetResponseByKey(keyFirstPart, keyBenchMark, null, "tkrFakeCell", "D");
            reqValueMain = requestManager.GetResponseByKey(keyFirstPart, keyBenchMark, null, "tkrFakeCell", "V");
            reqDateCompare = requestManager.GetResponseByKey(keyFirstPart, keyBenchMark, null, "cmpFakeCell", "D");
            reqValueCompare = requestManager.GetResponseByKey(keyFirstPart, keyBenchMark, null, "cmpFakeCell", "V");

            DataRow[] rowValueChangedMain = null;
            DataRow[] rowValueChangedCompare = null;

            int cmpStartIndex = 0;
            int tickerStartIndex = 0;

            int cmpEndIndex = 0;
            int tickerEndIndex = 0;

            tblRelative = null;

            StepPerformance step = null;
            // This step is finished even when data is missing, before the early return below.
            step = StatisticsManager.currentAction.AddStep("Prepare Growth Lines");
            if (reqDateMain != null && reqDateMain.Length > 0 && reqValueMain.Length > 0 &&
                reqDateCompare != null && reqDateCompare.Length > 0)
            {
                CommonFunctions.GetStartPeriods(reqDateMain, reqDateCompare, ref cmpStartIndex, ref tickerStartIndex);
                CommonFunctions.GetEndPeriodsByBaseDate(reqDateMain, reqDateCompare, ref cmpEndIndex, ref tickerEndIndex,
                                                        baseDate);

                tblRelative = reqDateMain[0].Table.Clone();
                rowValueChangedMain = new DataRow[reqValueMain.Length];
                // Growth arrays are sized like the raw value arrays and filled from each series'
                // end index. Entries the helper leaves null are skipped in the loop.
                CommonFunctions.ConvertToGrowthValuesFromIndex(reqDateMain, reqValueMain, rowValueChangedMain, tickerEndIndex);
                rowValueChangedCompare = new DataRow[reqValueCompare.Length];
                CommonFunctions.ConvertToGrowthValuesFromIndex(reqDateCompare, reqValueCompare, rowValueChangedCompare, cmpEndIndex);
            }
            step.FinishStep();
            if (tblRelative == null)
            {
                return;
            }

            step = StatisticsManager.currentAction.AddStep("Calculate Relative Line");
            int numberOfEstimateRows = reqDateMain.Length;
            string tickerCurrVal = null;
            string cmpCurrVal = null;

            int indexInCompare = cmpStartIndex;
            for (int i = 0; i < numberOfEstimateRows; i++)
            {
                if (i >= tickerStartIndex && i <= tickerEndIndex && rowValueChangedMain[i] != null)
                {
                    string tickerCurrDate = (string)reqDateMain[i]["value"];
                    if (indexInCompare == cmpStartIndex)
                    {
                        indexInCompare = CommonFunctions.GetIndexForCalculateRelativeFast(tickerCurrDate, reqDateCompare, cmpStartIndex);
                    }
                    else if (indexInCompare != -1)
                    {
                        indexInCompare = CommonFunctions.GetIndexForCalculateRelativeFast(tickerCurrDate, reqDateCompare, indexInCompare);
                    }
                    if (indexInCompare != -1)
                    {
                        DataRow tmpDr = tblRelative.NewRow();
                        tmpDr["value"] = "N/A";
                        tmpDr["dateOfValue"] = tickerCurrDate;
                        tblRelative.Rows.Add(tmpDr);

                        tickerCurrVal = (string)rowValueChangedMain[i]["value"];
                        cmpCurrVal = (string)rowValueChangedCompare[indexInCompare]["value"];

                        // If either growth value fails validation, the row stays "N/A".
                        if (CommonFunctions.ValidateValue(tickerCurrVal) &&
                            CommonFunctions.ValidateValue(cmpCurrVal))
                        {
                            //(1 + main) / (1 + compare)
                            double mainv = Convert.ToDouble(tickerCurrVal);
                            double comparev = Convert.ToDouble(cmpCurrVal);
                            double relative = 0;
                            // A benchmark growth of exactly -1 (a 100% fall) would make the
                            // denominator zero, so that row is left as "N/A".
                            if ((comparev * 100 + 100) == 0)
                            {
                                tmpDr["value"] = "N/A";
                            }
                            else
                            {
                                // Growth is stored as a fraction. For example, main 0.10 and
                                // compare 0.05 give 110 / 105 ≈ 1.0476, which is then passed
                                // through CorrectRelativeResult.
                                relative = (mainv * 100 + 100) / (comparev * 100 + 100);
                                tmpDr["value"] = CommonFunctions.CorrectRelativeResult(relative).ToString();
                            }

                        }
                        else
                        {
                            tmpDr["value"] = "N/A";
                        }
                    }
                }
            }
            step.FinishStep();
        }


        #endregion

        /// <summary>
        /// Blanks the grid while keeping its layout. Columns 0 and 1 are left untouched. The column
        /// count comes from the CountColumnByHist setting, and layout is suspended while cells are
        /// rewritten.
        /// </summary>
        void ClearSpread()
        {
            fpSpread1.SuspendLayout();

            Color backColor = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            // Report copies of this control use the report palette instead of the screen palette.
            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            string val = string.Empty;
            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

            int visibleColumns = Properties.Settings.Default.CountColumnByHist;
            fpSpread1.Sheets[0].ColumnCount = visibleColumns;

            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (int j = 2; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    fpSpread1.Sheets[0].Columns[j].Width = 60;
                    // Row 0 is the date header: underlined Arial 8.25 in the label colour. All
                    // other rows use the body colour.
                    if (i == 0)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].Font = new Font("Arial", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
                    }
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = backColor;
                    fpSpread1.Sheets[0].Cells[i, j].Value = val;
                    // Body cells get a general cell type if they have none, plus a "#.00" format,
                    // so later numeric values show two decimals.
                    if (i > 0)
                    {
                        if (fpSpread1.Sheets[0].Cells[i, j].CellType == null)
                        {
                            fpSpread1.Sheets[0].Cells[i, j].CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
                        }
                        (fpSpread1.Sheets[0].Cells[i, j].CellType as FarPoint.Win.Spread.CellType.GeneralCellType).FormatString = "#.00";
                    }
                }
            }
            fpSpread1.ResumeLayout(true);
        }
    }
}
