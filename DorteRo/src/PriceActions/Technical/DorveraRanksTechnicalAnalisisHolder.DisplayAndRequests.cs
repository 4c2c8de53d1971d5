/*
 * Builds and shows the ranking chart for the current ticker, exports its series, and clears and
 * reloads its data. InitState empties every series, stores the init-state key and creates a new
 * request manager. DoDisplay must come after InitState because it uses that manager. DoDisplay
 * colours the series, sends the time-series request and, only if the request succeeds, runs
 * FillDataByKeys. FillDataByKeys replaces zero prices with "N/A", reads the date range and
 * rebuilds titles and legend widths. ExportDataToExcel writes the header lines and the active
 * series as CSV, either to a new file or to a writer supplied by the caller.
 */
using System;
using Steema.TeeChart;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinToolbars;
using System.Text;
using DorteRo.Constants;
using System.IO;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using DorteRo.commonGUI;

namespace DorteRo.PriceActions.Technical
{
    public partial class DorveraRanksTechnicalAnalisisHolder : BaseHolderControl
    {
        #region Visual Controls

        private TChart topChart;

        private Steema.TeeChart.Styles.Line line1;

        private Steema.TeeChart.Styles.Line line2;

        #endregion Visual Controls

        #region Raw TS data holder class

        /// <summary>
        /// Created again by every InitRequests call. DoDisplay and every GetResponseByKey lookup
        /// here use it, so InitState must run before either.
        /// </summary>
        private KeyStatsCommonRequest requestManager;

        #endregion

        private Steema.TeeChart.Styles.Line line3;

        #region key construction stuff

        /// <summary>
        /// Set from the init-state key in InitState and passed as the first argument of every
        /// response lookup, so the data is read under the same key the request was built from.
        /// </summary>
        private string keyFirstPart = "";

        #endregion

        private Panel panelControls;
        private CheckBox volumeCheckBox;
        private Steema.TeeChart.Styles.Volume volume1;
        private Steema.TeeChart.Axis axis1;
        private Steema.TeeChart.Styles.Candle candle1;
        private Steema.TeeChart.Styles.Candle candle2;

        private Steema.TeeChart.Styles.Line line4;
        private Steema.TeeChart.Styles.Line line5;
        private Steema.TeeChart.Styles.Line line6;
        private Steema.TeeChart.Styles.Line line7;
        private Steema.TeeChart.Styles.Points points1;
        private Steema.TeeChart.Styles.Points points2;
        private System.Windows.Forms.Label label2;
        private Steema.TeeChart.Styles.Line line8;

        /// <summary>
        /// Passed three times to the web request and to the scaling call. InitTitles also uses it:
        /// the intraDay value forces the fixed header.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequency =

            KeyStatsCommonRequest.Frequency.daily;
        private Axis axis2;
        private Axis axis3;
        private Steema.TeeChart.Styles.Line line9;
        private Steema.TeeChart.Styles.Line line12;
        /// <summary>
        /// minDate and maxDate start at the current time. InitBaseDate replaces them only when the
        /// close rows hold valid dates.
        /// </summary>
        private DateTime minDate = System.DateTime.Now;

        private DateTime maxDate = System.DateTime.Now;

        /// <summary>
        /// Picks which of the two column-width sets SetLegendsWidth applies to the legend.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        /// <summary>
        /// Makes the saved view state load only on the first FillDataByKeys call; the flag is
        /// cleared right after.
        /// </summary>
        private bool itIsFirstTime = true;
        /// <summary>
        /// previousClosePrice and exchangeName are fetched again on each FillDataByKeys call.
        /// </summary>
        private string previousClosePrice = string.Empty;
        private string exchangeName = string.Empty;

        public override void DoDisplay()
        {
            panelControls.Visible = false;
            CorrectButtonsCaptionsOnToolBar();
            CorrectDisplayAndOverlaysOptions();

            this.BringToFront();
            // Set back to the default cursor near the end of DoDisplay, after the request and the
            // chart adjustments.
            this.Cursor = Cursors.WaitCursor;
            // Each secondary axis title takes the colour of its own series, line9 or line12, so
            // the reader can match axis to line.
            axis2.Title.Font.Color = line9.Brush.Color;
            axis3.Title.Font.Color = line12.Brush.Color;
            // There are three colour cases. With no external palette, colours come from the user
            // settings. For a report part, unless the base palette is "lightDefault", the report
            // palette then overwrites them. With an external palette, that palette supplies all
            // colours.
            if (paletteForExternalRequest == null)
            {
                line1.Color = Properties.Settings.Default.taPriceColor;


                candle1.Brush.Color = Properties.Settings.Default
                    .taPriceColor;

                candle2.Brush.Color = Properties.Settings.Default
                    .taPriceColor;

                line2.Color = Properties.Settings.Default.taOverlayIColor;
                line3.Color = Properties.Settings.Default.taOverlayIColor;
                line4.Color = Properties.Settings.Default.taOverlayIColor;
                points1.Pointer.Brush.Color = Properties.Settings.Default
                    .taOverlayIColor;
                line5.Color = Properties.Settings.Default.taOverlayIIColor;
                line6.Color = Properties.Settings.Default.taOverlayIIColor;
                line7.Color = Properties.Settings.Default.taOverlayIIColor;
                points2.Pointer.Brush.Color = Properties.Settings.Default
                    .taOverlayIIColor;
                line8.Color = Properties.Settings.Default.perfPriceCompareColor; 
                topChart.Axes.Right.Labels.Font.Brush.Color = Properties.
                    Settings.Default.taPriceColor;
                // The volume axis labels follow the volume series brush, so they change whenever
                // the volume colour does.
                axis1.Labels.Font.Brush.Color = volume1.Brush.Color;
                // These report-palette assignments run after the settings colours above, so in
                // reports they take effect.
                if (whoI == BaseHolderControl.whoIam.partOfReport)
                {
                    if (Properties.Settings.Default.CurrentBasePalette !=
                        "lightDefault")
                    {
                        line1.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taPriceColor; 

                        candle1.Brush.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taPriceColor;

                        candle2.Brush.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taPriceColor;

                        line2.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taOverlayIColor;

                        line3.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taOverlayIColor;

                        line4.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taOverlayIColor;

                        points1.Pointer.Brush.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taOverlayIColor;

                        line5.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taOverlayIIColor;

                        line6.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taOverlayIIColor;

                        line7.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taOverlayIIColor;

                        points2.Pointer.Brush.Color
                            = commonManagement.CommonFunctions.
                                commonReportPalete.taOverlayIIColor;

                        // Only the report and external-palette branches set the high-low pen and
                        // the up/down close colours of the candles. The plain settings branch
                        // leaves them as they were.
                        candle2.HighLowPen.Color = commonManagement.
                            CommonFunctions.commonReportPalete.taHiLoColor;

                        candle1.HighLowPen.Color = commonManagement.
                            CommonFunctions.commonReportPalete.taHiLoColor;

                        candle2.UpCloseColor = commonManagement.CommonFunctions.
                            commonReportPalete.taUpCloseColor;

                        candle1.UpCloseColor = commonManagement.CommonFunctions.
                            commonReportPalete.taUpCloseColor;

                        candle2.DownCloseColor = commonManagement.
                            CommonFunctions.commonReportPalete.
                                taDownCloseColor;

                        candle1.DownCloseColor = commonManagement.
                            CommonFunctions.commonReportPalete.
                                taDownCloseColor;

                        line8.Color 
                            = commonManagement.CommonFunctions.
                            commonReportPalete.perfPriceCompareColor;


                        topChart.Axes.Right.Labels.Font.Brush.Color 
                            = commonManagement.CommonFunctions.
                            commonReportPalete.taPriceColor;

                        axis1.Labels.Font.Brush.Color = volume1.Brush.Color;
                    }
                }
            }
            else
            {
                // This branch sets Brush.Color on the lines instead of Color. It does not recolour
                // line8 or the right-axis labels.
                SetPaletteToChart(topChart, paletteForExternalRequest, true);

                line1.Brush.Color = paletteForExternalRequest.taPriceColor;
                candle1.Brush.Color = paletteForExternalRequest.taPriceColor;
                candle2.Brush.Color = paletteForExternalRequest.taPriceColor; 
                line2.Brush.Color = paletteForExternalRequest.taOverlayIColor;
                line3.Brush.Color = paletteForExternalRequest.taOverlayIColor;
                line4.Brush.Color = paletteForExternalRequest.taOverlayIColor;
                points1.Pointer.Brush.Color = paletteForExternalRequest.
                    taOverlayIColor;
                line5.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
                line6.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
                line7.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
                points2.Pointer.Brush.Color = paletteForExternalRequest.
                    taOverlayIIColor;

                candle2.HighLowPen.Color =paletteForExternalRequest.taHiLoColor;

                candle1.HighLowPen.Color = paletteForExternalRequest.taHiLoColor;

                candle2.UpCloseColor = paletteForExternalRequest.
                    taUpCloseColor;

                candle1.UpCloseColor = paletteForExternalRequest.
                    taUpCloseColor;

                candle2.DownCloseColor = paletteForExternalRequest.
                    taDownCloseColor;

                candle1.DownCloseColor = paletteForExternalRequest.
                    taDownCloseColor;
            }
            // The request is by ticker with type "TKR", date type "NONE" and an empty date value.
            // The action's init-state key selects the data set.
            string tickerTypeCode = context.ticker;
            string initDateTypeCode = "NONE";
            string initDateTypeCodeValue = string.Empty;
            // Filling, tooltips, scaling, recession shading and the time increment run only when
            // the request succeeds. On failure the cleared series stay empty, but the sub-header
            // position and the cursor are still reset.
            if (requestManager.TS_RequestToWebServer(tickerTypeCode,
                "TKR", initDateTypeCode, initDateTypeCodeValue,
                action.initStateKey, frequency, frequency, frequency))
            {
                FillDataByKeys();
                CorrectOverlaysToolTips();
                CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(
                    topChart, frequency);
                commonManagement.CommonFunctions.SetRecessionShading(topChart);
                commonManagement.CommonFunctions.AdjustedTimeIncrement(
                    topChart);
            }

            CorrectSubHeaderPos();
            this.Cursor = Cursors.Default;
            topChart.Select();
        }

        /// <summary>
        /// A null description gives an empty key. In that case the header text is left unchanged
        /// unless the key is "DorveraRank".
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            string initStateKey = string.Empty;
            if (ad != null)
            {
                initStateKey = ad.initStateKey;
            }
                line1.Clear();
                line2.Clear();
                line3.Clear();
                line1.Clear();

                candle1.Clear();
                candle2.Clear();
                volume1.Clear();
                line2.Clear();
                line3.Clear();
                line4.Clear();
                line5.Clear();
                line6.Clear();
                line7.Clear();
                points1.Clear();
                points2.Clear();

                // Must be stored before any later lookup, because every GetResponseByKey call
                // reads it.
                keyFirstPart = initStateKey;
                InitRequests(initStateKey);
                // The "DorveraRank" key gets a fixed header. Any other key uses ad.title when ad
                // is given; otherwise the header is left as it is.
                if (initStateKey == "DorveraRank")
                {
                    topChart.Header.Lines[0] = "Dorvera Rank";
                }
                else if (ad != null)
                {
                    topChart.Header.Lines[0] = ad.title;
                }

                CorrectButtonsCaptionsOnToolBar();
        }

        /// <summary>
        /// A new manager on each call drops any request state from an earlier key. A raw request is
        /// loaded only when FormatLocalRawTSRequest returns a non-empty string.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;

            string rawTSRequestStr = null;
            rawTSRequestStr = FormatLocalRawTSRequest(initStateKey);
            if (rawTSRequestStr != null && rawTSRequestStr.Length > 0)
            {
                requestManager.CollectRawTSRequestFromXML(rawTSRequestStr);
            }
        }

        /// <summary>
        /// With a null writer, the method creates its own CSV file, fills it, closes it and opens
        /// it in Excel. With a writer, it only appends this chart's block to the caller's shared
        /// output.
        /// </summary>
        public override void ExportDataToExcel(
            StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                // For key DorveraRank, ticker ABC, compare code X and compare ticker Y, the name
                // is exportDataToExcel_DorveraRank_ABC_X_Y_<ticks>.csv. The tick count keeps
                // repeated exports from sharing a file.
                string exportFile = Constants.ConstantsHolder.userRootDir +
                    "\\Temp\\exportDataToExcel_" + action.initStateKey + "_" +
                    context.ticker + "_" + context.compareCode + "_" +
                    context.compareTicker + "_" +
                    DateTime.Now.Ticks.ToString() + ".csv";

                // ASCIIEncoding replaces any non-ASCII character, for example in a company name,
                // with '?'.
                Encoding encoding = new System.Text.ASCIIEncoding();
                // Spaces are removed from the file name only. The directory part is kept as it is.
                exportFile = Path.Combine(Path.GetDirectoryName(exportFile), Path.GetFileName(exportFile).Replace(" ", ""));

                // The file is opened in append mode. The using block closes it before Excel is
                // asked to open it.
                using (StreamWriter sw = new StreamWriter(
                    exportFile, true, encoding))
                {
                    AddDataToExcel(sw);
                }
                CallExcelWithExportData(exportFile);
            }
            else
            {
                AddDataToExcel(exportWriterCollector);
            }
        }

        /// <summary>
        /// Writes a blank separator line, the two header lines, then each active candle and line
        /// series in a fixed order. line9 is always exported under the title "Rank", whether or not
        /// it is active. line8, the volume and the point series are never written.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            exportWriter.WriteLine();
            exportWriter.WriteLine(topChart.Header.Lines[0]);
            exportWriter.WriteLine(topChart.Header.Lines[1]);

            if (candle1.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, candle1, null, false, 1);
            }

            if (candle2.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, candle2, null, false, 1);
            }

            if (line1.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, line1, null, false, 1);
            }

            if (line2.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, line2, null, false, 1);
            }

            if (line3.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, line3, null, false, 1);
            }

            if (line4.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, line4, null, false, 1);
            }

            if (line5.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, line5, null, false, 1);
            }

            if (line6.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, line6, null, false, 1);
            }

            if (line7.Active)
            {
                ExportSeriesDataToExcel(
                    exportWriter, line7, null, false, 1);
            }

            ExportSeriesDataToExcel(
                exportWriter, line9,
                "Rank",
                false, 1);
        }

        /// <summary>
        /// Saved view state is loaded only on the first call, and only when this holder is neither
        /// an independent holder nor part of a report.
        /// </summary>
        private void FillDataByKeys()
        {
            if (itIsFirstTime && whoI !=
                BaseHolderControl.whoIam.independetHolder && whoI !=
                BaseHolderControl.whoIam.partOfReport)
            {
                LoadSavedViewStateFromFile();
            }
            itIsFirstTime = false;
            // Zero prices are replaced before the date range is read and before the views are
            // rebuilt from the data.
            ClearPriceData();
            InitBaseDate();
            previousClosePrice = commonManagement.CommonFunctions.
                GetDBCMPrice(this);

            exchangeName = commonManagement.CommonFunctions.
                GetExchangeName(this);

            CorrectViews();
        }

        private void CorrectAxesLebels()
        {
            // The label is hidden in reports and shown everywhere else.
            label2.Visible = whoI == BaseHolderControl.whoIam.partOfReport ?
                false : true;
        }

        private void CorrectViews()
        {
            correctTop();
            CorrectAxesLebels();
        }

        /// <summary>
        /// The "D" rows of the close field hold dates. The first row gives maxDate and the last row
        /// gives minDate, so the rows are taken as newest first. Errors are shown in a message box
        /// and are not passed on.
        /// </summary>
        private void InitBaseDate()
        {
            try
            {
                DataRow[] closeRows = requestManager.GetResponseByKey(
                    keyFirstPart, "PriceClose", null, "tkrFakeCell", "D");

                if (closeRows.Length > 0)
                {
                    if (commonManagement.CommonFunctions.ValidateDate((string)
                        closeRows[0]["value"]) == true)
                    {
                        maxDate = Convert.ToDateTime(closeRows[0]["value"]);
                    }
                    if (commonManagement.CommonFunctions.ValidateDate((string)
                        closeRows[closeRows.Length - 1]["value"]) == true)
                    {
                        minDate = Convert.ToDateTime(
                            closeRows[closeRows.Length - 1]["value"]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the "V" rows of close, open, high and low under the current key and blanks their
        /// zero entries. Errors are shown in a message box.
        /// </summary>
        private void ClearPriceData()
        {
            DataRow[] closeArray = requestManager.GetResponseByKey(
                keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");

            DataRow[] openArray = requestManager.GetResponseByKey(
                keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");

            DataRow[] highArray = requestManager.GetResponseByKey(
                keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");

            DataRow[] lowArray = requestManager.GetResponseByKey(
                keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");
            try
            {
                ClearData(closeArray);
                ClearData(openArray);
                ClearData(highArray);
                ClearData(lowArray);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Walks the rows from last to first and edits the returned rows themselves. Only values
        /// that pass ValidateValue and convert to 0 are changed: "0" becomes "N/A", "12.5" stays.
        /// Values that fail validation are left alone, and an empty array does nothing.
        /// </summary>
        private void ClearData(DataRow[] value)
        {
            int i = 0;
            if (value.Length > 0)
            {
                for (i = value.Length - 1; i >= 0; i--)
                {
                    if (commonManagement.CommonFunctions.
                        ValidateValue((string)value[i]["value"]) == true &&
                        Convert.ToDouble(value[i]["value"]) == 0)
                    {
                        value[i]["value"] = "N/A";
                    }
                }
            }
        }

        /// <summary>
        /// The titles are set first because SetLegendsWidth sizes the legend columns from the
        /// length of line1.Title.
        /// </summary>
        private void correctTop()
        {
            InitTitles();
            correctTopView("tkrFakeCell");
            SetLegendsWidth();
            DisplayCorrectPresentation();
            CorrectAxesLebels();
        }
        /// <summary>
        /// Fixes the legend column widths from the price title length plus an offset. Example with
        /// a 10-character title and a 4-letter ticker: with data displayed the widths are 90 and
        /// 30, otherwise 45 and 50.
        /// </summary>
        private void SetLegendsWidth()
        {
            topChart.Legend.ColumnWidthAuto = false;

            if (!dataIsDisplayed)
            {
                topChart.Legend.ColumnWidths[0] = line1.Title.
                    Length + (context.ticker.Length <= 2 ? 35 : 35);

                topChart.Legend.ColumnWidths[1] = line1.Title.
                    Length + (context.ticker.Length <= 2 ? 35 : 40);

                return;
            }
            topChart.Legend.ColumnWidths[0] = line1.Title.Length +
                (context.ticker.Length <= 2 ? 70 : 80);
            topChart.Legend.ColumnWidths[1] = line1.Title.Length +
                (context.ticker.Length <= 2 ? 20 : 20);
        }

        private void InitTitles()
        {
            // Intraday frequency and the "DorveraRank" key both get the fixed header. Any other
            // key uses the action title.
            if (frequency ==
               KeyStatsCommonRequest.Frequency.intraDay)
            {
                topChart.Header.Lines[0] = "Dorvera Rank";
            }
            else
            {
                string curIniSKey = action.initStateKey;

                if (curIniSKey == "DorveraRank")
                {
                    topChart.Header.Lines[0] = "Dorvera Rank";
                }
                else
                {
                    topChart.Header.Lines[0] = action.title;
                }
            }
            // In ETF navigation mode the sub-header shows the ETF name and its ticker. Otherwise
            // it shows the company name and ticker, formatted as "Name ( TKR )".
            if (mainForm.navigationMode ==
                    MainForm.NavigationMode.ETFTickers)
            {
                string etfTitle = commonManagement.CommonFunctions.
                    GetEtfName(context.mainETFTicker);
                topChart.Header.Lines[1] = etfTitle + " (" +
                    context.mainETFTicker + ")";
            }
            else
            {
                topChart.Header.Lines[1] =
                    String.Format("{0} ( {1} )",
                    commonManagement.CommonFunctions.GetCompanyName(
                    context.ticker, false), context.ticker);
            }

            // The volume checkbox is disabled whenever the sub-header text contains "Indices".
            volumeCheckBox.Enabled =
                topChart.Header.Lines[1].IndexOf("Indices") == -1;
            line3.Title = context.ticker;


            line2.Title = "";
            line1.Title = "Price " + GetFrequencyName();

            line8.Title = "Previous Close Price";

            candle1.Title = "Price " + GetFrequencyName();
            candle2.Title = "Price " + GetFrequencyName();
            // Widths are recomputed here because line1.Title has just been set, and the widths
            // depend on its length.
            SetLegendsWidth();
        }
    }
}
