/*
 * Rebuilds the top chart's four main/consensus line pairs from the cached responses held by four
 * request managers. correctTopView runs only for the "RevROCNetMargLTD" action. It visits four
 * slots, and for each slot that has both a context and an action line it takes one of two paths.
 * With its Relative checkbox ticked, the slot draws from prepared relative tables. Otherwise it
 * reads date and value rows plus compound consensus rows, first rescaling the consensus values by
 * a sales coefficient for price-to-sales or EV-to-sales keys. Both paths draw the main line
 * through DisplayLineByContextAS and then splice the consensus line so it begins at the main
 * line's last point.
 */
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
    public partial class FourLineChartEx : BaseHolderControl
    {
        private void correctTopView(string cellName)
        {
            try
            {
                // Only the "tkrFakeCell" name empties the twelve series first; for any other name
                // nothing is cleared in this method before the slots are drawn again.
                if (cellName == "tkrFakeCell")
                {
                    line1.Clear();
                    line2.Clear();
                    line3.Clear();
                    line4.Clear();
                    line5.Clear();
                    line6.Clear();
                    line7.Clear();
                    line8.Clear();
                    line9.Clear();
                    line10.Clear();
                    line11.Clear();
                    line12.Clear();
                }

                // Per-slot date/value arrays and consensus date/value arrays; each stays null
                // unless its slot is drawn from responses rather than relative tables.
                DataRow[] respDate11 = null;
                DataRow[] respValue11 = null;

                DataRow[] respDateConsensus11 = null;
                DataRow[] respValueConsensus11 = null;

                DataRow[] respDate21 = null;
                DataRow[] respValue21 = null;

                DataRow[] respDateConsensus21 = null;
                DataRow[] respValueConsensus21 = null;

                DataRow[] respDate31 = null;
                DataRow[] respValue31 = null;

                DataRow[] respDateConsensus31 = null;
                DataRow[] respValueConsensus31 = null;

                DataRow[] respDate41 = null;
                DataRow[] respValue41 = null;

                DataRow[] respDateConsensus41 = null;
                DataRow[] respValueConsensus41 = null;

                // These flags are shared by all four slots and reassigned inside each non-relative
                // slot before that slot's CompliteOneFromFour call, so no value leaks from one
                // slot's drawing into the next.
                bool itIsEPS10 = false;

                bool needCorelCoeffPS = false;
                bool needCorelCoeffEV = false;

                // The same builder and both counters are passed by ref to every compound call in
                // all four slots, so whatever those calls write carries over from one call to the
                // next.
                StringBuilder sbRW = new StringBuilder();
                int compDCount = 0;
                int compVCount = 0;

                // For any other action key the method draws nothing, leaving the series as they
                // were after the optional clear above.
                if (action.initStateKey == "RevROCNetMargLTD")
                {
                    // A slot is drawn only when it has both a context (display mode) and an action
                    // line (metric key).
                    if (contextLine1 != null && actLine1 != null)
                    {
                        // Ticked checkbox switches the slot to the precomputed relative tables;
                        // unticked reads raw responses from requestManager_1.
                        if (!checkBoxRelative1.Checked)
                        {
                            itIsEPS10 = actLine1.initStateKey == "EPS10";
                            needCorelCoeffPS = actLine1.initStateKey == "PricetoRevenueperShareTTM";
                            needCorelCoeffEV = actLine1.initStateKey == "EnterpriseValuetoSales";

                            // The two keys differ, so at most one flag is true; the chosen name is
                            // the entry looked up under "ValHelpersValues" in the sales manager.
                            string corellatedName11 = null;
                            if (needCorelCoeffPS)
                            {
                                corellatedName11 = "constCoefficient";
                            }
                            if (needCorelCoeffEV)
                            {
                                corellatedName11 = "EV";
                            }
                            // Must run before the reads below, because it rewrites the consensus
                            // value rows in place and those same rows are then read as the
                            // consensus values.
                            if (corellatedName11 != null && requestSalesAEManager != null)
                            {
                                CorrectEstByCoefficient(requestManager_1, corellatedName11, "Line1");
                            }

                            // "D" selects the date rows and "V" the value rows stored for
                            // keyFirstPart and "Line1".
                            respDate11 = requestManager_1.GetResponseByKey(keyFirstPart, "Line1", null, "tkrFakeCell", "D");
                            respValue11 = requestManager_1.GetResponseByKey(keyFirstPart, "Line1", null, "tkrFakeCell", "V");

                            // The consensus dates are assembled from both the "Line1" and "Line1"
                            // + consensusName responses and returned through the ref array.
                            requestManager_1.GetCompaundDateArray(keyFirstPart, "Line1", "Line1" + consensusName,
                                "tkrFakeCell", "D", ref sbRW, null, ref compDCount, ref compVCount, ref respDateConsensus11);

                            requestManager_1.GetCompaundValueArray(keyFirstPart, "Line1", "Line1" + consensusName,
                                "tkrFakeCell", "V", ref sbRW, null, ref compDCount, ref compVCount, ref respValueConsensus11);

                            // line1 receives the actual series and line2 the consensus
                            // continuation.
                            CompliteOneFromFour(respDate11, respValue11, respDateConsensus11, respValueConsensus11, line1, line2,
                               needConsensusLineLine1, itIsEPS10, contextLine1, needCorelCoeffPS, needCorelCoeffEV);
                        }
                        else
                        {
                            // Relative mode uses the same main/consensus pair, filled from the
                            // slot's four relative tables.
                            CompliteRelativeOneFromFour(line1, line2, needConsensusLineLine1, contextLine1,
                                tblRelative1, tblRelativeConsensus1, tblRelativeDiff1, tblRelativeConsensusDiff1);
                        }
                    }

                    // Slot 2 repeats slot 1 with requestManager_2, the "Line2" keys and series
                    // line4/line5.
                    if (contextLine2 != null && actLine2 != null)
                    {
                        if (!checkBoxRelative2.Checked)
                        {
                            needCorelCoeffPS = actLine2.initStateKey == "PricetoRevenueperShareTTM";
                            needCorelCoeffEV = actLine2.initStateKey == "EnterpriseValuetoSales";

                            string corellatedName21 = null;
                            if (needCorelCoeffPS)
                            {
                                corellatedName21 = "constCoefficient";
                            }
                            if (needCorelCoeffEV)
                            {
                                corellatedName21 = "EV";
                            }
                            if (corellatedName21 != null && requestSalesAEManager != null)
                            {
                                CorrectEstByCoefficient(requestManager_2, corellatedName21, "Line2");
                            }

                            // Set after the coefficient correction here, which is harmless because
                            // that correction does not read the flag.
                            itIsEPS10 = actLine2.initStateKey == "EPS10";
                            respDate21 = requestManager_2.GetResponseByKey(keyFirstPart, "Line2", null, "tkrFakeCell", "D");
                            respValue21 = requestManager_2.GetResponseByKey(keyFirstPart, "Line2", null, "tkrFakeCell", "V");

                            requestManager_2.GetCompaundDateArray(keyFirstPart, "Line2", "Line2" + consensusName,
                                "tkrFakeCell", "D", ref sbRW, null, ref compDCount, ref compVCount, ref respDateConsensus21);

                            requestManager_2.GetCompaundValueArray(keyFirstPart, "Line2", "Line2" + consensusName,
                                "tkrFakeCell", "V", ref sbRW, null, ref compDCount, ref compVCount, ref respValueConsensus21);

                            // line4 is the main series and line5 its consensus continuation.
                            CompliteOneFromFour(respDate21, respValue21, respDateConsensus21, respValueConsensus21, line4, line5,
                                needConsensusLineLine2, itIsEPS10, contextLine2, needCorelCoeffPS, needCorelCoeffEV);
                        }
                        else
                        {
                            CompliteRelativeOneFromFour(line4, line5, needConsensusLineLine2, contextLine2,
                              tblRelative2, tblRelativeConsensus2, tblRelativeDiff2, tblRelativeConsensusDiff2);
                        }                     
                    }

                    // Slot 3 repeats the same steps with requestManager_3, the "Line3" keys and
                    // series line7/line8.
                    if (contextLine3 != null && actLine3 != null)
                    {
                        if (!checkBoxRelative3.Checked)
                        {
                            needCorelCoeffPS = actLine3.initStateKey == "PricetoRevenueperShareTTM";
                            needCorelCoeffEV = actLine3.initStateKey == "EnterpriseValuetoSales";

                            string corellatedName31 = null;
                            if (needCorelCoeffPS)
                            {
                                corellatedName31 = "constCoefficient";
                            }
                            if (needCorelCoeffEV)
                            {
                                corellatedName31 = "EV";
                            }
                            if (corellatedName31 != null && requestSalesAEManager != null)
                            {
                                CorrectEstByCoefficient(requestManager_3, corellatedName31, "Line3");
                            }

                            itIsEPS10 = actLine3.initStateKey == "EPS10";
                            respDate31 = requestManager_3.GetResponseByKey(keyFirstPart, "Line3", null, "tkrFakeCell", "D");
                            respValue31 = requestManager_3.GetResponseByKey(keyFirstPart, "Line3", null, "tkrFakeCell", "V");

                            requestManager_3.GetCompaundDateArray(keyFirstPart, "Line3", "Line3" + consensusName,
                                "tkrFakeCell", "D", ref sbRW, null, ref compDCount, ref compVCount, ref respDateConsensus31);

                            requestManager_3.GetCompaundValueArray(keyFirstPart, "Line3", "Line3" + consensusName,
                                "tkrFakeCell", "V", ref sbRW, null, ref compDCount, ref compVCount, ref respValueConsensus31);

                            CompliteOneFromFour(respDate31, respValue31, respDateConsensus31, respValueConsensus31, line7, line8,
                                needConsensusLineLine3, itIsEPS10, contextLine3, needCorelCoeffPS, needCorelCoeffEV);
                        }
                        else
                        {
                            CompliteRelativeOneFromFour(line7, line8, needConsensusLineLine3, contextLine3,
                               tblRelative3, tblRelativeConsensus3, tblRelativeDiff3, tblRelativeConsensusDiff3);
                        }
                    }

                    // Slot 4 repeats the same steps with requestManager_4, the "Line4" keys and
                    // series line10/line11.
                    if (contextLine4 != null && actLine4 != null)
                    {
                        if (!checkBoxRelative4.Checked)
                        {
                            needCorelCoeffPS = actLine4.initStateKey == "PricetoRevenueperShareTTM";
                            needCorelCoeffEV = actLine4.initStateKey == "EnterpriseValuetoSales";

                            string corellatedName41 = null;
                            if (needCorelCoeffPS)
                            {
                                corellatedName41 = "constCoefficient";
                            }
                            if (needCorelCoeffEV)
                            {
                                corellatedName41 = "EV";
                            }
                            if (corellatedName41 != null && requestSalesAEManager != null)
                            {
                                CorrectEstByCoefficient(requestManager_4, corellatedName41, "Line4");
                            }

                            itIsEPS10 = actLine4.initStateKey == "EPS10";
                            respDate41 = requestManager_4.GetResponseByKey(keyFirstPart, "Line4", null, "tkrFakeCell", "D");
                            respValue41 = requestManager_4.GetResponseByKey(keyFirstPart, "Line4", null, "tkrFakeCell", "V");

                            requestManager_4.GetCompaundDateArray(keyFirstPart, "Line4", "Line4" + consensusName,
                                "tkrFakeCell", "D", ref sbRW, null, ref compDCount, ref compVCount, ref respDateConsensus41);

                            requestManager_4.GetCompaundValueArray(keyFirstPart, "Line4", "Line4" + consensusName,
                                "tkrFakeCell", "V", ref sbRW, null, ref compDCount, ref compVCount, ref respValueConsensus41);
                            
                            CompliteOneFromFour( respDate41,  respValue41,  respDateConsensus41,  respValueConsensus41, line10, line11, 
                               needConsensusLineLine4, itIsEPS10, contextLine4, needCorelCoeffPS, needCorelCoeffEV);
                        }
                        else
                        {
                            CompliteRelativeOneFromFour(line10, line11, needConsensusLineLine4, contextLine4,
                               tblRelative4, tblRelativeConsensus4, tblRelativeDiff4, tblRelativeConsensusDiff4);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception stops the remaining slots; slots already drawn keep their points
                // and the message is only shown to the user.
                MessageBox.Show(ex.Message);
            }            
        }


        /// <summary>
        /// Replaces each valid consensus value with coefficient / value, written back as text with
        /// "#0.00". Example: coefficient 500 and consensus "20" become "25.00". Because the DataRow
        /// cells are rewritten in place, a second call on the same rows divides again: 500 / 25.00
        /// gives "20.00".
        /// </summary>
        void CorrectEstByCoefficient(KeyStatsCommonRequest requestManager,string name, string lineName)
        {
            // Reads the consensus value rows stored under lineName + consensusName, the same rows
            // the caller's compound value call reads afterwards.
            DataRow[] respValueConsensus11 = requestManager.GetResponseByKey(keyFirstPart, lineName + consensusName,
                null, "tkrFakeCell", "V");

            DataRow[] respValueSalesAE11 = requestSalesAEManager.GetResponseByKey(
                 "ValHelpersValues", name, null, "tkrFakeCell", "V");

            // Only the first row of the sales response is used; an empty response or an invalid
            // first value leaves every consensus row unchanged. The cast requires the "value" cell
            // to hold a string.
            if (respValueSalesAE11.Length > 0 && CommonFunctions.ValidateValue((string)respValueSalesAE11[0]["value"]))
            {
                double salesAEv = Convert.ToDouble((string)respValueSalesAE11[0]["value"]);
                for (int i = 0; i < respValueConsensus11.Length; i++)
                {
                    string sharesConsensusV1 = (string)respValueConsensus11[i]["value"];
                    if (CommonFunctions.ValidateValue(sharesConsensusV1))
                    {
                        double cellSharesConsensusV = Convert.ToDouble(sharesConsensusV1);
                        // Values within 0.001 of zero are skipped to avoid dividing by (near)
                        // zero, and are left as they were.
                        if (Math.Abs(cellSharesConsensusV) > 0.001)
                        {
                            respValueConsensus11[i]["value"] = (salesAEv / cellSharesConsensusV).ToString("#0.00");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the main and consensus series from the relative tables (each with its companion
        /// diff table), then splices the consensus series onto the end of the main series the same
        /// way CompliteOneFromFour does.
        /// </summary>
        void CompliteRelativeOneFromFour(Line mainLine, Line concensusLine, bool activateConcLine, ContextBase lineContext,
            DataTable tblRelative, DataTable tblRelativeConcensus, DataTable tblRelativeDiff, DataTable tblRelativeConcensusDiff)
        {
            FillRelativeLineByKey(mainLine, tblRelative, tblRelativeDiff, lineContext);
            FillRelativeLineByKey(concensusLine, tblRelativeConcensus, tblRelativeConcensusDiff, lineContext);

            int indMain = 0;
            int indConsensus = 0;

            // The splice needs at least one main point; when the consensus line is not requested
            // it is filled but never activated here.
            if (activateConcLine && mainLine.YValues.Count > 0)
            {
                indMain = mainLine.YValues.Count - 1;
                // Walks the consensus points backwards so RemoveAt does not shift the indices
                // still to be visited.
                indConsensus = concensusLine.XValues.Count - 1;

                for (; indConsensus >= 0; indConsensus--)
                {
                    // Drops every consensus point at or before the last main X. Example: main ends
                    // at X=10, consensus X are [8,10,12,14]; 8 and 10 are removed, leaving
                    // [12,14].
                    if (mainLine.XValues[indMain] >= concensusLine.XValues[indConsensus])
                    {
                        concensusLine.XValues.RemoveAt(indConsensus);
                        concensusLine.YValues.RemoveAt(indConsensus);
                    }
                }

                // Adds the main line's last point to the consensus series so it joins the main
                // line; in the example the consensus becomes [12,14,10] in insertion order.
                concensusLine.Add(mainLine.XValues[indMain], mainLine.YValues[indMain]);
                // Activation happens only on this path; nothing in this file sets the consensus
                // series inactive again.
                concensusLine.Active = true;
            }
        }

        /// <summary>
        /// Draws the main series from its date/value rows, then optionally draws and splices the
        /// consensus series. The coefficient flags are accepted but not read in this body.
        /// </summary>
        void CompliteOneFromFour(DataRow[] reqDate, DataRow[] reqValue, DataRow[] reqDateConcensus, DataRow[] reqValueConcensus,
                Line mainLine, Line concensusLine, bool activateConcLine, bool itIsEPS10, ContextBase lineContext, bool needCorelCoeffPS,
                bool needCorelCoeffEV)
        {
            int i = 0;

            // With no date or no value rows the main series is left as it was, and the splice
            // below then depends on whatever points it already holds.
            if (reqDate.Length > 0 && reqValue.Length > 0)
            {
                DisplayLineByContextAS(reqDate, reqValue, mainLine, lineContext);
                // Scales every Y by 10 (0.35 becomes 3.5) after drawing, so the axis label format
                // chosen inside DisplayLineByContextAS came from the unscaled range.
                if (itIsEPS10)
                {
                    for (i = 0; i < mainLine.YValues.Count; i++)
                    {
                        mainLine.YValues[i] = mainLine.YValues[i] * 10;
                    }
                }
            }
        
            int mainIndex = 0;
            int concensusIndex = 0;
            //                correct concensus
            if (activateConcLine && !customEndDate && reqDateConcensus.Length > 0 && reqValueConcensus.Length > 0)
            {
                // The consensus line is drawn only when it is requested, no custom end date is
                // set, and both consensus arrays have rows; it uses the same display mode as the
                // main line.
                DisplayLineByContextAS(reqDateConcensus, reqValueConcensus, concensusLine, lineContext);
                if (itIsEPS10)
                {
                    for (i = 0; i < concensusLine.YValues.Count; i++)
                    {
                        concensusLine.YValues[i] = concensusLine.YValues[i] * 10;
                    }
                }

                // Same splice as in CompliteRelativeOneFromFour: consensus points at or before the
                // main line's last X are removed, then that last main point is appended and the
                // series is activated.
                if (mainLine.YValues.Count > 0)
                {
                    mainIndex = mainLine.YValues.Count - 1;
                    concensusIndex = concensusLine.XValues.Count - 1;

                    for (; concensusIndex >= 0; concensusIndex--)
                    {
                        if (mainLine.XValues[mainIndex] >= concensusLine.XValues[concensusIndex])
                        {
                            concensusLine.XValues.RemoveAt(concensusIndex);
                            concensusLine.YValues.RemoveAt(concensusIndex);
                        }
                    }

                    concensusLine.Add(mainLine.XValues[mainIndex], mainLine.YValues[mainIndex]);
                    concensusLine.Active = true;
                }
            }
        }

        /// <summary>
        /// Fills a series from date/value rows according to the context's display mode, then sets
        /// the vertical axis label format from the resulting Y range. Percent modes use "0.00%"
        /// when max - min &lt; 0.1 (a 0.05 spread shows as 5.00%) and "0%" otherwise. Value modes
        /// use "0.00" up to a spread of 10 and "#,##0" above it.
        /// </summary>
        void DisplayLineByContextAS(DataRow[] reqDate, DataRow[] reqValue, Line line,
            ContextBase lineContext)
        {
            bool itIsMonthly;
            Line constLine = null;

            switch (lineContext.displayAs)
            {
                case ContextBase.DisplayAs.performance:
                    if (lineContext.itIsReturnsPerformance)
                    {
                        // Performance mode picks the returns-growth helper or the plain growth
                        // helper, depending on the context.
                        CommonFunctions.DisplayReturnsGrowthLine(line, reqDate, reqValue, false, false);
                    }
                    else CommonFunctions.DisplayGrowthLine(line, reqDate, reqValue, false);
                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;

                case ContextBase.DisplayAs.value:
                    CommonFunctions.DisplayCompanyData(line, reqDate, reqValue, false);
                    if (line.MaxYValue() - line.MinYValue() <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }
                    break;

                case ContextBase.DisplayAs.prcChangeP2P:
                    // The numeric first argument is the period span passed to the helper: 3 here,
                    // 12 in the "minYear" variants.
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line, reqDate, reqValue, false);
                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;

                case ContextBase.DisplayAs.prcChangeP2PminYear:
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line, reqDate, reqValue, false);
                    if (line.MaxYValue() - line.MinYValue() < 0.1)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0%";
                    }
                    break;

                case ContextBase.DisplayAs.changeP2P:
                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, line, reqDate, reqValue, false);
                    if (line.MaxYValue() - line.MinYValue() <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }
                    break;

                case ContextBase.DisplayAs.changeP2PminYear:
                    CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, line, reqDate, reqValue, false);
                    if (line.MaxYValue() - line.MinYValue() <= 10)
                    {
                        line.GetVertAxis.Labels.ValueFormat = "0.00";
                    }
                    else
                    {
                        line.GetVertAxis.Labels.ValueFormat = "#,##0";
                    }
                    break;

                // Computes the 3-period percent change into a scratch series, then for each point
                // subtracts the change at the latest earlier point dated on or before three months
                // back; only the differences go into the target series.
                case ContextBase.DisplayAs.absExcess3MoPrc:
                    constLine = new Line();
                    // Detects whether the raw dates are monthly; for monthly data the look-back
                    // date is moved to its month end.
                    itIsMonthly = CommonFunctions.TSIsMonthly(reqDate, false);
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, constLine, reqDate, reqValue, false);

                    // Iterates from the newest point down, so the target series receives its
                    // points in descending date order.
                    for (int i = constLine.YValues.Count - 1; i >= 0; i--)
                    {
                        // X values are stored as doubles, so each is turned back into a DateTime
                        // through its string form.
                        DateTime indReqDate = Convert.ToDateTime(Utils.DateTimeToStr(constLine.XValues[i]));                        
                        DateTime dt = indReqDate.AddMonths(-3);                        

                        // Example: a monthly point on 15 May steps back to 15 Feb, then moves to
                        // 28 Feb (in a non-leap year). AddMonths already clamps the day to the
                        // month's length.
                        if (DateTime.DaysInMonth(dt.Year,dt.Month) < dt.Day || itIsMonthly)
                        {
                            dt = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month)); 
                        }
                        
                        // Scans earlier points newest-first and uses the first one dated on or
                        // before the look-back date; points with no such earlier point are
                        // dropped, so the result can be shorter than the scratch series.
                        for (int i2 = i - 1; i2 >= 0; i2--)
                        {
                            DateTime indReqDate2 = Convert.ToDateTime(Utils.DateTimeToStr(constLine.XValues[i2]));
                            if (DateTime.Compare(indReqDate2, dt) <= 0)
                            {                                
                                line.Add(indReqDate, constLine.YValues[i] - constLine.YValues[i2]);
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

                // Same as the 3-month case but with a 12-period change and a 12-month look-back.
                case ContextBase.DisplayAs.absExcess1YrPrcChange:
                    constLine = new Line();
                    itIsMonthly = CommonFunctions.TSIsMonthly(reqDate, false);                    
                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, constLine, reqDate, reqValue, false);

                    for (int i = constLine.YValues.Count - 1; i >= 0; i--)
                    {
                        DateTime indReqDate = Convert.ToDateTime(Utils.DateTimeToStr(constLine.XValues[i]));
                        DateTime dt = indReqDate.AddMonths(-12);

                        if (DateTime.DaysInMonth(dt.Year, dt.Month) < dt.Day || itIsMonthly)
                        {
                            dt = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
                        }

                        for (int i2 = i - 1; i2 >= 0; i2--)
                        {
                            DateTime indReqDate2 = Convert.ToDateTime(Utils.DateTimeToStr(constLine.XValues[i2]));
                            if (DateTime.Compare(indReqDate2, dt) <= 0)
                            {
                                line.Add(indReqDate, constLine.YValues[i] - constLine.YValues[i2]);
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

                // Any unhandled mode is rewritten on the context itself to value, so later calls
                // with this context take the value case directly.
                default: lineContext.displayAs = ContextBase.DisplayAs.value;
                    CommonFunctions.DisplayCompanyData(line, reqDate, reqValue, false);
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
   }
}
