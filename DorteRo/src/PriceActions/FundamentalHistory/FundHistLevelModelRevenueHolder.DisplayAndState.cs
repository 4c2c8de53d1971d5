/*
 * Loads, draws and exports a fundamental-history revenue chart with its data spread and statistics
 * panel. Display and RefreshByContext both end in DoDisplay, which fetches the series through the
 * request manager, fills them via FillDataByKeys and then sets scale, shading, regression and
 * focus. InitState must run first: it clears the series, stores the init-state key in keyFirstPart
 * and builds the request manager that InitRequests later replaces on each refresh. The frequencies
 * and baseDate set by SetHistoryInterval, and the endDate set by SetIfApplicableEndDate, bound the
 * data kept in relative modes. Export writes the chart series and both tables as CSV, either to a
 * new temporary file or to a caller's writer.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using DorteRo.Constants;
using System.Drawing;
using Series = Steema.TeeChart.Styles.Series;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinStatusBar;


namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundHistLevelModelRevenueHolder : BaseHolderControl
    {
        /// <summary>
        /// Puts the holder into a read-only state: toolbars, chart context menu and model controls
        /// are hidden and chart clicks stop being handled. Inside a report with statistics printing
        /// turned off, the statistics splitter is collapsed to zero and hidden as well.
        /// </summary>
        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            contextMenuStripChart.Enabled = false;
            modelManageUserControl1.Visible = false;
            topChart.Click -= topChart_Click;
            if (whoI == whoIam.partOfReport && !Settings.Default.PrintStatistic)
            {
                splitterStatistic.SplitPosition = 0;
                splitterStatistic.Enabled = false;
                splitterStatistic.Visible = false;
                seriesStatistics.Visible = false;
            }
        }

        /// <summary>
        /// The action is stored first because SetHistoryInterval and DoDisplay both read it, and
        /// the interval must be set before DoDisplay sends its request with the frequencies.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;
            SetHistoryInterval(true);
            DoDisplay();
        }


        /// <summary>
        /// An independent holder keeps its own frequencies and base date. For every other holder,
        /// the main, original and compare frequencies are all set to the one derived from
        /// context.HistoryPeriod and written back into the context, so the request in DoDisplay
        /// asks for the same frequency on both sides.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            if (whoI == whoIam.independetHolder)
            {
                return;
            }

            frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
            context.HistoryFrequency = frequencyMain;
            frequencyOriginal = frequencyMain;
            frequencyCompare = frequencyMain;
            CommonFunctions.SetTimeIncrement(topChart, frequencyMain);

            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
        }


        /// <summary>
        /// Only when putToHistory is true is a performance step created, and the step is finished
        /// under the same condition, so step is never dereferenced while still null.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance step = null;
            if (putToHistory == true)
            {
                mainForm.executeManager.AddHistory(action, context);

                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // User drawings are cleared and the request manager rebuilt before redrawing, so
            // nothing from the previous context survives the refresh.
            zrsDrawings.ClearDrawings();

            InitRequests(action.initStateKey);
            DoDisplay();

            // Custom views are left alone here; every other holder reapplies its saved
            // presentation after the new data is drawn.
            if (whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
            {
                RestorePresentation(String.Empty, true);
            }

            if (putToHistory == true)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }


        /// <summary>
        /// The order matters: the end date is fixed before the request, layout is suspended while
        /// series are recoloured and refilled, and regression, focus and relative mode are applied
        /// only after layout resumes.
        /// </summary>
        public override void DoDisplay()
        {
            // The drawing context menu is set up only on the first call; later calls reuse it.
            if (zrsDrawings.contextMenuStrip == null)
            {
                zrsDrawings.InitContextMenu(contextMenuStripChart);
            }

            SetIfApplicableEndDate();

            topChart.SuspendLayout();
            fpSpread1.SuspendLayout();
            CorrectButtonsCaptionsOnToolBar();
            BringToFront();
            Cursor = Cursors.WaitCursor;

            candle1.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
            candle1.Brush.Gradient.Visible = true;

            candle3.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
            candle3.Brush.Gradient.Visible = true;

            points1.Pointer.Gradient.Direction = LinearGradientMode.Horizontal;
            points1.Pointer.Brush.Gradient.Visible = true;

            points2.Pointer.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
            points2.Pointer.Brush.Gradient.Visible = true;

            line9.Brush.Color = Color.Red;
            line10.Color = Settings.Default.fundCompareGrColor;
            line11.Color = Settings.Default.fundCompareGrColor;
            // Without an external palette, colours come from the user settings; a report overrides
            // them with the shared report palette unless the current base palette is
            // "lightDefault". With an external palette, candle3 and candle4 take its relative
            // colour instead of the metric colour, and the lines are coloured through their
            // brushes.
            if (paletteForExternalRequest == null)
            {
                candle1.UpCloseColor = Settings.Default.valMetricColor;
                candle1.DownCloseColor = Settings.Default.valMetricColor;
                candle2.UpCloseColor = Settings.Default.valMetricColor;
                candle2.DownCloseColor = Settings.Default.valMetricColor;
                candle1.Brush.Color = Settings.Default.valMetricColor;
                candle3.UpCloseColor = Settings.Default.valMetricColor;
                candle3.DownCloseColor = Settings.Default.valMetricColor;
                candle4.UpCloseColor = Settings.Default.valMetricColor;
                candle4.DownCloseColor = Settings.Default.valMetricColor;
                candle3.Brush.Color = Settings.Default.valMetricColor;
                line6.Color = Settings.Default.fundMetricGrColor;
                line7.Color = Settings.Default.fundMetricGrColor;
                line1.Color = Settings.Default.fundMetricAbsColor;
                line2.Color = Settings.Default.fundCompareGrColor;
                line3.Color = Settings.Default.fundMetricGrColor;
                line8.Color = Settings.Default.fundMetricGrColor;
                line4.Color = Settings.Default.fundMetricAbsColor;
                line5.Color = Settings.Default.fundCompareGrColor;
                line10.Color = Settings.Default.fundCompareGrColor;
                line11.Color = Settings.Default.fundCompareGrColor;
                topChart.Axes.Left.Labels.TextShape.Font.Brush.Color = Settings.Default.fundMetricAbsColor;
                if (whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette !=  "lightDefault")
                {
                    candle1.UpCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
                    candle1.DownCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
                    candle2.UpCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
                    candle2.DownCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
                    candle1.Brush.Color = CommonFunctions.commonReportPalete.valMetricColor;
                    candle3.UpCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
                    candle3.DownCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
                    candle4.UpCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
                    candle4.DownCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
                    candle3.Brush.Color = CommonFunctions.commonReportPalete.valMetricColor;
                    line6.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
                    line7.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
                    line1.Color = CommonFunctions.commonReportPalete.fundMetricAbsColor;
                    line2.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
                    line3.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
                    line8.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
                    line4.Color = CommonFunctions.commonReportPalete.fundMetricAbsColor;
                    line5.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
                    line10.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
                    line11.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
                    topChart.Axes.Left.Labels.TextShape.Font.Brush.Color = CommonFunctions.commonReportPalete.fundMetricAbsColor;
                }
            }
            else
            {
                SetPaletteToChart(topChart, paletteForExternalRequest, true);

                candle1.UpCloseColor = paletteForExternalRequest.tvMetricColor;
                candle1.DownCloseColor = paletteForExternalRequest.tvMetricColor;
                candle2.UpCloseColor = paletteForExternalRequest.tvMetricColor;
                candle2.DownCloseColor = paletteForExternalRequest.tvMetricColor;
                candle1.Brush.Color = paletteForExternalRequest.tvMetricColor;
                candle3.UpCloseColor = paletteForExternalRequest.tvRelativeColor;
                candle3.DownCloseColor = paletteForExternalRequest.tvRelativeColor;
                candle4.UpCloseColor = paletteForExternalRequest.tvRelativeColor;
                candle4.DownCloseColor = paletteForExternalRequest.tvRelativeColor;
                candle3.Brush.Color = paletteForExternalRequest.tvRelativeColor;
                line6.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
                line7.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
                line1.Brush.Color = paletteForExternalRequest.fundMetricAbsColor;
                line2.Brush.Color = paletteForExternalRequest.fundCompareGrColor;
                line3.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
                line8.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
                line4.Brush.Color = paletteForExternalRequest.fundMetricAbsColor;
                line5.Brush.Color = paletteForExternalRequest.fundCompareGrColor;
                line10.Color = paletteForExternalRequest.fundCompareGrColor;
                line11.Color = paletteForExternalRequest.fundCompareGrColor;
                topChart.Axes.Left.Labels.TextShape.Font.Brush.Color = paletteForExternalRequest.fundMetricAbsColor;
            }

            candle1.Brush.Gradient.StartColor = System.Drawing.Color.Green;
            candle3.Brush.Gradient.StartColor = System.Drawing.Color.Green;
            points1.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 128, 0);
            points1.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.DarkRed;
            points2.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.DarkRed;

            candle1.Brush.Gradient.MiddleColor = System.Drawing.Color.White;
            candle3.Brush.Gradient.MiddleColor = System.Drawing.Color.White;
            points1.Pointer.Brush.Gradient.MiddleColor = System.Drawing.Color.White;
            points2.Pointer.Brush.Gradient.MiddleColor = System.Drawing.Color.White;

            candle1.Brush.Gradient.EndColor = System.Drawing.Color.Green;
            candle3.Brush.Gradient.EndColor = System.Drawing.Color.Green;
            points1.Pointer.Brush.Gradient.EndColor = System.Drawing.Color.DarkRed;
            points2.Pointer.Brush.Gradient.EndColor = System.Drawing.Color.DarkRed;



            BaseContextControl contextControl = null;
            if (mainForm != null)
            {
                contextControl = mainForm.executeManager.GetContextControl();
            }
            // Tool "2" is shown when a compare code other than "NONE" has a non-empty compare
            // ticker, or when the compare code is "PeerGroup". For example, code "NONE" with
            // ticker "ABC" hides it, and isGrowthRelative below is then true.
            ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible = (this.context.compareCode != "NONE" && this.context.compareTicker.Length > 0) || this.context.compareCode=="PeerGroup" ? true : false;
            bool isGrowthRelative = !ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible;
            // All filling, scaling and shading below runs only when the request succeeds;
            // otherwise the chart keeps its cleared or previous series, but the rest of the method
            // still runs.
            if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode,
                context.compareTicker, action.initStateKey, frequencyMain, frequencyCompare, frequencyOriginal))
            {
                // The data is filled while the chart is on a linear scale, and the logarithmic
                // scale is put back once the series and statistics are in place.
                bool isLogE = GetScale() == TypeOfScale.isLogarithmicE;
                if (isLogE)
                {
                    SetScale(topChart, TypeOfScale.isLinear, true, true, true, false);
                }
                FillDataByKeys();
                FillStatistics();
                if (isLogE)
                {
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, true, false);
                }
                CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequencyMain);
                CommonFunctions.SetRecessionShading(topChart);
                CommonFunctions.AdjustedTimeIncrement(topChart);
            }

            Cursor = Cursors.Default;
            topChart.ResumeLayout(true);
            fpSpread1.ResumeLayout(true);
            fpSpread1.Visible = true;
            // The regression line and model controls are used only for line views; for either bar
            // state the regression line is removed and the model controls are hidden.
            if (holderTopState != HolderTopState.hsBarAbsolute && holderTopState != HolderTopState.hsBarRelative && zrsDrawings != null)
            {
                CalculateAndDisplayLinearRegression(line1, line4, zrsDrawings.lineRegression);
                zrsDrawings.RefreshRegressionAndStatictic();
                zrsDrawings.regressionLineTrendToolStripMenuItem.Checked = true;
                modelManageUserControl1.Visible = true;
            }
            else
            {
                zrsDrawings.ClearRegressionLine();
                modelManageUserControl1.Visible = false;
            }
            // Focus goes to the model controls when they are shown, otherwise to the chart.
            if (modelManageUserControl1.Visible)
            {
                modelManageUserControl1.Select();
            }
            else
            {
                topChart.Select();
            }
            // When no compare series is available and the top view is still absolute, DoRelative
            // is called so the chart switches over.
            if (isGrowthRelative && relativeTopButtonState == RelativeTopButtonState.hrvAbsolute)
            {
                DoRelative();
            }

            // Only the absolute line view gets 25-unit offsets at both ends of the bottom axis;
            // other views keep whatever offsets they had.
            if (lineBarButtonState == ViewButtonState.hvLineAbsolute)
            {
                topChart.Axes.Bottom.MaximumOffset = 25;
                topChart.Axes.Bottom.MinimumOffset = 25;
            }
        }


        /// <summary>
        /// HistoryPeriod may carry an end date after a ';'. With no ';', or with a second part that
        /// does not parse, the end date falls back to today and customEndDate stays false.
        /// </summary>
        private void SetIfApplicableEndDate()
        {
            endDate = DateTime.Today;
            customEndDate = false;
            string[] day_i = context.HistoryPeriod.Split(';');
            if (day_i.Length > 1 && CommonFunctions.TryParseHistoryDate(day_i[1], out DateTime savedTo))
            {
                endDate = savedTo;
                customEndDate = true;
            }
        }


        /// <summary>
        /// InitState clears every series and hides the spread until data arrives. ad is checked for
        /// null while its key and its title are read.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            // Every one of the eleven line series is emptied so that no points from the previous
            // action remain.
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
            fpSpread1.Visible = false;
            String myInitState = string.Empty;
            if (ad != null)
            {
                myInitState = ad.initStateKey;
                // A saved "LOG" scale is applied at once, and the menu item is relabelled to offer
                // the opposite choice.
                if (ad.mainChartScale == "LOG")
                {
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false);
                    scaleToolStripMenuItem.Text = "Linear Scale";
                }
            }
            // The top view is reset to absolute and the bottom view to absolute before the state
            // is recomputed, so every action starts from the same button state.
            relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
            relativeTopButton.Text = "Relative";
            holderBottomState = HolderBottomState.hsAbsolute;
            CorrectRelativeTopButton();
            SetTopState();
            InitLabelsFormat(myInitState);
            // keyFirstPart is the key that InitBaseDate and InitDataByBaseDate later use to look
            // up responses.
            keyFirstPart = myInitState;
            InitRequests(myInitState);
            if (ad != null)
                topChart.Header.Lines[0] = ad.title;
            CorrectTitlesByState();
            CorrectButtonsCaptionsOnToolBar();
        }


        /// <summary>
        /// Only the two revenue keys set a thousands-separated whole-number format on both value
        /// axes, e.g. 1234567.8 shows as "1,234,568". Any other key leaves the current formats
        /// unchanged.
        /// </summary>
        private void InitLabelsFormat(String initStateKey)
        {

            if (initStateKey == "SizeRevenueTTM")
            {
                topChart.Axes.Left.Labels.ValueFormat = "#,##0";
                topChart.Axes.Right.Labels.ValueFormat = "#,##0";
            }
            else if (initStateKey == "SizeRevenueF12M")
            {
                topChart.Axes.Left.Labels.ValueFormat = "#,##0";
                topChart.Axes.Right.Labels.ValueFormat = "#,##0";
            }
        }


        /// <summary>
        /// A fresh request manager replaces the old one on every call, so responses cached by the
        /// previous manager are not reused. When the formatted request is null or empty, the new
        /// manager is left with no requests loaded.
        /// </summary>
        private void InitRequests(String initStateKey)
        {
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
            String formattedString = null;
            formattedString = FormatLocalRawTSRequest(initStateKey);
            if (formattedString != null && formattedString.Length != 0)
                requestManager.CollectRawTSRequestFromXML(formattedString);
        }


        /// <summary>
        /// Only the left-hand flags have an effect. Both panels are shown first; one is collapsed
        /// only when the other is wanted. For example, topLeft true and bottomLeft false collapses
        /// Panel2, while both false leaves both panels visible.
        /// </summary>
        public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            splitContainer1.Panel1Collapsed = false;
            splitContainer1.Panel2Collapsed = false;
            if (topLeft || bottomLeft)
            {
                if (!topLeft)
                {
                    splitContainer1.Panel1Collapsed = true;
                }
                if (!bottomLeft)
                {
                    splitContainer1.Panel2Collapsed = true;
                }
            }
        }


        /// <summary>
        /// The right-hand flags are always reported as false; the left flags mirror which split
        /// panels are not collapsed.
        /// </summary>
        public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topRight = false;
            bottomRight = false;
            topLeft = !splitContainer1.Panel1Collapsed;
            bottomLeft = !splitContainer1.Panel2Collapsed;
        }


        /// <summary>
        /// With no collector, the data goes to a new CSV file under the user's Temp folder, named
        /// from the key, tickers and the current tick count so that each export gets its own name.
        /// Spaces are removed from the file name only, not from the directory. The file is written
        /// in ASCII and closed before it is passed on to be opened.
        /// </summary>
        public override void ExportDataToExcel(System.IO.StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                String fileName = ConstantsHolder.userRootDir + "\\Temp\\exportDataToExcel_" + action.initStateKey + "_" + context.ticker
                + "_" + context.compareCode + "_" + context.compareTicker + "_" + DateTime.Now.Ticks + ".csv";
                System.Text.Encoding encoding = new System.Text.ASCIIEncoding();
                System.Text.StringBuilder output = new System.Text.StringBuilder();
                fileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), System.IO.Path.GetFileName(fileName).Replace(" ", ""));
                using (System.IO.StreamWriter exportWriter = new System.IO.StreamWriter(fileName, true, encoding))
                {
                    AddDataToExcel(exportWriter);
                }
                CallExcelWithExportData(fileName);
            }
            else AddDataToExcel(exportWriterCollector);
        }


        /// <summary>
        /// The block begins with an empty line and both chart header lines, so the header must have
        /// at least two lines. It then lists each main series followed by its estimate, and only
        /// the first series is followed by its growth series, before the spread table and the
        /// statistics table.
        /// </summary>
        private void AddDataToExcel(System.IO.StreamWriter exportWriter)
        {
            exportWriter.WriteLine();
            exportWriter.WriteLine(this.topChart.Header.Lines[0]);
            exportWriter.WriteLine(this.topChart.Header.Lines[1]);
            ExportSeriesDataToExcel(exportWriter, this.line1, null, false, 1);
            ExportSeriesDataToExcel(exportWriter, this.line4, this.line1.Title + " Estimate", true, 1);
            ExportSeriesDataToExcel(exportWriter, this.line6, this.line1.Title + " Growth", true, 1);
            ExportSeriesDataToExcel(exportWriter, this.line2, null, false, 1);
            ExportSeriesDataToExcel(exportWriter, this.line5, this.line2.Title + " Estimate", true, 1);
            ExportSeriesDataToExcel(exportWriter, this.line3, null, false, 1);
            ExportSeriesDataToExcel(exportWriter, this.line8, this.line3.Title + " Estimate", true, 1);

            ExportTableDataToExcel(exportWriter, this.rightLabel.Text, this.fpSpread1, false, false);
            ExportTableDataToExcel(exportWriter, "", this.seriesStatistics.fpSpreadStatistics, true);
        }


        /// <summary>
        /// The date range is read before relative data is trimmed, and trimming happens before zoom
        /// and relative calculations so that those use only the kept range.
        /// </summary>
        private void FillDataByKeys()
        {
            InitBaseDate();
            if (holderTopState == HolderTopState.hsGrowthRelative || holderTopState == HolderTopState.hsLineRelative)
            {
                InitDataByBaseDate();
            }
            InitDataByZoom();
            // The service flag chooses between the two ways of computing relative values.
            if (AdditionalServices.Default.IndexRelativeChartMethodology == false)
            {
                CalculateRelativeValues();
            }
            else
            {
                CalculateRelativeValuesIndex();
            }
            relativeTopButton.Enabled = (String.CompareOrdinal(context.compareCode, "NONE") != 0);
            // With compare code "NONE" there is nothing to compare against: the top view is forced
            // to absolute, the bottom to relative, and the relative button stays disabled.
            if (String.CompareOrdinal(context.compareCode, "NONE") == 0)
            {
                relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                holderBottomState = HolderBottomState.hsRelative;
                CorrectRelativeTopButton();
                CorrectHolderBottomState();
                relativeTopButton.Enabled = false;
                SetTopState();
            }

            CorrectViews();
        }


        /// <summary>
        /// The top view is corrected before the bottom view.
        /// </summary>
        private void CorrectViews()
        {
            correctTop();
            correctBottomView();
        }


        /// <summary>
        /// Rows are read from the first to the last, with the first row's date taken as maxDate and
        /// the last row's as minDate. An empty result, or a value that fails validation, leaves the
        /// previous date unchanged.
        /// </summary>
        private void InitBaseDate()
        {
            DataRow[] rows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
            if (rows.Length > 0)
            {
                if (CommonFunctions.ValidateDate((String)rows[0]["value"]))
                {
                    maxDate = Convert.ToDateTime((String)rows[0]["value"]);
                }
                if (CommonFunctions.ValidateDate((String)rows[rows.Length - 1]["value"]))
                {
                    minDate = Convert.ToDateTime((String)rows[rows.Length - 1]["value"]);
                }
            }
        }


        /// <summary>
        /// Data outside baseDate to endDate is removed for both the main and the compare cells. Any
        /// exception is shown in a message box and not rethrown, so FillDataByKeys continues with
        /// whatever data is left.
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Column widths are sized automatically by the chart.
        /// </summary>
        private void SetLegendsWidth()
        {
            topChart.Legend.ColumnWidthAuto = true;
        }


        /// <summary>
        /// The cached request values and dates are cleared first so that the top view is rebuilt
        /// from the current response.
        /// </summary>
        private void correctTop()
        {
            reqValueMain = null;
            reqDateMain = null;
            reqValueCompare = null;
            reqDateCompare = null;

            InitTitles();
            CorrectTitlesByState();
            FillRelativeLine();
            // The main cell is drawn first, then the compare cell, and after that the legend width
            // is set and the saved presentation is applied.
            correctTopView("tkrFakeCell");
            correctTopView("cmpFakeCell");

            SetLegendsWidth();

            DisplayCorrectPresentation();
        }
    }
}
