/*
 * Keeps the view state, layout, export, print and clipboard behaviour of a revenue holder that
 * shows a chart (topChart) above a table (fpSpread1), with a statistics spread under the chart.
 * The view state makes a round trip through a small "OutRequest" XML string:
 * CreateDescriptionOfCurrentViewState writes the history, scale, viewId and visibility flags, and
 * RestoreCurrentViewStateFromDescription reads the same tags back, falling back to defaults when a
 * tag is missing or unknown. The chart mode lives in topState and is switched by calling the
 * dollar, percent and quarter button handlers; the Excel export calls all three in turn and then
 * restores the mode it started from. Splitter and presentation layouts are pushed to or pulled
 * from base-class storage, and they are persisted only when the holder is the main container.
 * Printing, view setup and clipboard copying use only the left pair of the four position flags.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using FarPoint.Win.Spread;
using System.Xml;
using System.IO;
using System.Text;
using Steema.TeeChart.Drawing;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Tools;

namespace DorteRo.KeyStats.Revenue
{
    public partial class RevenueHolderControl : BaseHolderControl
    {
        public override void SetThemesAndColorPalette()
        {
            // Report holders and the "lightDefault" palette get a LightSteelBlue splitter
            // background, and every other case gets WhiteSmoke.
            if (whoI == BaseHolderControl.whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
                splitContainer1.BackColor = Color.LightSteelBlue;
            else
                splitContainer1.BackColor = Color.WhiteSmoke;

            // Colors start from the application palette and are swapped for the report palette
            // below, so a report always renders with its own colors.
            Color backColorHeader = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                backColorHeader = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0;
            int j = 0;
            int k = 0;

            // GridLineType.None hides both grid directions, so the cell background alone separates
            // the cells.
            fpSpread1.Sheets[0].GrayAreaBackColor = backColorHeader;
            fpSpread1.Sheets[0].VerticalGridLine = new GridLine(GridLineType.None, backColorHeader);
            fpSpread1.Sheets[0].HorizontalGridLine = new GridLine(GridLineType.None, backColorHeader);

            for (i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    // Row 0 and column 0 are treated as labels: cells [0,3] and [2,0] get the
                    // label color, while [2,3] gets the body color. Every cell, label or not, gets
                    // the header back color.
                    if (i == 0 || j == 0)
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    else
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = backColorHeader;
                }
            }

            // Each tool's shared small appearance is painted. InstanceProps can be null, so it is
            // checked before its appearance is set.
            for (k = 0; k < ToolbarsManager.Tools.Count; k++)
            {
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = backColorHeader;
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColorHeader;
                if (ToolbarsManager.Tools[k].InstanceProps != null)
                {
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = backColorHeader;
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColorHeader;
                }
            }

            ToolbarsManager.Appearance.BackColor = backColorHeader;
            // Toolbars[0] must exist here, as it must in GetMinimumDimention.
            ToolbarsManager.Toolbars[0].Settings.Appearance.BackColor = backColorHeader;


            topPanel.BackColor = backColorHeader;
            rightPanel.BackColor = backColorHeader;

            rightLabel.ForeColor = spreadLabelsColor;

            // set color palette to chart
            SetPaletteToChart(topChart, whoI != BaseHolderControl.whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
            // The chart palette is chosen by the same report test as above. The statistics control
            // receives whoI and applies its own colors.
            seriesStatistics.SetThemesAndColorPalette(whoI);

        }

        /// <summary>
        /// The minimum size is the first toolbar's width plus a 10-pixel margin, so a 300-pixel
        /// toolbar gives 310.
        /// </summary>
        public override int GetMinimumDimention()
        {
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// The tags written here are the ones RestoreCurrentViewStateFromDescription reads.
        /// paletteName and outFile are read there and in ExportChartToFile but never written by
        /// this method.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<OutRequest>");
            builder.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

            // Only the natural-log scale is written as LOG, and any other scale is written as
            // LINEAR.
            string scaleData = "LINEAR";
            if (GetScale() == TypeOfScale.isLogarithmicE)
                scaleData = "LOG";
            builder.AppendFormat("<scale>{0}</scale>", scaleData);

            string topStateForDescription;
            // States other than the three known ones fall back to TTMPERCENT, the same fallback
            // the restore path uses for unknown view ids.
            switch (topState)
            {
                case stateOfTopChart.topPercent:
                    topStateForDescription = "TTMPERCENT";
                break;
                case stateOfTopChart.topDollar:
                    topStateForDescription = "TTMDOLLAR";
                break;
                case stateOfTopChart.topQuoter:
                    topStateForDescription = "PERCENTQQ4";
                break;
                default:
                    topStateForDescription = "TTMPERCENT";
                break;
            }
            builder.AppendFormat("<viewId>{0}</viewId>", topStateForDescription);

            // The frequency tag is always MONTHLY, whatever the frequency field holds; the
            // scaleData variable is only reused as a buffer. The restore method in this class does
            // not read this tag.
            scaleData = "MONTHLY";
            builder.AppendFormat("<frequency>{0}</frequency>", scaleData);

            // bool.ToString yields "True" or "False", and restore lower-cases the text before
            // comparing with "false", so the header, legend and estimate flags survive the round
            // trip. The label angle is written but not read back by restore.
            builder.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
            builder.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
            builder.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());
            builder.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", ShowEstimates);
            builder.Append("</OutRequest>");

            return builder.ToString();
        }


        /// <summary>
        /// The XPath "OutRequest/..." is resolved relative to the given node, so the caller must
        /// pass the parent of the OutRequest element. A missing history tag falls back to ten
        /// years, a missing scale to linear and a missing viewId to TTMPERCENT. Missing header,
        /// legend and ShowEstimates tags leave the current values alone. Header and legend are only
        /// ever hidden here, never shown again.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
                return;

            string historyPeriod = string.Empty;
            string historyInterval = string.Empty;
            string scale = string.Empty;
            string topStateDescription = string.Empty;


            XmlNode xmlNode = null;

            DateTime stdMinD = new DateTime();
            // Relative periods count back from the current moment, not from midnight: YEAR3 at
            // noon gives noon three years earlier.
            DateTime stdMaxD = DateTime.Now;
            stdMinD = ConstantsHolder.standardMinimumDate;
            xmlNode = description.SelectSingleNode("OutRequest/history");
            if (xmlNode != null && xmlNode.InnerText.Trim() != string.Empty)
            {
                historyInterval = xmlNode.InnerText.Trim();

                // The frequency is derived from the upper-cased text before the switch. The
                // custom-range branch derives it again from the text as written.
                frequency = CommonFunctions.GetFrequencyByInterval(historyInterval.ToUpper());

                switch (historyInterval.ToUpper())
                {
                    // Preset periods are stored lower-cased, so "YEAR5" becomes "year5" with a
                    // base date five years before now.
                    case "YEAR1":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-1);
                        break;
                    case "YEAR2":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-2);
                        break;
                    case "YEAR3":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-3);
                        break;
                    case "YEAR5":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-5);
                        break;
                    case "YEAR10":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-10);
                        break;
                    case "YEAR15":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-15);
                        break;
                    case "YEAR20":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-20);
                        break;
                    case "YEAR25":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-25);
                        break;
                    case "YEAR30":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = stdMaxD.AddYears(-30);
                        break;
                    // MAX uses a fixed earliest-date constant instead of an offset from now.
                    case "MAX":
                        context.HistoryPeriod = historyInterval.ToLower();
                        stdMinD = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    default:
                        // Any other text is read as "from;to" split on ';'. Split always returns
                        // at least one element, so index 0 exists even without a separator. With
                        // only one part, endDate and customEndDate keep their previous values.
                        string[] dateIntervalArray = historyInterval.Split(new char[] { ';' });
                        if (CommonFunctions.TryParseHistoryDate(dateIntervalArray[0], out DateTime savedFrom))
                        {
                            context.HistoryPeriod = historyInterval.ToLower();
                            frequency = CommonFunctions.GetFrequencyByInterval(historyInterval);
                            stdMinD = savedFrom;
                            if (dateIntervalArray.Length > 1)
                            {
                                // A parseable second part becomes a custom end date. Otherwise the
                                // end date is reset to today and the custom flag is cleared.
                                if (CommonFunctions.TryParseHistoryDate(dateIntervalArray[1], out DateTime savedTo))
                                {
                                    endDate = savedTo;
                                    this.customEndDate = true;
                                }
                                else
                                {
                                    endDate = DateTime.Today;
                                    this.customEndDate = false;
                                }
                            }
                        }
                        else
                        {
                            // An unparseable start date gets the same ten-year default as a
                            // missing history tag.
                            context.HistoryPeriod = "year10";
                            stdMinD = stdMaxD.AddYears(-10);
                            frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
                        }
                        break;
                }
            }
            else
            {
                context.HistoryPeriod = "year10";
                stdMinD = stdMaxD.AddYears(-10);
                frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
            }
            // Every branch above assigns stdMinD, so the base date always reflects the restored
            // period.
            baseDate = stdMinD;

            // SetScale is called only when the current scale differs. LOG switches only from
            // linear, and every other value, including unknown text, forces linear.
            xmlNode = description.SelectSingleNode("OutRequest/scale");
            if (xmlNode != null && xmlNode.InnerText.Trim() != string.Empty)
            {
                scale = xmlNode.InnerText.Trim();
                string scaleName = scale.ToUpper();

                switch (scaleName)
                {
                    case "LOG":
                        if (GetScale() == BaseHolderControl.TypeOfScale.isLinear)
                            SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmicE);
                        break;
                    case "LINEAR":
                        if (GetScale() != BaseHolderControl.TypeOfScale.isLinear)
                            SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear);
                        break;
                    default:
                        if (GetScale() != BaseHolderControl.TypeOfScale.isLinear)
                            SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear);
                        break;
                }
            }
            else
            {
                if (GetScale() != BaseHolderControl.TypeOfScale.isLinear)
                    SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear);
            }


            xmlNode = description.SelectSingleNode("OutRequest/viewId");
            if (xmlNode != null && xmlNode.InnerText.Trim() != string.Empty)
            {
                topStateDescription = xmlNode.InnerText.Trim();
            }
            else
            {
                topStateDescription = "TTMPERCENT";
            }

            // The view id is compared case-insensitively because it is upper-cased first. For
            // example, "ttmdollar" selects dollar mode.
            switch (topStateDescription.ToUpper())
            {
                case "TTMPERCENT":
                    topState = stateOfTopChart.topPercent;
                break;
                case "TTMDOLLAR":
                    topState = stateOfTopChart.topDollar;
                break;
                case "PERCENTQQ4":
                    topState = stateOfTopChart.topQuoter;
                break;
                default:
                    topState = stateOfTopChart.topPercent;
                break;
            }

            // A palette name creates a fresh palette for the external request. ExportChartToFile
            // clears it after a successful export.
            xmlNode = description.SelectSingleNode("OutRequest/paletteName");
            if (xmlNode != null && xmlNode.InnerText.Trim() != string.Empty)
            {
                string pName = xmlNode.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(pName, true);
            }


            xmlNode = description.SelectSingleNode("OutRequest/headerVisible");
            // Only the text "false", in any case, hides the chart header together with rightLabel.
            if (xmlNode != null && xmlNode.InnerText.Trim() != string.Empty)
                if (xmlNode.InnerText.Trim().ToLower() == "false")
                {
                    topChart.Header.Visible = false;
                    rightLabel.Visible = false;
                }

            xmlNode = description.SelectSingleNode("OutRequest/legendVisible");
            if (xmlNode != null && xmlNode.InnerText.Trim() != string.Empty)
                if (xmlNode.InnerText.Trim().ToLower() == "false")
                    topChart.Legend.Visible = false;

            xmlNode = description.SelectSingleNode("OutRequest/ShowEstimates");
            // Any non-empty value other than "false" turns estimates on, so "yes" or "1" both give
            // true.
            if (xmlNode != null && xmlNode.InnerText.Trim() != string.Empty)
            {
                if (xmlNode.InnerText.Trim().ToLower() == "false")
                    ShowEstimates = false;
                else
                    ShowEstimates = true;
            }
        }


        /// <summary>
        /// The view state is restored from the same document before anything else. Nothing is
        /// written unless an outFile tag is present, and in that case paletteForExternalRequest is
        /// not cleared either.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
        {
            if (description == null)
                return;

            XmlNode xmlNode = null;

            // DocumentElement's parent is the document node, so the "OutRequest/..." paths in the
            // restore method resolve from the document root.
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

            xmlNode = description.SelectSingleNode("OutRequest/outFile");
            if (xmlNode != null && xmlNode.InnerText.Trim() != string.Empty)
            {
                string outFile = xmlNode.InnerText.Trim();
                // Display runs first so the chart holds the restored state and the action's data
                // when it is exported. The palette is then dropped so later displays use the
                // normal palette.
                Display(ad);
                DoExportChartToFile(ad, outFile, topChart, description);
                paletteForExternalRequest = null;
            }
        }

        /// <summary>
        /// The current splitter position is recorded under parentGUID first, and it is persisted
        /// only when this holder is the main container.
        /// </summary>
        public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
        {
            UpdateCurrentSplitersLayout(parentGUID, splitContainer1);

            if (holderIsMainContainer)
            {
                SaveCurrentSplitersLayout();
            }
        }

        /// <summary>
        /// The order here is the reverse of the update path: saved data is loaded first, so the
        /// splitter is then set from the loaded values.
        /// </summary>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            if (holderIsMainContainer)
            {
                LoadSavedSplitersLayout();
            }

            RestoreCurrentSplitersLayout(parentGUID, splitContainer1);
        }


        /// <summary>
        /// Most layout flags are fixed for this single-chart-plus-table holder. Only the three mode
        /// flags, the estimates flag and the drawings vary. For the three known states, exactly one
        /// mode flag is true.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            bool topChartOnly = false;
            bool togetherTopAndSmallChart = true;
            bool bottomChartOnly = false;
            bool showOriginalText = true;
            bool grayData = false;
            bool paletteAreadyExported = false;
            bool topChartOQ4 = (this.topState == stateOfTopChart.topQuoter);
            bool topChartOHD = (this.topState == stateOfTopChart.topDollar);
            bool topChartOHT = (this.topState == stateOfTopChart.topPercent);

            // The drawings are serialized to text so they are stored with the layout.
            string drawingsDescription = lansaroDrawings.GetDescription();

            string ticker = context != null ? context.ticker : null;

            // The literal arguments are passed by position, and their meaning is defined by the
            // base method.
            UpdateCurrentPresentationLayout(parentGUID, topChartOnly, togetherTopAndSmallChart, 
                bottomChartOnly, showOriginalText, grayData, paletteAreadyExported,
                topChartOQ4, topChartOHD, topChartOHT, ticker, 0, 0, 1, false, this.ShowEstimates, false, false, false, drawingsDescription, true);

            if (holderIsMainContainer)
            {
                SaveCurrentPresentationLayout();
            }
        }

        /// <summary>
        /// The mode flags start as false. If none comes back true, topState, the buttons and the
        /// axis formats are left unchanged. Because of the order of the checks, quarter mode wins
        /// over dollar mode, and dollar mode wins over percent mode.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {
            if (holderIsMainContainer)
            {
                LoadSavedPresentationLayout();
            }

            bool topChartOnly = false;
            bool togetherTopAndSmallChart = true;
            bool bottomChartOnly = false;
            bool showOriginalText = true;
            bool grayData = false;
            bool topChartOQ4 = false;
            bool topChartOHD = false;
            bool topChartOHT = false;

            bool paletteAreadyExported = false;
            bool bLastSeasonComplete = false;

            string ticker = context != null ? context.ticker : null;

            // The axis bounds are seeded from the action and passed by ref, so stored values may
            // replace them.
            panel1_mainChartMin = action.mainChartMin;
            panel1_mainChartMax = action.mainChartMax;

            string drawingsDescription = string.Empty;
            
            bool currentShowEstimates_MainChart = false;
            bool currentShowEstimates_SequentialQChart = false;
            bool currentShowEstimates_svsQChart = false;

            // ShowEstimates is passed by ref, so the stored flag is written straight into the
            // field.
            RestoreCurrentPresentationLayout(parentGUID, ref topChartOnly, ref togetherTopAndSmallChart, 
                ref bottomChartOnly, ref showOriginalText, ref grayData, ref paletteAreadyExported,
                ref topChartOQ4, ref topChartOHD, ref topChartOHT, ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false, ref bLastSeasonComplete, 
                ref ShowEstimates, ref currentShowEstimates_MainChart, ref currentShowEstimates_SequentialQChart, ref currentShowEstimates_svsQChart, ref drawingsDescription);

            // With onlyDrawings set, the mode and buttons are skipped. The drawings are restored
            // in both cases.
            if (!onlyDrawings)
            {
                // The button for the active mode is disabled, leaving the other two as the
                // available switches. The percent format shows one decimal, so 0.123 displays as
                // "12.3%".
                if (topChartOQ4)
                {
                    this.topState = stateOfTopChart.topQuoter;
                    prcButton.Enabled = true;
                    dollarButton.Enabled = true;
                    quoterButton.Enabled = false;
                    this.topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                    this.topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                }
                else
                {
                    if (topChartOHD)
                    {
                        this.topState = stateOfTopChart.topDollar;
                        // Dollar mode sets only the left axis format. The right axis keeps
                        // whatever format it had before.
                        this.topChart.Axes.Left.Labels.ValueFormat = "##,##0";
                        prcButton.Enabled = true;
                        quoterButton.Enabled = true;
                        dollarButton.Enabled = false;
                    }
                    else
                    {
                        if (topChartOHT)
                        {
                            this.topState = stateOfTopChart.topPercent;
                            prcButton.Enabled = false;
                            dollarButton.Enabled = true;
                            quoterButton.Enabled = true;
                            this.topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                            this.topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                        }
                    }
                }
            }

            lansaroDrawings.RestoreFromDescription(drawingsDescription);
        }

        /// <summary>
        /// CollectDataToExcel switches through all three modes and leaves the chart in quarter
        /// mode. The saved state is used afterwards to switch back.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            stateOfTopChart current_topState = this.topState;

            if (exportWriterCollector == null)
            {
                // DateTime.Now.Ticks makes each file name distinct across calls. An example would
                // be userRoot\Temp\exportDataToExcel_key_TICK_code_cmp_637....csv.
                string filePath = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey
                                , context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());
                // The writer is given an ASCII encoding.
                // Characters outside ASCII are written as the encoder's replacement character.
                Encoding encoding = new ASCIIEncoding();

                // Spaces are stripped from the file name, not from the user root directory. An
                // empty compare code or ticker simply leaves adjacent underscores in the name.
                filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileName(filePath).Replace(" ", ""));

                // The file is opened in append mode. The using block closes and flushes the writer
                // before Excel is started on the file.
                using (StreamWriter exportWriter = new StreamWriter(filePath, true, encoding))
                {
                    CollectDataToExcel(exportWriter);
                }

                CallExcelWithExportData(filePath);
            }
            else
            {
                // A writer supplied by the caller is written to but not disposed here, so the
                // caller keeps ownership of it.
                CollectDataToExcel(exportWriterCollector);
            }

            // Calling the matching handler puts the chart back into its starting mode. An unknown
            // state leaves the chart in the last mode the collection used.
            switch (current_topState)
            {
                case stateOfTopChart.topDollar:
                    dollarButton_Click(null, null);
                break;
                case stateOfTopChart.topPercent:
                    prcButton_Click(null, null);
                break;
                case stateOfTopChart.topQuoter:
                    quoterButton_Click(null, null);
                break;
                default:
                break;
            }
        }

        /// <summary>
        /// Three chart blocks are written in a fixed order (dollar, percent, quarter), then the
        /// main table titled with rightLabel's text, then the statistics spread. Each handler call
        /// changes what is shown on screen.
        /// </summary>
        void CollectDataToExcel(StreamWriter exportWriter)
        {
            dollarButton_Click(null, null);
            AddToExcel(exportWriter);

            prcButton_Click(null, null);
            AddToExcel(exportWriter);

            quoterButton_Click(null, null);
            AddToExcel(exportWriter);

            ExportTableDataToExcel(exportWriter, rightLabel.Text, fpSpread1);
            ExportTableDataToExcel(exportWriter, "", seriesStatistics.fpSpreadStatistics, true);
        }

        /// <summary>
        /// Each block starts with a blank separator line and then writes the first two header
        /// lines, so the header must hold at least two lines. The second and fourth series are
        /// titled as estimates of the first and third, e.g. "Revenue Estimate".
        /// </summary>
        private void AddToExcel(StreamWriter exportWriter)
        {
            exportWriter.WriteLine();

            exportWriter.WriteLine(topChart.Header.Lines[0]);
            exportWriter.WriteLine(topChart.Header.Lines[1]);

            ExportSeriesDataToExcel(exportWriter, line1);
            ExportSeriesDataToExcel(exportWriter, line2, line1.Title + " Estimate", true);
            ExportSeriesDataToExcel(exportWriter, line3);
            ExportSeriesDataToExcel(exportWriter, line4, line3.Title + " Estimate", true);
        }

        /// <summary>
        /// Both panels are expanded first, and only the left flags are used. If both are false,
        /// both panels stay visible. topLeft alone collapses Panel2, and bottomLeft alone collapses
        /// Panel1.
        /// </summary>
        public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            splitContainer1.Panel1Collapsed = false;
            splitContainer1.Panel2Collapsed = false;

            // Left view
            if (topLeft || bottomLeft)
            {
                if (!topLeft)
                    splitContainer1.Panel1Collapsed = true;

                if (!bottomLeft)
                    splitContainer1.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// The right-hand positions are always reported as false. The left ones mirror the
        /// collapsed state, so after InitView with no left flag set, both are reported as true.
        /// </summary>
        public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topRight = false;
            bottomRight = false;

            topLeft = !splitContainer1.Panel1Collapsed;
            bottomLeft = !splitContainer1.Panel2Collapsed;
        }


        /// <summary>
        /// The four series are emptied before new requests are built. A LOG action switches the
        /// chart to a log scale, but a non-LOG action does not force linear. The menu item then
        /// offers the opposite scale.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            line1.Clear();
            line2.Clear(); 
            line3.Clear();
            line4.Clear();

            string initStateKey = string.Empty;

            if (ad != null)
            {
                initStateKey = ad.initStateKey;

                if (ad.mainChartScale == "LOG")
                {
                    this.SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false);
                    scaleToolStripMenuItem.Text = "Linear Scale";
                }
            }

            // The number of table columns comes from a user setting, not from the data.
            int col = Properties.Settings.Default.CountColumnByHist;
            fpSpread1.Sheets[0].ColumnCount = col;

            ClearSpread_ActualAndEstimated();
            InitRequests(initStateKey);
        }

        /// <summary>
        /// A new request manager replaces the old one on every call. The embedded revenue request
        /// is added first, and the raw time-series requests built from the key are added only when
        /// that text is non-empty.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();

            requestManager.mainForm = mainForm;
            requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atIndex;

            requestManager.AddRequest("DorteRo.KeyStats.Revenue.EstimateRevenue.xml");

            string requestBody = null;
            requestBody = this.FormatLocalRawTSRequest(initStateKey);
            if (requestBody != null && requestBody.Length > 0)
            {
                requestManager.CollectRawTSRequestFromXML(requestBody);
            }
        }

        /// <summary>
        /// Only the chart and the table are offered, each only if currently visible. The right-hand
        /// positions are never offered.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();

            bool topLeft = topChart.Visible;
            bool topRigth = false;
            bool bottomLeft = rightPanel.Visible;
            bool bottomRight = false;

            clipboardSelection.InitView(topLeft, topRigth, bottomLeft, bottomRight, "Chart", "", "Table", "");
        }

        /// <summary>
        /// There are three layouts: chart only, table only, and otherwise both. The last branch
        /// also covers the case where neither flag is set. Any exception is swallowed, so a failure
        /// midway can leave partial output.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.LineLimit;

                // The table prints without headers or borders at 95% of its screen zoom, so a zoom
                // of 1.0 prints at 0.95. The statistics spread keeps its column headers.
                PrintInfo pintInfo = new PrintInfo();
                pintInfo.ShowColumnHeaders = false;
                pintInfo.ShowRowHeaders = false;
                pintInfo.ShowBorder = false;
                pintInfo.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
                this.fpSpread1.SetPrintInfo(pintInfo, 0);

                PrintInfo printStatisticsInfo = new PrintInfo();
                printStatisticsInfo.ShowColumnHeaders = true;
                printStatisticsInfo.ShowRowHeaders = false;
                printStatisticsInfo.ShowBorder = false;
                printStatisticsInfo.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
                this.seriesStatistics.fpSpreadStatistics.SetPrintInfo(printStatisticsInfo, 0);

                double coef = 0d;

                // The chart fills the whole print area unless PrintStatistic is set. In that case
                // the chart height is reduced by the splitter position and the statistics are
                // drawn beneath it.
                if (topLeft && !bottomLeft)
                {
                    if (!Properties.Settings.Default.PrintStatistic)
                    {
                        this.topChart.Chart.Draw(graphics, place);
                    }
                    else
                    {
                        Rectangle topChartRect = new Rectangle(new Point(place.X + this.splitContainer1.Panel1.Left,
                                                                         place.Y + this.splitContainer1.Panel1.Top),
                                                                         new Size(this.splitContainer1.Panel1.Width,
                                                                             this.splitContainer1.Panel1.Height - this.splitterStatistic.SplitPosition));

                        Rectangle printStatisticsRect = new Rectangle(new Point(place.X + this.seriesStatistics.Left,
                                                                         place.Y + topChartRect.Height),
                                                                         new Size(this.seriesStatistics.Width,
                                                                             this.seriesStatistics.Height));

                        this.topChart.Chart.Draw(graphics, topChartRect);

                        // The statistics are shifted right by 5 plus 2.5% of their width, rounded
                        // up. A width of 400 gives 15, and a width of 410 gives 15.25, which
                        // rounds to 16.
                        coef = 5 + printStatisticsRect.Width * 0.05 / 2;
                        printStatisticsRect.X = printStatisticsRect.X + (int)Math.Ceiling(coef);
                        this.seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, printStatisticsRect, 0, 1);
                    }
                }
                else
                    if (!topLeft && bottomLeft != false)
                    {
                        // WinForms labels display "&&" as a single ampersand, so the label text is
                        // converted before being drawn directly.
                        graphics.DrawString(rightLabel.Text.Replace("&&", "&"), rightLabel.Font, Brushes.Black,
                            (RectangleF)new Rectangle(new Point(place.X, place.Y + rightLabel.Top), new Size(place.Width, rightLabel.Height)), format);

                        // The table rectangle starts at the spread's offset within the control and
                        // loses that top offset from its height.
                        Rectangle fpSpreadRect = new Rectangle(new Point(place.X + this.fpSpread1.Left,
                                                               place.Y + this.fpSpread1.Top),
                                                               new Size(place.Width,
                                                               place.Height - this.fpSpread1.Top));
                        // This uses the same right shift as the statistics spread, based on the
                        // table width.
                        coef = 5 + fpSpreadRect.Width * 0.05 / 2;
                        fpSpreadRect.X = fpSpreadRect.X + (int)Math.Ceiling(coef);
                        CommonFunctions.PrintTableTo(this.fpSpread1, graphics, fpSpreadRect);
                    }
                else
                {
                    if (!Properties.Settings.Default.PrintStatistic)
                    {
                        Rectangle printRect = new Rectangle(new Point(place.X + this.splitContainer1.Panel1.Left,
                                                                 place.Y + this.splitContainer1.Panel1.Top),
                                                                 new Size(this.splitContainer1.Panel1.Width,
                                                                 this.splitContainer1.Panel1.Height));

                        this.topChart.Chart.Draw(graphics, printRect);
                    }
                    else
                    {
                        Rectangle topChartRect = new Rectangle(new Point(place.X + this.splitContainer1.Panel1.Left,
                                                         place.Y + this.splitContainer1.Panel1.Top),
                                                         new Size(this.splitContainer1.Panel1.Width,
                                                             this.splitContainer1.Panel1.Height - this.splitterStatistic.SplitPosition));

                        Rectangle printStatisticsRect = new Rectangle(new Point(place.X + this.seriesStatistics.Left,
                                                                         place.Y + topChartRect.Height),
                                                                         new Size(this.seriesStatistics.Width,
                                                                             this.seriesStatistics.Height));
                        this.topChart.Chart.Draw(graphics, topChartRect);

                        coef = 5 + printStatisticsRect.Width * 0.05 / 2;
                        printStatisticsRect.X = printStatisticsRect.X + (int)Math.Ceiling(coef);
                        this.seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, printStatisticsRect, 0, 1);
                    }

                    // In the combined layout, the label and the table are placed relative to
                    // Panel2's position inside the control.
                    graphics.DrawString(rightLabel.Text.Replace("&&", "&"), rightLabel.Font, Brushes.Black,
                            (RectangleF)new Rectangle(new Point(place.X + this.splitContainer1.Panel2.Left + rightLabel.Left, place.Y + this.splitContainer1.Panel2.Top + rightLabel.Top), new Size(place.Width, rightLabel.Height)), format);

                    Rectangle fpSpreadPrintRect = new Rectangle(new Point(place.X + this.splitContainer1.Panel2.Left + this.fpSpread1.Left,
                                                           place.Y + this.splitContainer1.Panel2.Top + this.fpSpread1.Top),
                                                           new Size(place.Width,
                                                           place.Height - this.splitContainer1.Panel2.Top - this.fpSpread1.Top));
                    CommonFunctions.PrintTableTo(this.fpSpread1, graphics, fpSpreadPrintRect);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// This returns the same values as GetView: the left flags come from the panel state, and
        /// the right flags are always false.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = !splitContainer1.Panel1Collapsed;
            topRight = false;

            bottomLeft = !splitContainer1.Panel2Collapsed;
            bottomRight = false;
        }

        /// <summary>
        /// The selection dialog is modal and is disposed once it closes.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard clipBoard = new ClipBoard(action);
            InitClipboardSelection(clipBoard.clipboardSelection);
            clipBoard.ShowDialog();
            clipBoard.Dispose();
        }

        /// <summary>
        /// topLeft copies the chart alone, or the whole top panel including the statistics when
        /// PrintStatistic is set. bottomLeft copies the right panel. With both flags set, both
        /// copies run, chart first.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr viewHandle = IntPtr.Zero;

            if (topLeft)
            {
                if (!Properties.Settings.Default.PrintStatistic)
                {
                    viewHandle = this.topChart.Handle;
                    CommonFunctions.CopyToClipboard(this.topChart.Handle, this.topChart.Width, this.topChart.Height, true);
                }
                else
                {
                    viewHandle = this.topPanel.Handle;
                    CommonFunctions.CopyToClipboard(this.topPanel.Handle, this.topPanel.Width, this.topPanel.Height, true);
                }

            }
            if (bottomLeft)
            {
                viewHandle = this.rightPanel.Handle;

                // The horizontal scrollbar is hidden and the spread redrawn before the capture, so
                // the bar does not appear in the image. Afterwards it is set back to AsNeeded,
                // whatever its previous policy was.
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                this.fpSpread1.Refresh();

                CommonFunctions.CopyToClipboard(viewHandle, this.rightPanel.Width, this.rightPanel.Height, true);

                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                this.fpSpread1.Refresh();
            }
        }

        /// <summary>
        /// Each call adds one more click subscription, so StartEdit and EndEdit must be called in
        /// pairs.
        /// </summary>
        public override void StartEdit()
        {
            ToolbarsManager.Visible = true;

            contextMenuStripChart.Enabled = true;
            fpSpread1.ContextMenuStrip = contextMenuStripChart;
            topChart.Click += new System.EventHandler(this.topChart_Click);
        }

        /// <summary>
        /// Removing the handler with a new delegate works because delegates compare equal by target
        /// and method.
        /// </summary>
        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            contextMenuStripChart.Enabled = false;
            topChart.Click -= new System.EventHandler(this.topChart_Click);

            // A report holder without PrintStatistic has its statistics pane hidden and its
            // splitter disabled. StartEdit does not bring them back.
            if (whoI == BaseHolderControl.whoIam.partOfReport && !Properties.Settings.Default.PrintStatistic)
            {
                splitterStatistic.SplitPosition = 0;
                splitterStatistic.Enabled = false;
                splitterStatistic.Visible = false;
                seriesStatistics.Visible = false;
            }
        }

        /// <summary>
        /// The action is stored and the history interval set before DoDisplay, so the display uses
        /// the new base date.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;
            SetHistoryInterval(true);
            DoDisplay();
        }


        /// <summary>
        /// Independent holders keep their current base date. Others take it from the history menu
        /// and the context.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            if (whoI == BaseHolderControl.whoIam.independetHolder)
                return;

            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
        }
    }
}
