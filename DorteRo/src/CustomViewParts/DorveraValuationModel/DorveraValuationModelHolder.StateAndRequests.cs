/*
 * Loads, computes and shows one valuation chart: it sets up the holder's state, builds its data
 * requests, fills the chart series from the responses, and sets axis labels, header titles and
 * export output. InitState clears the series, applies an optional log scale, stores the state key
 * in keyFirstPart and calls InitRequests, which must run before FillDataByKeys because every
 * response lookup goes through requestManager. FillDataByKeys patches the latest price, sets the
 * date range, trims data by baseDate and recalculates, then correctTop and CorrectAxesLebels
 * refresh the view. holderTopState and viaInit are shared across these methods and decide which
 * titles and axis labels are drawn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Drawing;
using DorteRo.CustomViewParts;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using System.IO;
using System.Text;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DorteRo.Properties;

namespace DorteRo.CustomViewParts.DorveraValuationModel {
    public partial class DorveraValuationModelHolder : BaseHolderControl {
        #region standart
        /// <summary>
        /// Resets the holder to absolute mode and marks it as initializing, so
        /// HideDisplayLabelOnAxes skips its recoloring until correctTop clears viaInit.
        /// </summary>
        public override void InitState(ActionDescription ad) {
            holderTopState = RelativeTopState.hrvAbsolute;
            viaInit = true;
            string initStateKey = string.Empty;

            // Every series is emptied so a re-initialization never shows points left over from the
            // previous key.
            line1.Clear();
            line12.Clear();
            points1.Clear();
            points2.Clear();
            line5.Clear();
            line6.Clear();
            line3.Clear();
            line4.Clear();
            line7.Clear();

            // With a null description the key stays empty and the chart keeps its current scale.
            if ( null != ad) {
                initStateKey = ad.initStateKey;

                // A "LOG" main scale switches the top chart to base-10 logarithmic, and the menu
                // item then offers the way back, so its text becomes "Linear Scale".
                if ("LOG" == ad.mainChartScale) {
                    SetScale( topChart, TypeOfScale.isLogarithmic10, true, true, true, false, 1 );
                    scaleToolStripMenuItem.Text = "Linear Scale";
                }
            }

            // keyFirstPart is the key used for all later response lookups and base-date trimming
            // in FillDataByKeys, InitBaseDate and InitDataByBaseDate.
            this.keyFirstPart = initStateKey;

            InitRequests(initStateKey);
            CorrectButtonsCaptionsOnToolBar();
            InitTitles();
        }

        /// <summary>
        /// Each call replaces the request manager with a new one, so requests collected earlier are
        /// dropped rather than merged.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = this.mainForm;
            // The fixed XML request description is added first; the key-specific raw time-series
            // request is added only when FormatLocalRawTSRequest returns a non-empty string.
            requestManager.AddRequest("DorteRo.CustomViewParts.DorveraValuationModel.ModelEarningsTendencyLineRequestDescription.xml");

            string rawTSRequest = null;
            rawTSRequest = FormatLocalRawTSRequest(initStateKey);
            if (rawTSRequest != null && rawTSRequest.Length > 0) {
                requestManager.CollectRawTSRequestFromXML(rawTSRequest);
            }
        }

        /// <summary>
        /// Picks the numeric format and annotation text for the current top state, turns off
        /// auto-size and shadows on both annotations, then lets HideDisplayLabelOnAxes blank or
        /// recolor them.
        /// </summary>
        private void CorrectAxesLebels() {
            pageNumber2.Shape.Visible = false;
            pageNumber1.Shape.Visible = false;

            // Absolute mode uses two decimals with no annotation text, benchmark uses whole
            // numbers labelled "Index", and relative uses two decimals labelled "Rel".
            switch (holderTopState){
                case RelativeTopState.hrvAbsolute:
                    // set labels on axes
                    AxesLabelsAbsolute();
                    break;
                case RelativeTopState.hrvBenchmark:
                    pageNumber1.Text = "Index";
                    pageNumber2.Text = "Index";
                    topChart.Axes.Left.Labels.ValueFormat = "##0";
                    topChart.Axes.Right.Labels.ValueFormat = "##0";
                    break;

                case RelativeTopState.hrvRelative:
                    // set labels on axes
                    topChart.Axes.Left.Labels.ValueFormat = "##0.00";
                    topChart.Axes.Right.Labels.ValueFormat = "##0.00";
                    // set labels on axes annotations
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
        /// Clears both annotations and sets two-decimal formats; only the "PriceEPSBNRIEstimate"
        /// key gets a "$/share" label and its own left-axis format.
        /// </summary>
        private void AxesLabelsAbsolute(){
            pageNumber1.Text = "";
            pageNumber2.Text = "";
            topChart.Axes.Right.Labels.ValueFormat = "##0.00";
            topChart.Axes.Left.Labels.ValueFormat = "##0.00";

            // This reads the key from action, not from keyFirstPart.
            string keyId = action.initStateKey;
            if ( keyId == "PriceEPSBNRIEstimate" ) {
                pageNumber1.Text = "$/share";
                topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
            }
        }

        /// <summary>
        /// After initialization, an annotation is blanked when its axis is hidden or none of its
        /// series are active, and the colors are then chosen from which annotations still have
        /// text.
        /// </summary>
        private void HideDisplayLabelOnAxes()
        {
            if (!viaInit) {// we alredy init labels on axes
                //hide on right axis
                if (!line7.Active || !topChart.Axes.Right.Visible) {
                    pageNumber2.Text = "";
                }

                //hide on left axis 
                if (!(line1.Active || line3.Active || line4.Active) || !topChart.Axes.Left.Visible) {
                    pageNumber1.Text = "";
                } 

                //change color on needed axis
                if ( pageNumber2.Text == "" && pageNumber1.Text != "" ) {
                    topChart.Axes.Right.Labels.Font.Brush.Color = Settings.Default.relMericColor;
                    pageNumber2.Shape.Font.Brush.Color = Settings.Default.relMericColor;
                    if (whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault") {
                        topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
                        pageNumber2.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
                    }
                    pageNumber2.Text = pageNumber1.Text;

                }else if (pageNumber2.Text != "" && pageNumber1.Text == "") {
                    topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.relPriceColor;
                    pageNumber1.Shape.Font.Brush.Color = Settings.Default.relPriceColor;
                    if (whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault") {
                        topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
                        pageNumber1.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
                    }
                }else {
                    topChart.Axes.Right.Labels.Font.Brush.Color = Settings.Default.relPriceColor;
                    topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.relPriceColor;
                    pageNumber1.Shape.Font.Brush.Color = Settings.Default.relMericColor;
                    pageNumber2.Shape.Font.Brush.Color = Settings.Default.relPriceColor;
                    // Inside a report whose base palette is not "lightDefault", the report palette
                    // colors override the default settings.
                    if (whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault") {
                        topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
                        topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
                        pageNumber1.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
                        pageNumber2.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
                    }
                }
            }
            //if header is invisible - hide labels on axis
            if ( !topChart.Header.Visible ){
                pageNumber2.Text = "";
                pageNumber1.Text = "";
            }
        }

        /// <summary>
        /// With a null writer the data goes to a new temporary CSV file that is then opened;
        /// otherwise it is appended to the caller's writer, which stays open. The scale type is
        /// linear during export and is set to isLogarithmic10 in finally, even when an exception is
        /// thrown.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector) {
            try{
                typeOfScale = TypeOfScale.isLinear;
                if (exportWriterCollector == null) {
                    // The tick count makes each file name unique. Example: key "K", ticker "A B",
                    // compare code "NONE", empty compare ticker gives "exportDataToExcel_K_A
                    // B_NONE__<ticks>.csv" before spaces are removed.
                    string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                        ConstantsHolder.userRootDir, 
                        action.initStateKey,
                        context.ticker,
                        context.compareCode,
                        context.compareTicker,
                        System.DateTime.Now.Ticks.ToString()
                    );

                    Encoding enc = new ASCIIEncoding();

                    
                    // Spaces are stripped from the file name only, not from the user root directory.
                    fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
                    // The file is opened in append mode with ASCII encoding and is disposed before
                    // CallExcelWithExportData is given its name.
                    using (StreamWriter exportWriter = new StreamWriter(fileName, true, enc)) {
                        AddDataToExcel(exportWriter);
                    }
                    CallExcelWithExportData( fileName );
                }else{
                    AddDataToExcel(exportWriterCollector);
                }
            }finally{
                typeOfScale = TypeOfScale.isLogarithmic10;
            }
        }

        /// <summary>
        /// Titles are rebuilt first so the two header lines written out match the current state and
        /// compare code.
        /// </summary>
        private void AddDataToExcel( StreamWriter exportWriter ) {
            InitTitles();
            exportWriter.WriteLine();
            exportWriter.WriteLine(topChart.Header.Lines[0]);
            exportWriter.WriteLine(topChart.Header.Lines[1]);
            
            // Series are written in a fixed order: price, EPS actual, EPS estimate, the TTM*10
            // line and its estimate. line3 and the point series are not exported.
            ExportSeriesDataToExcel(exportWriter, line7, line7.Title, false, 1);
                
            ExportSeriesDataToExcel(exportWriter, line1, line1.Title, true, 1);
            // The estimate series are labelled from their partner's title plus " Estimate" rather
            // than from their own titles.
            ExportSeriesDataToExcel(exportWriter, line4, (line1.Title + " Estimate"), true, 1);

            ExportSeriesDataToExcel(exportWriter, line5, line5.Title, false, 1 );
            ExportSeriesDataToExcel(exportWriter, line6, (line5.Title + " Estimate"), true, 1 );
            
            //Export Table From SpreadSheet...
            ExportTableDataToExcel(exportWriter, null, fpSpread1, false, false);
        }
        #endregion

		#region  Fill DataBSeries
        /// <summary>
        /// A quote price of "0.0" means none was found; in that case the first METValuation close
        /// value is replaced with the database price.
        /// </summary>
        private void FillDataByKeys() {
			string tkrPrice = "0.0";
            
            tkrPrice = CommonFunctions.GetDBQUOTEPrice(this);
            if ( tkrPrice == "0.0" ) {
                DataRow[] myMETValuationData = requestManager.GetResponseByKey("METValuation", "PriceClose", null, null, "V");
                if (myMETValuationData.Length > 0) {
                    myMETValuationData[0]["value"] = CommonFunctions.GetDBCMPrice(this);
                }
            }
			  
           DataRow[] dataDates;
           DataRow[] dataValues;
           dataDates = null;
           dataValues = null;
           // Dates and values are fetched separately with the same key, so row i of each is taken
           // to belong to the same observation.
           dataDates = requestManager.GetResponseByKey( keyFirstPart, "PriceClose", null, "tkrFakeCell", "D" );
           dataValues = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
           // Row 0 is treated as the latest date. If more than two rows exist and that date is
           // valid and equals today in MM/dd/yy form, compared ignoring case, its value is
           // replaced with the quote price, unless the quote was "0.0".
           if (dataDates.Length > 2) {
               string tempLastDate = (string)dataDates[0]["value"];
               if (CommonFunctions.ValidateDate(tempLastDate)) {
                   // correct DB price, is it necesary 
                   if (string.Compare(tempLastDate, DateTime.Now.ToString("MM/dd/yy"), true) == 0 && tkrPrice != "0.0") {
                       dataValues[0]["value"] = tkrPrice;
                   }
               }
           }

           // The order matters: the date range is set, data before baseDate is cleared, relative
           // values are computed, and only then is the view and its labels refreshed.
           InitBaseDate();
           InitDataByBaseDate(); 

           CalculateRelativeValues();
           CorrectViews();
            CorrectAxesLebels();
        }

        private void CorrectViews() {
            correctTop();
        }

        /// <summary>
        /// Responses are ordered newest first, so row 0 gives maxDate and the last row gives
        /// minDate. Each is set only if its date is valid, and no rows leaves both unchanged.
        /// </summary>
        private void InitBaseDate() {
            DataRow[] dataDates = requestManager.GetResponseByKey( keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
            if (dataDates.Length > 0) {
                if (CommonFunctions.ValidateDate((string)dataDates[0]["value"])) {
                    maxDate = Convert.ToDateTime(dataDates[0]["value"]);
                }
                if (CommonFunctions.ValidateDate((string)dataDates[dataDates.Length - 1]["value"])) {
                    minDate = Convert.ToDateTime(dataDates[dataDates.Length - 1]["value"]);
                }
            }
		}

        /// <summary>
        /// Trims data older than baseDate for both the key series and PriceClose, in the ticker and
        /// the comparison cells. Any failure is shown in a message box instead of being thrown.
        /// </summary>
        private void InitDataByBaseDate() {
            try {
              requestManager.ClearDataByBaseDate(baseDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
              requestManager.ClearDataByBaseDate(baseDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
              requestManager.ClearDataByBaseDate(baseDate, keyFirstPart, "PriceClose", "tkrFakeCell");
              requestManager.ClearDataByBaseDate(baseDate, keyFirstPart, "PriceClose", "cmpFakeCell");
            }catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        private void SetLegendsWidth() {
            topChart.Legend.ColumnWidthAuto = true;
        }
        /// <summary>
        /// Refreshes the legend and ticker view, and falls back to absolute mode when there is no
        /// comparison ("NONE") or line3 has no points.
        /// </summary>
        private void correctTop() {
            //set background color on legend
            topChart.Legend.Color = Settings.Default.GeneralBackColor;
            correctTopView("tkrFakeCell");
            SetLegendsWidth();

            if (context.compareCode == "NONE" || line3.XValues.Count == 0) {
                holderTopState = RelativeTopState.hrvAbsolute;
            }
            CorrectButtonsCaptionsOnToolBar();
            InitTitles();

            DisplayCorrectPresentation();
            CorrectAxesLebels();
            // The first refresh runs while viaInit is still true. Clearing it and repeating
            // captions, presentation and labels lets HideDisplayLabelOnAxes apply its visibility
            // and color rules at least once.
            if (viaInit) {
                viaInit = false;
                CorrectButtonsCaptionsOnToolBar();
                DisplayCorrectPresentation();
                CorrectAxesLebels();
            }
        }

        #endregion

        #region  Math Calculation

        /// <summary>
        /// Resets the growth and estimate figures to defaults: zeros, "N/A" for the title text, NaN
        /// for PEIntradadayPartOne, and the end of the fiscal year taken as December 31 of the
        /// current calendar year.
        /// </summary>
        void InitMET() {
            GrowthRateForTitle = "N/A";

            endOfCurrentFY = new DateTime(DateTime.Now.Year, 12, 31);

            GrowthRate = 0;
            Month12_Forward_Estimate = 0;
            FiscalDays = 0;

            GREMean = 0;
            MeanStdDev = 0;
            Month12Plus = true;
            PEIntradadayPartOne = double.NaN;
            GrowthRateLessOrEqualThen75 = true;
        }
		#endregion
		
		#region  Titles
        private void InitTitles() {
            topChart.Header.Lines[0] = action.title;

            if (frequencyMain == KeyStatsCommonRequest.Frequency.quarterly) {
                if (topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1) {
                    topChart.Header.Lines[0] = topChart.Header.Lines[0].Replace("TTM", "Quarterly");
                }else {
                    topChart.Header.Lines[0] = topChart.Header.Lines[0] + " ( Quarterly )";
                }
            }else if (frequencyMain == KeyStatsCommonRequest.Frequency.annual) {
                if (topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1) {
                    topChart.Header.Lines[0] = topChart.Header.Lines[0].Replace("TTM", "Annual");
                }else {
                    topChart.Header.Lines[0] += " ( Annual )";
                }
            }

            switch (holderTopState) {
                case RelativeTopState.hrvAbsolute:
                    staticPartOfTitle = string.Empty;
					
					// In composites navigation the full composite name replaces the upper-cased
					// company name and ticker. Both forms end with the GRE mean text set by
					// InitMET or later.
					if( mainForm.navigationMode == MainForm.NavigationMode.Composites ) {
						staticPartOfTitle = CommonFunctions.GetFullCompositeNameByTicker( context.ticker ) + 
						        "  EPS GRE MEAN: " + GrowthRateForTitle; 
					}else{
						staticPartOfTitle = CommonFunctions.GetCompanyName(context.ticker, false).ToUpper() + 
                            " (" + context.ticker + ")" + "  EPS GRE MEAN: " + GrowthRateForTitle;
					}
                    
                    CorrectHeaderLineOne();
                    break;

                case RelativeTopState.hrvBenchmark:
                    switch (context.compareCode) {
                        case "XIND":
                            topChart.Header.Lines[1] = CommonFunctions.GetXIndustryName(this);
                            break;
                        case "MIND":
                            topChart.Header.Lines[1] = CommonFunctions.GetMIndustryName(this);
                            break;
                        case "SECT":
                            topChart.Header.Lines[1] = CommonFunctions.GetXSectorName(this);
                            break;
                        case "GSECT":
                            topChart.Header.Lines[1] = CommonFunctions.GetGSectorName(this);
                            break;
                        // Both S&P codes map to the same label, and "NONE" shows the holder's own
                        // ticker.
                        case "SP500":
                            topChart.Header.Lines[1] = "S&P 500";
                            break;
                        case "SP500MW":
                            topChart.Header.Lines[1] = "S&P 500";
                            break;
                        case "PeerGroup":
                            topChart.Header.Lines[1] = "Peer Group";
                            break;
                        case "NONE":
                            topChart.Header.Lines[1] = context.ticker;
                            break;
                        default:
                            topChart.Header.Lines[1] = context.compareTicker;
                            break;
                    }
                    break;

                case RelativeTopState.hrvRelative:
                    switch (context.compareCode) {
                        case "XIND":
                            topChart.Header.Lines[1] = context.ticker + "   relative to  " + CommonFunctions.GetXIndustryName(this);
                            break;
                        case "MIND":
                            topChart.Header.Lines[1] = context.ticker + "   relative to  " + CommonFunctions.GetMIndustryName(this);
                            break;
                        case "SECT":
                            topChart.Header.Lines[1] = context.ticker + "   relative to  " + CommonFunctions.GetXSectorName(this);
                            break;
                        case "GSECT":
                            topChart.Header.Lines[1] = context.ticker + "   relative to  " + CommonFunctions.GetGSectorName(this);
                            break;
                        case "SP500":
                            topChart.Header.Lines[1] = context.ticker + "   relative to  S&P 500";
                            break;
                        case "SP500MW":
                            topChart.Header.Lines[1] = context.ticker + "   relative to  S&P 500";
                            break;
                        case "PeerGroup":
                            topChart.Header.Lines[1] = context.ticker + "   relative to  Peer Group";
                            break;
                        case "NONE":
                            topChart.Header.Lines[1] = context.ticker;
                            break;
                        default:
                            // Unlisted compare codes that contain "COMPOSIT" use the stored
                            // composite name; any other code falls back to the compare ticker.
                            if ( context.compareCode.IndexOf( "COMPOSIT" ) != -1 ){
                                string tmpCompositeName = context.compareCompositeName;
                                topChart.Header.Lines[1] = context.ticker + "   relative to  " + tmpCompositeName;
                            }else{
                                topChart.Header.Lines[1] = context.ticker + "   relative to  " + context.compareTicker;
                            }
                            break;
                    }
                    break;
            }

            // line1 and line3 share one title, as do line5 and line6. These titles also serve as
            // the labels in the export.
            line7.Title = "Price";
            line1.Title = "EPS Actual  &  Estimates";
            line3.Title = "EPS Actual  &  Estimates";
            line5.Title = "EPS TTM*10";
            points2.Title = "Model Price";
            line6.Title = "EPS TTM*10";
            SetLegendsWidth();
        }

        #endregion
    }
}
