/*
 * Restores the chart's history frequency and end date from the line contexts, refreshes the
 * four-panel chart when its context changes, and rebuilds every panel and series. RefreshByContext
 * may record the action in history and open a performance step. It then copies the main ticker
 * into stock-ticker line contexts, resets the relative checkboxes and calls DoDisplay. DoDisplay
 * fills the control panels from contextLine1..4 and actLine1..4. It installs a consolidated
 * request manager in a static field, issues one time-series request per configured line, sends
 * them in one consolidated call and clears the field. It then loads the data and restores the
 * saved scale. The frequency fields, loadTime flag and line contexts are shared instance state, so
 * RestoreHistoryInterval must run before DoDisplay for its frequencies to take effect.
 */
using System;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using Infragistics.Win.UltraWinTree;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using System.Drawing.Text;
using Steema.TeeChart;
using System.Net.Mime;
using Infragistics.Win;
using System.Drawing;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
	public partial class FourLineChartEx : BaseHolderControl
	{
        private void RestoreHistoryInterval()
        {
            // The clone of the main context is the fallback source when all four line contexts are
            // null.
            ContextBase context1 = context.Clone();

            // An independent holder keeps its current frequencies and end date untouched.
            if (whoI == whoIam.independetHolder) {
                return;
            }

            // The first non-null line context in order 1 to 4 supplies the history period; later
            // lines are ignored even if their periods differ.
            if (contextLine1 != null) {
                context1 = contextLine1.Clone();
            }
            else
                if (contextLine2 != null) {
                    context1 = contextLine2.Clone();
                }
                else
                    if (contextLine3 != null) {
                        context1 = contextLine3.Clone();
                    }
                    else
                        if (contextLine4 != null) {
                            context1 = contextLine4.Clone();
                        }

            // Main, compare and original frequency are all reset to the one derived value, so any
            // earlier compare frequency is discarded here.
            frequencyMain = CommonFunctions.GetFrequencyByInterval(context1.HistoryPeriod);
            context.HistoryFrequency = frequencyMain;
            frequencyCompare = frequencyMain;
            frequencyOriginal = frequencyMain;
            // The chart's bottom time step is aligned with the restored frequency so the axis
            // matches the data that will be requested.
            CommonFunctions.SetTimeIncrement(this.topChart, frequencyMain);
            baseDate = CommonFunctions.GetHistoryBaseDate(this.historyToolStripMenuItem, context1);

            // Text after the first ';' is treated as a saved end date; a period with no ';' leaves
            // endDate and customEndDate as they were.
            string[] strts = context1.HistoryPeriod.Split(new char[] { ';' });
            if (strts.Length > 1) {
                // An unparsable saved date falls back to today and marks the end date as not
                // custom.
                if (CommonFunctions.TryParseHistoryDate(strts[1], out DateTime savedTo)) {
                    endDate = savedTo;
                    customEndDate = true;
                } else {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }
            }
        }

        /// <summary>
        /// When putToHistory is false no history entry is added and step stays null, which is why
        /// finishing the step is guarded by the same flag.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance step = null;
            if (putToHistory) {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // Only lines in the stock-ticker state follow the main ticker; index, composite and
            // other lines keep their own tickers.
            if (contextLine1 != null && contextLine1.internalState == ContextBase.InternalState.stockTicker) {
                contextLine1.ticker = context.ticker;
            }
            if (contextLine2 != null && contextLine2.internalState == ContextBase.InternalState.stockTicker) {
                contextLine2.ticker = context.ticker;
            }
            if (contextLine3 != null && contextLine3.internalState == ContextBase.InternalState.stockTicker) {
                contextLine3.ticker = context.ticker;
            }
            if (contextLine4 != null && contextLine4.internalState == ContextBase.InternalState.stockTicker) {
                contextLine4.ticker = context.ticker;
            }

            // No relative comparison exists when the compare code is "NONE" and there is no
            // compare ticker; both must hold.
            bool fNoneTypeOfRelative = (context.compareCode == "NONE"&& context.compareTicker.Length == 0);

            if(fNoneTypeOfRelative == true)
                try
                {
                    // loadTime is raised for the duration of the checkbox changes and lowered in
                    // finally even if a setter throws.
                    loadTime = true;
                    bool fEnabled = false;
                    // Each real checkbox copies the facade's Enabled value and also uses it as
                    // Checked, so all four end up disabled and unchecked.
                    facadeCheckBoxRelative1.Enabled = fEnabled;
                    checkBoxRelative1.Enabled = facadeCheckBoxRelative1.Enabled;
                    checkBoxRelative1.Checked = facadeCheckBoxRelative1.Enabled;
                    facadeCheckBoxRelative2.Enabled = fEnabled;
                    checkBoxRelative2.Enabled = facadeCheckBoxRelative2.Enabled;
                    checkBoxRelative2.Checked = facadeCheckBoxRelative2.Enabled;

                    facadeCheckBoxRelative3.Enabled = fEnabled;                   
                    checkBoxRelative3.Enabled = facadeCheckBoxRelative3.Enabled;
                    checkBoxRelative3.Checked = facadeCheckBoxRelative3.Enabled;

                    facadeCheckBoxRelative4.Enabled = fEnabled;
                    checkBoxRelative4.Enabled = facadeCheckBoxRelative4.Enabled;
                    checkBoxRelative4.Checked = facadeCheckBoxRelative4.Enabled;
                }
                finally
                {
                    loadTime = false;
                }
            else
                try
                {
                    // With a comparison present, the real checkboxes are enabled but their checked
                    // state and the facades are left as they were.
                    loadTime = true;

                    checkBoxRelative1.Enabled = true;
                    checkBoxRelative2.Enabled = true;
                    checkBoxRelative3.Enabled = true;
                    checkBoxRelative4.Enabled = true;
                }
                finally
                {
                    loadTime = false;
                }
           
            // Display runs on both branches, after the line tickers were synchronized above, so
            // requests use the new ticker.
            DoDisplay();
            if (putToHistory) {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

		public override void DoDisplay()
		{
            // The timestamps taken through this method only measure elapsed time; nothing reads
            // the results.
            DateTime tTime1 = DateTime.Now;
			FillControlPanel();

			// With four empty parts the name becomes
			// userRootDir\Temp\TS_response_FourLineChartEx____.rsp, the same file on every
			// display.
			string fileName = String.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "FourLineChartEx", "" ,"" ,"", "");
            // The consolidated manager lives in a static field, so it is set before any request is
            // issued below and set back to null once the batch is sent.
            KeyStatsCommonRequest.consolidatedRequestManager = new ConsolidatedRequestManager(fileName);

			ClearCustomizeWork();

			// Requests are initialized from the main action's key before per-line requests are
			// added.
			InitRequests(action.initStateKey);
			CorrectButtonsCaptionsOnToolBar();

			// Axes are set to automatic so the new data recomputes their ranges; the user's scale
			// is saved and restored around the data load further down.
			this.topChart.Axes.Left.Automatic = true;
			this.axis1.Automatic = true;
			this.axis2.Automatic = true;
			this.axis3.Automatic = true;

            // All twelve mean, median, regression and trend lines take one color from user
            // settings, independent of the palette check below.
            line23.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line24.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line25.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line20.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line21.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line22.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line17.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line18.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line19.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line14.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line15.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            line16.Color = Properties.Settings.Default.ovMeanMedianRegTrendColor;
            // Yellow is the default for the main series and axis labels; in this pass line11 and
            // line12 get a LinePen color instead of a pointer brush color.
            line1.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line2.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line3.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line4.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line5.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line6.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line7.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line8.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line9.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line10.Pointer.Brush.Color = System.Drawing.Color.Yellow;
            line11.LinePen.Color = System.Drawing.Color.Yellow;
            line12.LinePen.Color = System.Drawing.Color.Yellow;
            line1.Color = System.Drawing.Color.Yellow;
            line2.Color = System.Drawing.Color.Yellow;
            line3.Color = System.Drawing.Color.Yellow;
            line4.Color = System.Drawing.Color.Yellow;
            line5.Color = System.Drawing.Color.Yellow;
            line6.Color = System.Drawing.Color.Yellow;
            line7.Color = System.Drawing.Color.Yellow;
            line8.Color = System.Drawing.Color.Yellow;
            line9.Color = System.Drawing.Color.Yellow;
            line10.Color = System.Drawing.Color.Yellow;
            line11.Color = System.Drawing.Color.Yellow;
            line12.Color = System.Drawing.Color.Yellow;            
            this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.axis1.Labels.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.axis2.Labels.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.axis3.Labels.Font.Brush.Color = System.Drawing.Color.Yellow;

            // Report output and the light palette override the yellow defaults with dark blue,
            // including pointer brushes of all twelve lines.
            if(whoI == whoIam.partOfReport
                || Settings.Default.CurrentBasePalette == "lightDefault")
            {
                line1.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line2.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line3.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line4.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line5.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line6.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line7.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line8.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line9.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line10.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line11.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line12.Pointer.Brush.Color = System.Drawing.Color.DarkBlue;
                line1.Color = System.Drawing.Color.DarkBlue;
                line2.Color = System.Drawing.Color.DarkBlue;
                line3.Color = System.Drawing.Color.DarkBlue;
                line4.Color = System.Drawing.Color.DarkBlue;
                line5.Color = System.Drawing.Color.DarkBlue;
                line6.Color = System.Drawing.Color.DarkBlue;
                line7.Color = System.Drawing.Color.DarkBlue;
                line8.Color = System.Drawing.Color.DarkBlue;
                line9.Color = System.Drawing.Color.DarkBlue;
                line10.Color = System.Drawing.Color.DarkBlue;
                line11.Color = System.Drawing.Color.DarkBlue;
                line12.Color = System.Drawing.Color.DarkBlue;               
                this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.DarkBlue;
                this.axis1.Labels.Font.Brush.Color = System.Drawing.Color.DarkBlue;
                this.axis2.Labels.Font.Brush.Color = System.Drawing.Color.DarkBlue;              
                this.axis3.Labels.Font.Brush.Color = System.Drawing.Color.DarkBlue;
            }

            // "TKR" is the type sent for any line whose context is null or whose state is neither
            // stock ticker, composite nor index.
            string typeOfIndustry1 = "TKR";
			string typeOfIndustry2 = "TKR";
			string typeOfIndustry3 = "TKR";
			string typeOfIndustry4 = "TKR";

			// Forced cache refresh stays on through the requests and data fill and is switched off
			// again after axes are adjusted.
			mainForm.executeManager.ForceRefreshCach = true;
			// Only stock tickers and composites take their own industry type; indices use
			// "INDEXESTKR" and every other state keeps the "TKR" default. A null line context
			// also keeps the "TKR" default.
			if (contextLine1 != null && (contextLine1.internalState == ContextBase.InternalState.stockTicker || contextLine1.internalState == ContextBase.InternalState.composites)) {
				typeOfIndustry1 = contextLine1.typeOfMainIndustry;
			} else if (contextLine1 != null && contextLine1.internalState == ContextBase.InternalState.indices) {
				typeOfIndustry1 = "INDEXESTKR";
			}
			if (contextLine2 != null && (contextLine2.internalState == ContextBase.InternalState.stockTicker || contextLine2.internalState == ContextBase.InternalState.composites)) {
				typeOfIndustry2 = contextLine2.typeOfMainIndustry;
			} else if (contextLine2 != null && contextLine2.internalState == ContextBase.InternalState.indices) {
				typeOfIndustry2 = "INDEXESTKR";
			}
			if (contextLine3 != null && (contextLine3.internalState == ContextBase.InternalState.stockTicker || contextLine3.internalState == ContextBase.InternalState.composites)) {
				typeOfIndustry3 = contextLine3.typeOfMainIndustry;
			} else if (contextLine3 != null && contextLine3.internalState == ContextBase.InternalState.indices) {
				typeOfIndustry3 = "INDEXESTKR";
			}
			if (contextLine4 != null && (contextLine4.internalState == ContextBase.InternalState.stockTicker || contextLine4.internalState == ContextBase.InternalState.composites)) {
				typeOfIndustry4 = contextLine4.typeOfMainIndustry;
			} else if (contextLine4 != null && contextLine4.internalState == ContextBase.InternalState.indices) {
				typeOfIndustry4 = "INDEXESTKR";
			}

			// An old-style aggregation compare code paired with a compare ticker is rewritten to
			// "TKR" in the shared context, so later displays see the new code.
			if (CommonFunctions.ItIsOldAggregationCompareCode(context.compareCode) && context.compareTicker.Length > 0) {
				context.compareCode = "TKR";
			}
            // Captured before any request so the design-time check at the end knows whether no
            // line had an action at all.
            bool pushButton1 = (actLine1 == null && actLine2 == null && actLine3 == null && actLine4 == null);
			// A line is requested only when both its context and its action exist;
			// non-stock-ticker lines send "NONE" and an empty compare ticker so only stock tickers
			// get a comparison. The key is "4Panel" plus the line action's key.
			if (contextLine1 != null && actLine1 != null) {

                requestManager_1.TS_RequestToWebServer(contextLine1.ticker, typeOfIndustry1,
					contextLine1.internalState == ContextBase.InternalState.stockTicker ? context.compareCode : "NONE",
					contextLine1.internalState == ContextBase.InternalState.stockTicker ? context.compareTicker : string.Empty,
                    "4Panel"+ actLine1.initStateKey, frequencyMain , frequencyCompare, frequencyOriginal);

			}

			if (contextLine2 != null && actLine2 != null) {
                requestManager_2.TS_RequestToWebServer(contextLine2.ticker, typeOfIndustry2,
					contextLine2.internalState == ContextBase.InternalState.stockTicker ? context.compareCode : "NONE",
					contextLine2.internalState == ContextBase.InternalState.stockTicker ? context.compareTicker : string.Empty,
                    "4Panel" + actLine2.initStateKey, frequencyMain, frequencyCompare, frequencyOriginal);
			}

			if (contextLine3 != null && actLine3 != null) {
                requestManager_3.TS_RequestToWebServer(contextLine3.ticker, typeOfIndustry3,
					contextLine3.internalState == ContextBase.InternalState.stockTicker ? context.compareCode : "NONE",
					contextLine3.internalState == ContextBase.InternalState.stockTicker ? context.compareTicker : string.Empty,
                    "4Panel" + actLine3.initStateKey, frequencyMain, frequencyCompare, frequencyOriginal);
			}

			if (contextLine4 != null && actLine4 != null) {
                requestManager_4.TS_RequestToWebServer(contextLine4.ticker, typeOfIndustry4, 
					contextLine4.internalState == ContextBase.InternalState.stockTicker ? context.compareCode : "NONE",
					contextLine4.internalState == ContextBase.InternalState.stockTicker ? context.compareTicker : string.Empty,
                    "4Panel" + actLine4.initStateKey, frequencyMain, frequencyCompare, frequencyOriginal);
			}

            // An extra request for the main ticker is added under the main key with "ValHelp"
            // appended, only when that manager exists.
            if (requestSalesAEManager != null)
            {
                requestSalesAEManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix
                    , context.ticker, "NONE", string.Empty,
                    action.initStateKey + "ValHelp",
                     null);
            }
			// All queued requests are sent in one consolidated call before the static field is
			// cleared, so no later request can reach this batch.
			KeyStatsCommonRequest.consolidatedRequestManager.Consolidated_TS_RequestToWebServer();
            KeyStatsCommonRequest.consolidatedRequestManager = null;
            DateTime t2 = DateTime.Now;
            TimeSpan t = t2 - tTime1;


            // Scale state is saved before the data fill and restored after the presentation is
            // rebuilt, keeping the user's zoom across a reload.
            SaveScaleState(0);
			FillDataByKeys();
			// Top and bottom grids are hidden after each fill.
			topChart.Axes.Bottom.Grid.Visible = false;
			topChart.Axes.Top.Grid.Visible = false;

            TimeSpan t3 = DateTime.Now - tTime1;
			DisplayCorrectPresentation(false, false);
			RestoreScaleState(0);
			AdjustedAxes();
			mainForm.executeManager.ForceRefreshCach = false;
			this.Cursor = Cursors.Default;

			CorrectPositionOfInfo();
			CorrectVisibleForPlots();
            // The per-panel after-scale-click flags are cleared so the next scale click in any
            // panel starts fresh.
            this.panel1_afterScaleClick = false;
            this.panel2_afterScaleClick = false;
            this.panel3_afterScaleClick = false;
            this.panel4_afterScaleClick = false;
			// A description is saved only when a temporary saving path has been assigned.
			if (pathToTempSavingState != null) {
				BuildDescriptionAndSave(pathToTempSavingState);
			}
			if (pushButton1 && whoI == whoIam.partOfCustomViewOnDesignTime) {
				if (customHolder != null) {
					if (customHolder.disigner.openAs == DorteRo.commonGUI.CustomViewsDesign.OpenAsChart.FourPanelChartEconomic) {
						this.facadeComboBoxLine1.SelectedIndex = 2;
					}
				}
			}
			CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(this.topChart, this.frequencyMain);

			// Toolbar captions are corrected again after the data load, as well as before the
			// requests.
			CorrectButtonsCaptionsOnToolBar();
            
            DateTime t4 = DateTime.Now;
            TimeSpan end = t4 - tTime1;
		}

		private void FillControlPanel()
		{
			// Panels are filled in order 1 to 4 before any request is made, so the text boxes show
			// the current contexts.
			FillPanel1();

			FillPanel2();

			FillPanel3();

			FillPanel4();
		}
		private void FillPanel1()
		{
			// Nothing on the panel changes when the line has no action; contextLine1 is
			// dereferenced without a null check, so it must be set whenever actLine1 is.
			if (actLine1 != null) {

				// The category radio buttons pick the text shown; if several were checked, the
				// last matching assignment below wins.
				if (companyRB_1.Checked) {
					nameOfCategoryTB_1.Text = contextLine1.ticker;
				}
				if (mfRB_1.Checked) {
					nameOfCategoryTB_1.Text = contextLine1.ticker;
				}
				if (etfRB_1.Checked) {
					// ETF lines show a looked-up name rather than the raw ticker.
					nameOfCategoryTB_1.Text = CommonFunctions.GetEtfName(contextLine1.ticker);
				}

				if (actLine1 != null) {
					if (economicsRB_1.Checked) {
						// Economic and index lines show the action's title, which is also always
						// put in the series name box.
						nameOfCategoryTB_1.Text = actLine1.title;
					}
					if (indicesRB_1.Checked) {
						nameOfCategoryTB_1.Text = actLine1.title;
					}
					tsNameTB_1.Text = actLine1.title;
					if (aggregateRB_1.Checked) {
						// Only these four industry codes set a name; any other code leaves the
						// category text as it was.
						switch (contextLine1.typeOfMainIndustry) {
								case "XIND":
									nameOfCategoryTB_1.Text = CommonFunctions.GetXIndustryName(contextLine1.mainIndustryAnalysisCode);
									break;
								case "MIND":
									nameOfCategoryTB_1.Text = CommonFunctions.GetMIndustryName(contextLine1.mainIndustryAnalysisCode);
									break;
								case "SECT":
									nameOfCategoryTB_1.Text = CommonFunctions.GetXSectorName(contextLine1.mainIndustryAnalysisCode);
									break;
								case "GSECT":
									nameOfCategoryTB_1.Text = CommonFunctions.GetGSectorName(contextLine1.mainIndustryAnalysisCode);
									break;
						}
					}

					if (compositeRB_1.Checked) {
						String compositeID = null;
						// The first "COMPOSIT" in the ticker is used; a ticker without it leaves
						// the category text unchanged.
						int startIndexOfCompositeID1 = contextLine1.ticker.IndexOf("COMPOSIT");
						if (startIndexOfCompositeID1 != -1) {
							// The slice starts just past the "COMPOSIT" marker; when the ticker
							// ends in a non-digit, the length drops one character for that suffix
							// and also leaves out everything up to the marker's end (e.g.
							// "COMPOSIT12X" gives "12").
							if (Char.IsNumber(contextLine1.ticker, (contextLine1.ticker.Length - 1))) {
								// A ticker ending in a digit keeps everything after the marker,
								// e.g. "COMPOSIT12" gives "12".
								compositeID = contextLine1.ticker.Substring(startIndexOfCompositeID1 + "COMPOSIT".Length);
							} else {
								compositeID = contextLine1.ticker.Substring(startIndexOfCompositeID1 + "COMPOSIT".Length, contextLine1.ticker.Length - 1 - (startIndexOfCompositeID1 + "COMPOSIT".Length));
							}
							nameOfCategoryTB_1.Text = CommonFunctions.GetCompositeNameByID(compositeID);
						}
					}

					// The panel's four series-type radio buttons are passed together with the line
					// action for marking.
					MarkCorrespondentTS(ts_valuation_RB_1, ts_fundamentals_RB_1, ts_price_RB_1, ts_broker_recomen_RB_1, actLine1);
				}
				// Series-type selection is enabled only when the category is not aggregate,
				// company or composite, e.g. enabled for economics or indices.
				bool fEnable = !aggregateRB_1.Checked && !companyRB_1.Checked && !compositeRB_1.Checked;

				EnableTSByCategory(fEnable, tsGB_1, ts_price_RB_1, tsNameTB_1, relativeGB_1, checkBoxRelative1, facadeCheckBoxRelative1);
                // The relative name comes from the shared context, so every panel shows the same
                // text.
                nameRelativeTB_1.Text =  GetRelativeName();
			}
		}

		private void FillPanel2()
		{
			if (actLine2 != null) {

				if (companyRB_2.Checked) {
					nameOfCategoryTB_2.Text = contextLine2.ticker;
				}
				if (mfRB_2.Checked) {
					nameOfCategoryTB_2.Text = contextLine2.ticker;
				}
				if (etfRB_2.Checked) {
					nameOfCategoryTB_2.Text = CommonFunctions.GetEtfName(contextLine2.ticker);
				}
				if (actLine2 != null) {
					if (economicsRB_2.Checked) {
						nameOfCategoryTB_2.Text = actLine2.title;
					}
					if (indicesRB_2.Checked) {
						nameOfCategoryTB_2.Text = actLine2.title;
					}
					tsNameTB_2.Text = actLine2.title;
					if (aggregateRB_2.Checked) {
						// Unknown industry codes leave the previous category text in place.
						switch (contextLine2.typeOfMainIndustry) {
								case "XIND":
									nameOfCategoryTB_2.Text = CommonFunctions.GetXIndustryName(contextLine2.mainIndustryAnalysisCode);
									break;
								case "MIND":
									nameOfCategoryTB_2.Text = CommonFunctions.GetMIndustryName(contextLine2.mainIndustryAnalysisCode);
									break;
								case "SECT":
									nameOfCategoryTB_2.Text = CommonFunctions.GetXSectorName(contextLine2.mainIndustryAnalysisCode);
									break;
								case "GSECT":
									nameOfCategoryTB_2.Text = CommonFunctions.GetGSectorName(contextLine2.mainIndustryAnalysisCode);
									break;
						}
					}
					if (compositeRB_2.Checked) {
						String compositeID = null;
						int startIndexOfCompositeID = contextLine2.ticker.IndexOf("COMPOSIT");
						if (startIndexOfCompositeID != -1) {
							// Digit-ending tickers keep the whole remainder after the marker;
							// otherwise the final character is dropped.
							if (Char.IsNumber(contextLine2.ticker, (contextLine2.ticker.Length - 1))) {
								compositeID = contextLine2.ticker.Substring(startIndexOfCompositeID + "COMPOSIT".Length);
							} else {
								compositeID = contextLine2.ticker.Substring(startIndexOfCompositeID + "COMPOSIT".Length, contextLine2.ticker.Length - 1 - (startIndexOfCompositeID + "COMPOSIT".Length));
							}
							nameOfCategoryTB_2.Text = CommonFunctions.GetCompositeNameByID(compositeID);
						}
					}

					MarkCorrespondentTS(ts_valuation_RB_2, ts_fundamentals_RB_2, ts_price_RB_2, ts_broker_recomen_RB_2, actLine2);
				}
				// Aggregate, company and composite categories disable series-type selection and
				// relative controls for this panel.
				bool fEnable = !aggregateRB_2.Checked && !companyRB_2.Checked && !compositeRB_2.Checked;

				EnableTSByCategory(fEnable, tsGB_2, ts_price_RB_2, tsNameTB_2, relativeGB_2, checkBoxRelative2, facadeCheckBoxRelative2);
                nameRelativeTB_2.Text = GetRelativeName();
			}
		}

		
		private void FillPanel3()
		{
			if (actLine3 != null) {

				if (companyRB_3.Checked) {
					nameOfCategoryTB_3.Text = contextLine3.ticker;
				}
				if (mfRB_3.Checked) {
					nameOfCategoryTB_3.Text = contextLine3.ticker;
				}
				if (etfRB_3.Checked) {
					nameOfCategoryTB_3.Text = CommonFunctions.GetEtfName(contextLine3.ticker);
				}
				if (actLine3 != null) {
					if (economicsRB_3.Checked) {
						nameOfCategoryTB_3.Text = actLine3.title;
					}
					if (indicesRB_3.Checked) {
						nameOfCategoryTB_3.Text = actLine3.title;
					}
					tsNameTB_3.Text = actLine3.title;

					if (aggregateRB_3.Checked) {
						switch (contextLine3.typeOfMainIndustry) {
								case "XIND":
									nameOfCategoryTB_3.Text = CommonFunctions.GetXIndustryName(contextLine3.mainIndustryAnalysisCode);
									break;
								case "MIND":
									nameOfCategoryTB_3.Text = CommonFunctions.GetMIndustryName(contextLine3.mainIndustryAnalysisCode);
									break;
								case "SECT":
									nameOfCategoryTB_3.Text = CommonFunctions.GetXSectorName(contextLine3.mainIndustryAnalysisCode);
									break;
								case "GSECT":
									nameOfCategoryTB_3.Text = CommonFunctions.GetGSectorName(contextLine3.mainIndustryAnalysisCode);
									break;
						}
					}

					if (compositeRB_3.Checked) {
						String compositeID = null;
						int startIndexOfCompositeID = contextLine3.ticker.IndexOf("COMPOSIT");
						if (startIndexOfCompositeID != -1) {
							// Same composite ID slicing as the other panels, based on the last
							// character of contextLine3's ticker.
							if (Char.IsNumber(contextLine3.ticker, (contextLine3.ticker.Length - 1))) {
								compositeID = contextLine3.ticker.Substring(startIndexOfCompositeID + "COMPOSIT".Length);
							} else {
								compositeID = contextLine3.ticker.Substring(startIndexOfCompositeID + "COMPOSIT".Length, contextLine3.ticker.Length - 1 - (startIndexOfCompositeID + "COMPOSIT".Length));
							}
							nameOfCategoryTB_3.Text = CommonFunctions.GetCompositeNameByID(compositeID);
						}
					}

					MarkCorrespondentTS(ts_valuation_RB_3, ts_fundamentals_RB_3, ts_price_RB_3, ts_broker_recomen_RB_3, actLine3);
				}

				// The enable flag is computed after the category texts so it reflects the radio
				// buttons as they stand now.
				bool fEnable = !aggregateRB_3.Checked && !companyRB_3.Checked && !compositeRB_3.Checked;

				EnableTSByCategory(fEnable, tsGB_3, ts_price_RB_3, tsNameTB_3, relativeGB_3, checkBoxRelative3, facadeCheckBoxRelative3);
                nameRelativeTB_3.Text = GetRelativeName();
			}
		}


	}
}
