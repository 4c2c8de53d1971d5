/*
 * Builds the revenue top chart for a ticker and for a comparison chosen by context.compareCode.
 * RefreshByContext can record the action in history and statistics, then calls DoDisplay.
 * DoDisplay sets colors and axis formats, requests the data, and calls FillDataByKeys only when
 * both requests succeed. FillDataByKeys trims the cached responses to a date window and calls
 * correctTopView twice: first for the ticker cell, which fills line1 (actual) and line2
 * (estimate), then for the compare cell, which fills line3 and line4. topState chooses TTM
 * dollars, TTM percent Q/Q-1 or quarterly Q/Q-4; customEndDate and NoEstimates decide whether
 * estimate rows are drawn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

using Steema.TeeChart.Styles;
using DorteRo.BaseControls;

namespace DorteRo.KeyStats.Revenue
{
    /// <summary>
    /// Summary description for RevenueControl.
    /// </summary>
    public partial class RevenueHolderControl : BaseHolderControl
    {
        /// <summary>
        /// Redraws the view for the current context. When putToHistory is true, the action goes
        /// into history and is timed as a statistics step, and that step is finished after display.
        /// Both if-blocks must test the same flag, because step stays null when the flag is false.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance step = null;
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // User drawings from the previous display are dropped before the series are rebuilt.
            zrsDrawings.ClearDrawings();

            // Requests are set up for the action's state key first, because every later response
            // lookup uses action.initStateKey.
            InitRequests(action.initStateKey);
            DoDisplay();

            // Views hosted inside a custom view, at run time or design time, skip restoring the
            // saved presentation. Stand-alone views restore it only after the new data is drawn.
            if (whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
            {
                RestorePresentation(string.Empty, true, null, true);
            }

            if (putToHistory)
            {
                // Reached only when putToHistory is true, so step is the one created above and is
                // not null.
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Sets colors and axis formats, fetches the revenue data and refills the chart. The
        /// chart's layout stays suspended until the end of the method, and the wait cursor is shown
        /// while the series change.
        /// </summary>
        public override void DoDisplay()
        {
            // The chart context menu is attached only on the first display; later calls find it
            // already set.
            if (zrsDrawings.contextMenuStrip == null)
            {
                zrsDrawings.InitContextMenu(contextMenuStripChart);
            }

            BaseContextControl bci = mainForm.executeManager.GetContextControl();

            // NoEstimates comes from the context control. In the fill methods it stops estimate
            // rows from reaching line2 and line4 and skips joining actual and estimate lines.
            NoEstimates = bci.needUseItem217;

            // Must run before FillDataByKeys: it sets the endDate field used to trim data and
            // customEndDate, which also hides estimates.
            SetIfApplicableEndDate();

            topChart.SuspendLayout();
            CorrectButtonsCaptionsOnToolBar();

            BringToFront();
            this.Cursor = Cursors.WaitCursor;
            // Without an external palette, colors come from user settings. The ticker lines share
            // a color with the left axis labels, and the compare lines share one with the right
            // axis labels.
            if (paletteForExternalRequest == null)
            {
                line1.Brush.Color = DorteRo.Properties.Settings.Default.MainTickerActualColor;
                line2.Brush.Color = DorteRo.Properties.Settings.Default.MainTickerActualColor;
                line3.Brush.Color = DorteRo.Properties.Settings.Default.CompareActualColor;
                line4.Brush.Color = DorteRo.Properties.Settings.Default.CompareActualColor;
                topChart.Axes.Left.Labels.Font.Brush.Color = DorteRo.Properties.Settings.Default.MainTickerActualColor;
                topChart.Axes.Right.Labels.Font.Brush.Color = DorteRo.Properties.Settings.Default.CompareActualColor;
            }
            else
            {
                // With an external palette, the chart takes that palette first, and then the four
                // lines and the axis labels use its metric and compare colors in the same pairing.
                SetPaletteToChart(topChart, paletteForExternalRequest, true);
                line1.Brush.Color = paletteForExternalRequest.tvMetricColor;
                line2.Brush.Color = paletteForExternalRequest.tvMetricColor;
                line3.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
                line4.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
                topChart.Axes.Left.Labels.Font.Brush.Color = paletteForExternalRequest.tvMetricColor;
                topChart.Axes.Right.Labels.Font.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
            }
            SetAxesFormat();

            // Both web requests must succeed. Because of &&, the time-series request is sent only
            // after the first one succeeds. If either fails, no series is refilled and no scaling
            // or shading is applied.
            if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, context.compareCode,
                context.compareTicker, "Revenue", null)
                &&
                requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, "Revenue",
                 KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef))
            {
                // A natural-log scale is switched to linear while the series are refilled and
                // filled with statistics, then restored right after.
                Boolean logary = (GetScale() == TypeOfScale.isLogarithmicE);
                if (logary)
                {
                    SetScale(topChart, TypeOfScale.isLinear);
                }
                FillDataByKeys();
                FillStatistics();
                if (logary)
                {
                    SetScale(topChart, TypeOfScale.isLogarithmicE);
                }

                // Scaling, recession shading and the time increment are applied only after the
                // data is in, so they work on the new series.
                CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
                CommonFunctions.SetRecessionShading(topChart);
                CommonFunctions.AdjustedTimeIncrement(topChart);
            }
            // The bottom axis gets more room at its end when line captions are shown: 50 instead
            // of 20.
            topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
            this.Cursor = Cursors.Default;

            topChart.ResumeLayout(true);
            topChart.Select();
        }
        /// <summary>
        /// Sets the end of the date window. The default is today with no custom end.
        /// </summary>
        private void SetIfApplicableEndDate()
        {
            endDate = DateTime.Today;
            customEndDate = false;
            // HistoryPeriod is split on ';'. Only the second part is used, and only when
            // TryParseHistoryDate accepts it; then it becomes endDate and customEndDate turns
            // true. A value with one part, or a second part that does not parse, keeps today.
            string[] arParams = context.HistoryPeriod.Split(';');
            if (arParams.Length > 1 && CommonFunctions.TryParseHistoryDate(arParams[1], out DateTime savedTo))
            {
                endDate = savedTo;
                customEndDate = true;
            }
        }

        /// <summary>
        /// In the dollar state only the right axis format is set: grouped thousands for an ordinary
        /// compare, or percent for a peer group, whose values are rewritten to TTM Q/Q-1 ratios in
        /// that state. The left axis keeps its current format. Every other state uses percent on
        /// both axes, where "#0.0%" shows 0.123 as 12.3%.
        /// </summary>
        private void SetAxesFormat()
        {
            switch (topState)
            {
                case stateOfTopChart.topDollar:
                    if (context.compareCode != "PeerGroup")
                    {
                        topChart.Axes.Right.Labels.ValueFormat = "##,###.##";
                    }
                    else
                    {
                        topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                    }
                    break;
                default:
                    topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                    topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                    break;
            }
        }

        /// <summary>
        /// The order matters. The base dates and the trimming must come before correctTopView reads
        /// the responses, and the ticker pass runs before the compare pass because each call resets
        /// line activity and titles.
        /// </summary>
        private void FillDataByKeys()
        {
            InitBaseDate();
            InitDataByBaseDate();
            InitDataByZoom();
            correctTopView("tkrFakeCell");
            correctTopView("cmpFakeCell");
            // correctTopView turns lines on. Any line that ended up with no points is turned off
            // again here, so it does not take a legend entry.
            if (line1.YValues.Count == 0)
            {
                line1.Active = false;
            }
            if (line2.YValues.Count == 0)
            {
                line2.Active = false;
            }
            if (line3.YValues.Count == 0)
            {
                line3.Active = false;
            }
            if (line4.YValues.Count == 0)
            {
                line4.Active = false;
            }
            // When estimates are hidden, both estimate lines are turned off even if they received
            // points.
            if (!ShowEstimates)
            {
                line2.Active = false;
                line4.Active = false;
            }
            SetLegendsWidth();
        }
        /// <summary>
        /// Reads the ticker's SalesQuarterly dates. The first row becomes maxDate and the last row
        /// becomes minDate, so rows are taken as newest first. A date that fails validation leaves
        /// the previous field value in place, and an empty response changes neither.
        /// </summary>
        private void InitBaseDate()
        {
            DataRow[] baseDateRow = requestManager.GetResponseByKey(action.initStateKey, "SalesQuarterly", null, "tkrFakeCell", "D");
            if (baseDateRow.Length > 0)
            {
                if (CommonFunctions.ValidateDate((string)baseDateRow[0]["value"]))
                {
                    maxDate = Convert.ToDateTime(baseDateRow[0]["value"]);
                }
                if (CommonFunctions.ValidateDate((string)baseDateRow[baseDateRow.Length - 1]["value"]))
                {
                    minDate = Convert.ToDateTime(baseDateRow[baseDateRow.Length - 1]["value"]);
                }
            }
        }
        /// <summary>
        /// Trims each cached series in both cells to the window from baseDate to the endDate field.
        /// The compare cell of SalesQuarterly is trimmed by baseDate alone. If any call throws, the
        /// full exception text is shown in a message box, the remaining series stay untrimmed, and
        /// the method returns normally.
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "SalesQuarterly", "tkrFakeCell");
                requestManager.ClearDataByBaseDate(baseDate, action.initStateKey, "SalesQuarterly", "cmpFakeCell");

                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "Sales12Month", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "Sales12Month", "cmpFakeCell");

                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "RevenueQQ4Actual", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "RevenueQQ4Actual", "cmpFakeCell");

                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "RevenueTTMQQ1Actual", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "RevenueTTMQQ1Actual", "cmpFakeCell");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Sets the second header line and the line titles from the ticker and the compare code.
        /// </summary>
        private void InitTitles()
        {
            string ticker = CommonFunctions.GetTickerName(context.ticker);
            // A display name that does not already contain the ticker code is shown as "Name
            // (CODE)".
            if (!ticker.Contains(context.ticker))
            {
                ticker = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }
            string compareTicker = CommonFunctions.GetTickerName(context.compareTicker);
            if (!compareTicker.Contains(context.compareTicker))
            {
                compareTicker = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);
            }
            // Named compare codes get a fixed or looked-up title. "NONE" shows the ticker alone
            // and leaves line3.Title unchanged. Any other code is treated as another ticker: full
            // composite names are preferred, falling back to the display names built above when
            // they are empty.
            switch (context.compareCode)
            {
                case "XIND":
                    {
                        topChart.Header.Lines[1] = ticker + "   vs.  " + CommonFunctions.GetXIndustryName(this);
                        line3.Title = CommonFunctions.GetXIndustryName(this);
                    }
                    break;
                case "MIND":
                    {
                        topChart.Header.Lines[1] = ticker + "   vs.  " + CommonFunctions.GetMIndustryName(this);
                        line3.Title = CommonFunctions.GetMIndustryName(this);
                    }
                    break;
                case "SECT":
                    {
                        topChart.Header.Lines[1] = ticker + "   vs.  " + CommonFunctions.GetXSectorName(this);
                        line3.Title = CommonFunctions.GetXSectorName(this);
                    }
                    break;
                case "GSECT":
                    {
                        topChart.Header.Lines[1] = ticker + "   vs.  " + CommonFunctions.GetGSectorName(this);
                        line3.Title = CommonFunctions.GetGSectorName(this);
                    }
                    break;
                case "SP500":
                    {
                        topChart.Header.Lines[1] = ticker + "   vs.  S&P 500";
                        line3.Title = "S&P 500 ETF Eq (SP5E)";
                    }
                    break;
                case "SP500MW":
                    {
                        topChart.Header.Lines[1] = ticker + "   vs.  S&P 500";
                        line3.Title = "S&P 500 ETF Mkt (SP5M)";
                    }
                    break;
                case "PeerGroup":
                    {
                        topChart.Header.Lines[1] = ticker + "   vs.  Peer Group";
                        line3.Title = "Peer Group";
                    }
                    break;
                case "NONE":
                    {
                        topChart.Header.Lines[1] = ticker;
                    }
                    break;
                default:
                    {
                        string fullComositeNameMount = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                        string fullComositeNameCompare = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
                        string name1 = (fullComositeNameMount.Length == 0) ? ticker : fullComositeNameMount;
                        string name2 = (fullComositeNameCompare.Length == 0) ? compareTicker : fullComositeNameCompare;
                        topChart.Header.Lines[1] = name1 + "   vs.  " + name2;
                        line3.Title = context.compareTicker;
                    }
                    break;
            }
            line1.Title = ticker;
            // "&&" shows as a single ampersand in a WinForms label that uses mnemonics, which is
            // the default.
            rightLabel.Text = "Actual && Estimated Total Revenue ( $ mil ) (" + context.ticker + ")";
            SetLegendsWidth();
        }
        /// <summary>
        /// True only when the consensus line is wanted and estimates are shown.
        /// </summary>
        private bool ActivateConsensus()
        {
            return needConsensusLine && ShowEstimates;
        }
        /// <summary>
        /// Rebuilds one side of the chart: "tkrFakeCell" refills line1 and line2, and "cmpFakeCell"
        /// refills line3 and line4. Each call also resets the header, the titles and line1/line2
        /// activity. Data rows are read newest first, with estimate rows at indices 0 through an
        /// end index and actual rows after it.
        /// </summary>
        private void correctTopView(string cellName)
        {
            SetTitleForTopView();
            line1.Active = true;
            line2.Active = true;
            // line4 is cleared on every call, the ticker pass included.
            line4.Clear();

            InitTitles();

            // The cached main-row arrays are nulled along with the ticker lines, so nothing from
            // an earlier fill survives.
            if (cellName == "tkrFakeCell")
            {
                line1.Clear();
                line2.Clear();

                dateRowsMain = null;
                valueRowsMain = null;
            }
            else if (cellName == "cmpFakeCell")
            {
                dateRowsComp = null;
                valueRowsComp = null;

                line3.Clear();
                line4.Clear();

                // With no comparison, both compare lines are turned off and the method returns
                // here, leaving them empty.
                line3.Active = context.compareCode != "NONE";
                line4.Active = context.compareCode != "NONE";
                if (context.compareCode == "NONE")
                {
                    return;
                }
            }

            DataRow[] compaundRevenue12MonthDate = null;
            DataRow[] compaundRevenue12MonthValue = null;
            DataRow[] RevenueQQ4EstimatesDate = null;
            DataRow[] RevenueQQ4EstimatesValue = null;

            DataRow[] RevenueQQ4ActualDate = null;
            DataRow[] RevenueQQ4ActualValue = null;
            DataRow[] RevenueTTM_Q1Date = null;
            DataRow[] RevenueTTM_Q1Value = null;
            // -1 means there are no estimate rows. The fill methods treat indices up to this value
            // as estimates, so -1 sends every row to the actual lines.
            int indexOfEndEstimate12Month = -1;
            int indexOfEndEstimateTTM_Q1 = -1;



            // The builder and the two ints are passed by ref to the request manager. The local
            // endDate hides the DateTime field of the same name, so inside this method endDate is
            // the int filled by those calls.
            StringBuilder sb = new StringBuilder();
            int startDate = 0;
            int endDate = 0;

            if (cellName == "tkrFakeCell")
            {
                // Builds the ticker's 12-month and TTM series. If that fails, the method returns
                // with line1 and line2 already cleared.
                if (!calcManager.GenerateCompaundTimeSerias(
                    out compaundRevenue12MonthDate, out compaundRevenue12MonthValue, ref indexOfEndEstimate12Month,
                    out RevenueTTM_Q1Date, out RevenueTTM_Q1Value, ref indexOfEndEstimateTTM_Q1,
                    cellName, requestManager, context, action.initStateKey))
                {
                    return;
                }
                // The spread is filled only when both the 12-month and the TTM series have rows;
                // otherwise it is cleared.
                if (compaundRevenue12MonthDate.Length != 0 && RevenueTTM_Q1Date.Length != 0)
                {
                    FillSpread_ActualAndEstimated(compaundRevenue12MonthDate, compaundRevenue12MonthValue, RevenueTTM_Q1Date,
                        RevenueTTM_Q1Value, indexOfEndEstimate12Month, indexOfEndEstimateTTM_Q1);
                }
                else
                {
                    ClearSpread_ActualAndEstimated();
                }
                // Fills the quarterly actual and estimate arrays by ref from the 12-month series,
                // and may move indexOfEndEstimate12Month.
                PrepareQQ4dataForCompany(cellName, compaundRevenue12MonthDate, compaundRevenue12MonthValue,
                    ref RevenueQQ4ActualDate, ref RevenueQQ4ActualValue, ref RevenueQQ4EstimatesDate, 
                    ref RevenueQQ4EstimatesValue, ref indexOfEndEstimate12Month);

                // The TTM arrays from GenerateCompaundTimeSerias are replaced by the Sales12Month
                // series for consensusName, read in value mode. The aggregate type is set back to
                // atIndex right after the two reads.
                requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;
                requestManager.GetCompaundDateArray(action.initStateKey, "Sales12Month", consensusName, cellName, "D", ref sb, null, ref startDate, ref endDate, ref RevenueTTM_Q1Date);
                requestManager.GetCompaundValueArray(action.initStateKey, "Sales12Month", consensusName, cellName, "V", ref sb, null, ref startDate, ref endDate, ref RevenueTTM_Q1Value);
                requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atIndex;

                // For example, if endDate comes back as 3, TTM rows 0 to 2 are estimates and rows
                // from 3 on are actuals.
                indexOfEndEstimateTTM_Q1 = endDate - 1;

            }
            else if (cellName == "cmpFakeCell")
            {
                // Any compare other than a peer group follows the same steps as the ticker,
                // without the spread.
                if (context.compareCode != "PeerGroup")
                {
                    if (!calcManager.GenerateCompaundTimeSerias(
                        out compaundRevenue12MonthDate, out compaundRevenue12MonthValue, ref indexOfEndEstimate12Month,
                        out RevenueTTM_Q1Date, out RevenueTTM_Q1Value, ref indexOfEndEstimateTTM_Q1,
                        cellName, requestManager, context, action.initStateKey))
                    {
                        return;
                    }

                    PrepareQQ4dataForCompany(cellName, compaundRevenue12MonthDate, compaundRevenue12MonthValue,
                        ref RevenueQQ4ActualDate, ref RevenueQQ4ActualValue, ref RevenueQQ4EstimatesDate,
                        ref RevenueQQ4EstimatesValue, ref indexOfEndEstimate12Month);

                    requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;
                    requestManager.GetCompaundDateArray(action.initStateKey, "Sales12Month", consensusName, cellName, "D", ref sb, null, ref startDate, ref endDate, ref RevenueTTM_Q1Date);
                    requestManager.GetCompaundValueArray(action.initStateKey, "Sales12Month", consensusName, cellName, "V", ref sb, null, ref startDate, ref endDate, ref RevenueTTM_Q1Value);
                    requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atIndex;
                    indexOfEndEstimateTTM_Q1 = endDate - 1;

                }
                else // PeerGroup
                {
                    // Peer group data is built by the request manager. Quarterly actuals are read
                    // directly; quarterly estimates are assembled from SalesQuarterly "RevQtrEst"
                    // and converted by ConvertToRevenueQQ4; TTM values come from Sales12Month in
                    // index mode. startDate and endDate are shared by ref between the two builds,
                    // so each estimate index is taken right after its own call.
                    requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;
                    RevenueQQ4ActualDate = requestManager.GetResponseByKey(action.initStateKey, "RevenueQQ4Actual", null, cellName, "D");
                    RevenueQQ4ActualValue = requestManager.GetResponseByKey(action.initStateKey, "RevenueQQ4Actual", null, cellName, "V");
                    RevenueQQ4EstimatesValue = requestManager.BuildCompareByPeerGroup(action.initStateKey, "SalesQuarterly", "RevQtrEst", ref startDate, ref endDate, ref RevenueQQ4EstimatesDate);
                    ConvertToRevenueQQ4(RevenueQQ4EstimatesValue);
                    indexOfEndEstimate12Month = endDate - 1;

                    requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atIndex;
                    RevenueTTM_Q1Value = requestManager.BuildCompareByPeerGroup(action.initStateKey, "Sales12Month", consensusName, ref startDate, ref endDate, ref RevenueTTM_Q1Date);
                    indexOfEndEstimateTTM_Q1 = endDate - 1;
                }
            }

            // Runs in the percent Q/Q-1 state, whose header says "TTM % Q/Q-1". The peer group's
            // values come as an index based at 100, which the percent state converts itself, so
            // they are rewritten in the dollar state instead, whose right axis shows them as a
            // percentage. The TTM values reaching the fill step below are the rewritten ones.
            if (cellName == "cmpFakeCell" && context.compareCode == "PeerGroup" ? topState == stateOfTopChart.topDollar : topState == stateOfTopChart.topPercent)
            {
                ReCalculateTTM_To_TTMQQ1(cellName, RevenueTTM_Q1Date, RevenueTTM_Q1Value);
            }


            // Stays -1 unless the TTM fill finds an actual row after the estimates. The quarterly
            // branch never sets it.
            int lastExistActualIndex = -1;
            if (topState != stateOfTopChart.topQuoter)
            {
                // Actual and estimate lines are joined only when an actual row was found and
                // estimates are drawn at all, matching the check inside the fill.
                lastExistActualIndex = FillTTM_ActualAndEstimateLines(cellName, RevenueTTM_Q1Date, RevenueTTM_Q1Value,
                    indexOfEndEstimateTTM_Q1);
                //соединение двух (сплошной и пунктирной) линий графика в одну
                if (lastExistActualIndex != -1 && !customEndDate && !NoEstimates)
                {
                    ConnectTTM_ActualAndEstimateLines(cellName, RevenueTTM_Q1Date, RevenueTTM_Q1Value, lastExistActualIndex);
                }
            }
            else // у топ чарта в состоянии строки квартальных данных
            {
                // Quarterly state: actuals are always drawn. Estimates, and the point that joins
                // the two lines, are added only without a custom end date and with estimates
                // enabled.
                FillActualQQ4Data(cellName, RevenueQQ4ActualDate, RevenueQQ4ActualValue);
                if (!customEndDate && !NoEstimates)
                {
                    FillEstimateQQ4Data(cellName, RevenueQQ4EstimatesDate, RevenueQQ4EstimatesValue);
                    //соединение двух линий графика (сплошной и пунктирной) в одну
                    ConnectActualAndEstimateQQ4Lines(cellName);
                }
            }

            if (cellName == "cmpFakeCell")
            {
                // After the compare side is filled, ClearCompareEstimate runs for it.
                ClearCompareEstimate();
            }
        }

        /// <summary>
        /// Writes the first header line for the current state. Any other state leaves the previous
        /// title.
        /// </summary>
        private void SetTitleForTopView()
        {
            switch (topState)
            {
                case stateOfTopChart.topDollar:
                    {
                        topChart.Header.Lines[0] = "Revenue TTM $ - Actual & Est";
                    }
                    break;
                case stateOfTopChart.topPercent:
                    {
                        topChart.Header.Lines[0] = "Revenue TTM % Q/Q-1 - Actual & Est";
                    }
                    break;
                case stateOfTopChart.topQuoter:
                    {
                        topChart.Header.Lines[0] = "Revenue Qtr. % Q/Q-4 – Actual & Est";
                    }
                    break;
            }
        }

        /// <summary>
        /// Rewrites the TTM values in place as quarter-over-quarter growth ratios, writing into the
        /// rows it is given. Each row is compared with the next, older row. Only row i is written
        /// in step i, and later steps never read it again, so every ratio is computed from original
        /// values.
        /// </summary>
        private void ReCalculateTTM_To_TTMQQ1(string cellName, DataRow[] compaundRevenue12MonthDate, DataRow[] compaundRevenue12MonthValue)
        {
            int i = 0;
            string value12Month;
            double currentValue = 0.0;
            string nextValue12Month;
            string date12Month;
            string nextDate12Month;
            // Stops one short of the end, so that i + 1 is always a valid index.
            for (i = 0; i < compaundRevenue12MonthValue.Length - 1; i++)
            {
                value12Month = (string)compaundRevenue12MonthValue[i]["value"];
                nextValue12Month = (string)compaundRevenue12MonthValue[i + 1]["value"];
                date12Month = (string)compaundRevenue12MonthDate[i]["value"];
                nextDate12Month = (string)compaundRevenue12MonthDate[i + 1]["value"];
                // If either date in a pair fails validation, row i keeps its TTM value unchanged.
                if (CommonFunctions.ValidateDate(date12Month) && CommonFunctions.ValidateDate(nextDate12Month))
                {
                    // The pair must be one quarter apart: more than 80 and fewer than 93 days. For
                    // example, 91 days gives a ratio, while 182 days (a skipped quarter) gives
                    // "N/A".
                    if ((Convert.ToDateTime(date12Month) - Convert.ToDateTime(nextDate12Month)).TotalDays < 93 &&
                        (Convert.ToDateTime(date12Month) - Convert.ToDateTime(nextDate12Month)).TotalDays > 80)
                    {
                        if (CommonFunctions.ValidateValue(nextValue12Month) && CommonFunctions.ValidateValue(value12Month))
                        {
                            switch (cellName)
                            {
                                case "tkrFakeCell":
                                    // Both cells use the same formula. The helper's percent is
                                    // divided by 100 so the percent axis format can show it; if
                                    // the helper gives 10 for a pair, 0.1 is stored.
                                    currentValue = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(value12Month), Convert.ToDouble(nextValue12Month)) / 100.0;
                                    break;
                                case "cmpFakeCell":
                                    currentValue = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(value12Month), Convert.ToDouble(nextValue12Month)) / 100.0;
                                    break;
                            }
                            if (currentValue == 999.99)
                            {
                                compaundRevenue12MonthValue[i]["value"] = "N/A";
                            }
                            else
                            {
                                compaundRevenue12MonthValue[i]["value"] = currentValue.ToString();
                            }
                        }
                        else
                        {
                            compaundRevenue12MonthValue[i]["value"] = "N/A";
                        }
                    }
                    else
                    {
                        compaundRevenue12MonthValue[i]["value"] = "N/A";
                    }
                    // The oldest row has no older partner, so it is set to "N/A" when the last
                    // pair is reached. This happens only when that pair's dates were valid.
                    if (i + 1 == compaundRevenue12MonthValue.Length - 1)
                    {
                        compaundRevenue12MonthValue[i + 1]["value"] = "N/A";
                    }
                }
            }
        }

        /// <summary>
        /// Adds each valid TTM row to the actual or the estimate line of its cell. Rows with index
        /// up to indexOfEndEstimate12Month go to the estimate line; the rest go to the actual line.
        /// Returns the index of the first valid actual row, or -1 if there is none. The date
        /// array's length drives the loop, so the value array must be at least as long.
        /// </summary>
        private int FillTTM_ActualAndEstimateLines(string cellName, DataRow[] compaundRevenue12MonthDate, DataRow[] compaundRevenue12MonthValue, int indexOfEndEstimate12Month)
        {
            int i = 0;
            string actualDate;
            string actualValue;
            int count = compaundRevenue12MonthDate.Length;
            // In the dollar state the last row is left out. That row is the oldest one, which the
            // TTM rewrite blanks with "N/A" once its pair had valid dates.
            if (topState == stateOfTopChart.topDollar) // так сделано для того чтобы для топ чарт в состоянии $ TTM (не показывать последних данных)
            {
                count--;
            }
            int tempIndexOfEndEstimate12Month = indexOfEndEstimate12Month;
            int lastExistActualIndex = -1;
            for (i = 0; i < count; i++)
            {
                actualDate = (string)compaundRevenue12MonthDate[i]["value"];
                actualValue = (string)compaundRevenue12MonthValue[i]["value"];
                if (CommonFunctions.ValidateDate(actualDate) && CommonFunctions.ValidateValue(actualValue))
                {
                    // Because rows are newest first, the first valid row past the estimates is the
                    // newest actual. Connecting the lines later depends on this.
                    if (i > tempIndexOfEndEstimate12Month && lastExistActualIndex == -1)
                    {
                        lastExistActualIndex = i;
                    }

                    switch (cellName)
                    {
                        case "tkrFakeCell":
                            {
                                // For example, with an end index of 2, rows 0 to 2 go to line2 and
                                // rows from 3 on go to line1. With a custom end date or
                                // NoEstimates, estimate rows are skipped.
                                if (i <= tempIndexOfEndEstimate12Month)
                                {
                                    if (!customEndDate && !NoEstimates)
                                    {
                                        line2.Add(Convert.ToDateTime(actualDate), Convert.ToDouble(actualValue));
                                    }
                                }
                                else
                                {
                                    line1.Add(Convert.ToDateTime(actualDate), Convert.ToDouble(actualValue));
                                }
                            }
                            break;
                        case "cmpFakeCell":
                            {
                                if (i <= tempIndexOfEndEstimate12Month)
                                {
                                    if (!customEndDate && !NoEstimates)
                                    {
                                        switch (context.compareCode)
                                        {
                                            case "PeerGroup":
                                                {
                                                    switch (topState)
                                                    {
                                                        case stateOfTopChart.topDollar:
                                                            {
                                                                line4.Add(Convert.ToDateTime(actualDate), Convert.ToDouble(actualValue));
                                                            }
                                                            break;
                                                        // Outside the dollar state, peer group values are an
                                                        // index based at 100 and are turned into a ratio:
                                                        // 112 becomes 0.12.
                                                        default:
                                                            {
                                                                line4.Add(Convert.ToDateTime(actualDate), (Convert.ToDouble(actualValue) - 100) / 100.0);
                                                            }
                                                            break;
                                                    }
                                                }
                                                break;
                                            default:
                                                {
                                                    line4.Add(Convert.ToDateTime(actualDate), Convert.ToDouble(actualValue));
                                                }
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    switch (context.compareCode)
                                    {
                                        case "PeerGroup":
                                            {
                                                switch (topState)
                                                {
                                                    case stateOfTopChart.topDollar:
                                                        {
                                                            line3.Add(Convert.ToDateTime(actualDate), Convert.ToDouble(actualValue));
                                                        }
                                                        break;
                                                    default:
                                                        {
                                                            // The same base-100 conversion applies to the peer
                                                            // group's actual rows, so line3 and line4 use one
                                                            // scale.
                                                            line3.Add(Convert.ToDateTime(actualDate), (Convert.ToDouble(actualValue) - 100) / 100.0);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        default:
                                            {
                                                line3.Add(Convert.ToDateTime(actualDate), Convert.ToDouble(actualValue));
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            // The caller uses this index to join the two lines, and only when it is not -1.
            return lastExistActualIndex;
        }
        /// <summary>
        /// Adds the newest actual point to the estimate line as well, so the dashed estimate line
        /// starts where the solid actual line ends. The caller makes sure lastExistActualIndex is a
        /// valid row.
        /// </summary>
        private void ConnectTTM_ActualAndEstimateLines(string cellName, DataRow[] compaundRevenue12MonthDate, DataRow[] compaundRevenue12MonthValue, int lastExistActualIndex)
        {
            string date12Month = null;
            string value12Month = null;
            date12Month = (string)compaundRevenue12MonthDate[lastExistActualIndex]["value"];
            value12Month = (string)compaundRevenue12MonthValue[lastExistActualIndex]["value"];
            switch (cellName)
            {
                case "tkrFakeCell":
                    {
                        line2.Add(Convert.ToDateTime(date12Month), Convert.ToDouble(value12Month));
                    }
                    break;
                case "cmpFakeCell":
                    {
                        switch (context.compareCode)
                        {
                            case "PeerGroup":
                                {
                                    switch (topState)
                                    {
                                        case stateOfTopChart.topDollar:
                                            {
                                                line4.Add(Convert.ToDateTime(date12Month), Convert.ToDouble(value12Month));
                                            }
                                            break;
                                        default:
                                            {
                                                // The peer group point gets the same base-100
                                                // conversion as in the fill, so it lands on line3's
                                                // point: 112 becomes 0.12.
                                                line4.Add(Convert.ToDateTime(date12Month), (Convert.ToDouble(value12Month) - 100) / 100.0);
                                            }
                                            break;
                                    }
                                }
                                break;
                            default:
                                {
                                    line4.Add(Convert.ToDateTime(date12Month), Convert.ToDouble(value12Month));
                                }
                                break;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Adds quarterly estimate rows to line2 or line4 exactly as given; rows with an invalid
        /// date or value are skipped. Peer group estimates were already converted by
        /// ConvertToRevenueQQ4. The date array's length drives the loop.
        /// </summary>
        private void FillEstimateQQ4Data(string cellName, DataRow[] RevenueQQ4EstimatesDate, DataRow[] RevenueQQ4EstimatesValue)
        {
            int i = 0;
            string estimateDate;
            string estimateValue;
            for (i = 0; i < RevenueQQ4EstimatesDate.Length; i++)
            {
                estimateDate = (string)RevenueQQ4EstimatesDate[i]["value"];
                estimateValue = (string)RevenueQQ4EstimatesValue[i]["value"];
                if (CommonFunctions.ValidateDate(estimateDate) && CommonFunctions.ValidateValue(estimateValue))
                {
                    switch (cellName)
                    {
                        case "tkrFakeCell":
                            {
                                line2.Add(Convert.ToDateTime(estimateDate), Convert.ToDouble(estimateValue));
                            }
                            break;
                        case "cmpFakeCell":
                            {
                                line4.Add(Convert.ToDateTime(estimateDate), Convert.ToDouble(estimateValue));
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Adds quarterly actual rows to line1 or line3 as given, skipping rows whose date or value
        /// fails validation. Any other cell name adds nothing.
        /// </summary>
        private void FillActualQQ4Data(string cellName, DataRow[] RevenueQQ4ActualDate, DataRow[] RevenueQQ4ActualValue)
        {
            int i = 0;
            string actualDate = null;
            string actualValue = null;
            for (i = 0; i < RevenueQQ4ActualDate.Length; i++)
            {
                actualDate = (string)RevenueQQ4ActualDate[i]["value"];
                actualValue = (string)RevenueQQ4ActualValue[i]["value"];
                if (CommonFunctions.ValidateDate(actualDate) && CommonFunctions.ValidateValue(actualValue))
                {
                    switch (cellName)
                    {
                        case "tkrFakeCell":
                            {
                                line1.Add(Convert.ToDateTime(actualDate), Convert.ToDouble(actualValue));
                            }
                            break;
                        case "cmpFakeCell":
                            {
                                line3.Add(Convert.ToDateTime(actualDate), Convert.ToDouble(actualValue));
                            }
                            break;
                    }
                }
            }
        }
    }
}
