/*
 * Fills and manages an earnings-per-share view made of a top time-series chart, a spreadsheet of
 * actual and estimated values, and a right-hand annual bar chart. Display and RefreshByContext
 * both end in DoDisplay, which requests data for the context ticker and its comparison, trims it
 * to the baseDate..endDate window, fills the top lines and statistics, and then builds the bars
 * through correctRightView. When only quarterly "Move" series come back, PrapareAnualData keeps
 * the fiscal-Q4 rows, which GetFiscalQuoterAndDate identifies from the fiscal year-end month.
 * StartEdit and EndEdit switch the editing toolbars, context menu, scrollbars and chart click
 * handler on and off, and DoCopyToClipBoard grabs the chosen panels as images.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinToolbars;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DorteRo;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.KeyStats.EarningsPerShare
{
    public partial class EarningsPerShareHolderControl : BaseHolderControl
    {
        /// <summary>
        /// Copies one (or more) (left-panel) part's graphical content to the clipboard
        /// </summary>
        /// <param name="topLeft">indicates target presence</param>
        /// <param name="topRight">indicates target presence</param>
        /// <param name="bottomLeft">indicates target presence</param>
        /// <param name="bottomRight">indicates target presence</param>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // hwnd only records the last handle chosen. Each branch copies its own handle
            // directly.
            IntPtr hwnd = System.IntPtr.Zero;
            // The topRight flag is never read. With several flags set, CopyToClipboard is called
            // once per chosen part, in the order top, bottom-left, bottom-right.
            if (topLeft)
            {
                // With statistics printing off only the chart is captured; with it on, the whole
                // top panel, which also holds the statistics area, is captured.
                if (!(Properties.Settings.Default.PrintStatistic))
                {
                    hwnd = topChart.Handle;
                    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                }
                else
                {
                    hwnd = topPanel.Handle;
                    CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
                }
            }
            if (bottomLeft)
            {
                hwnd = leftPanel.Handle;

                // The spreadsheet's scrollbars are turned off and the grid repainted before the
                // capture so they do not show in the image.
                fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
                fpSpread1.Refresh();

                CommonFunctions.CopyToClipboard(hwnd, leftPanel.Width, leftPanel.Height, true);

                // After the capture both policies are set to AsNeeded, whatever they were before
                // the copy.
                fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();
            }
            if (bottomRight)
            {
                hwnd = rightPanel.Handle;
                // The right chart's scrollbar is hidden only for the capture and is then made
                // visible again.
                hScrollBarRightChart.Visible = false;

                CommonFunctions.CopyToClipboard(hwnd, rightPanel.Width, rightPanel.Height, true);
                hScrollBarRightChart.Visible = true;
            }

        }
        
        /// <summary>
        /// Override for StartEdit
        /// </summary>
        public override void StartEdit()
        {

            // StartEdit and EndEdit should alternate. Each StartEdit adds one topChart Click
            // handler and each EndEdit removes one, so two StartEdit calls in a row would make
            // clicks run the handler twice.
            editTime = true;
            ToolbarsManager.Visible = true;
            this.contextMenuStripChart.Enabled = true;
            // Only the horizontal scrollbar policy of the spreadsheet is changed here; the
            // vertical one is left as it is.
            this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            hScrollBarRightChart.Visible = true;
            // Attach editor menu context
            this.fpSpread1.ContextMenuStrip = contextMenuStripChart;
            // Attach editor click
            this.topChart.Click += new System.EventHandler(this.topChart_Click);
            


        }

        /// <summary>
        /// Override for EditTime
        /// </summary>
        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            this.contextMenuStripChart.Enabled = false;
            // Undoes StartEdit: the horizontal spreadsheet scrollbar and the right chart scrollbar
            // are hidden for the read-only view.
            this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            this.hScrollBarRightChart.Visible = false;
            editTime = false;
            this.topChart.Click -= new System.EventHandler(this.topChart_Click);
            // Inside a report, unless statistics are printed, the statistics splitter is collapsed
            // to zero and hidden together with the statistics series, so the report shows only the
            // chart area.
            if (this.whoI == whoIam.partOfReport && !Properties.Settings.Default.PrintStatistic)
            {
                splitterStatistic.SplitPosition = 0;
                splitterStatistic.Enabled = false;
                splitterStatistic.Visible = false;
                seriesStatistics.Visible = false;
            }
        }

        /// <summary>
        /// Override for display interface
        /// </summary>
        /// <param name="ad">Action Description  </param>
        public override void Display(ActionDescription ad)
        {
            // The action is stored first because DoDisplay and later refreshes read it (for
            // example action.initStateKey in InitBaseDate and InitDataByBaseDate).
            action = ad;

            SetHistoryInterval(true);

            DoDisplay();
        }
         
        /// <summary>
        /// SetHistoryInterval
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            // The setBaseDate argument is not read here. An independent holder keeps its current
            // baseDate; every other holder takes it from the history menu choice and the context.
            if (this.whoI == whoIam.independetHolder)
            {
                return;
            }
            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
        }

        /// <summary>
        /// Override of refresh (by context usually)
        /// </summary>
        /// <param name="putToHistory">put current  into history</param>
        public override void RefreshByContext(bool putToHistory)
        {
            // sp is created only when putToHistory is true, and it is finished only under the same
            // condition below.
            StepPerformance sp = null;
            if (putToHistory)
            {
                // Records the action in history and starts a timed step named after the readable
                // navigation path, so the refresh is measured as a single step.
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));

                sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // Drawings are cleared and requests re-initialised for the action's key before
            // DoDisplay, so the new display starts from an empty drawing layer and fresh request
            // state.
            zrsDrawings.ClearDrawings();
            InitRequests(action.initStateKey);
            DoDisplay();

            // The saved presentation is not restored in either of the custom view modes.
            if (whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
                RestorePresentation(String.Empty, true, null, true );

            if (putToHistory)
            {
                sp.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }

        }
        
        /// <summary>
        /// Method performs all nessesary actions in top line and put result on topChart
        /// </summary>
        public override void DoDisplay()
        {
            // The drawings context menu is built only once, on the first display.
            if (zrsDrawings.contextMenuStrip == null)
                zrsDrawings.InitContextMenu(contextMenuStripChart);

            // Correct requsted range according to endDate in session
            SetIfApplicableEndDate();
            // Layout is suspended across the whole fill and resumed at the end of the method, so
            // the chart is laid out once rather than after every change.
            topChart.SuspendLayout();

            ClearSpread_ActualAndEstimated();

            CorrectButtonsCaptionsOnToolBar();

            BringToFront();
            Cursor = Cursors.WaitCursor;


            // Without an external palette the line and axis-label colours come from the user
            // settings. With a palette, its metric colour goes to the ticker lines (line1, line2)
            // and the left axis labels, and its compare colour goes to the comparison lines
            // (line3, line4) and the right axis labels.
            if (paletteForExternalRequest == null)
            {
                line1.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
                line2.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
                line1.Color = Properties.Settings.Default.MainTickerActualColor;
                line2.Color = Properties.Settings.Default.MainTickerActualColor;

                line3.Brush.Color = Properties.Settings.Default.CompareActualColor;
                line4.Brush.Color = Properties.Settings.Default.CompareActualColor;
                line3.Color = Properties.Settings.Default.CompareActualColor;
                line4.Color = Properties.Settings.Default.CompareActualColor;

                this.topChart.Axes.Left.Labels.Font.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
                this.topChart.Axes.Right.Labels.Font.Brush.Color = Properties.Settings.Default.CompareActualColor;

            }
            else
            {
                this.SetPaletteToChart(topChart, paletteForExternalRequest, true);

                line1.Brush.Color = paletteForExternalRequest.tvMetricColor;
                line2.Brush.Color = paletteForExternalRequest.tvMetricColor;

                line3.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
                line4.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;

                line1.Color = paletteForExternalRequest.tvMetricColor;
                line2.Color = paletteForExternalRequest.tvMetricColor;

                line3.Color = paletteForExternalRequest.tvMetricCompareColor;
                line4.Color = paletteForExternalRequest.tvMetricCompareColor;

                this.topChart.Axes.Left.Labels.Font.Brush.Color = paletteForExternalRequest.tvMetricColor;
                this.topChart.Axes.Right.Labels.Font.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
            }
            // The market-weighted S&P 500 comparison is requested as an ordinary ticker: code
            // "SP500MW" becomes code "TKR" with ticker "SP5M". Any other code and ticker pass
            // through unchanged.
            string compareCode = (context.compareCode != "SP500MW" ? context.compareCode : "TKR");
            string compareTicker = (context.compareCode != "SP500MW" ? context.compareTicker : "SP5M");


            // Both the mixed request and the time-series request must succeed. If either returns
            // false, no series, statistics or scaling are updated and only the offset, layout
            // resume and select below run.
            if (this.requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                    context.ticker, compareCode, compareTicker, "EarningsPerShare", null)
                &&
                this.requestManager.TS_RequestToWebServer(context.ticker, "TKR", compareCode, compareTicker, "EarningsPerShare",
                    KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef))
            {
                SetAxesFormat();

                // On a logarithmic scale the chart is switched to linear while the data and
                // statistics are filled, and the logarithmic scale is put back afterwards.
                bool isLogarithmic = GetScale() == BaseHolderControl.TypeOfScale.isLogarithmicE;
                if (isLogarithmic)
                    SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                FillDataByKeys();
                FillStatistics();
                if (isLogarithmic)
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);

                this.Cursor = Cursors.Default;
                CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
                CommonFunctions.SetRecessionShading(topChart);
                CommonFunctions.AdjustedTimeIncrement(this.topChart);
                fpSpread1.Refresh();
            }
            // Leaves more room at the maximum end of the bottom axis (50 instead of 20) when line
            // captions are shown, so the captions fit beside the last points.
            topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;

            topChart.ResumeLayout(true);
            this.topChart.Select();
        }
        
            
        ///<summary>
         ///SetIfApplicableEndDate
         ///</summary>
        private void SetIfApplicableEndDate()
        {
            // Seting defaul endDate = from the session we can set another endDate
            endDate = DateTime.Today;
            // Today is the default end date. HistoryPeriod is split on ';', and only when there is
            // a second part that TryParseHistoryDate accepts does that date become the end date,
            // with customEndDate set. A single-part period, or a second part that fails to parse,
            // keeps today.
            customEndDate = false;
            string[] periodParts = context.HistoryPeriod.Split(new char[] { ';' });
            if (periodParts.Length > 1)
                if (CommonFunctions.TryParseHistoryDate(periodParts[1], out DateTime savedTo))
                {
                    endDate = savedTo;
                    customEndDate = true;
                }
        }
        
        /// <summary>
        /// SetAxesFormat
        /// </summary>
        private void SetAxesFormat()
        {
            // In percent mode both axes use one-decimal percent labels. In dollar mode only the
            // right axis changes: the peer-group comparison still uses percent, and anything else
            // uses a number format with thousands separators and two decimals. The left axis keeps
            // its previous format in dollar mode.
            switch (topState)
            {
                case stateOfTopChart.topPercent:
                    topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                    topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                    break;
                case stateOfTopChart.topDollar:
                    if (context.compareCode != "PeerGroup")
                        topChart.Axes.Right.Labels.ValueFormat = "##,###.#0";
                    else
                        topChart.Axes.Right.Labels.ValueFormat = "#0.0%";

                    break;
            }
        }
        
        /// <summary>
        /// FillDataByKeys
        /// </summary>
        private void FillDataByKeys()
        {
            // set BaseDate - to start (in chart) next from minimum of loaded data
            InitBaseDate();

            // convert DataSet of all loaded  to Collections DataSet by  BaseDate
            InitDataByBaseDate();

            // The order matters: InitBaseDate reads the untrimmed rows to find the date range,
            // InitDataByBaseDate then trims the rows to baseDate..endDate, and only then are the
            // zoom and the two top views filled from what remains.
            InitDataByZoom();

            correctTopView("tkrFakeCell");
            correctTopView("cmpFakeCell");


            if (line1.YValues.Count == 0)
                line1.Active = false;
            if (line2.YValues.Count == 0)
                line2.Active = false;
            if (line3.YValues.Count == 0)
                line3.Active = false;
            if (line4.YValues.Count == 0)
                line4.Active = false;

            if (!ShowEstimates)
            {
                line2.Active = false;
                line4.Active = false;
            }


            SetLegendsWidth();
            correctRightView();
        }
        
        /// <summary>
        /// Init BaseDate
        /// </summary>
        private void InitBaseDate()
        {
            // The first row's date is taken as the latest (maxDate) and the last row's date as the
            // earliest (minDate). With no rows, or a row whose date does not validate, the earlier
            // value of that field is kept.
            DataRow[] responseRows = requestManager.GetResponseByKey(action.initStateKey, "EPSBeforeNRIQtr", null, "tkrFakeCell", "D");
            if (responseRows.Length > 0)
            {
                if (CommonFunctions.ValidateDate((string)responseRows[0]["value"]))
                    maxDate = Convert.ToDateTime(responseRows[0]["value"]);

                if (CommonFunctions.ValidateDate((string)responseRows[responseRows.Length - 1]["value"]))
                    minDate = Convert.ToDateTime(responseRows[responseRows.Length - 1]["value"]);
            }
        }
        
        /// <summary>
        /// Convert DataSet of all loaded  to Collections DataSet by  BaseDate, where BaseDate - to start (in chart) next from minimum of loaded data
        /// </summary>
        private void InitDataByBaseDate()
        {
            // Three EPS metrics are trimmed to baseDate..endDate for both the ticker cell and the
            // comparison cell. An exception skips the remaining calls and is shown in a message
            // box instead of propagating, so DoDisplay continues with whatever was trimmed.
            try
            {
                // clear date  by base date
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "EPSBeforeNRIQtr", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "EPSBeforeNRIQtr", "cmpFakeCell");

                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "12monthActualEPS", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "12monthActualEPS", "cmpFakeCell");

                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "EPSQtrGr", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, "EPSQtrGr", "cmpFakeCell");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        
        /// <summary>
        /// correctRightView
        /// </summary>
        private void correctRightView()
        {
            // The right chart is built from the "GAAP" response key, not from action.initStateKey.
            // bar1 takes the diluted net EPS series and bar2 the diluted EPS before NRI.
            rightChart.SuspendLayout();
            // actual and estimated region
            DataRow[] responseTickerDate = null;
            DataRow[] responseTickerValue = null;

            DataRow[] responseTickerPDate = null;
            DataRow[] responseTickerPValue = null;


            bar1.Clear();
            bar2.Clear();

            String date = "";
            String value = "";

            // Each series comes back as two parallel row arrays, "D" for dates and "V" for values.
            // Row i of one is paired with row i of the other below.
            responseTickerDate = requestManager.GetResponseByKey("GAAP", "DilutedNetEPSAnnual", null, null, "D");
            responseTickerValue = requestManager.GetResponseByKey("GAAP", "DilutedNetEPSAnnual", null, null, "V");

            responseTickerPDate = requestManager.GetResponseByKey("GAAP", "DilutedEPSBeforeNRI", null, null, "D");
            responseTickerPValue = requestManager.GetResponseByKey("GAAP", "DilutedEPSBeforeNRI", null, null, "V");

            // Only when both annual net-EPS arrays are empty are all four arrays replaced by the
            // "Move" series, which PrapareAnualData then reduces to the fiscal-Q4 rows so the bars
            // stay yearly.
            if (responseTickerDate.Length == 0 && responseTickerValue.Length == 0)
            {
                responseTickerDate = requestManager.GetResponseByKey("GAAP", "DilutedNetEPSAnnualMove", null, null, "D");
                responseTickerValue = requestManager.GetResponseByKey("GAAP", "DilutedNetEPSAnnualMove", null, null, "V");

                responseTickerPDate = requestManager.GetResponseByKey("GAAP", "DilutedEPSBeforeNRIMove", null, null, "D");
                responseTickerPValue = requestManager.GetResponseByKey("GAAP", "DilutedEPSBeforeNRIMove", null, null, "V");
                PrapareAnualData(ref responseTickerDate, ref responseTickerValue, ref responseTickerPDate, ref responseTickerPValue);
                
                
            }

            if (responseTickerDate.Length > 0 && responseTickerValue.Length > 0)
            {
                for (int i = 0; i < responseTickerDate.Length; i++)
                {
                    date = (string)responseTickerDate[i]["value"];
                    value = (string)responseTickerValue[i]["value"];
                    // Pairs whose date or value fails validation are skipped. Each kept bar is
                    // labelled with its date as month/two-digit year, for example 12/31/2023 gives
                    // "12/23".
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        DateTime dt = Convert.ToDateTime(date);
                        string marker = dt.ToString("M/yy");
                        bar1.Add(Convert.ToDateTime(date), Convert.ToDouble(value),marker);
                    }
                }
            }

            if (responseTickerPDate.Length > 0 && responseTickerPValue.Length > 0)
            {
                for (int i = 0; i < responseTickerPDate.Length; i++)
                {
                    date = (string)responseTickerPDate[i]["value"];
                    value = (string)responseTickerPValue[i]["value"];
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        DateTime dt = Convert.ToDateTime(date);
                        string marker = dt.ToString("M/yy");
                        bar2.Add(Convert.ToDateTime(date), Convert.ToDouble(value), marker);
                    }
                }
            }
            // fill zero line, to define recession shading
            for (int i = 0; i < bar1.XValues.Count; i++)
            {
                // A zero point is added at every bar date of both series, giving the chart a
                // series that spans the bar dates for the recession shading.
                line5.Add(bar1.XValues[i], 0);
            }

            for (int i = 0; i < bar2.XValues.Count; i++)
            {
                line5.Add(bar2.XValues[i], 0);
            }

            // Set Min and Max
            minValueToRightChart = new DateTime(DateTime.Now.Year - 6, 12, 31);
            // The default window runs from Dec 31 six years back to Dec 31 of the current year. It
            // is replaced when bar2 has points.
            maxValueToRightChart = new DateTime(DateTime.Now.Year, 12, 31);

            if (bar2.XValues.Count > 0)
            {
                // With more than six bar2 points the window is the last six years ending at the
                // last bar, padded by one month on each side. With six or fewer it spans the first
                // to the last bar, padded by three months. Example with ten bars, the last on
                // 12/31/2023: max becomes 12/31/2023, min becomes 12/31/2017, then max moves to
                // 1/31/2024 and min to 11/30/2017. min must be computed from max before max is
                // padded.
                maxValueToRightChart = Utils.DateTime(bar2.XValues[bar2.XValues.Count - 1]);
                minValueToRightChart = bar2.XValues.Count > 6 ? maxValueToRightChart.AddYears(-6) : Utils.DateTime(bar2.XValues[0]);
                maxValueToRightChart = bar2.XValues.Count > 6 ? maxValueToRightChart.AddMonths(1) : maxValueToRightChart.AddMonths(3);
                minValueToRightChart = (bar2.XValues.Count) > 6 ? minValueToRightChart.AddMonths(-1) : minValueToRightChart.AddMonths(-3);
            }

            rightChart.Axes.Bottom.SetMinMax(minValueToRightChart, maxValueToRightChart);
            rightChart.ResumeLayout(true);
            // Scrollbar right

            hScrollBarRightChart.Value = hScrollBarRightChart.Maximum;
            lastScrollValue = 4;
        }
        

        /// <summary>
        /// Reduces quarterly rows to the fiscal-Q4 rows. The indexes are found from the GAAP date
        /// rows only and are then applied to all four arrays, so the arrays are expected to be
        /// row-aligned. If reqGaapDate is empty, all four arrays stay as they were; if it has rows
        /// but none is a Q4, all four become empty.
        /// </summary>
        private void PrapareAnualData(ref DataRow[] reqGaapDate, ref DataRow[] reqGaapValue, ref DataRow[] reqProFormaDate, ref DataRow[] reqProFormaValue)
        {
            int i = 0;
            int startIndex = 0;
            int count = 0;
            int fiscalEndMonth = 12;

            // The fiscal year-end month and the last completed fiscal year come from the context
            // control, and GetFiscalQuoterAndDate uses them to label each date.
            BaseContextControl contextControl = mainForm.executeManager.GetContextControl();
            DateTime lastComplitedFiscalYearDate = contextControl.LastComplitedFiscalYearDate;
            fiscalEndMonth = Convert.ToInt32(contextControl.FiscalMonthEnd);

            List<int> Q4Index = new List<int>();

            List<DataRow> resultGaapDate = new List<DataRow>();
            List<DataRow> resultGaapValue = new List<DataRow>();

            List<DataRow> resultProFormaDate = new List<DataRow>();
            List<DataRow> resultProFormaValue = new List<DataRow>();


            // looking for all Q4
            startIndex = 0;
            count = reqGaapDate.Length - 1;
            string[] quoterDate = new string[2];

            for (i = startIndex; i <= count; i++)
            {
                string gaapDate = (string)reqGaapDate[i]["value"];
                if (CommonFunctions.ValidateDate(gaapDate))
                {
                    // The label is reset before each call because GetFiscalQuoterAndDate leaves
                    // quoterDate[0] untouched when it finds no match. An unmatched date then shows
                    // up here as an empty label, not as the previous row's quarter.
                    quoterDate[0] = string.Empty;
                    quoterDate[1] = string.Empty;
                    GetFiscalQuoterAndDate(ref quoterDate, gaapDate, fiscalEndMonth, lastComplitedFiscalYearDate);
                    if (quoterDate[0].IndexOf("Q4") != -1)
                    {
                        Q4Index.Add(i);
                    }
                }
            }

            // refilling Q4 data


            startIndex = 0;
            count = Q4Index.Count - 1;

            resultGaapDate.Clear();
            resultGaapValue.Clear();

            resultProFormaDate.Clear();
            resultProFormaValue.Clear();

            if (reqGaapDate.Length > 0)
            {
                for (i = startIndex; i <= count; i++)
                {
                    // The index comes from the GAAP date array, so it is checked against the
                    // length of each date array before rows are copied. The value row at the same
                    // index is copied with its date.
                    if (Q4Index[i] < reqGaapDate.Length)
                    {
                        resultGaapDate.Add(reqGaapDate[Q4Index[i]]);
                        resultGaapValue.Add(reqGaapValue[Q4Index[i]]);
                    }
                    if (Q4Index[i] < reqProFormaDate.Length)
                    {
                        resultProFormaDate.Add(reqProFormaDate[Q4Index[i]]);
                        resultProFormaValue.Add(reqProFormaValue[Q4Index[i]]);
                    }
                }

                // The ref arrays are replaced only inside this branch, so the caller's arrays
                // change only when GAAP dates were present.
                reqGaapDate = resultGaapDate.ToArray();
                reqGaapValue = resultGaapValue.ToArray();

                reqProFormaDate = resultProFormaDate.ToArray();
                reqProFormaValue = resultProFormaValue.ToArray();

            }
        }


        /// <summary>
        /// The method looking closer period of date and examines if it the end of fiscal quater or end of fiscal year - return result in array, quoterDate[0] - estimate fiscal quarter, quoterDate[1] - date of this quarter
        /// </summary>
        /// <param name="quoterDate">string array with[2] items</param>
        /// <param name="date"></param>
        /// <param name="lastFiscalMonth"></param>
        /// <param name="LastComplitedFiscalYearDate"></param>
        public void GetFiscalQuoterAndDate(ref String[] quoterDate, String date, int lastFiscalMonth, DateTime LastComplitedFiscalYearDate)
        {

            // The month after the fiscal year-end starts Q1, and the wrap to 12 keeps month
            // arithmetic in 1..12. For a year-end month of 6: Q1 ends in 9, Q2 in 12, Q3 in 3 and
            // Q4 in 6. For 12: Q1 ends in 3, Q2 in 6, Q3 in 9 and Q4 in 12.
            int year = LastComplitedFiscalYearDate.Year;

            DateTime selectedDate = Convert.ToDateTime(date);


            int firstQFiscalMonth = ((lastFiscalMonth + 3) % 12 == 0 ? 12 : (lastFiscalMonth + 3) % 12);
            int secondQFiscalMonth = ((lastFiscalMonth + 6) % 12 == 0 ? 12 : (lastFiscalMonth + 6) % 12);
            int thirthQFiscalMonth = ((lastFiscalMonth + 9) % 12 == 0 ? 12 : (lastFiscalMonth + 9) % 12);
            int fourthQFiscalMonth = (lastFiscalMonth);


            // The search starts at the month-end of the fiscal year after the last completed one
            // and steps back a year at a time. Despite their names, firstQLimit, secondQLimit and
            // thirthQLimit are the month-ends 3, 6 and 9 months before that fiscal end.
            DateTime fiscalEnd = new DateTime(year + 1, fourthQFiscalMonth, DateTime.DaysInMonth(year + 1, fourthQFiscalMonth));

            DateTime firstQLimit = fiscalEnd.AddMonths(-3);
            DateTime secondQLimit = fiscalEnd.AddMonths(-6);
            DateTime thirthQLimit = fiscalEnd.AddMonths(-9);

            // AddMonths keeps the day only when the target month has it, so each limit is moved to
            // the last day of its month. For example, Dec 31 minus 3 months gives Sep 30, which
            // stays Sep 30.
            firstQLimit = new DateTime(firstQLimit.Year, firstQLimit.Month, DateTime.DaysInMonth(firstQLimit.Year, firstQLimit.Month));
            secondQLimit = new DateTime(secondQLimit.Year, secondQLimit.Month, DateTime.DaysInMonth(secondQLimit.Year, secondQLimit.Month));
            thirthQLimit = new DateTime(thirthQLimit.Year, thirthQLimit.Month, DateTime.DaysInMonth(thirthQLimit.Year, thirthQLimit.Month));

            string nQuater = null;

            // The quarter name depends only on the month of the input date. A month that is not a
            // quarter-end month leaves nQuater null, but such a date never matches a limit below.
            if (selectedDate.Month == firstQFiscalMonth)
            {
                nQuater = " Q1";
            }

            if (selectedDate.Month == secondQFiscalMonth)
            {
                nQuater = " Q2";
            }

            if (selectedDate.Month == thirthQFiscalMonth)
            {
                nQuater = " Q3";
            }

            if (selectedDate.Month == fourthQFiscalMonth)
            {
                nQuater = " Q4";
            }

            bool wasFound = false;

            // quoterDate[1] is always set to the input string. quoterDate[0] is set only when an
            // exact match is found.
            quoterDate[1] = date;

            // Only an exact month-end date can match. Trace with year-end month 6, last completed
            // year 2019 and input 9/30/2019: fiscal end is 6/30/2020 and thirthQLimit is
            // 9/30/2019, so the result is "2020 Q1". The label year is always the fiscal-end year,
            // not the calendar year of the date.
            while (!wasFound)
            {
                if (DateTime.Compare(fiscalEnd, selectedDate) == 0)
                {
                    quoterDate[0] = fiscalEnd.ToString("yyyy") + nQuater;
                    wasFound = true;
                }
                else if (DateTime.Compare(firstQLimit, selectedDate) == 0)
                {
                    quoterDate[0] = fiscalEnd.ToString("yyyy") + nQuater;
                    wasFound = true;
                }
                else if (DateTime.Compare(secondQLimit, selectedDate) == 0)
                {
                    quoterDate[0] = fiscalEnd.ToString("yyyy") + nQuater;
                    wasFound = true;
                }
                else if (DateTime.Compare(thirthQLimit, selectedDate) == 0)
                {
                    quoterDate[0] = fiscalEnd.ToString("yyyy") + nQuater;
                    wasFound = true;
                }
                else
                {
                    // Stepping back a year keeps the month-end rule: after AddYears each date is
                    // snapped to its month's last day again, which handles the end of February in
                    // leap years.
                    fiscalEnd = fiscalEnd.AddYears(-1);
                    firstQLimit = firstQLimit.AddYears(-1);
                    secondQLimit = secondQLimit.AddYears(-1);
                    thirthQLimit = thirthQLimit.AddYears(-1);
                    fiscalEnd = new DateTime(fiscalEnd.Year, fiscalEnd.Month, DateTime.DaysInMonth(fiscalEnd.Year, fiscalEnd.Month));

                    firstQLimit = new DateTime(firstQLimit.Year, firstQLimit.Month, DateTime.DaysInMonth(firstQLimit.Year, firstQLimit.Month));
                    secondQLimit = new DateTime(secondQLimit.Year, secondQLimit.Month, DateTime.DaysInMonth(secondQLimit.Year, secondQLimit.Month));
                    thirthQLimit = new DateTime(thirthQLimit.Year, thirthQLimit.Month, DateTime.DaysInMonth(thirthQLimit.Year, thirthQLimit.Month));

                    // The search stops once the fiscal end falls before 1950, so a date that is
                    // not a month-end cannot loop forever; it ends with quoterDate[0] unchanged.
                    if (fiscalEnd.Year < 1950)
                        break;
                }
            }
        }
        
        /// <summary>
        /// InitTitles
        /// </summary>
        private void InitTitles()
        {

            // A name that does not already contain its ticker gets the ticker appended in
            // parentheses, as "Name (TICK)". The same rule applies to the comparison name.
            string tickerName = CommonFunctions.GetTickerName(context.ticker);
            if (tickerName.Contains(context.ticker) == false)
                tickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);

            string compareName = CommonFunctions.GetTickerName(context.compareTicker);
            if (compareName.Contains(context.compareTicker) == false)
                compareName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);

            // The comparison code sets the second header line and the titles of both comparison
            // lines. "NONE" also clears the comparison lines' points.
            switch (context.compareCode)
            {
                case "XIND":
                    topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetXIndustryName(this);
                    line3.Title = CommonFunctions.GetXIndustryName(this);
                    line4.Title = "Dorvera SubIndustry ( Projected )";  
                    break;
                case "MIND":
                    topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetMIndustryName(this);
                    line3.Title = CommonFunctions.GetMIndustryName(this);
                    line4.Title = "Dorvera Industry ( Projected )";  
                    break;
                case "SECT":
                    topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetXSectorName(this);
                    line3.Title = CommonFunctions.GetXSectorName(this);
                    line4.Title = "Dorvera Econ Sector ( Projected )";  
                    break;
                case "GSECT":
                    topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetGSectorName(this);
                    line3.Title = CommonFunctions.GetGSectorName(this);
                    line4.Title = "Global Sector ( Projected )";   
                    break;
                case "SP500":
                    topChart.Header.Lines[1] = tickerName + "   vs.  S&P 500";  
                    line3.Title = "S&P 500 ETF Eq (SP5E)";  
                    line4.Title = "S&P 500 ETF Eq (SP5E) ( Projected )";   
                    break;
                case "SP500MW":
                    topChart.Header.Lines[1] = tickerName + "   vs.  S&P 500";  
                    line3.Title = "S&P 500 ETF Mkt (SP5M)";  
                    line4.Title = "S&P 500 ETF Mkt (SP5M) ( Projected )";  
                    break;
                // For a peer group the header uses the bare ticker, not the formatted ticker name.
                case "PeerGroup":
                    topChart.Header.Lines[1] = context.ticker + "   vs.  Peer Group";   
                    line3.Title = "Peer Group";   
                    line4.Title = "Peer Group ( Projected )";   
                    break;
                case "NONE":
                    topChart.Header.Lines[1] = tickerName;
                    line3.Clear();
                    line4.Clear();
                    line3.Title = "";
                    line4.Title = "";
                    break;
                default:
                    // For a plain ticker comparison, the header uses the full composite names
                    // where they are non-empty and falls back to the formatted names otherwise.
                    // The legend titles always use the formatted comparison name.
                    string tickerFullCompName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                    string targetFullCompName = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);

                    string headerTickerName = tickerFullCompName.Length == 0 ? tickerName : tickerFullCompName;
                    string headerCompareName = targetFullCompName.Length == 0 ? compareName : targetFullCompName;
                    topChart.Header.Lines[1] = headerTickerName + "   vs.  " + headerCompareName;
                    line3.Title = compareName;  
                    line4.Title = compareName + " ( Projected )";  
                    break;
            }
            line1.Title = tickerName;   
            line2.Title = tickerName + " ( Projected )";
            // "&&" is the escape for a single ampersand in a WinForms label, so the label shows
            // "Actual & Estimated EPS (TICKER)".
            this.leftLabel.Text = "Actual && Estimated EPS (" + context.ticker + ")";  
        }
    }
}
