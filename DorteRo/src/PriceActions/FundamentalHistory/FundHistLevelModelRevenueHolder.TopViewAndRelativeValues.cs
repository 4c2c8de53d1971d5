/*
 * Fills the top chart series and the bottom spread of a fundamental-history view that compares a
 * ticker with a chosen benchmark. InitTitles names the series from the context's ticker and
 * compareCode. correctTopView reloads one side, either "tkrFakeCell" for the ticker or
 * "cmpFakeCell" for the benchmark, from requestManager responses and may join consensus estimates
 * onto the last actual point. CalculateRelativeValuesIndex and CalculateRelativeValues rebuild
 * tblRelative, a table of per-date ratios that correctBottomView shows in the spread, and
 * ClearSpread blanks and restyles that spread. The fiscal-year bounds that correctTopView sets are
 * read by the fill methods and by correctBottomView.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System;
using System.Data;
using System.Drawing;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundHistLevelModelRevenueHolder : BaseHolderControl
    {
        /// <summary>
        /// Sets the legend titles and the second header line. The benchmark's plain name is first
        /// written to line2.Title, and the other series titles are then derived from it.
        /// </summary>
        private void InitTitles()
        {
            string tickerName;
            tickerName = CommonFunctions.GetTickerName(context.ticker);
            // A looked-up name that already contains the symbol is kept as is. Otherwise the
            // symbol is appended in brackets: a name "Alpha Co" for ticker "ALP" becomes "Alpha Co
            // (ALP)".
            if (!(tickerName.Contains(context.ticker)))
            {
                tickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }

            string compareTickerName;
            // compareTickerName is only used by the default branch below, where compareCode names
            // no known benchmark kind.
            compareTickerName = CommonFunctions.GetTickerName(context.compareTicker);
            if (!(compareTickerName.Contains(context.compareTicker)))
            {
                compareTickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);
            }

            candle1.Title = tickerName;
            // Each known compareCode picks the header text and the benchmark name. "NONE" sets
            // only the header and leaves line2.Title as it was.
            switch (context.compareCode)
            {
                case "XIND" :
                    topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetXIndustryName(this);
                    line2.Title = CommonFunctions.GetXIndustryName(this);
                    break;
                case "MIND" :
                    topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetMIndustryName(this);
                    line2.Title = CommonFunctions.GetMIndustryName(this);
                    break;
                case "SECT" :
                    topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetXSectorName(this);
                    line2.Title = CommonFunctions.GetXSectorName(this);
                    break;
                case "GSECT" :
                    topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetGSectorName(this);
                    line2.Title = CommonFunctions.GetGSectorName(this);
                    break;
                case "SP500" :
                    topChart.Header.Lines[1] = tickerName + "   vs.  S&P 500";
                    line2.Title = "S&P 500 ETF Eq (SP5E)";
                    break;
                case "SP500MW" :
                    topChart.Header.Lines[1] = tickerName + "   vs.  S&P 500";
                    line2.Title = "S&P 500 ETF Mkt (SP5M)";
                    break;
                case "PeerGroup":
                    topChart.Header.Lines[1] = tickerName + "   vs.  Peer Group";
                    line2.Title = "Peer Group";
                    break;
                case "NONE":
                    topChart.Header.Lines[1] = tickerName;
                    break;
                // Any other code is taken to mean that context.compareTicker is itself the
                // benchmark. A non-empty full composite name is preferred for the header, but the
                // legend always uses the ticker-style name.
                default :
                    string compositeName1;
                    string compositeName2;
                    compositeName1 = CommonFunctions.GetFullCompositeNameByTicker((string) context.ticker);
                    compositeName2 = CommonFunctions.GetFullCompositeNameByTicker((string) context.compareTicker);
                    string tName;
                    string _tName;

                    tName = (compositeName1.Length == 0) ? tickerName : compositeName1;
                    _tName = (compositeName2.Length == 0) ? compareTickerName : compositeName2;

                    topChart.Header.Lines[1] = tName + "   vs.  " + _tName;
                    line2.Title = compareTickerName;

                    break;
            }
            candle3.Title = tickerName + " relative to " + line2.Title;
            line3.Title = tickerName + " relative to " + line2.Title;
            line11.Title = line2.Title;
            line2.Title = line2.Title + " % Growth";
            line1.Title = tickerName;
            line6.Title = tickerName + " % Growth";
            line7.Title = "";
            
            // Called once every title is set, because the legend width depends on the new texts.
            SetLegendsWidth();
        }

        /// <summary>
        /// Reloads the series of one side, named by cellName. The order is: fiscal bounds,
        /// clearing, actual data, then estimates if allowed. The benchmark side depends on estimate
        /// series that an earlier ticker-side call left in line4 and line7.
        /// </summary>
        private void correctTopView(string cellName)
        {
            string tickerName;
            tickerName = CommonFunctions.GetTickerName(context.ticker);
            if (!(tickerName.Contains(context.ticker)))
            {
                tickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }
            candle1.Title = tickerName;

            string fiscalMonthEnd;
            fiscalMonthEnd = CommonFunctions.GetFiscalMonthEnd(this);
            // A missing or invalid fiscal month end falls back to 12. A valid one is trimmed
            // before it is parsed as an integer.
            if (CommonFunctions.ValidateValue(fiscalMonthEnd))
            {
                lastFiscalMonth = Convert.ToInt32(fiscalMonthEnd.Trim());
            }
            else
            {
                lastFiscalMonth = 12;
            }

            // The fiscal window starts at the fiscal year end computed for the date one year
            // before baseDate and ends at the one for endDate. Both growth lines and the spread
            // conversions use this window.
            baseDateFiscalYear = CommonFunctions.GetEndOfFiscalYear(baseDate.AddYears(-1), lastFiscalMonth);
            endDateFiscalYearEnd = CommonFunctions.GetEndOfFiscalYear(endDate, lastFiscalMonth);

            // The side's series are emptied first so the fills below add to empty series. line9 is
            // cleared here and is not filled anywhere in this code.
            switch (cellName)
            {
                case "tkrFakeCell" :
                    line1.Clear();
                    line9.Clear();
                    line6.Clear();
                    line7.Clear();
                    line4.Clear();
                    candle1.Clear();
                    candle2.Clear();
                    points1.Clear();
                    break;
                case "cmpFakeCell" :
                    line2.Clear();
                    line10.Clear();
                    line11.Clear();
                    line5.Clear();
                    // With no benchmark, every comparison and relative series is hidden and the
                    // method returns before anything is fetched, so those series stay empty. Only
                    // line2 is turned back on below; the other hidden series are not.
                    if (context.compareCode == "NONE")
                    {
                        line2.Active = false;
                        line3.Active = false;
                        line8.Active = false;
                        line5.Active = false;
                        line10.Active = false;
                        line11.Active = false;
                        topChart.Header.Lines[1] = tickerName;
                        return;
                    }
                    line2.Active = true;
                    break;
            }
            // Actual data must come first, because the estimate step reads the last actual point
            // of each line to join the estimates onto it.
            FillActualData(cellName);
            
            
            bool isConsensusActivated = ActivateConsensus();
            
            // Estimates are added only when a consensus is active, no custom end date is set, and
            // the top view is not one of the two bar states.
            if (isConsensusActivated && !customEndDate && holderTopState != HolderTopState.hsBarAbsolute && holderTopState != HolderTopState.hsBarRelative)
            {
                FillEstimateDataAndConnectToActual(cellName);
                // The benchmark's estimates are trimmed against the ticker's estimate series, so
                // the ticker side must already have been processed.
                if (cellName == "cmpFakeCell")
                {
                    ClearCompareEstimateAndCalculateRelative();
                }
            }
        }

        /// <summary>
        /// Fetches the date rows ("D") and value rows ("V") for one side. If either set is empty,
        /// it returns and leaves the series as correctTopView cleared them.
        /// </summary>
        private void FillActualData(string cellName)
        {
            DataRow[] reqDate = null;
            DataRow[] reqValue = null;
            reqDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
            reqValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");
            if (reqDate.Length == 0 || reqValue.Length == 0)
            {
                return;
            }

            switch (cellName)
            {
                // The ticker's raw rows are kept in reqValueMain/reqDateMain for use elsewhere.
                // The candles and points cover baseDate to endDate, line1 shows levels, and line6
                // shows growth over the fiscal window.
                case "tkrFakeCell" :
                    candle1.Clear();
                    candle2.Clear();
                    points1.Clear();
                    reqValueMain = reqValue;
                    reqDateMain = reqDate;
                    FillBar(reqDate, reqValue, candle1, candle2, points1, baseDate, endDate);
                    CommonFunctions.DisplayCompanyData(line1, reqDate, reqValue, false);
                    CommonFunctions.DisplayGrowthLineByPeriod(line6, reqDate, reqValue, false, baseDateFiscalYear, endDateFiscalYearEnd);
                    break;
                // The benchmark gets a growth line (line2) and a level line (line11). It has no
                // candles.
                case "cmpFakeCell" :
                    reqValueCompare = reqValue;
                    reqDateCompare = reqDate;
                    CommonFunctions.DisplayGrowthLineByPeriod(line2, reqDate, reqValue, false, baseDateFiscalYear, endDateFiscalYearEnd);
                    CommonFunctions.DisplayCompanyData(line11, reqDate, reqValue, false);
                    break;
            }
        }

        /// <summary>
        /// Loads consensus estimates for one side into a level series and a growth series, then
        /// joins each one to its matching actual series. Date and value rows are paired by index,
        /// so the value array must be at least as long as the date array.
        /// </summary>
        private void FillEstimateDataAndConnectToActual(string cellName)
        {
            int i = 0;
            string date = null;
            string value = null;

            DataRow[] reqEstDate = null;
            DataRow[] reqEstValue = null;
            reqEstDate = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "D");
            reqEstValue = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "V");

            int rowCount = 0;
            if (reqEstDate.Length == 0 || reqEstValue.Length == 0)
            {
                return;
            }

            switch (cellName)
            {
                case "tkrFakeCell" :
                    rowCount = reqEstDate.Length;
                    // Rows whose date or value fails validation are skipped, so line4 can hold
                    // fewer points than there are rows.
                    for (i = 0; i < rowCount; i++)
                    {
                        date = (string) reqEstDate[i]["value"];
                        value = (string) reqEstValue[i]["value"];
                        if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                        {
                            line4.Add(Convert.ToDateTime(date), Convert.ToDouble(value));
                        }
                    }
                    CommonFunctions.DisplayGrowthLineByPeriod(line7, reqEstDate, reqEstValue, false, baseDateFiscalYear, endDateFiscalYearEnd);
                    break;
                case "cmpFakeCell" :
                    rowCount = reqEstDate.Length;
                    for (i = 0; i < rowCount; i++)
                    {
                        date = (string) reqEstDate[i]["value"];
                        value = (string) reqEstValue[i]["value"];
                        if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                        {
                            line10.Add(Convert.ToDateTime(date), Convert.ToDouble(value));
                        }
                    }
                    // The benchmark growth estimate uses the fiscal-year window, like the
                    // benchmark's actual growth line and the ticker's growth lines.
                    CommonFunctions.DisplayGrowthLineByPeriod(line5, reqEstDate, reqEstValue, false, baseDateFiscalYear, endDateFiscalYearEnd);
                    break;
            }

            // Joins each estimate series to its actual series. Every estimate point dated on or
            // before the last actual point is removed, and that actual point is then added to the
            // estimate series. Example: with the actual series ending at day 0 and estimates at
            // days -90, 0 and +90, the first two are removed and the day-0 actual value is added.
            // The loops walk backwards so RemoveAt does not shift indices that have not been
            // visited yet.
            int indexCurrent = 0;
            int indexConsensus = 0;
            switch (cellName)
            {
                case "tkrFakeCell" :
                    // The pairs are line1 to line4 and line6 to line7 for the ticker, and line2 to
                    // line5 and line11 to line10 for the benchmark. An empty actual series leaves
                    // its estimates untrimmed.
                    if (line1.YValues.Count > 0)
                    {
                        indexCurrent = line1.YValues.Count - 1;
                        indexConsensus = line4.XValues.Count - 1;
                        for (; indexConsensus >= 0; indexConsensus--)
                        {
                            if (line1.XValues[indexCurrent] >= line4.XValues[indexConsensus])
                            {
                                line4.XValues.RemoveAt(indexConsensus);
                                line4.YValues.RemoveAt(indexConsensus);
                            }
                        }
                        line4.Add(line1.XValues[indexCurrent], line1.YValues[indexCurrent]);
                    }
                    if (line6.YValues.Count > 0)
                    {
                        indexCurrent = line6.YValues.Count - 1;
                        indexConsensus = line7.XValues.Count - 1;
                        for (; indexConsensus >= 0; indexConsensus--)
                        {
                            if (line6.XValues[indexCurrent] >= line7.XValues[indexConsensus])
                            {
                                line7.XValues.RemoveAt(indexConsensus);
                                line7.YValues.RemoveAt(indexConsensus);
                            }
                        }
                        line7.Add(line6.XValues[indexCurrent], line6.YValues[indexCurrent]);
                    }
                    break;
                case "cmpFakeCell" :
                    if (line2.YValues.Count > 0)
                    {
                        indexCurrent = line2.YValues.Count - 1;
                        indexConsensus = line5.XValues.Count - 1;
                        for (; indexConsensus >= 0; indexConsensus--)
                        {
                            if (line2.XValues[indexCurrent] >= line5.XValues[indexConsensus])
                            {
                                line5.XValues.RemoveAt(indexConsensus);
                                line5.YValues.RemoveAt(indexConsensus);
                            }
                        }
                        line5.Add(line2.XValues[indexCurrent], line2.YValues[indexCurrent]);
                    }
                    if (line11.YValues.Count > 0)
                    {
                        indexCurrent = line11.YValues.Count - 1;
                        indexConsensus = line10.XValues.Count - 1;
                        for (; indexConsensus >= 0; indexConsensus--)
                        {
                            if (line11.XValues[indexCurrent] >= line10.XValues[indexConsensus])
                            {
                                line10.XValues.RemoveAt(indexConsensus);
                                line10.YValues.RemoveAt(indexConsensus);
                            }
                        }
                        line10.Add(line11.XValues[indexCurrent], line11.YValues[indexCurrent]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Trims the benchmark's estimates to the ticker's estimate horizon. Despite the name, it
        /// changes only line5 and line10.
        /// </summary>
        private void ClearCompareEstimateAndCalculateRelative()
        {
            // The last X value of line7 is taken as the ticker's last growth-estimate date. Only
            // benchmark growth points more than 20 days after it are removed. Example: points 15
            // days after it stay, a point 45 days after it is removed, and earlier points always
            // stay.
            if (line7.XValues.Count > 0)
            {
                int i = line7.XValues.Count - 1;
                DateTime dateOfLine = Utils.DateTime(line7.XValues[i]);
                for (i = line5.XValues.Count - 1; i >= 0; i--)
                {
                    DateTime dateOfHistory = Utils.DateTime(line5.XValues[i]);
                    if (DateTime.Compare(dateOfLine, dateOfHistory) < 0)
                    {
                        TimeSpan dateDiff =  (dateOfHistory - dateOfLine);
                        if (dateDiff.TotalDays > 20)
                        {
                            line5.XValues.RemoveAt(i);
                            line5.YValues.RemoveAt(i);
                        }
                    }
                }
            }
            else
            {
                // When the ticker has no growth estimate, no benchmark growth estimate is shown
                // either.
                line5.Clear();
            }

            // The same 20-day rule is applied to the benchmark level estimates (line10) against
            // the ticker's last level estimate (line4).
            if (line4.XValues.Count > 0)
            {
                int i = line4.XValues.Count - 1;
                DateTime dateOfLine = Utils.DateTime(line4.XValues[i]);
                for (i = line10.XValues.Count - 1; i >= 0; i--)
                {
                    DateTime dateOfHistory = Utils.DateTime(line10.XValues[i]);
                    if (DateTime.Compare(dateOfLine, dateOfHistory) < 0)
                    {
                        TimeSpan dateDiff = (dateOfHistory - dateOfLine);
                        if (dateDiff.TotalDays > 20)
                        {
                            line10.XValues.RemoveAt(i);
                            line10.YValues.RemoveAt(i);
                        }
                    }
                }
            }
            else
            {
                line10.Clear();
            }

        }
        

        /// <summary>
        /// Picks what the spread shows from holderBottomState and the top-view button states.
        /// States other than the two handled here leave the spread unchanged.
        /// </summary>
        private void correctBottomView()
        {
            DataRow[] reqDate = null;
            DataRow[] reqValues = null;

            switch (holderBottomState)
            {
                case HolderBottomState.hsAbsolute :
                    reqDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
                    reqValues = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
                    // Without ticker data, the spread is blanked instead of keeping stale values.
                    if (reqDate.Length == 0 || reqValues.Length == 0)
                    {
                        ClearSpread();
                        return;
                    }
                    // A relative top view with the growth line selected shows the ticker's growth
                    // values by quarter period within the fiscal window.
                    if (relativeTopButtonState == RelativeTopButtonState.hrvRelative && absoluteGrowthButtonState == ViewButtonState.hvLineGrowth)
                    {
                        DataRow[] growthDates = new DataRow[reqValues.Length];
                        DataRow[] growthValues = null;
                        CommonFunctions.ConvertToGrowthValuesByQuoterPeriod(reqDate, reqValues, out growthDates, out growthValues, baseDateFiscalYear, endDateFiscalYearEnd);
                        FillSpread(growthDates, growthValues, 0, growthDates.Length - 1);
                        return;
                    }
                    // An absolute top view with either line mode shows the relative table built
                    // earlier. A null or empty table blanks the spread.
                    if (relativeTopButtonState == RelativeTopButtonState.hrvAbsolute)
                    {
                        if (absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute || absoluteGrowthButtonState == ViewButtonState.hvLineGrowth)
                        {
                            if (tblRelative != null && tblRelative.Rows.Count > 0)
                            {
                                reqValues = tblRelative.Select();
                                FillSpread(null, reqValues, 0, reqValues.Length - 1);
                            }
                            else
                            {
                                ClearSpread();
                            }
                            return;
                        }
                    }
                    // Every other absolute combination shows the ticker's values converted to
                    // quarters within the fiscal window.
                    DataRow[] bufDates = new DataRow[reqValues.Length];
                    DataRow[] bufValues = null;
                    CommonFunctions.ConvertToQuoters(reqDate, reqValues, out bufDates, out bufValues, baseDateFiscalYear, endDateFiscalYearEnd);
                    FillSpread(bufDates, bufValues, 0, bufDates.Length - 1);
                    break;
                // Relative rows are passed with no date rows. Each row already carries its own
                // dateOfValue.
                case HolderBottomState.hsRelative :
                    if (tblRelative != null && tblRelative.Rows.Count > 0)
                    {
                        reqValues = tblRelative.Select();
                        FillSpread(null, reqValues, 0, reqValues.Length - 1);
                    }
                    else
                    {
                        ClearSpread();
                    }
                    return;
            }
        }
        
        /// <summary>
        /// Rebuilds tblRelative from the growth of each side, not from raw levels. Each main date
        /// within the aligned range that has a benchmark match gets one row holding the ratio of
        /// the two growth factors, or "N/A".
        /// </summary>
        private void CalculateRelativeValuesIndex()
        {
            DataRow[] reqDatesMain = null ;
            DataRow[] reqValuesMain = null;
            DataRow[] reqDatesOther = null;
            DataRow[] reqValuesOther = null;

            string _keyFirstPart = keyFirstPart;
            
            reqDatesMain = requestManager.GetResponseByKey(keyFirstPart, _keyFirstPart, null, "tkrFakeCell", "D");
            reqValuesMain = requestManager.GetResponseByKey(keyFirstPart, _keyFirstPart, null, "tkrFakeCell", "V");
            reqDatesOther = requestManager.GetResponseByKey(keyFirstPart, _keyFirstPart, null, "cmpFakeCell", "D");
            reqValuesOther = requestManager.GetResponseByKey(keyFirstPart, _keyFirstPart, null, "cmpFakeCell", "V");

            DataRow[] growthValuesMain = null;
            DataRow[] growthValuesOther = null;


            int cmpStart = 0;
            int mainStart = 0;
            int cmpEnd = 0;
            int mainEnd = 0;
            // Reset first, so that missing data leaves tblRelative null and correctBottomView
            // blanks the spread instead of showing old ratios.
            tblRelative = null;

            // Timing for each stage is recorded as named steps on the current statistics action,
            // and each step is closed with FinishStep.
            StepPerformance sp = StatisticsManager.currentAction.AddStep("Prepare Growth Lines");
            if ((reqDatesMain != null) && (reqDatesMain.Length > 0) && (reqValuesMain.Length > 0) && (reqDatesOther != null) && (reqDatesOther.Length > 0) && (reqValuesOther.Length > 0))
            {
                CommonFunctions.GetStartPeriods(reqDatesMain, reqDatesOther, ref cmpStart, ref mainStart);
                // End periods are aligned by baseDate here. Each side's growth is then computed
                // relative to its own end index (mainEnd for the main side, cmpEnd for
                // the benchmark side).
                CommonFunctions.GetEndPeriodsByBaseDate(reqDatesMain, reqDatesOther, ref cmpEnd, ref mainEnd, baseDate);
                // The clone copies the schema of the response table with no rows. That table is
                // expected to have the "value" and "dateOfValue" columns written below.
                tblRelative = reqDatesMain[0].Table.Clone();
                // The growth arrays are sized like the value arrays, so index j and otherIndex
                // address the same period in the date arrays and the growth arrays.
                growthValuesMain = new DataRow[reqValuesMain.Length];
                CommonFunctions.ConvertToGrowthValuesFromIndex(reqDatesMain, reqValuesMain, growthValuesMain, mainEnd);
                growthValuesOther = new DataRow[reqValuesOther.Length];
                CommonFunctions.ConvertToGrowthValuesFromIndex(reqDatesOther, reqValuesOther, growthValuesOther, cmpEnd);
            }
            sp.FinishStep();

            if (tblRelative == null)
            {
                return;
            }

            sp = StatisticsManager.currentAction.AddStep("Calculate Relative Line");

            int count = reqDatesMain.Length;
            string dOther = null;
            string dMain = null;
            int otherIndex = cmpStart;
            string dateMain = null;
            for (int j = 0; j < count; j++)
            {
                // Only main rows between mainStart and mainEnd that have a computed growth value
                // are considered. Rows outside that range add nothing to the table.
                if ((j >= mainStart && j <= mainEnd) && (growthValuesMain[j] != null))
                {
                    dateMain = (string) reqDatesMain[j]["value"];
                    // The first lookup starts searching at cmpStart. Later lookups resume from
                    // the last matched index, so the benchmark dates must run in the same order as
                    // the main dates. Once a lookup returns -1, otherIndex stays -1 and no further rows
                    // are added.
                    if (otherIndex == cmpStart)
                    {
                        otherIndex = CommonFunctions.GetIndexForCalculateRelativeFast(dateMain, reqDatesOther, cmpStart);
                    }
                    else if (otherIndex != -1)
                    {
                        otherIndex = CommonFunctions.GetIndexForCalculateRelativeFast(dateMain, reqDatesOther, otherIndex);
                    }
                    if (otherIndex != -1)
                    {
                        // Each matched date adds one row, first set to "N/A", and the row keeps
                        // that value unless both growth values are valid.
                        DataRow resultRow = tblRelative.NewRow();
                        resultRow["value"] = "N/A";
                        resultRow["dateOfValue"] = dateMain;
                        tblRelative.Rows.Add(resultRow);
                        dMain = (string) growthValuesMain[j]["value"];
                        dOther = (string) growthValuesOther[otherIndex]["value"];

                        if (CommonFunctions.ValidateValue(dMain))
                        {
                            if (CommonFunctions.ValidateValue(dOther))
                            {
                                double valMainDbl = Convert.ToDouble(dMain);
                                double valOtherDbl = Convert.ToDouble(dOther);
                                double valResDbl = 0;
                                // A benchmark growth of exactly -1 (-100%) gives a denominator of
                                // -100 + 100 = 0, so the row stays "N/A" and no division by zero
                                // happens.
                                if (valOtherDbl*100 + 100 == 0)
                                {
                                    resultRow["value"] = "N/A";
                                }
                                else{
                                    // The ratio is (1 + main growth) / (1 + benchmark growth),
                                    // with growth taken as a fraction.
                                    // Example: main 0.10 and benchmark 0.05 give 110 / 105 =
                                    // 1.0476.
                                    valResDbl = ((valMainDbl*100 + 100)/(valOtherDbl*100 + 100));
                                    // The raw ratio is passed through CorrectRelativeResult before
                                    // it is stored as a string.
                                    resultRow["value"] = CommonFunctions.CorrectRelativeResult(valResDbl).ToString();
                                }
                            }
                            else
                            {
                                resultRow["value"] = "N/A";
                            }
                        }
                        else
                        {
                            resultRow["value"] = "N/A";
                        }
                    }
                }
            }
            sp.FinishStep();
        }

        /// <summary>
        /// Placeholder written into a relative row before its value is calculated.
        /// </summary>
        const string txtNa = "N/A";

        /// <summary>
        /// Builds tblRelative in the same way as CalculateRelativeValuesIndex, except that it pairs
        /// raw levels and aligns end periods without baseDate. The value of each row is left to
        /// CalculateRelativeValue.
        /// </summary>
        private void CalculateRelativeValues()
        {
            DataRow[] reqDatesMain = null;
            DataRow[] reqValuesMain = null;
            DataRow[] reqDatesOther = null;
            DataRow[] reqValuesOther = null;
            reqDatesMain = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
            reqValuesMain = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
            reqDatesOther = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
            reqValuesOther = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");

            int cmpStart = 0;
            int mainStart = 0;
            int cmpEnd = 0;
            int mainEnd = 0;

            // Reset first, so missing data on either side leaves no table and the bottom view is
            // blanked.
            tblRelative = null;
            if ((reqDatesMain != null) && (reqDatesMain.Length > 0) && (reqValuesMain.Length > 0) && (reqDatesOther != null) && (reqDatesOther.Length > 0) && (reqValuesOther.Length > 0))
            {
                CommonFunctions.GetStartPeriods(reqDatesMain, reqDatesOther, ref cmpStart, ref mainStart);
                CommonFunctions.GetEndPeriods(reqDatesMain, reqDatesOther, ref cmpEnd, ref mainEnd);
                if (reqDatesMain.Length > 0)
                    tblRelative = reqDatesMain[0].Table.Clone();
            }
            if (tblRelative == null)
            {
                return;
            }

            int count = reqDatesMain.Length;
            string valOther = null;
            string valMain = null;
            int otherIndex = cmpStart;
            string dateMain = null;
            for (int j = 0; j < count; j++)
            {
                // Main rows outside mainStart..mainEnd or with a null value row are skipped, and
                // they add no table row.
                if ((j >= mainStart && j <= mainEnd) && (reqValuesMain[j] != null))
                {
                    dateMain = (string) reqDatesMain[j]["value"];

                    // The benchmark search resumes from the last match, as in
                    // CalculateRelativeValuesIndex. Once it returns -1, no more rows are added.
                    if (otherIndex == cmpStart)
                    {
                        otherIndex = CommonFunctions.GetIndexForCalculateRelativeFast(dateMain, reqDatesOther, cmpStart);
                    }
                    else if (otherIndex != -1)
                    {
                        otherIndex = CommonFunctions.GetIndexForCalculateRelativeFast(dateMain, reqDatesOther, otherIndex);
                    }

                    if (otherIndex != -1)
                    {
                        DataRow resultRow = tblRelative.NewRow();
                        resultRow["value"] = txtNa;
                        resultRow["dateOfValue"] = dateMain;
                        tblRelative.Rows.Add(resultRow);
                        // This takes raw levels rather than growth values.
                        valMain = (string) reqValuesMain[j]["value"];
                        valOther = (string) reqValuesOther[otherIndex]["value"];
                        // The row is already in the table with "N/A", and CalculateRelativeValue
                        // writes its result into that same row.
                        CommonFunctions.CalculateRelativeValue(valOther, valMain, resultRow, null);
                    }
                }
            }
        }
        
        /// <summary>
        /// Row 0 of the sheet is treated as the header row when cells are restyled.
        /// </summary>
        const int HEADER_ROW = 0;

        /// <summary>
        /// Blanks and restyles every cell from column 2 onward, while layout is suspended so the
        /// spread redraws once at the end. Columns 0 and 1 keep their contents and style.
        /// </summary>
        private void ClearSpread()
        {
            fpSpread1.SuspendLayout();
            Color backColor = CommonFunctions.commonPalete.backColor;
            Color firstColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color secondColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            // When the control is part of a report, the report palette replaces the screen palette
            // for all three colours.
            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                firstColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                secondColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }
            string pattern = string.Empty;


            // The column count comes from a settings value and horizontal scrolling is turned off,
            // so the blanked sheet always has that fixed width.
            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            int cntCols = Settings.Default.CountColumnByHist;
            
                fpSpread1.Sheets[ZERO_SHEET_INDEX].ColumnCount = cntCols;
            
            
            for (int row = 0; row < fpSpread1.Sheets[ZERO_SHEET_INDEX].RowCount; row++)
            {
                    for (int col = 2; col < fpSpread1.Sheets[ZERO_SHEET_INDEX].ColumnCount; col++)
                    {
                        fpSpread1.Sheets[ZERO_SHEET_INDEX].Columns[col].Width = 60F;
                        // Header cells get an underlined 8.25 pt Arial font in the label colour,
                        // and body cells get the body colour. Every cell gets the background
                        // colour and an empty value.
                        if (row == HEADER_ROW)
                        {
                            fpSpread1.Sheets[ZERO_SHEET_INDEX].Cells[row, col].Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, 0);
                            fpSpread1.Sheets[ZERO_SHEET_INDEX].Cells[row, col].ForeColor = firstColor;
                        }
                        else
                        {
                            fpSpread1.Sheets[ZERO_SHEET_INDEX].Cells[row, col].ForeColor = secondColor;
                        }
                        fpSpread1.Sheets[ZERO_SHEET_INDEX].Cells[row, col].BackColor = backColor;
                        fpSpread1.Sheets[ZERO_SHEET_INDEX].Cells[row, col].Value = pattern;
                        if (row > HEADER_ROW)
                        {
                            // A body cell with no cell type gets a GeneralCellType, so the cast
                            // below has a type to set the "#" format on.
                            if (fpSpread1.Sheets[ZERO_SHEET_INDEX].Cells[row, col].CellType == null)
                            {
                                fpSpread1.Sheets[ZERO_SHEET_INDEX].Cells[row, col].CellType = new GeneralCellType();
                            }
                            ((GeneralCellType) fpSpread1.Sheets[ZERO_SHEET_INDEX].Cells[row, col].CellType).FormatString = "#";
                        }
                    }
            }
           
            // Layout resumes only after all cells are set, so the spread lays out once for the
            // whole update.
            fpSpread1.ResumeLayout(true);
        }
    }
}
