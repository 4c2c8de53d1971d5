/*
 * Builds the axis unit captions, the two header title lines and the CSV export for a chart that
 * compares a fundamental metric with price, in an absolute, a benchmark or a relative view
 * selected by holderTopState. FillDataByKeys drives a refresh in a fixed order: it reads the date
 * range, narrows the stored data, recalculates the relative values, then runs correctTop, which
 * fills the lines, picks a view, sets the axis captions and rewrites the titles. The axis captions
 * are set in two stages. CorrectAxesLebels picks unit text from the view and action.initStateKey,
 * and HideDisplayLabelOnAxes then blanks or mirrors that text depending on which series are
 * active. The export temporarily switches holderTopState through all three views so that
 * InitTitles regenerates each block's headers, then restores the view the user had.
 */
#region

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using Steema.TeeChart.Styles;

#endregion

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeFundamentalHistoryLevelHolder : BaseHolderControl
    {
        /// <summary>
        /// Resets the shape, shadow and AutoSize settings of both captions on every call, whatever
        /// the view. pageNumber1 is handled as the left-axis caption and pageNumber2 as the
        /// right-axis caption, which matches how HideDisplayLabelOnAxes pairs them with the axes.
        /// </summary>
        private void CorrectAxesLebels()
        {
            pageNumber2.Shape.Visible = false;
            pageNumber1.Shape.Visible = false;
            // The absolute and benchmark views share the same units. The relative view shows "Rel"
            // on both sides. Any other state value leaves the texts and formats from the previous
            // call in place.
            switch (holderTopState)
            {
                case RelativeTopState.hrvAbsolute:
                    AxesLabelsAbsolute();
                    break;
                case RelativeTopState.hrvBenchmark:
                    AxesLabelsAbsolute();
                    break;
                case RelativeTopState.hrvRelative:
                    topChart.Axes.Left.Labels.ValueFormat = "##0.00";
                    topChart.Axes.Right.Labels.ValueFormat = "##0.00";
                    pageNumber1.Text = "Rel";
                    pageNumber2.Text = "Rel";
                    break;
            }

            pageNumber1.AutoSize = false;
            pageNumber2.AutoSize = false;
            pageNumber2.Shape.Shadow.Visible = false;
            pageNumber1.Shape.Shadow.Visible = false;
            HideDisplayLabelOnAxes();
        }

        /// <summary>
        /// The right caption is always "Price $". The left caption depends on the metric key:
        /// total-size keys give "$ Mill" with "##0.00", and per-share keys give "$/share" with
        /// "##0.#0". For example, "PriceEPSGAAP" yields "$/share". A key that is not listed leaves
        /// pageNumber1.Text as it was before.
        /// </summary>
        private void AxesLabelsAbsolute()
        {
            pageNumber2.Text = "Price $";
            topChart.Axes.Right.Labels.ValueFormat = "##0.00";
            topChart.Axes.Left.Labels.ValueFormat = "##0.00";
            String myKey = action.initStateKey;
            switch (myKey)
            {
                case "PriceSizeRevenueTTM":
                {
                    pageNumber1.Text = "$ Mill";
                    break;
                }
                case "PriceSizeEBITTTM":
                {
                    pageNumber1.Text = "$ Mill";
                    break;
                }
                case "PriceSizeEBITDATTM":
                {
                    pageNumber1.Text = "$ Mill";
                    break;
                }
                case "PriceSizeCashFlow":
                {
                    pageNumber1.Text = "$ Mill";
                    break;
                }
                case "PriceSizeFreeCashFlow":
                {
                    pageNumber1.Text = "$ Mill";
                    break;
                }
                case "PriceSizeBookValueTTM":
                {
                    pageNumber1.Text = "$ Mill";
                    break;
                }
                case "PriceSizeTotalDebtTTM":
                {
                    pageNumber1.Text = "$ Mill";
                    break;
                }
                case "PriceEPSBNRIEstimate":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceEPSGrowthEPSBNRILag1yrTTM":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceEPSBNRI":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceEPSGAAP":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceBookValueperShare":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceFreeCashFlowperShare":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceDividendperShare":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceEnterpriseValueperShare":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceEBITDAperShare":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
                case "PriceRevenueperShare":
                {
                    pageNumber1.Text = "$/share";
                    topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                    break;
                }
            }
        }

        /// <summary>
        /// Runs its main part only once viaInit is false, so during the first pass of correctTop
        /// the captions stay as CorrectAxesLebels set them. The header check at the end runs on
        /// every call.
        /// </summary>
        private void HideDisplayLabelOnAxes()
        {
            if (viaInit == false)
            {
                // The right caption is cleared when none of line9, line7 or line8 is active, or
                // when the right axis is hidden.
                if (((!line9.Active) && (!line7.Active) &&
                     (!line8.Active)) || (!topChart.Axes.Right.Visible))
                {
                    pageNumber2.Text = "";
                }

                // The left caption is cleared when none of line1, line2, line3, line11, line4 or
                // line10 is active, or when the left axis is hidden.
                if (((!line1.Active) && (!line2.Active) && (!line3.Active) &&
                     (!line11.Active) && (!line4.Active) && (!line10.Active)) ||
                    (!topChart.Axes.Left.Visible))
                {
                    pageNumber1.Text = "";
                }

                // When only the left caption survives, its text is copied to the right side and
                // the right axis is given the metric colour. For example, in the relative view
                // with only line3 active, pageNumber2 becomes "" and then takes "Rel" from
                // pageNumber1.
                if ((pageNumber2.Text == "") && (pageNumber1.Text != ""))
                {
                    topChart.Axes.Right.Labels.Font.Brush.Color = Settings.Default.relMericColor;
                    pageNumber2.Shape.Font.Brush.Color = Settings.Default.relMericColor;

                    // In a report that uses any palette other than "lightDefault", the report
                    // palette colour replaces the settings colour set just above. The same rule
                    // repeats in the branches below.
                    if ((whoI == whoIam.partOfReport) &&
                        (Settings.Default.CurrentBasePalette != "lightDefault"))
                    {
                        topChart.Axes.Right.Labels.Font.Brush.Color =
                            CommonFunctions.commonReportPalete.relMericColor;
                        pageNumber2.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
                    }

                    pageNumber2.Text = pageNumber1.Text;
                }
                else
                {
                    // This is the mirror case: only the right caption survives, so the left axis
                    // takes the price colour and the right caption's text.
                    if ((pageNumber2.Text != "") && (pageNumber1.Text == ""))
                    {
                        topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.relPriceColor;
                        pageNumber1.Shape.Font.Brush.Color = Settings.Default.relPriceColor;

                        if ((whoI == whoIam.partOfReport) &&
                            (Settings.Default.CurrentBasePalette != "lightDefault"))
                        {
                            topChart.Axes.Left.Labels.Font.Brush.Color =
                                CommonFunctions.commonReportPalete.relPriceColor;
                            pageNumber1.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
                        }

                        pageNumber1.Text = pageNumber2.Text;
                    }
                    else
                    {
                        // When both captions are present, or both are empty, the default split is
                        // restored: metric colour on the left and price colour on the right. If
                        // both are empty, the texts stay empty here.
                        topChart.Axes.Right.Labels.Font.Brush.Color = Settings.Default.relPriceColor;
                        topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.relMericColor;

                        pageNumber1.Shape.Font.Brush.Color = Settings.Default.relMericColor;
                        pageNumber2.Shape.Font.Brush.Color = Settings.Default.relPriceColor;

                        if ((whoI == whoIam.partOfReport) &&
                            (Settings.Default.CurrentBasePalette != "lightDefault"))
                        {
                            topChart.Axes.Right.Labels.Font.Brush.Color =
                                CommonFunctions.commonReportPalete.relPriceColor;
                            topChart.Axes.Left.Labels.Font.Brush.Color =
                                CommonFunctions.commonReportPalete.relMericColor;

                            pageNumber1.Shape.Font.Brush.Color =
                                CommonFunctions.commonReportPalete.relMericColor;
                            pageNumber2.Shape.Font.Brush.Color =
                                CommonFunctions.commonReportPalete.relPriceColor;
                        }
                    }
                }
            }

            // A hidden header always removes both captions, even on the viaInit pass.
            if (topChart.Header.Visible == false)
            {
                pageNumber2.Text = "";
                pageNumber1.Text = "";
            }
        }

        /// <summary>
        /// With a null writer, the method builds a CSV path under the user root's Temp folder. The
        /// metric key, ticker, compare code, compare ticker and the current tick count are embedded
        /// in the name, so repeated exports get distinct files. With a non-null writer, the data is
        /// appended to the caller's stream, and the caller keeps ownership of it.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                String fileName =
                    string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                        ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode,
                        context.compareTicker, DateTime.Now.Ticks);
                Encoding encoding = new ASCIIEncoding();
                StringBuilder result = new StringBuilder();
                // Spaces are stripped from the file name (the user root directory is kept), so
                // the file name passed to the spreadsheet launcher has no spaces.
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
                // The file is opened in append mode with ASCII encoding. The using block disposes
                // the writer before CallExcelWithExportData receives the path, so all rows are
                // written to the file and the file is closed at that point.
                using (StreamWriter exportWriter = new StreamWriter(fileName, true, encoding))
                {
                    AddDataToExcel(exportWriter);
                }

                CallExcelWithExportData(fileName);
            }
            else
            {
                AddDataToExcel(exportWriterCollector);
            }
        }

        /// <summary>
        /// Writes three blocks: absolute, benchmark and relative. Each block is a blank line, the
        /// two header lines and three series. holderTopState is switched before each block so that
        /// InitTitles produces that view's headers and series titles.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            // The current view is saved so it can be restored at the end. The final InitTitles
            // then brings the visible header back in line with the restored view.
            RelativeTopState backUpState = holderTopState;
            holderTopState = RelativeTopState.hrvAbsolute;
            InitTitles();
            exportWriter.WriteLine();
            exportWriter.WriteLine(topChart.Header.Lines[0]);
            exportWriter.WriteLine(topChart.Header.Lines[1]);
            ExportSeriesDataToExcel(exportWriter, line7, line7.Title, false, 1);
            ExportSeriesDataToExcel(exportWriter, line1, line1.Title, true, 1);
            // Each estimate series is labelled with the title of its base series plus " Estimate",
            // so the estimate rows sit under the metric name in the export.
            ExportSeriesDataToExcel(exportWriter, line4, line1.Title + " Estimate", true, 1);

            holderTopState = RelativeTopState.hrvBenchmark;
            InitTitles();
            exportWriter.WriteLine();
            exportWriter.WriteLine(topChart.Header.Lines[0]);
            exportWriter.WriteLine(topChart.Header.Lines[1]);
            ExportSeriesDataToExcel(exportWriter, line8, line8.Title, false, 1);
            ExportSeriesDataToExcel(exportWriter, line2, line2.Title, false, 1);
            ExportSeriesDataToExcel(exportWriter, line10, line2.Title + " Estimate", true, 1);

            holderTopState = RelativeTopState.hrvRelative;
            InitTitles();
            exportWriter.WriteLine();
            exportWriter.WriteLine(topChart.Header.Lines[0]);
            exportWriter.WriteLine(topChart.Header.Lines[1]);
            ExportSeriesDataToExcel(exportWriter, line9, line9.Title, false, 1);
            ExportSeriesDataToExcel(exportWriter, line3, line3.Title, false, 1);
            ExportSeriesDataToExcel(exportWriter, line11, line3.Title + " Estimate", true, 1);

            // The statistics table is appended once, after the relative block, so it appears only
            // at the end of the export.
            ExportTableDataToExcel(exportWriter, "", seriesStatistics.fpSpreadStatistics, true, false);
            holderTopState = backUpState;
            InitTitles();
        }

        /// <summary>
        /// The date bounds must be read before the stored data is narrowed and the zoom is applied,
        /// and the relative values must exist before the views are drawn. correctTop already runs
        /// CorrectAxesLebels. The last call here runs it again after correctTop has rewritten the
        /// titles.
        /// </summary>
        private void FillDataByKeys()
        {
            InitBaseDate();
            InitDataByBaseDate();
            InitDataByZoom();

            CalculateRelativeValues();
            CorrectViews();
            CorrectAxesLebels();
        }

        private void CorrectViews()
        {
            correctTop();
        }

        /// <summary>
        /// Reads the "tkrFakeCell" rows for keyFirstPart. maxDate is taken from the first row and
        /// minDate from the last, so the rows are treated as newest first. Each bound changes only
        /// when its value passes ValidateDate. An empty result leaves both bounds unchanged.
        /// </summary>
        private void InitBaseDate()
        {
            DataRow[] tkrData = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,
                null, "tkrFakeCell", "D");
            if (tkrData.Length > 0)
            {
                // The (string) cast requires the "value" column to hold strings.
                if (CommonFunctions.ValidateDate((string)tkrData[0]["value"]))
                {
                    maxDate = Convert.ToDateTime(tkrData[0]["value"]);
                }

                if (CommonFunctions.ValidateDate((string)tkrData[tkrData.Length - 1]["value"]))
                {
                    minDate = Convert.ToDateTime(tkrData[tkrData.Length - 1]["value"]);
                }
            }
        }

        /// <summary>
        /// Calls ClearDataByMinMaxDate with baseDate and endDate for four key and cell pairs: the
        /// metric and PriceClose, each for both "tkrFakeCell" and "cmpFakeCell".
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {
                requestManager.ClearDataByMinMaxDate(baseDate, endDate,
                    keyFirstPart, keyFirstPart, "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate,
                    keyFirstPart, keyFirstPart, "cmpFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate,
                    keyFirstPart, "PriceClose", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate,
                    keyFirstPart, "PriceClose", "cmpFakeCell");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Called after the lines are filled and after the series titles change, so the legend
        /// columns resize to the new text.
        /// </summary>
        private void SetLegendsWidth()
        {
            topChart.Legend.ColumnWidthAuto = true;
        }

        private void correctTop()
        {
            FillRelativeLines();

            // Both the ticker view and the comparison view are adjusted, in that order.
            correctTopView("tkrFakeCell");
            correctTopView("cmpFakeCell");
            SetLegendsWidth();

            // The view is forced to absolute when there is no comparison ("NONE"), or when both
            // line9 and line3 have no points. This keeps the benchmark or relative view from being
            // shown with no data.
            if (context.compareCode == "NONE" ||
                (line9.XValues.Count == 0 && line3.XValues.Count == 0)
               )
            {
                holderTopState = RelativeTopState.hrvAbsolute;
            }

            CorrectButtonsCaptionsOnToolBar();
            DisplayCorrectPresentation();
            CorrectAxesLebels();

            // On the first pass, HideDisplayLabelOnAxes skips its blanking and mirroring. viaInit
            // is therefore cleared first, and the toolbar, presentation and captions are redone so
            // those rules take effect. Later calls skip this block.
            if (viaInit)
            {
                viaInit = false;
                CorrectButtonsCaptionsOnToolBar();
                DisplayCorrectPresentation();
                CorrectAxesLebels();
            }

            InitTitles();
        }

        private void InitTitles()
        {
            String ourTickerName = CommonFunctions.GetTickerName(context.ticker);

            // The ticker is added in brackets unless the looked-up name already contains it. For
            // example, the name "Example Inc" for ticker "EXI" becomes "Example Inc (EXI)".
            if (!ourTickerName.Contains(context.ticker))
            {
                ourTickerName = string.Format("{0} ({1})",
                    CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }

            String ourCompareTickerName = CommonFunctions.GetTickerName(context.compareTicker);

            if (!ourCompareTickerName.Contains(context.compareTicker))
            {
                ourCompareTickerName = string.Format("{0} ({1})",
                    CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);
            }

            topChart.Header.Lines[0] = action.title;


            // The check searches the upper-cased title for " TTM". If it is found, "TTM" is
            // replaced with the frequency word; otherwise the word is appended. For example,
            // "Revenue TTM" becomes "Revenue Quarterly", while "Price/Book" becomes "Price/Book (
            // Quarterly )". Any other frequency leaves the title unchanged.
            if (frequencyMain == KeyStatsCommonRequest.Frequency.quarterly)
            {
                if (topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1)
                {
                    topChart.Header.Lines[0] =
                        topChart.Header.Lines[0].Replace("TTM", "Quarterly");
                }
                else
                {
                    topChart.Header.Lines[0] =
                        topChart.Header.Lines[0] + " ( Quarterly )";
                }
            }
            else
            if (frequencyMain == KeyStatsCommonRequest.Frequency.annual)
            {
                if (topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1)
                {
                    topChart.Header.Lines[0] =
                        topChart.Header.Lines[0].Replace("TTM", "Annual");
                }
                else
                {
                    topChart.Header.Lines[0] += " ( Annual )";
                }
                
            }


            switch (holderTopState)
            {
                // The full composite name is preferred, and the bracketed ticker name is used when
                // the lookup returns an empty string.
                case RelativeTopState.hrvAbsolute:
                {
                    string tickerFullName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                    string tickerNameToWrite = tickerFullName.Length == 0 ? ourTickerName : tickerFullName;
                    topChart.Header.Lines[1] = tickerNameToWrite;
                    break;
                }

                // Industry and sector codes get their names from the CommonFunctions helpers,
                // which receive this control. "SP500" and "SP500MW" both show "S&P 500", and
                // "NONE" shows the ticker's own name.
                case RelativeTopState.hrvBenchmark:
                    switch (context.compareCode)
                    {
                        case "XIND":
                        {
                            topChart.Header.Lines[1] =
                                CommonFunctions.GetXIndustryName(this);
                            break;
                        }

                        case "MIND":
                        {
                            topChart.Header.Lines[1] =
                                CommonFunctions.GetMIndustryName(this);
                            break;
                        }

                        case "SECT":
                        {
                            topChart.Header.Lines[1] =
                                CommonFunctions.GetXSectorName(this);
                            break;
                        }

                        case "GSECT":
                        {
                            topChart.Header.Lines[1] =
                                CommonFunctions.GetGSectorName(this);
                            break;
                        }

                        case "SP500":
                        {
                            topChart.Header.Lines[1] = "S&P 500";
                            break;
                        }

                        case "SP500MW":
                        {
                            topChart.Header.Lines[1] = "S&P 500";
                            break;
                        }

                        case "PeerGroup":
                        {
                            topChart.Header.Lines[1] = "Peer Group";
                            break;
                        }

                        case "NONE":
                        {
                            topChart.Header.Lines[1] =
                                ourTickerName;
                            break;
                        }

                        // Any compare code not listed above is treated as a comparison ticker. Its
                        // full composite name is shown, or the bracketed ticker name when that
                        // name is empty.
                        default:
                        {
                            string compair = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
                            string compareTickerName = compair.Length == 0 ? ourCompareTickerName : compair;
                            topChart.Header.Lines[1] = compareTickerName;
                            break;
                        }
                    }

                    break;

                // Uses the same mapping as the benchmark view, prefixed with the ticker name and "
                // relative to  ". "NONE" again shows only the ticker's own name.
                case RelativeTopState.hrvRelative:
                    switch (context.compareCode)
                    {
                        case "XIND":
                        {
                            topChart.Header.Lines[1] = ourTickerName +
                                                       "   relative to  " +
                                                       CommonFunctions.GetXIndustryName(this);
                            break;
                        }

                        case "MIND":
                        {
                            topChart.Header.Lines[1] = ourTickerName +
                                                       "   relative to  " +
                                                       CommonFunctions.GetMIndustryName(this);
                            break;
                        }

                        case "SECT":
                        {
                            topChart.Header.Lines[1] = ourTickerName +
                                                       "   relative to  " +
                                                       CommonFunctions.GetXSectorName(this);
                            break;
                        }

                        case "GSECT":
                        {
                            topChart.Header.Lines[1] = ourTickerName +
                                                       "   relative to  " +
                                                       CommonFunctions.GetGSectorName(this);
                            break;
                        }

                        case "SP500":
                        {
                            topChart.Header.Lines[1] = ourTickerName +
                                                       "   relative to  S&P 500";
                            break;
                        }

                        case "SP500MW":
                        {
                            topChart.Header.Lines[1] = ourTickerName +
                                                       "   relative to  S&P 500";
                            break;
                        }

                        case "PeerGroup":
                        {
                            topChart.Header.Lines[1] = ourTickerName +
                                                       "   relative to  Peer Group";
                            break;
                        }

                        case "NONE":
                        {
                            topChart.Header.Lines[1] =
                                ourTickerName;
                            break;
                        }

                        // In the ticker-versus-ticker case, each side independently prefers its
                        // full composite name over its bracketed ticker name.
                        default:
                        {
                            string tickerFullName1 = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                            string compair = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
                            string tickerNameToWrite1 = tickerFullName1.Length == 0 ? ourTickerName : tickerFullName1;
                            string compareTickerName = compair.Length == 0 ? ourCompareTickerName : compair;
                            topChart.Header.Lines[1] = tickerNameToWrite1 + "   relative to  " + compareTickerName;
                            break;
                        }
                    }

                    break;
            }

            // Every price series is titled "Price" and every metric series takes action.title
            // without the frequency wording added to the header. The export labels its rows from
            // these titles.
            line7.Title = "Price";
            line1.Title = action.title;

            line9.Title = "Price";
            line3.Title = action.title;

            line8.Title = "Price";
            line2.Title = action.title;

            SetLegendsWidth();
        }
    }
}
