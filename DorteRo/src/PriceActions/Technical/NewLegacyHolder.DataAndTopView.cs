/*
 * Loads the holder's price, volume and per-key overlay series into the top TeeChart and exports
 * whatever is shown as CSV. FillDataByKeys is the entry point: it turns zero prices into N/A,
 * reads the date range, fetches the previous close and exchange name, then calls CorrectViews.
 * CorrectViews runs correctTop, which sets the titles and then rebuilds the chart in
 * correctTopView. The keyFirstPart field decides which overlay series are fetched, how they are
 * titled, and whether price is drawn as bars or a line. The chart header and the series' Active
 * flags set here are what AddDataToExcel later reads to choose what to export.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;
using System.Data;
using DorteRo.BaseControls;
using Steema.TeeChart.Styles;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.Constants;
using System.IO;
using Steema.TeeChart;

namespace DorteRo.PriceActions.Technical
{
    public partial class NewLegacyHolder : BaseHolderControl
    {
        /// <summary>
        /// With a null writer, writes the chart data to a new CSV file in the user's Temp folder
        /// and passes that file to CallExcelWithExportData. With a non-null writer, only appends
        /// this chart's block to the caller's stream. The caller owns that stream, and no file is
        /// created or opened here.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                // The file name combines the action's init key, the ticker, both compare fields
                // and the current tick count. Two exports of the same view at different moments
                // therefore get different file names.
                string m_exportTempFile = ConstantsHolder.userRootDir + "\\Temp" + "\\exportDataToExcel_" +
                    action.initStateKey + "_" + context.ticker + "_" + context.compareCode + "_" + context.compareTicker + "_" + DateTime.Now.Ticks.ToString() + ".csv";
                // ASCIIEncoding writes any non-ASCII character in titles or tickers as '?'.
                ASCIIEncoding useEncoding = new ASCIIEncoding();

                //------------------------ ticker name replaced all spaces -----------------------------------
                m_exportTempFile = Path.Combine(Path.GetDirectoryName(m_exportTempFile), Path.GetFileName(m_exportTempFile).Replace(" ", ""));

                // The writer opens in append mode. The using block closes and flushes it before
                // Excel is called, so the file is complete when it is handed on.
                using (StreamWriter exportWriter = new StreamWriter(m_exportTempFile, true, useEncoding))
                {
                    AddDataToExcel(exportWriter);
                }
                // This runs only after the using block has released the file.
                CallExcelWithExportData(m_exportTempFile);
            }
            else      //just add Data
            {
                AddDataToExcel(exportWriterCollector);
            }
        }
        /// <summary>
        /// Each block starts with a blank line and then both chart header lines, so several charts
        /// written to one collector stay apart. After that, each active series is written in a
        /// fixed order: candle1, candle2, line1, volume1, then line2 to line7. Inactive series are
        /// skipped. correctTopView leaves at most one of line1, candle1 and candle2 active, so
        /// usually only one price series is exported.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            exportWriter.WriteLine();
            exportWriter.WriteLine(topChart.Header.Lines[0]);
            exportWriter.WriteLine(topChart.Header.Lines[1]);

            if (candle1.Active)
            {
                ExportSeriesDataToExcel(exportWriter, candle1, null, false, 1);
            }
            if (candle2.Active)
            {
                ExportSeriesDataToExcel(exportWriter, candle2, null, false, 1);
            }
            if (line1.Active)
            {
                ExportSeriesDataToExcel(exportWriter, line1, null, false, 1);
            }
            if (volume1.Active)
            {
                ExportSeriesDataToExcel(exportWriter, volume1, null, false, 1);
            }
            if (line2.Active)
            {
                ExportSeriesDataToExcel(exportWriter, line2, null, false, 1);
            }
            if (line3.Active)
            {
                ExportSeriesDataToExcel(exportWriter, line3, null, false, 1);
            }
            if (line4.Active)
            {
                ExportSeriesDataToExcel(exportWriter, line4, null, false, 1);
            }
            if (line5.Active)
            {
                ExportSeriesDataToExcel(exportWriter, line5, null, false, 1);
            }
            if (line6.Active)
            {
                ExportSeriesDataToExcel(exportWriter, line6, null, false, 1);
            }
            if (line7.Active)
            {
                ExportSeriesDataToExcel(exportWriter, line7, null, false, 1);
            }
        }

        /// <summary>
        /// The order matters. Zero prices are turned into N/A and the date range is read before
        /// CorrectViews reads the same responses and draws them.
        /// </summary>
        private void FillDataByKeys()
        {
            // Saved view state is loaded only on the first call, and only when the holder is
            // neither independent nor part of a report. The flag is cleared on every path, so
            // later refreshes never reload it, even when it was skipped.
            if (itIsFirstTime && whoI != whoIam.independetHolder && whoI != whoIam.partOfReport)
            {
                LoadSavedViewStateFromFile();
            }
            itIsFirstTime = false;
            ClearPriceData();
            InitBaseDate();
            // Both values are stored on the holder here; this code does not read them afterwards.
            previousClosePrice = CommonFunctions.GetDBCMPrice(this);
            exchangeName = CommonFunctions.GetExchangeName(this);

            CorrectViews();
        }

        private void CorrectAxesLebels()
        {
            // In report mode label2 is hidden; in every other mode it is shown.
            label2.Visible = whoI != whoIam.partOfReport;
        }

        private void CorrectViews()
        {
            correctTop();
            CorrectAxesLebels();
        }

        /// <summary>
        /// Takes the date column of the PriceClose response. The first row becomes maxDate and the
        /// last row becomes minDate, so this relies on the rows arriving newest first. A date that
        /// fails validation leaves the matching field at its previous value. An empty response
        /// changes neither field.
        /// </summary>
        private void InitBaseDate()
        {
            try
            {
                DataRow[] dr = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "D");
                if (dr.Length != 0)
                {
                    // The (string) cast throws if the cell holds a non-string value. The catch
                    // below then shows the exception text in a message box instead of letting it
                    // escape.
                    if (CommonFunctions.ValidateDate((string)dr[0]["value"]))
                    {
                        maxDate = Convert.ToDateTime(dr[0]["value"]);
                    }
                    if (CommonFunctions.ValidateDate((string)dr[dr.Length - 1]["value"]))
                    {
                        minDate =  Convert.ToDateTime(dr[dr.Length - 1]["value"]);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Fetches the value columns of close, open, high, low and volume, and replaces exact zeros
        /// with N/A. Any exception during that rewrite is shown in a message box. The fetch calls
        /// themselves are outside the try.
        /// </summary>
        private void ClearPriceData()
        {
            DataRow[] dr_close_val = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
            DataRow[] dr_open_val = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
            DataRow[] dr_high_val = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
            DataRow[] dr_low_val = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");
            DataRow[] dr_volume_val = requestManager.GetResponseByKey(keyFirstPart, "Volume", null, "tkrFakeCell", "V");
            try
            {
                ClearData(dr_close_val);
                ClearData(dr_open_val);
                ClearData(dr_high_val);
                ClearData(dr_low_val);
                ClearData(dr_volume_val);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Walks the rows from last to first and writes "N/A" into the row itself wherever a
        /// numeric cell equals 0. Later reads that return these same rows therefore get N/A rather
        /// than a plotted zero. For example, values "12.5", "0", "abc" become "12.5", "N/A", "abc":
        /// non-numeric text is left as it is. An empty array does nothing.
        /// </summary>
        private void ClearData(DataRow[] value)
        {
            int i = 0;
            if (value.Length != 0)
            {
                i = value.Length - 1;
                while (i >= 0)
                {
                    if (CommonFunctions.ValidateValue((string)value[i]["value"]))      //i.e. is double
                    {
                        if (Convert.ToDouble(value[i]["value"]) == 0)
                        {
                            value[i]["value"] = "N/A";
                        }
                    }
                    i--;
                }
            }
        }

        private void correctTop()
        {
            InitTitles();
            correctTopView("tkrFakeCell");
            SetLegendsWidth();
            DisplayCorrectPresentation();
            CorrectAxesLebels();
        }

        private void SetLegendsWidth()
        {
            topChart.Legend.ColumnWidthAuto = true;
        }

        private void InitTitles()
        {
            string mainName = CommonFunctions.GetTickerName(context.ticker);
            // The ticker is appended only when the looked-up name does not already contain it. For
            // example, name "Sample Co" with ticker "SMP" becomes "Sample Co (SMP)".
            if (!mainName.Contains(context.ticker))
                mainName = CommonFunctions.GetTickerName(context.ticker) + " (" + context.ticker + ")";
            if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
            {
                string etfName = CommonFunctions.GetEtfName(context.mainETFTicker);
                topChart.Header.Lines[1] = etfName + " (" + context.mainETFTicker + ")";
            }
            else
            {
                // Outside ETF mode the line reads "Name (TICKER) ( industry name )".
                topChart.Header.Lines[1] = String.Format("{0} ( {1} )", mainName, CommonFunctions.GetXIndustryName(this));
            }
            volumeCheckBox.Enabled = topChart.Header.Lines[1].IndexOf("Indices") == -1;


            // Line, OHLC bar and candlestick all get the same title, so the legend reads the same
            // whichever price style is active.
            line1.Title = "Price " + GetFrequencyName();
            candle1.Title = "Price " + GetFrequencyName();
            candle2.Title = "Price " + GetFrequencyName();
            volume1.Title = "Volume";

            string valUnitsStr;
            switch (this.keyFirstPart)
            {
                case "T_Other_Beta_Coefficient":
                    {
                        line2.Title = "Beta";
                        topChart.Header.Lines[0] = this.action.title; break;
                    }
                // Builds the header as "<measure> F12M Estimate History" plus " ($M)" for the
                // amount measures Revenue, EBIT, EBITDA and PreTaxIncome. For example, Revenue
                // gives "Revenue F12M Estimate History ($M)". Per-share and margin measures have
                // no unit suffix.
                case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
                    valUnitsStr = "";
                    switch (mainInitStateKey)
                    {
                        case "EPS":
                            line5.Title = "EPS F12M";
                            break;
                        case "Revenue":
                            line5.Title = "Revenue F12M";
                            valUnitsStr = " ($M)";
                            break;
                        case "EBIT":
                            line5.Title = "EBIT F12M";
                            valUnitsStr = " ($M)";
                            break;
                        case "EBITDA":
                            line5.Title = "EBITDA F12M";
                            valUnitsStr = " ($M)";
                            break;
                        case "EBITDAMargin":
                            line5.Title = "EBITDA Margin F12M";
                            break;
                        case "PreTaxIncome":
                            line5.Title = "Pre Tax Income F12M";
                            valUnitsStr = " ($M)";
                            break;
                        case "CashFlowPerShare":
                            line5.Title = "Cash Flow PS F12M";
                            break;
                        // An unknown mainInitStateKey falls back to the EPS title.
                        default:
                            line5.Title = "EPS F12M";
                            break;
                    }
                    topChart.Header.Lines[0] = line5.Title + " Estimate History" + valUnitsStr;
                    break;
                // Each line's title is its year key with the "[C]" marker removed. correctTopView
                // uses the same five keys, in the same order, to fetch data for line2 to line6.
                case "T_EPS_Growth_EPS_Estimate":
                    topChart.Header.Lines[0] = this.action.title;
                    line2.Title = yyyyP1.Replace("[C]", "");
                    line3.Title = yyyy.Replace("[C]", "");
                    line4.Title = yyyyM1.Replace("[C]", "");
                    line5.Title = yyyyM2.Replace("[C]", "");
                    line6.Title = yyyyM3.Replace("[C]", "");
                    break;
                // Target price uses line4 to line6 for consensus, highest and lowest.
                case "TargetPrice":
                    topChart.Header.Lines[0] = this.action.title;
                    line4.Title = "Consensus";
                    line5.Title = "Highest";
                    line6.Title = "Lowest";
                    break;
                default: break;
            }
            SetLegendsWidth();
        }

        /// <summary>
        /// Rebuilds the whole top chart. It hides the extra axes, gives the full height back to the
        /// price axes, and clears every series. It then fetches price, volume and the overlays for
        /// keyFirstPart. After that it picks the price style and lays out the volume pane. Finally
        /// it trims the data by date and zoom and repaints. Every call starts from an empty chart,
        /// so repeated calls don't stack points.
        /// </summary>
        private void correctTopView(string cellName)
        {
            // Axes 1 to 4 start hidden. Only axis1, which carries the volume pane, is turned back
            // on below.
            axis1.Visible = false;
            axis2.Visible = false;
            axis3.Visible = false;
            axis4.Visible = false;
            axis2.Title.Caption = "";
            axis3.Title.Caption = "";
            topChart.Axes.Right.EndPosition = 100;
            topChart.Axes.Left.EndPosition = 100;
            // line1, candle1, candle2 and volume1 are cleared but not deactivated here. Their
            // Active flags are set later from priceTypeState and the volume test.
            line1.Clear();
            line8.Clear();
            line8.Active = false;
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
            points3.Clear();
            points4.Clear();
            line9.Clear();
            line10.Clear();
            line11.Clear();
            line12.Clear();
            line13.Clear();
            line14.Clear();
            bar3D1.Clear();
            bar3D2.Clear();

            line2.Active = false;
            line3.Active = false;
            line4.Active = false;
            line5.Active = false;
            line6.Active = false;
            line7.Active = false;
            line9.Active = false;
            line10.Active = false;
            line11.Active = false;
            line12.Active = false;
            line13.Active = false;
            line14.Active = false;
            points1.Active = false;
            points2.Active = false;
            bar3D1.Active = false;
            bar3D2.Active = false;
            points3.Active = false;
            points4.Active = false;

            bar1.Clear();
            bar2.Clear();
            bar3.Clear();
            bar4.Clear();
            bar5.Clear();
            bar6.Clear();
            bar7.Clear();
            bar8.Clear();

            bar1.Active = false;
            bar2.Active = false;
            bar3.Active = false;
            bar4.Active = false;
            bar5.Active = false;
            bar6.Active = false;
            bar7.Active = false;
            bar8.Active = false;

            // Close and volume follow cellName, while open, high and low always read tkrFakeCell.
            // With the one caller shown, both name the same cell.
            DataRow[] dr_val = null;
            DataRow[] dr_date = null;


            // Always pass at least the PriceClose row, also for equities without extra data.
            dr_date = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
            dr_val = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");

            DataRow[] dr_date_open = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "D");
            DataRow[] dr_val_open = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");

            DataRow[] dr_date_high = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "D");
            DataRow[] dr_val_high = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");

            DataRow[] dr_date_low = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "D");
            DataRow[] dr_val_low = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");

            DataRow[] dr_date_volume = requestManager.GetResponseByKey(keyFirstPart, "Volume", null, cellName, "D");
            DataRow[] dr_val_volume = requestManager.GetResponseByKey(keyFirstPart, "Volume", null, cellName, "V");

            // An overlay array is fetched only under its own key and stays null otherwise. The
            // second switch reads only the arrays fetched under the same key. A new case must keep
            // the two switches matched, or it will dereference null.
            DataRow[] dr_date2_0 = null; DataRow[] dr_val2_0 = null;
            DataRow[] dr_date2_1 = null; DataRow[] dr_val2_1 = null;
            DataRow[] dr_date2_2 = null; DataRow[] dr_val2_2 = null;
            DataRow[] dr_date2_3 = null; DataRow[] dr_val2_3 = null;
            DataRow[] dr_date2_4 = null; DataRow[] dr_val2_4 = null;
            switch (keyFirstPart)
            {
                case "T_Other_Beta_Coefficient":
                    {
                        dr_date2_0 = requestManager.GetResponseByKey(keyFirstPart, "Beta", null, cellName, "D");
                        dr_val2_0 = requestManager.GetResponseByKey(keyFirstPart, "Beta", null, cellName, "V");
                        break;
                    }
                case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
                    // Under this key, ovlNumber is the field name requested, and its rows feed
                    // line5.
                    dr_date2_1 = requestManager.GetResponseByKey(keyFirstPart, ovlNumber, null, cellName, "D");
                    dr_val2_1 = requestManager.GetResponseByKey(keyFirstPart, ovlNumber, null, cellName, "V");
                    break;
                case "T_EPS_Growth_EPS_Estimate":
                    dr_date2_0 = requestManager.GetResponseByKey(keyFirstPart, yyyyP1, null, cellName, "D");
                    dr_val2_0 = requestManager.GetResponseByKey(keyFirstPart, yyyyP1, null, cellName, "V");
                    dr_date2_1 = requestManager.GetResponseByKey(keyFirstPart, yyyy, null, cellName, "D");
                    dr_val2_1 = requestManager.GetResponseByKey(keyFirstPart, yyyy, null, cellName, "V");
                    dr_date2_2 = requestManager.GetResponseByKey(keyFirstPart, yyyyM1, null, cellName, "D");
                    dr_val2_2 = requestManager.GetResponseByKey(keyFirstPart, yyyyM1, null, cellName, "V");
                    dr_date2_3 = requestManager.GetResponseByKey(keyFirstPart, yyyyM2, null, cellName, "D");
                    dr_val2_3 = requestManager.GetResponseByKey(keyFirstPart, yyyyM2, null, cellName, "V");
                    dr_date2_4 = requestManager.GetResponseByKey(keyFirstPart, yyyyM3, null, cellName, "D");
                    dr_val2_4 = requestManager.GetResponseByKey(keyFirstPart, yyyyM3, null, cellName, "V");
                    break;
                case "TargetPrice":
                    dr_date2_0 = requestManager.GetResponseByKey(keyFirstPart, "ConsensusTargetPrice", null, cellName, "D");
                    dr_val2_0 = requestManager.GetResponseByKey(keyFirstPart, "ConsensusTargetPrice", null, cellName, "V");
                    dr_date2_1 = requestManager.GetResponseByKey(keyFirstPart, "HighestTargetPrice", null, cellName, "D");
                    dr_val2_1 = requestManager.GetResponseByKey(keyFirstPart, "HighestTargetPrice", null, cellName, "V");
                    dr_date2_2 = requestManager.GetResponseByKey(keyFirstPart, "LowestTargetPrice", null, cellName, "D");
                    dr_val2_2 = requestManager.GetResponseByKey(keyFirstPart, "LowestTargetPrice", null, cellName, "V");
                    break;
                default:
                    break;
            }


            // Sets the default price style and the volume checkbox for each key, and fills and
            // activates each overlay line whose dates and values are both non-empty. Beta and F12M
            // estimates use OHLC bars with volume. EPS growth and target price use a plain line
            // without volume. Other keys keep whatever style and checkbox state they already had.
            switch (keyFirstPart)
            {
                #region Technical Profiles

                case "T_Other_Beta_Coefficient":
                    {
                        volumeCheckBox.Checked = true;
                        this.priceTypeState = ContextBase.PricePresentAs.prcOHLCBars;
                        if (dr_date2_0.Length != 0 && dr_val2_0.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line2, dr_date2_0, dr_val2_0, false);
                            line2.Title = "Beta";
                            line2.Active = true;
                        }
                        break;
                    }

                case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
                    {
                        this.priceTypeState = ContextBase.PricePresentAs.prcOHLCBars;
                        volumeCheckBox.Checked = true;
                        if (dr_date2_1.Length != 0 && dr_val2_1.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line5, dr_date2_1, dr_val2_1, false);
                            // Only the title is repeated here, without a fallback. An unknown
                            // mainInitStateKey keeps the "EPS F12M" title set by InitTitles.
                            switch (mainInitStateKey)
                            {
                                case "EPS":
                                    line5.Title = "EPS F12M";
                                    break;
                                case "Revenue":
                                    line5.Title = "Revenue F12M";
                                    break;
                                case "EBIT":
                                    line5.Title = "EBIT F12M";
                                    break;
                                case "EBITDA":
                                    line5.Title = "EBITDA F12M";
                                    break;
                                case "EBITDAMargin":
                                    line5.Title = "EBITDA Margin F12M";
                                    break;
                                case "PreTaxIncome":
                                    line5.Title = "Pre Tax Income F12M";
                                    break;
                                case "CashFlowPerShare":
                                    line5.Title = "Cash Flow PS F12M";
                                    break;
                                default:
                                    break;
                            }
                            line5.Active = true;
                        }
                        break;
                    }
                case "T_EPS_Growth_EPS_Estimate":
                    {
                        this.priceTypeState = ContextBase.PricePresentAs.prcLine;
                        volumeCheckBox.Checked = false;
                        if (dr_date2_0.Length != 0 && dr_val2_0.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line2, dr_date2_0, dr_val2_0, false);
                            line2.Title = yyyyP1.Replace("[C]", "");
                            line2.Active = true;
                        }
                        if (dr_date2_1.Length != 0 && dr_val2_1.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line3, dr_date2_1, dr_val2_1, false);
                            line3.Title = yyyy.Replace("[C]", "");
                            line3.Active = true;
                        }
                        if (dr_date2_2.Length != 0 && dr_val2_2.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line4, dr_date2_2, dr_val2_2, false);
                            line4.Title = yyyyM1.Replace("[C]", "");
                            line4.Active = true;
                        }
                        if (dr_date2_3.Length != 0 && dr_val2_3.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line5, dr_date2_3, dr_val2_3, false);
                            line5.Title = yyyyM2.Replace("[C]", "");
                            line5.Active = true;
                        }
                        if (dr_date2_4.Length != 0 && dr_val2_4.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line6, dr_date2_4, dr_val2_4, false);
                            line6.Title = yyyyM3.Replace("[C]", "");
                            line6.Active = true;
                        }
                        break;
                    }
                case "TargetPrice":
                    {
                        this.priceTypeState = ContextBase.PricePresentAs.prcLine;
                        volumeCheckBox.Checked = false;
                        if (dr_date2_0.Length != 0 && dr_val2_0.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line4, dr_date2_0, dr_val2_0, false);
                            line4.Title = "Consensus";
                            line4.Active = true;
                        }
                        if (dr_date2_1.Length != 0 && dr_val2_1.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line5, dr_date2_1, dr_val2_1, false);
                            line5.Title = "Highest";
                            line5.Active = true;
                        }
                        if (dr_date2_2.Length != 0 && dr_val2_2.Length != 0)
                        {
                            CommonFunctions.DisplayCompanyData
                                (this.line6, dr_date2_2, dr_val2_2, false);
                            line6.Title = "Lowest";
                            line6.Active = true;
                        }
                        break;
                    }
                default: break;
                #endregion
            }

            #region Fill Lines

            // All four OHLC date and value sets must be non-empty before the bar and candle series
            // are filled. candle1 gets the bar style and candle2 the candlestick style. line1 is
            // always filled from the closes too, so any style can be switched on without fetching
            // again.
            if (dr_date.Length != 0 &&
                dr_val.Length != 0 &&
                dr_date_open.Length != 0 &&
                dr_val_open.Length != 0 &&
                dr_date_high.Length != 0 &&
                dr_val_high.Length != 0 &&
                dr_date_low.Length != 0 &&
                dr_val_low.Length != 0)
            {
                CommonFunctions.DisplayCompanyOHLCPriceData
                    (candle1, CandleStyles.CandleBar, dr_date, dr_val_open, dr_val_high, dr_val_low,
                    dr_val);
                CommonFunctions.DisplayCompanyOHLCPriceData
                    (candle2, CandleStyles.CandleStick, dr_date, dr_val_open, dr_val_high, dr_val_low,
                    dr_val);
                CommonFunctions.DisplayCompanyData
                    (line1, dr_date, dr_val, false);
            }
            else if (dr_date.Length != 0 &&
                dr_val.Length != 0)
            {
                // With only closes available, the style is forced to line. Otherwise a bar or
                // candle style would leave an empty series showing. If there are no closes at all,
                // nothing is filled and the style is left as it was.
                CommonFunctions.DisplayCompanyData
                    (line1, dr_date, dr_val, false);
                this.priceTypeState = ContextBase.PricePresentAs.prcLine;
            }

            // For each of the three listed styles, exactly one of line1, candle1 and candle2 ends
            // up active.
            switch (priceTypeState)
            {
                case ContextBase.PricePresentAs.prcCandlesticks:
                    line1.Active = false;
                    candle2.Active = true;
                    candle1.Active = false;
                    break;
                case ContextBase.PricePresentAs.prcOHLCBars:
                    line1.Active = false;
                    candle2.Active = false;
                    candle1.Active = true;
                    break;
                case ContextBase.PricePresentAs.prcLine:
                    line1.Active = true;
                    candle1.Active = false;
                    candle2.Active = false;
                    break;
            }

            #endregion

            line15.Clear();
            axis3.Visible = false;
            axis2.Visible = false;
            // The volume pane takes the bottom 19% of the chart height, with a 2% gap above it.
            // From yEndPos = 100, axis1 spans 81 to 100 and the price axes end at 100 - 21 = 79.
            // With volume hidden, they keep the full 100.
            int vHeight = 19;
            int vMargin = 2;
            int yEndPos = 100;
            // Volume is shown only when the checkbox is checked, both volume arrays have rows, and
            // the ticker is not an index, which is the same header test as in InitTitles.
            if (volumeCheckBox.Checked
                && dr_date_volume.Length != 0
                && dr_val_volume.Length != 0
                && topChart.Header.Lines[1].IndexOf("Indices") == -1)
            {
                axis1.Visible = true;
                axis1.StartPosition = yEndPos - vHeight;
                axis1.EndPosition = yEndPos;
                yEndPos -= vHeight + vMargin;
                

                #region Fill Volume

                if (dr_date_volume.Length != 0 &&
                    dr_val_volume.Length != 0)
                {
                    CommonFunctions.DisplayCompanyVolumeData(volume1, dr_date_volume, dr_val_volume);
                    volume1.Active = true;
                }

                #endregion
            }
            else
            {
                // This branch deactivates volume1 as well as hiding its axis, so a stale volume
                // series from an earlier state is not shown.
                volume1.Active = false;
                axis1.Visible = false;
            }
            // Both price axes must end at the same position so the left and right scales line up
            // above the volume pane.
            topChart.Axes.Right.EndPosition = yEndPos;
            topChart.Axes.Left.EndPosition = yEndPos;

            #region Clear Data by BaseDate and minDate

            // Trimming by the base date runs first, then by the end date and then by zoom. This
            // happens after every series is filled and its visibility is set.
            ClearChartByBaseDate();
            ClearChartByEndDate();
            ClearChartByZoom();
            #endregion

            // Overlays are adjusted only after the main price series has been trimmed. The single
            // Refresh then repaints the chart once with the final data.
            ClearOverlaysAndIndicatorsByMainPrice();
            
            topChart.Refresh();
        }

        /// <summary>
        /// Removes the leading points dated before baseDate. X values hold dates as doubles, and
        /// Utils.DateTime turns each one back into a DateTime. The scan stops at the first point on
        /// or after baseDate, so it assumes ascending X values. For example, with baseDate on day 3
        /// and points on days 1, 2, 3 and 4, counter is 2 and days 1 and 2 are removed.
        /// </summary>
        private void ClearLineByBaseDate(Line line)
        {
            int counter = 0;
            int i = 0;
            DateTime PricesDate = DateTime.Now;
            for (i = 0; i < line.XValues.Count; i++)
            {
                PricesDate = Steema.TeeChart.Utils.DateTime(line.XValues[i]);
                if (DateTime.Compare(baseDate, PricesDate) <= 0)
                {
                    break;
                }
                counter++;
            }
            if (counter > 0)
            {
                // X and Y lose the same number of leading entries, so each remaining date keeps
                // its own value.
                line.YValues.RemoveRange(0, counter);
                line.XValues.RemoveRange(0, counter);
            }
            // A line left with no points is deactivated, so it drops out of the legend and the
            // export.
            if (line.XValues.Count == 0)
            {
                line.Active = false;
            }
        }

        /// <summary>
        /// Applies the base-date cut to line1 to line6 through the helper, then to both candle
        /// series and to volume1. Only the lines are deactivated when they end up empty; the
        /// candles and volume keep their Active flag.
        /// </summary>
        private void ClearChartByBaseDate()
        {
            int counter = 0;
            int i = 0;
            DateTime PricesDate = DateTime.Now;
            ClearLineByBaseDate(line1);
            ClearLineByBaseDate(line2);
            ClearLineByBaseDate(line3);
            ClearLineByBaseDate(line4);
            ClearLineByBaseDate(line5);
            ClearLineByBaseDate(line6);

            #region candle 1
            counter = 0;
            i = 0;
            PricesDate = DateTime.Now;
            for (i = 0; i < candle1.XValues.Count; i++)
            {
                PricesDate = Steema.TeeChart.Utils.DateTime(candle1.XValues[i]);
                if (DateTime.Compare(baseDate, PricesDate) <= 0)
                {
                    break;
                }
                counter++;
            }
            if (counter > 0)
            {
                // A candle series holds several value lists of the same length (date, open, high,
                // low and close). The same count is removed from each list, so the bars stay
                // aligned.
                for (i = 0; i < candle1.ValuesLists.Count; i++)
                {
                    candle1.ValuesLists[i].RemoveRange(0, counter);
                }
            }
            #endregion

            #region candle 2
            counter = 0;
            i = 0;
            PricesDate = DateTime.Now;
            for (i = 0; i < candle2.XValues.Count; i++)
            {
                PricesDate = Steema.TeeChart.Utils.DateTime(candle2.XValues[i]);
                if (DateTime.Compare(baseDate, PricesDate) <= 0)
                {
                    break;
                }
                counter++;
            }
            if (counter > 0)
            {
                for (i = 0; i < candle2.ValuesLists.Count; i++)
                {
                    candle2.ValuesLists[i].RemoveRange(0, counter);
                }
            }
            #endregion
            #region volume 1
            counter = 0;
            i = 0;
            PricesDate = DateTime.Now;
            for (i = 0; i < volume1.XValues.Count; i++)
            {
                PricesDate = Steema.TeeChart.Utils.DateTime(volume1.XValues[i]);
                if (DateTime.Compare(baseDate, PricesDate) <= 0)
                {
                    break;
                }
                counter++;
            }
            if (counter > 0)
            {
                // Volume has only X and Y lists, so it is trimmed the same way as a line.
                volume1.YValues.RemoveRange(0, counter);
                volume1.XValues.RemoveRange(0, counter);
            }
            #endregion
        }
    }
}
