/*
 * Builds and shows a multi-fund comparison chart with its return and overview spreadsheets, and
 * exports it to a file when asked by an XML request. ExportChartToFile reads the request, sets
 * frequency, baseDate, the end date and the scale, then calls Display and DoExportChartToFile.
 * Display loads saved chart settings, resets the interactive controls and runs DoDisplay.
 * DoDisplay requests data for the main fund first and then for every other entry of
 * dictOfRequestManagers, writes one spreadsheet row per entry and stacks the indicator axes. A
 * non-null externalInputPath marks an external request: it keeps the computed interval and stops
 * settings from being saved, and it is reset after export.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using FarPoint.Win.Spread;
using System.Xml;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using TxtChart = Steema.TeeChart.Constants;
using Axis = Steema.TeeChart.Axis;
using System.Collections.Generic;
using Steema.TeeChart.Functions;

namespace DorteRo.CustomChart
{
	public partial class FoundVsFound : DorteRo.BaseControls.BaseCustomChartHolderControl
    {
		#region Chart form
		/// <summary>
		/// Handles an external export request: the XML history, scale and display nodes configure
		/// the chart, and the export runs only when an outFile node is present; a null description
		/// returns with nothing changed.
		/// </summary>
		public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
		{
			if (description == null)
			{
				return;
			}
			string strStartDate = string.Empty;
			string strScale = string.Empty;
			XmlNode oNode = null;

			// Each path below reassigns holderDate before it is copied to baseDate.
			System.DateTime holderDate = DorteRo.Constants.ConstantsHolder.standardMinimumDate;

			// Relative periods count back from this single "now"; AddMonths clamps the day, so
			// going three months back from the 31st lands on the last day of a shorter month.
			System.DateTime tempDateTime = DateTime.Now;

            oNode = description.SelectSingleNode("OutRequest/history");
            if (oNode != null && oNode.InnerText.Trim() != string.Empty)
            {
                strStartDate = oNode.InnerText.Trim();

                // Frequency comes from the upper-cased interval text; the default branch
                // recomputes it from the original text once a custom range is recognised.
                frequency = DorteRo.commonManagement.CommonFunctions.GetFrequencyByInterval(strStartDate.ToUpper());
                // Upper-casing makes the interval keywords case-insensitive, so "year5" and
                // "YEAR5" take the same branch.
                switch (strStartDate.ToUpper())
                {
                    case "MONTH1":
                        {
                            holderDate = tempDateTime.AddMonths(-1);
                            break;
                        }
                    case "MONTH3":
                        {
                            holderDate = tempDateTime.AddMonths(-3);
                            break;
                        }
                    case "MONTH6":
                        {
                            holderDate = tempDateTime.AddMonths(-6);
                            break;
                        }
                    case "YEAR1":
                        {
                            holderDate = tempDateTime.AddYears(-1);
                            break;
                        }
                    case "YEAR2":
                        {
                            holderDate = tempDateTime.AddYears(-2);
                            break;
                        }
                    case "YEAR3":
                        {
                            holderDate = tempDateTime.AddYears(-3);
                            break;
                        }
                    case "YEAR5":
                        {
                            holderDate = tempDateTime.AddYears(-5);
                            break;
                        }
                    case "YEAR10":
                        {
                            holderDate = tempDateTime.AddYears(-10);
                            break;
                        }
                    case "YEAR15":
                        {
                            holderDate = tempDateTime.AddYears(-15);
                            break;
                        }
                    case "YEAR20":
                        {
                            holderDate = tempDateTime.AddYears(-20);
                            break;
                        }
                    case "YEAR25":
                        {
                            holderDate = tempDateTime.AddYears(-25);
                            break;
                        }
                    case "YEAR30":
                        {
                            holderDate = tempDateTime.AddYears(-30);
                            break;
                        }
                    case "MAX":
                        {
                            // MAX uses standardCustomMinimumDate as its start, not the
                            // standardMinimumDate used as the initial value above.
                            holderDate = DorteRo.Constants.ConstantsHolder.standardCustomMinimumDate;
                            break;
                        }
                    default:
                        {
                            //2014-04-25;2014-08-20
                            string[] periodData = strStartDate.Split(';');
                            // Anything that is not a keyword is treated as a "from;to" pair; only
                            // the first part must parse for the text to count as a custom range.
                            if (DorteRo.commonManagement.CommonFunctions.TryParseHistoryDate(periodData[0], out DateTime savedFrom))
                            {
                                // The full lower-cased range is kept in context.HistoryPeriod
                                // because DoDisplay's SetIfApplicableEndDate splits it again to
                                // recover the end date.
                                context.HistoryPeriod = strStartDate.ToLower();
                                frequency = DorteRo.commonManagement.CommonFunctions.GetFrequencyByInterval(strStartDate);

                                holderDate = savedFrom;

                                // With only a start date, endDate and customEndDate are left alone
                                // here; SetIfApplicableEndDate later resets them to today and
                                // non-custom.
                                if (periodData.Length > 1)
                                {
                                    if (DorteRo.commonManagement.CommonFunctions.TryParseHistoryDate(periodData[1], out DateTime savedTo))
                                    {
                                        endDate = savedTo;
                                        customEndDate = true;
                                    }
                                    else
                                    {
                                        // An end part that fails to parse falls back to today, and
                                        // the range is no longer marked as custom.
                                        endDate = System.DateTime.Today;
                                        customEndDate = false;
                                    }
                                }
                            }
                            else
                            {
                                // Unrecognised text is handled like YEAR10, and
                                // context.HistoryPeriod keeps its previous value in this case.
                                frequency = DorteRo.commonManagement.CommonFunctions.GetFrequencyByInterval("YEAR10");
                                holderDate = tempDateTime.AddYears(-10);
                            }
                        }
                        break;
                }
                baseDate = holderDate;
            }
            else
            {
                // A missing or blank history node also means a ten-year history at the YEAR10
                // frequency.
                holderDate = tempDateTime.AddYears(-10);
                baseDate = holderDate;
                frequency = DorteRo.commonManagement.CommonFunctions.GetFrequencyByInterval("YEAR10");
            }

            // Only LOG and LINEAR are recognised, and SetScale is called only when the current
            // scale differs; other text leaves the scale as it is.
            oNode = description.SelectSingleNode("OutRequest/scale");
			if(oNode != null && oNode.InnerText.Trim() != string.Empty)
			{
				strScale = oNode.InnerText.Trim();
				switch(strScale.ToUpper())
				{
					case "LOG":
						if(this.GetScale() == TypeOfScale.isLinear)
						{
							this.SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLogarithmicE,true,false, false, false,1);
						}
						break;
					case "LINEAR":
						if(this.GetScale() != TypeOfScale.isLinear)
						{
							this.SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLinear,true,false, false, false,1);
						}
						break;
				}
			}
			// Without an outFile node nothing is displayed or exported, though the history and
			// scale settings applied above remain in effect.
			oNode = description.SelectSingleNode("OutRequest/outFile");
			if(oNode != null && oNode.InnerText.Trim() != string.Empty)
			{
				string strRequest = oNode.InnerText.Trim();

                // The input file is required: without it the request is reported and abandoned
                // before Display runs.
                oNode = description.SelectSingleNode("OutRequest/inputFile");
                if (oNode != null && oNode.InnerText.Trim() != string.Empty)
                {
                    // Setting externalInputPath puts Display and DoDisplay into external mode:
                    // settings load from this path, the history interval is not recomputed, and
                    // settings are not saved.
                    externalInputPath = oNode.InnerText.Trim();
                }
                else
                {
                    DorteRo.commonManagement.CommonFunctions.ExceptionReport(null, "External Request. Custom chart: input file name has been not defined.");
                    return;
                }

				oNode = description.SelectSingleNode("OutRequest/paletteName");
				if(oNode != null && oNode.InnerText.Trim() != string.Empty)
				{
					string strPaletteName = oNode.InnerText.Trim();
					// The palette is only created here; DoDisplay applies it to topChart while
					// paletteForExternalRequest is non-null.
					paletteForExternalRequest = new DorteRo.commonManagement.Palette();
					paletteForExternalRequest.InitPalette(strPaletteName, true);
				}
				oNode = description.SelectSingleNode("OutRequest/headerVisible");
				// Only the text "false", in any case, hides the header; any other value leaves it
				// as it was and does not force it visible.
				if(oNode != null && oNode.InnerText.Trim() != string.Empty && oNode.InnerText.Trim().ToLower() == "false")
				{
					topChart.Header.Visible = false;
				}
				oNode = description.SelectSingleNode("OutRequest/legendVisible");
				if(oNode!= null && oNode.InnerText.Trim() != string.Empty && oNode.InnerText.Trim().ToLower() == "false")
				{
					topChart.Legend.Visible = false;
				}
                oNode = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
                if (oNode != null && oNode.InnerText.Trim() != string.Empty)
                {
                    int angle = 0;
                    // TryParse leaves angle at 0 when the text is not an integer, so text like
                    // "abc" sets the label angle to 0.
                    Int32.TryParse(oNode.InnerText.Trim(), out angle);
                    topChart.Axes.Bottom.Labels.Angle = angle;
                }
                // The chart must be fully displayed with data before DoExportChartToFile renders
                // it to strRequest.
                this.Display(ad);
				this.DoExportChartToFile(ad, strRequest, this.topChart, description);
				// Clearing both external-request fields returns later Display calls to interactive
				// behaviour.
				paletteForExternalRequest =  null;
                externalInputPath = null;
			}
		}

		/// <summary>
		/// Registers this holder with the clipboard selection and offers a single view option
		/// labelled "Chart".
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
		}

		/// <summary>
		/// Draws topChart into the given rectangle; the four corner flags do not affect the output,
		/// and any exception raised while drawing is caught and ignored.
		/// </summary>
		public override void PrintTo(System.Drawing.Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			try
			{
				this.topChart.Chart.Draw(graphics, place);
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Copies the chart using its window handle and its current on-screen width and height.
		/// </summary>
		public override void CopyToClipBoard()
		{
			IntPtr chartImage = topChart.Handle;

			DorteRo.commonManagement.CommonFunctions.CopyToClipboard(chartImage, this.topChart.Width, this.topChart.Height, true);
		}


		/// <summary>
		/// Only topLeft matters, because topChart is the only chart this holder copies; with
		/// topLeft false nothing is copied.
		/// </summary>
		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			IntPtr chartImage = IntPtr.Zero;
			if(topLeft == true)
			{
				chartImage = topChart.Handle;

				DorteRo.commonManagement.CommonFunctions.CopyToClipboard(topChart.Handle, this.topChart.Width, this.topChart.Height, true);
			}
		}

		public override void Display(ActionDescription ad)
		{
			// Header row 1, columns 5 to 14, shows the four-digit year of date0 through date9 in
			// order.
			this.spreadReturns.Sheets[0].Cells[1, 5].Value = date0.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 6].Value = date1.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 7].Value = date2.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 8].Value = date3.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 9].Value = date4.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 10].Value = date5.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 11].Value = date6.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 12].Value = date7.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 13].Value = date8.ToString("yyyy");
			this.spreadReturns.Sheets[0].Cells[1, 14].Value = date9.ToString("yyyy");

            this.HidePanels();
			
			this.requestManager.mainForm = mainForm;
			
			// The holder is cleared before the interval is set, and settings are loaded before any
			// data request is made.
			this.ClearAll(false);
			// An external request keeps the frequency and base date it has already computed.
			if (externalInputPath == null)
			{
				this.SetHistoryInterval(true);
			}
			else
			{
				// In external mode ExportChartToFile has already set frequency and baseDate, so
				// only the frequency is copied into the context.
				context.HistoryFrequency = frequency;
			}

            // itIsLoadTime stays true only while the saved settings are being loaded.
            itIsLoadTime = true;
            if (externalInputPath == null)
            {                
                // A null path loads the settings from their default location; the external path
                // loads the requested input file instead.
                LoadCurrentChartsSetings(null);
            }
            else
            {
                LoadCurrentChartsSetings(externalInputPath);
            }
            itIsLoadTime = false;

            InitInteractiveChoises();
            // Layout is suspended while DoDisplay fills the series and resumed afterwards with a
            // forced relayout.
            this.topChart.SuspendLayout();
            this.DoDisplay();
            this.topChart.ResumeLayout(true);
        }

        /// <summary>
        /// Derives frequency from context.HistoryPeriod and baseDate from the history menu item and
        /// the context; an independetHolder keeps its current values.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
                if(whoI == whoIam.independetHolder)
                {
                    return;
                }

                frequency = DorteRo.commonManagement.CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
            
                context.HistoryFrequency = frequency;

                baseDate = DorteRo.commonManagement.CommonFunctions.GetHistoryBaseDate(this.historyToolStripMenuItem, context);
        }
        /// <summary>
        /// Resets the interactive controls to fund-ticker mode with a performance view, value lines
        /// and price-line presentation, and disables the price-as group.
        /// </summary>
        private new void InitInteractiveChoises()
        {
            this.nameOfDisplayTextBox.Text = context.mainMFTicker;
            // The current context is copied into saveLastUsedTickers before the controls are
            // changed.
            context.CopyTo(saveLastUsedTickers);
            ovrPriceRadioButton.Checked = true;

            CorrectActionInitKeyForPerformance();
            this.internalState = ContextBase.InternalState.tickerMF;
            this.MFTickerRadioButton.Checked = true;
            this.MFTickerRadioButtonOuter.Checked = true;
            this.displayAsPerformanceRadioButton.Checked = true;
            this.comboBoxDisplay.SelectedIndex = 1;
            this.displayLineAs = ContextBase.DisplayAs.value;
            this.comboBoxPriceAs.SelectedIndex = 2;
            this.groupBoxPriceAs.Enabled = false;
            this.priceTypeState = ContextBase.PricePresentAs.prcLine;
            this.InitControlsByCategory();
        }
        public override void DoDisplay()
		{
            // The end date is taken from context.HistoryPeriod first, so a custom "from;to" range
            // sets endDate before any data is requested.
            SetIfApplicableEndDate();
            MainItIsEquity = false;
            MainItIsBund = false;
            InitAxises();

            // Series updates are batched here, and the matching BeginEndUpdateSeries(false) calls
            // near the end release them.
            BeginEndUpdateSeries(this.dictOfMainSeries, true);
            BeginEndUpdateSeries(this.dictOfMainConsensusSeries, true);
			// A palette exists only during an external request, so interactive displays keep the
			// chart's current colours.
			if(paletteForExternalRequest != null)
			{
				SetPaletteToChart(this.topChart, paletteForExternalRequest, true);
				this.topChart.Refresh();
            }
            
            this.topChart.UseWaitCursor = true;

			ActionDescription tempAct = null;
			CorrectButtonsCaptionsOnToolBar();

			this.BringToFront();
			this.Cursor = Cursors.WaitCursor;
            
            // A logarithmic scale is switched to linear while data loads and switched back after
            // the axes are laid out.
            bool scale = this.GetScale() == TypeOfScale.isLogarithmicE;
            if (scale)
            {
                SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);
            }
            CorrectChartPresentation();

            // This prefix starts every request key built in SingleDoDisplay.
            string analisysRequest = "FundVsFund";

			bool requestResult = false;
            string mainFundGroupID = string.Empty;
            string activeContextKey = string.Empty;
            // Finds the main fund: the first tickerMF context whose mainMFTicker matches the
            // holder's context, which is marked Active. If none matches, activeContextKey stays
            // empty and the main-fund pass below does nothing.
            foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
            {
                localContext = dictOfMainContextBase[pair.Key];
                if ((localContext.internalState == ContextBase.InternalState.tickerMF) &&
                    (localContext.mainMFTicker == context.mainMFTicker))
                {
                    mainFundGroupID = "Main" + localContext.currentGroupID;
                    localContext.Active = true;
                    activeContextKey = pair.Key;
                    break;
                }
            }
            
            // The first ten index returns are reset to NaN before any fund data is read.
            for (int i = 0; i < 10; ++i)
            {
                indexReturn[i] = Double.NaN;
            }
            indexExist = false;
            string searchedIndexSeriesName = null;
            indexName = "Index Ret.";
            int countOfIndexes = 0;
            // Counts the contexts in index state; searchedIndexSeriesName ends up holding the key
            // of the last one in enumeration order.
            foreach (KeyValuePair<string, ContextBase> localContext in dictOfMainContextBase)
            {
                if (localContext.Value.internalState == ContextBase.InternalState.indices)
                {
                    searchedIndexSeriesName = localContext.Key;
                    ++countOfIndexes;
                }
            }

            // The spreads are kept in Normal mode while rows are written and set to SingleSelect
            // once all rows are filled; the first fill call runs with null tickers and row -1.
            if(spreadReturns != null && spreadRecentReturns != null)
            {
                this.spreadReturns.Sheets[0].OperationMode = OperationMode.Normal;
                this.spreadRecentReturns.Sheets[0].OperationMode = OperationMode.Normal;
                this.fpSpreadFundObjectives.Sheets[0].OperationMode = OperationMode.Normal;
                this.fpSpreadHoldingsOverview.Sheets[0].OperationMode = OperationMode.Normal;
                this.fpSpreadRiskAnalysisOverview.Sheets[0].OperationMode = OperationMode.Normal;
                this.fpSpreadStyleAnalysisOverview.Sheets[0].OperationMode = OperationMode.Normal;
                this.fpSpreadSnapShotAndRatings.Sheets[0].OperationMode = OperationMode.Normal;
                FillSpreadsByReturnsData(null, null, null, true, -1, false);
            }

            // Fund rows start at row 3 in spreadReturns and row 5 in spreadRecentReturns, which
            // matches the 3 + count and 5 + count row counts set below.
            int row = 3;
            int rowRecent = 5;
            // CountOfActive starts at -1 and rises for each active fund. The check runs before the
            // increment, so seven funds stay active (counts 0 to 6) and the eighth sees 6 > 5 and
            // is set inactive.
            CountOfActive = -1;
            foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
            {
                if (activeContextKey == pair.Key)
                {
                    // The main fund is requested twice, with
                    // CorrectFrequencyAndHistoryPeriodByMainMFData in between, so the second
                    // request uses the frequency and history period it leaves behind.
                    SingleDoDisplay(ref tempAct, analisysRequest, ref requestResult, pair, row, rowRecent);
                    CorrectFrequencyAndHistoryPeriodByMainMFData();
                    SingleDoDisplay(ref tempAct, analisysRequest, ref requestResult, pair, row, rowRecent);
                    // The ItIsEquity and ItIsBund flags are set only when the first
                    // FundVrsFundHelp row for that key has the value "Y".
                    DataRow[] result = pair.Value.GetResponseByKey("FundVrsFundHelp", "ItIsEquity", null, null, null);
                    if (result.Length != 0 && (string)result[0]["value"] == "Y")
                    {
                        MainItIsEquity = true;
                    }
                    result = pair.Value.GetResponseByKey("FundVrsFundHelp", "ItIsBund", null, null, null);
                    if(result.Length != 0 && (string)result[0]["value"] == "Y")
                    {
                        MainItIsBund = true;
                    }
                    int i = 0;
                    // Equity-only shows snapshot columns 4 to 8 and hides 9 to 20; bund-only does
                    // the reverse; both flags or neither shows all of columns 4 to 20.
                    if (MainItIsEquity && !MainItIsBund)
                    {
                        for (i = 4; i <= 8; ++i)
                        {
                            fpSpreadSnapShotAndRatings.Sheets[0].Columns[i].Visible = true;
                        }
                        for (i = 9; i <= 20; ++i)
                        {
                            fpSpreadSnapShotAndRatings.Sheets[0].Columns[i].Visible = false;
                        }
                    }
                    else if (!MainItIsEquity && MainItIsBund)
                    {
                        for (i = 4; i <= 8; ++i)
                        {
                            fpSpreadSnapShotAndRatings.Sheets[0].Columns[i].Visible = false;
                        }
                        for (i = 9; i <= 20; ++i)
                        {
                            fpSpreadSnapShotAndRatings.Sheets[0].Columns[i].Visible = true;
                        }
                    }
                    else
                    {
                        for (i = 4; i <= 20; ++i)
                        {
                            fpSpreadSnapShotAndRatings.Sheets[0].Columns[i].Visible = true;
                        }
                    }
                    // The main fund always takes the first data row, and the loop stops once it
                    // has been handled.
                    ++row;
                    ++rowRecent;
                    break;
                }
            }

            // All other entries follow in dictionary enumeration order, each on the next row.
            foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
            {

                if (activeContextKey != pair.Key)
                {
                    SingleDoDisplay(ref tempAct, analisysRequest, ref requestResult, pair, row, rowRecent);
                    ++row;
                    ++rowRecent;
                }
            }
			
			if ((this.spreadReturns != null) && (this.spreadRecentReturns != null))
			{
				// Row counts are trimmed to the header rows plus one per request manager; with 4
				// managers spreadReturns gets 7 rows, data in rows 3 to 6.
				this.spreadReturns.Sheets[0].RowCount = 3 + dictOfRequestManagers.Count;
				this.spreadRecentReturns.Sheets[0].RowCount = 5 + dictOfRequestManagers.Count;
                this.spreadReturns.Sheets[0].OperationMode = OperationMode.SingleSelect;
                this.spreadRecentReturns.Sheets[0].OperationMode = OperationMode.SingleSelect;

                this.fpSpreadFundObjectives.Sheets[0].RowCount = 3 + dictOfRequestManagers.Count;
                this.fpSpreadHoldingsOverview.Sheets[0].RowCount = 3 + dictOfRequestManagers.Count;
                this.fpSpreadRiskAnalysisOverview.Sheets[0].RowCount = 3 + dictOfRequestManagers.Count;
                this.fpSpreadStyleAnalysisOverview.Sheets[0].RowCount = 3 + dictOfRequestManagers.Count;
                this.fpSpreadSnapShotAndRatings.Sheets[0].RowCount = 3 + dictOfRequestManagers.Count;

                this.fpSpreadFundObjectives.Sheets[0].OperationMode = OperationMode.SingleSelect;
                this.fpSpreadHoldingsOverview.Sheets[0].OperationMode = OperationMode.SingleSelect;
                this.fpSpreadRiskAnalysisOverview.Sheets[0].OperationMode = OperationMode.SingleSelect;
                this.fpSpreadStyleAnalysisOverview.Sheets[0].OperationMode = OperationMode.SingleSelect;
                this.fpSpreadSnapShotAndRatings.Sheets[0].OperationMode = OperationMode.SingleSelect;
			}
			// h is each indicator axis's span and delta the gap between axes. With all three
			// visible and end = 100: axis3 spans 81–100, axis2 60–79, axis1 39–58, and the main
			// axes end at 37.
			int h = 19, delta = 2;
            int end = 100;
            
            end = CorrectAxisesBySettings(h, delta, end);
            if (scale)
            {
                SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }

            this.Cursor = Cursors.Default;
            
            InitTitles();
            BeginEndUpdateSeries(this.dictOfMainSeries, false);
            BeginEndUpdateSeries(this.dictOfMainConsensusSeries, false);
            DisplayCorrectPresentation();
			this.topChart.UseWaitCursor = false;
			// Scaling and the resize and paint handlers are set up only after the titles and
			// series updates are complete.
			CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(this.topChart, frequency);
			DorteRo.commonManagement.CommonFunctions.SetRecessionShading(topChart);
            DorteRo.commonManagement.CommonFunctions.AdjustedTimeIncrement(this.topChart);
            this.topChart.Refresh();
			// Settings are saved after every interactive display, so the current lines and their
			// active state persist.
			if (externalInputPath == null)
			{
				SaveCurrentChartsSetings(null);
			}
        }
        /// <summary>
        /// Resets the end date to today and non-custom, then uses the second part of a "from;to"
        /// HistoryPeriod if it parses; a keyword like "YEAR5" has no second part and keeps today.
        /// </summary>
        private void SetIfApplicableEndDate()
        {
            endDate = System.DateTime.Today;
            customEndDate = false;

            string[] periodData = context.HistoryPeriod.Split(';');

            if (periodData.Length > 1 && DorteRo.commonManagement.CommonFunctions.TryParseHistoryDate(periodData[1], out DateTime savedTo))
            {
                endDate = savedTo;
                customEndDate = true;
            }
        }
        /// <summary>
        /// Requests and loads data for one request manager and writes its rows; requestResult
        /// reports whether that request succeeded, and a key missing from dictOfMainContextBase
        /// returns with requestResult false.
        /// </summary>
        private void SingleDoDisplay(ref ActionDescription tempAct, string PreFix, ref bool requestResult, KeyValuePair<string, KeyStatsCommonRequest> pair, int rowToWrite, int rowToWriteRecent)
        {
            requestResult = false;
            tempHoldings = string.Empty;
            itIsReturnsPerformance = false;
            if (!dictOfMainContextBase.ContainsKey(pair.Key))
            {
                return;
            }
            localContext = dictOfMainContextBase[pair.Key];
            // Each entry inherits the holder's frequency and history period so all lines cover the
            // same interval.
            localContext.HistoryFrequency = context.HistoryFrequency;
            localContext.HistoryPeriod = context.HistoryPeriod;
            // The group name "Main" + currentGroupID selects the action description and the series
            // for this entry.
            string currentGroupName = "Main" + localContext.currentGroupID;
            tempAct = dictOfMainActionDescription[currentGroupName];
            keyFirstPart = tempAct.initStateKey;

            // Empty and index contexts use the industry-performance request, but while
            // clearAllIndexes is set an index line is only emptied and no request is made.
            if (localContext.internalState == ContextBase.InternalState.none ||
                    localContext.internalState == ContextBase.InternalState.indices)
            {
                if (clearAllIndexes && localContext.internalState == ContextBase.InternalState.indices)
                {
                    if (dictOfMainSeries.ContainsKey(currentGroupName))
                    {
                        Line tempL = (Line)dictOfMainSeries[currentGroupName];
                        tempL.Clear();
                    }
                    return;
                }
                requestResult = pair.Value.IA_TS_RequestToWebServer(localContext, PreFix + tempAct.initStateKey, frequency, BaseContextControl.ContextState.csNone, BaseContextControl.ContextState.csPerformanceIndustry);
            }
            else
            {
                switch (localContext.internalState)
                {
                    case ContextBase.InternalState.stockTicker:
                        {
                            // Stock tickers request data at the current frequency for all three
                            // frequency arguments.
                            requestResult = pair.Value.TS_RequestToWebServer(
                                localContext.ticker, "TKR", localContext.compareCode, localContext.compareTicker, PreFix + keyFirstPart + currentGroupName, frequency, frequency, frequency);
                            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(pair.Key))
                            {
                                // When a daily manager exists for this key, a second request with
                                // a "D" key suffix follows, and its result replaces requestResult.
                                requestResult = dictOfRequestManagersDPforTchIndAndOvr[pair.Key].TS_RequestToWebServer(
                                    localContext.ticker, "TKR", localContext.compareCode, localContext.compareTicker, PreFix + keyFirstPart + currentGroupName + "D", KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily);
                        }
                        break;
                    }
                    case ContextBase.InternalState.tickerETF:
                        {
                            // ETF tickers follow the same two-request pattern as stock tickers.
                            requestResult = pair.Value.TS_RequestToWebServer(localContext.ticker,
                                "TKR", localContext.compareCode, localContext.compareTicker, PreFix + keyFirstPart + currentGroupName, frequency , frequency , frequency );
                            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(pair.Key))
                            {
                                requestResult = dictOfRequestManagersDPforTchIndAndOvr[pair.Key].TS_RequestToWebServer(localContext.ticker,
                                    "TKR", localContext.compareCode, localContext.compareTicker, PreFix + keyFirstPart + currentGroupName + "D", KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily);
                            }
                            break;
                        }
                    case ContextBase.InternalState.tickerMF:
                        {
                            // Each step below must succeed in turn: any failure breaks out with
                            // requestResult still false. The time-series request always uses
                            // monthly frequency, whatever the holder's frequency is.
                            pair.Value.InitCommonRequest();
                            string fundVrsFundRequetFilePath = null;
                            // itIsReturnsPerformance is set only when mfTimeSeriesCode equals
                            // "MF0".
                            if (localContext.mfTimeSeriesCode == "MF0")
                            {
                                itIsReturnsPerformance = true;
                            }

                            fundVrsFundRequetFilePath = FormatLocalRawTSRequest(localContext.mfTimeSeriesCode, localContext);
                            if (fundVrsFundRequetFilePath == null || fundVrsFundRequetFilePath.Length == 0)
                            {
                                break;
                            }
                            pair.Value.AddRequest("DorteRo.MFKeyCenter.FundVrsFundRequestDescription.xml");
                            pair.Value.CollectRawTSRequestFromXML(fundVrsFundRequetFilePath);
                            // The mixed request is keyed by the fund ticker plus "FvF".
                            if (!pair.Value.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, localContext.mainMFTicker, "NONE", "", localContext.mainMFTicker + "FvF", null))
                            {
                                break;
                            }
                            if (!pair.Value.TS_RequestToWebServerForSingleGoup(localContext.mainMFTicker, "TKR", PreFix + localContext.mfTimeSeriesCode, KeyStatsCommonRequest.Frequency.monthly))
                            {
                                break;
                            }
                            requestResult = true;
							break;
                        }
                    case ContextBase.InternalState.economic:
                        {
                            // Economic series use keyFirstPart alone, without the group name used
                            // for ticker requests.
                            requestResult = pair.Value.TS_RequestToWebServerForSingleGoup(localContext.economicMainTicker, "TKR", PreFix + keyFirstPart, frequency);
                            break;
                        }
                }
            }
            // Spreads and holdings are filled only for successful fund requests, while
            // FillDataByKeys runs for every successful entry; an inactive context then has its
            // line switched off.
            if (requestResult)
            {
                if (localContext.internalState == ContextBase.InternalState.tickerMF)
                {
                    tempHoldings = DorteRo.commonManagement.CommonFunctions.LoadMFHoldings(localContext.mainMFTicker);
                    if (CountOfActive > 5)
                    {
                        localContext.Active = false;
                    }
                    if (localContext.Active)
                    {
                        ++CountOfActive;
                    }

                    FillSpreadsByReturnsData(localContext.mainMFTicker, currentGroupName, pair.Value, false, rowToWrite, localContext.Active);
                    FillSpreadsByRecentReturnsData(localContext.mainMFTicker, currentGroupName, pair.Value, rowToWriteRecent);
                    FillSpreadsByOwerviewsData(localContext.mainMFTicker, currentGroupName, pair.Value, rowToWrite);
                }
                
                FillDataByKeys();
                if (!localContext.Active)
                {
                    if (dictOfMainSeries.ContainsKey(currentGroupName))
                    {
                        Line tempL = (Line)dictOfMainSeries[currentGroupName];
                        tempL.Active = false;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the line of the first tickerMF context with the given ticker on or off, keeps its
        /// context in step, and saves settings; when no context or series matches, nothing changes
        /// and nothing is saved.
        /// </summary>
        public void SetActiveOnLine(bool value, string mfTicker)
        {
            ContextBase tempContx = null;
            string analisysRequest = null;
            foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
            {
                tempContx = dictOfMainContextBase[pair.Key];
                if ((tempContx.internalState == ContextBase.InternalState.tickerMF) &&
                    (tempContx.mainMFTicker == mfTicker))
                {
                    analisysRequest = "Main" + tempContx.currentGroupID;
                    break;
                }
            }
            if (analisysRequest != null)
            {
                if (dictOfMainSeries.ContainsKey(analisysRequest))
                {
                    Line tempL = (Line)dictOfMainSeries[analisysRequest];
                    tempL.Active = value;
                    tempContx.Active = value;
                    SaveCurrentChartsSetings(null);
                }
            }
        }
        /// <summary>
        /// Removes a fund's line by making it the only selected series and running the
        /// clear-selected handler, then saves settings; an unknown ticker does nothing.
        /// </summary>
        public void DeleteLine(string mfTicker)
        {
            ContextBase tempContx = null;
            string analisysRequest = null;
            foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
            {
                tempContx = dictOfMainContextBase[pair.Key];
                if ((tempContx.internalState == ContextBase.InternalState.tickerMF) &&
                    (tempContx.mainMFTicker == mfTicker))
                {
                    analisysRequest = "Main" + tempContx.currentGroupID;
                    break;
                }
            }
            if (analisysRequest != null)
            {
                if (dictOfMainSeries.ContainsKey(analisysRequest))
                {
                    Line tempL = (Line)dictOfMainSeries[analisysRequest];
                    // The selection is emptied first so that the handler acts only on this line.
                    dictOfMainSeriesSelected.Clear();
                    ClearSelectedButton.Enabled = false;
                    ClearSelectedButtonOuter.Enabled = false;
                    AddRemoveSeriesAsSelected(tempL);
                    ClearSelectedButton_Click(null, null);
                    SaveCurrentChartsSetings(null);
                }
            }
        }
        /// <summary>
        /// Stacks the visible indicator axes downward from end, each taking h units plus a delta
        /// gap, and returns the space left for the main left and right axes.
        /// </summary>
        private int CorrectAxisesBySettings(int h, int delta, int end)
        {
            if (secondIndState != ContextBase.IndicatorType.none)
            {
                axis3.Visible = true;
                axis3.StartPosition = end - h;
                axis3.EndPosition = end;
                end -= (h + delta);
            }
            else
            {
                axis3.Visible = false;
            }
            if (firstIndState != ContextBase.IndicatorType.none)
            {
                axis2.StartPosition = end - h;
                axis2.EndPosition = end;
                axis2.Visible = true;
                double minValue = 0, maxValue = 0;
                axis2.CalcMinMax(ref minValue, ref maxValue);
                end -= (h + delta);
            }
            else
            {
                axis2.Visible = false;
            }
            if (volume1.Active)
            {
                axis1.Visible = true;
                axis1.StartPosition = end - h;
                axis1.EndPosition = end;
                end -= (h + delta);
            }
            else
            {
                axis1.Visible = false;
            }

            this.topChart.Axes.Right.EndPosition = end;
            this.topChart.Axes.Left.EndPosition = end;
            // line15 and axis4 are switched off on every layout pass.
            line15.Active = false;
            axis4.Visible = false;
            this.topChart.Refresh();
            return end;
        }
        #endregion event handlers
    }
}
