/*
 * Drives loading, display, printing, clipboard copy and file export of the chart held in topChart.
 * ExportChartToFile reads an OutRequest XML document, sets frequency, baseDate and the end date,
 * and stores an input settings path and palette in fields. It then runs Display and
 * DoExportChartToFile and clears those fields. Display loads saved settings and resets the
 * controls, then DoDisplay sends one request per entry of dictOfRequestManagers through
 * SingleDoDisplay and stacks the lower axes with CorrectAxisesBySettings. SingleDoDisplay leaves
 * localContext and keyFirstPart set, and CalculateAnnualReturnOfTheIndex reads them, so it must
 * run right after the request it measures.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

using ZBaseWrapper.CommonParts.ZRSTextBox;

using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.Properties;

#endregion

namespace DorteRo.CustomChart
{
	public partial class MFMainChartHolder : BaseCustomChartHolderControl
	{
		#region DisplayPart

		public override void ExportChartToFile(ActionDescription ad,
		                                       XmlDocument description)
		{
			// strFdate keeps the raw history text and scaleType the raw scale text, both trimmed.
			string strFdate = string.Empty, scaleType = string.Empty;

			// With no description nothing is changed: no dates, scale, palette or export.
			if (description == null)
				return;

			// Define output format.
			XmlNode xmlNodeRequest = null;

			// The history node picks both the data frequency and the start date. Preset codes are
			// matched case-insensitively: one to six months and one to three years use daily data,
			// five and ten years weekly, fifteen years and more monthly. For example "year5" gives
			// weekly data with baseDate five years before now.
			xmlNodeRequest = description.SelectSingleNode("OutRequest/history");
			// tempDateInput reaches baseDate unchanged only when the history node is missing or
			// blank.
			DateTime tempDateInput = ConstantsHolder.standardMinimumDate;
			DateTime dateToday = DateTime.Now;
			if (xmlNodeRequest != null && xmlNodeRequest.InnerText.Trim() != string.Empty)
			{
				strFdate = xmlNodeRequest.InnerText.Trim();
				switch (strFdate.ToUpper())
				{
					#region a lot of cases
					case "MONTH1":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
						tempDateInput = dateToday.AddMonths(-1);
						break;
					case "MONTH3":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
						tempDateInput = dateToday.AddMonths(-3);
						break;
					case "MONTH6":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
						tempDateInput = dateToday.AddMonths(-6);
						break;
					case "YEAR1":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
						tempDateInput = dateToday.AddYears(-1);
						break;
					case "YEAR2":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
						tempDateInput = dateToday.AddYears(-2);
						break;
					case "YEAR3":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
						tempDateInput = dateToday.AddYears(-3);
						break;
					case "YEAR5":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
						tempDateInput = dateToday.AddYears(-5);
						break;
					case "YEAR10":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
						tempDateInput = dateToday.AddYears(-10);
						break;
					case "YEAR15":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
						tempDateInput = dateToday.AddYears(-15);
						break;
					case "YEAR20":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
						tempDateInput = dateToday.AddYears(-20);
						break;
					case "YEAR25":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
						tempDateInput = dateToday.AddYears(-25);
						break;
					case "YEAR30":
						frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
						tempDateInput = dateToday.AddYears(-30);
						break;
					default:
						// Any other text is read as "from;to". If the first part parses, the whole
						// string becomes the history period, frequency is derived from it and the
						// second part, when present, sets the end date. A single part leaves
						// endDate as it was. Text whose first part does not parse falls back to
						// monthly data over ten years.
						string[] words = strFdate.Split(new char[] {';'});
						if (CommonFunctions.TryParseHistoryDate(words[0], out DateTime savedFrom))
						{
							// Stored in lower case so SetIfApplicableEndDate, run by DoDisplay,
							// splits the same string again and reaches the same end date.
							context.HistoryPeriod = strFdate.ToLower();

							frequency = CommonFunctions.GetFrequencyByInterval(strFdate);

							tempDateInput = savedFrom;
							if (words.Length > 1)
							{
								if (CommonFunctions.TryParseHistoryDate(words[1], out DateTime savedTo))
								{
									endDate = savedTo;
									customEndDate = true;
								}
								else
								{
									// A second part that does not parse resets the end date to
									// today, as if none were given.
									endDate = DateTime.Today;
									customEndDate = false;
								}
							}
						}
						else
						{
							frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
							tempDateInput = dateToday.AddYears(-10);
						}

						break;
					#endregion
				}

				baseDate = tempDateInput;
			}
			else
			{
				// Without a history node the chart uses monthly data from the standard minimum
				// date.
				baseDate = tempDateInput;
				frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
			}

			// Scale accepts "log" or "linear" in any case; SetScale is called only when the
			// current scale differs, and any other value leaves the scale alone.
			xmlNodeRequest = description.SelectSingleNode("OutRequest/scale");
			if (xmlNodeRequest != null && xmlNodeRequest.InnerText.Trim() != string.Empty)
			{
				scaleType = xmlNodeRequest.InnerText.Trim();
				switch (scaleType.ToUpper())
				{
					case "LOG":
					{
						if (GetScale() == TypeOfScale.isLinear)
							// change of data view.
							SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
					}
						break;
					case "LINEAR":
					{
						if (GetScale() != TypeOfScale.isLinear)
							// change of data view.
							SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
					}
						break;
					default:
						break;
				}
			}

			// Everything below runs only when an output file is named; without it, the history and
			// scale settings above are the only effects.
			xmlNodeRequest = description.SelectSingleNode("OutRequest/outFile");
			if (xmlNodeRequest != null && xmlNodeRequest.InnerText.Trim() != string.Empty)
			{
				string finalPath = xmlNodeRequest.InnerText.Trim();

				xmlNodeRequest = description.SelectSingleNode("OutRequest/inputFile");
				// An input settings file is required: without it the error is reported and the
				// method returns before Display, so nothing is exported.
				if (xmlNodeRequest != null && xmlNodeRequest.InnerText.Trim() != string.Empty)
				{
					externalInputPath = xmlNodeRequest.InnerText.Trim();
				}
				else
				{
					CommonFunctions.ExceptionReport(null,
					                                "External Request. Custom chart: input file name has been not defined.");
					return;
				}

				xmlNodeRequest = description.SelectSingleNode("OutRequest/paletteName");
				// The palette is optional; DoDisplay applies it only while this field is not null.
				if (xmlNodeRequest != null && xmlNodeRequest.InnerText.Trim() != string.Empty)
				{
					string strPaletteName = xmlNodeRequest.InnerText.Trim();
					paletteForExternalRequest = new Palette();
					paletteForExternalRequest.InitPalette(strPaletteName, true);
				}

				xmlNodeRequest = description.SelectSingleNode("OutRequest/headerVisible");
				// Header and legend are hidden only on the exact text "false" in any case; other
				// values do not make them visible again.
				if ((xmlNodeRequest != null) && (xmlNodeRequest.InnerText.Trim() != string.Empty) &&
				    (xmlNodeRequest.InnerText.Trim().ToLower() == "false"))
				{
					topChart.Header.Visible = false;
				}

				xmlNodeRequest = description.SelectSingleNode("OutRequest/legendVisible");
				if ((xmlNodeRequest != null) && (xmlNodeRequest.InnerText.Trim() != string.Empty) &&
				    (xmlNodeRequest.InnerText.Trim().ToLower() == "false"))
				{
					topChart.Legend.Visible = false;
				}

				xmlNodeRequest = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
				if ((xmlNodeRequest != null) && (xmlNodeRequest.InnerText.Trim() != string.Empty))
				{
					int angle = 0;
					// Text that does not parse leaves angle at 0, so labels become horizontal.
					int.TryParse(xmlNodeRequest.InnerText.Trim(), out angle);
					topChart.Axes.Bottom.Labels.Angle = angle;
				}

				// externalInputPath is set at this point, so Display skips SetHistoryInterval,
				// keeping the frequency and baseDate chosen above, and loads settings from the
				// input file instead of the saved paths.
				Display(ad);

				DoExportChartToFile(ad, finalPath, topChart, description);

				// Cleared after the export so later interactive Display calls return to the saved
				// settings paths and the chart's own palette.
				paletteForExternalRequest = null;
				externalInputPath = null;
			}
		}

		#region InitClipboardSelectionSection

		public override void InitClipboardSelection(
			ClipboardSelection clipboardSelection)
		{
			// holder must be set before Init; only the first view flag is true, and the part is
			// captioned "Chart".
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false,
			                            "Chart", "",
			                            "", "");
		}

		#endregion

		public override void PrintTo(Graphics graphics,
		                             Rectangle place,
		                             bool topLeft,
		                             bool topRight,
		                             bool bottomLeft,
		                             bool bottomRight)
		{
			try
			{
				// The corner flags are not used; the top chart is drawn into the given rectangle.
				topChart.Chart.Draw(graphics, place);
			}
			catch (Exception)
			{
			}
		}

		public override void CopyToClipBoard()
		{
			IntPtr handle = topChart.Handle;
			CommonFunctions.CopyToClipboard(handle, topChart.Width, topChart.Height, true);
		}

		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			IntPtr handle = IntPtr.Zero;
			// Only the top-left flag copies anything; the top chart is the only part copied.
			if (topLeft)
			{
				handle = topChart.Handle;
				CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
			}
		}

		public override void Display(ActionDescription ad)
		{
			// Order matters: panels are hidden and the chart cleared before dates and settings are
			// set, and the controls reset only after settings are loaded.
			HidePanels();
			requestManager.mainForm = mainForm;

			ClearAll(false);


			// Init date variables. An external export request has already set them.
			if (externalInputPath == null)
				SetHistoryInterval(true);

			// itIsLoadTime is true only while chart settings are being loaded.
			itIsLoadTime = true;
			// Init current state of the settings.

			if (externalInputPath == null)
			{
				// TEnvironment chooses between two saved settings paths; DoDisplay makes the same
				// choice when it autosaves.
				if (!Settings.Default.TEnvironment)
				{
					LoadCurrentChartsSetings(Settings.Default.LastMFMainChartSettingsPath);
				}
				else
				{
					LoadCurrentChartsSetings(Settings.Default.LastMFMainChartSettingsPathTE);
				}
			}
			else
			{
				LoadCurrentChartsSetings(externalInputPath);
			}

			itIsLoadTime = false;

			// DoDisplay needs the state set by InitInteractiveChoises, so these two calls keep
			// this order.
			InitInteractiveChoises();
			DoDisplay();
		}

		public override void SetHistoryInterval(bool setBaseDate)
		{
			// An independent holder keeps its current frequency and baseDate.
			if (whoI == whoIam.independetHolder)
				return;

			// Frequency is derived from the history period and copied back to the context;
			// baseDate comes from the history menu item together with the context.
			frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
			context.HistoryFrequency = frequency;
			baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
		}

		private new void InitInteractiveChoises()
		{
			// Resets the controls to the MF ticker state with price overlays and performance
			// display, after saving the current tickers into saveLastUsedTickers.
			nameOfDisplayTextBox.Text = context.mainMFTicker;

			// Save last used tickers.
			context.CopyTo(saveLastUsedTickers);

			// Init all group of the oiverlays to items:
			// All groups are overlays initially.
			ovrPriceRadioButton.Checked = true;

			// Correct actionsInitKey for performance.
			CorrectActionInitKeyForPerformance();

			internalState = ContextBase.InternalState.tickerMF;
			MFTickerRadioButton.Checked = true;

			displayAsPerformanceRadioButton.Checked = true;
			// Index 1 of comboBoxDisplay goes with DisplayAs.value and index 2 of comboBoxPriceAs
			// with prcLine; each pair must change together if the combo items change.
			comboBoxDisplay.SelectedIndex = 1;
			displayLineAs = ContextBase.DisplayAs.value;

			comboBoxPriceAs.SelectedIndex = 2;
			groupBoxPriceAs.Enabled = false;
			priceTypeState = ContextBase.PricePresentAs.prcLine;

			InitControlsByCategory();
		}

		public override void DoDisplay()
		{
			// The end date is recomputed from the history period before axes are set up and any
			// request is sent.
			SetIfApplicableEndDate();

			// Init chart axises.
			InitAxises();

			// Clear After Interval Change.
			ClearVolume();

			// A palette is applied only for an external export request.
			if (paletteForExternalRequest != null)
			{
				SetPaletteToChart(topChart, paletteForExternalRequest, true);
				topChart.Refresh();
			}

			topChart.UseWaitCursor = true;
			topChart.SuspendLayout();
			SetParamsAndUpdateTech();

			// Whether the interval-change view was shown is remembered, because it is cleared
			// before the requests and rebuilt at the end.
			bool wasIntervalDisplayed = intervalChangeIsDisplayed;
			ClearIntervalChange();

			InitAllTechAndInd();

			ActionDescription tmpAD = null;

			// Correct buttons captions on tools menus.
			CorrectButtonsCaptionsOnToolBar();

			this.BringToFront();
			Cursor = Cursors.WaitCursor;
			// Data is loaded on a linear scale; a logarithmic scale is put back only after the
			// axes are laid out.
			bool trrigerIsLogarifmic = (GetScale() == TypeOfScale.isLogarithmicE);

			if (trrigerIsLogarifmic)
			{
				SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
			}

			CorrectChartPresentation();

			const string keyPrefix = "MFChart";

			bool requestResult = false;

			string actionKey = string.Empty, mainSeriesKey = string.Empty;

			bool itIsMainTicker = false;

			// Check if main ticker has been already in the lower chart.
			foreach (KeyValuePair<string, KeyStats.KeyStatsCommon.KeyStatsCommonRequest> pair in dictOfRequestManagers)
			{
				// Every key of dictOfRequestManagers must also be a key of dictOfMainContextBase,
				// or this lookup throws.
				localContext = dictOfMainContextBase[pair.Key];
				if ((localContext.internalState == ContextBase.InternalState.tickerMF) &&
				    (localContext.mainMFTicker == context.mainMFTicker))
				{
					mainSeriesKey = "Main" + localContext.currentGroupID;
					actionKey = pair.Key;
					itIsMainTicker = true;
					break;
				}
			}

			// Index returns are reset before any request, so a run that computes none leaves all
			// ten as NaN.
			const int NUMBER_OF_INDICES = 10;
			for (var i = 0; i < NUMBER_OF_INDICES; i++)
				indexReturn[i] = double.NaN;
			indexExist = false;
			string indexKey = null;
			indexName = "Index Ret.";
			int numberOfIndexes = 0;
			// Counts index contexts; indexKey ends as the last one found.
			foreach (KeyValuePair<string, ContextBase> key in dictOfMainContextBase)
			{
				if (key.Value.internalState == ContextBase.InternalState.indices)
				{
					indexKey = key.Key;
					numberOfIndexes++;
				}
			}

			foreach (KeyValuePair<string, KeyStats.KeyStatsCommon.KeyStatsCommonRequest> pair in dictOfRequestManagers)
			{
				// The main MF series is requested first, then
				// CorrectFrequencyAndHistoryPeriodByMainMFData runs, then the same request is sent
				// again so it uses any frequency or period that call changed.
				if (actionKey == pair.Key)
				{
					SingleDoDisplay(ref tmpAD, keyPrefix, ref requestResult, pair, false);

					CorrectFrequencyAndHistoryPeriodByMainMFData();

					SingleDoDisplay(ref tmpAD, keyPrefix, ref requestResult, pair, false);
					break;
				}
			}

			foreach (KeyValuePair<string, KeyStats.KeyStatsCommon.KeyStatsCommonRequest> pair in dictOfRequestManagers)
			{
				if (actionKey != pair.Key)
				{
					// A return is computed only when the main MF ticker was found, there is
					// exactly one index context and this pair is it; with two index contexts no
					// return is computed.
					bool calculateReturn = itIsMainTicker && (numberOfIndexes == 1) && indexKey == pair.Key;
					SingleDoDisplay(ref tmpAD, keyPrefix, ref requestResult, pair, calculateReturn);
				}
			}

			// Lower panels are stacked upward from 100 in steps of h plus delta. With both
			// indicators and volume on: axis3 spans 81–100, axis2 60–79, axis1 39–58, and the main
			// axes end at 37.
			int end = 100,
			    h = 19,
			    delta = 2; // Height of one axis; delta between axises (height of blank panel).

			end = CorrectAxisesBySettings(h, delta, end);

			// Restores the logarithmic scale switched off above.
			if (trrigerIsLogarifmic)
			{
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
			}

			// Deactivate empty series.
			foreach (Series series in topChart.Series)
			{
				// Series with no points are deactivated so they are not drawn.
				if (series.XValues.Count == 0)
				{
					series.Active = false;
				}
			}

			Cursor = Cursors.Default;
			if (wasIntervalDisplayed)
			{
				// Rebuilt only if it was shown before the requests.
				InitIntervalChangeView(null, null);
			}

			InitTitles();

			DisplayCorrectPresentation();

			topChart.UseWaitCursor = false;

			CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);

			CommonFunctions.SetRecessionShading(topChart);

			CommonFunctions.AdjustedTimeIncrement(topChart);

			topChart.ResumeLayout(true);

			if (autoSaveChartDefinitiondAfterCorrectProblem)
			{
				// The flag is cleared before saving, so the settings are written once per request
				// for it.
				autoSaveChartDefinitiondAfterCorrectProblem = false;

				if (!Settings.Default.TEnvironment)
				{
					SaveCurrentChartsSetings(Settings.Default.LastMFMainChartSettingsPath);
				}
				else
				{
					SaveCurrentChartsSetings(Settings.Default.LastMFMainChartSettingsPathTE);
				}
			}
			FireChangeEvent();
		}

		/// <summary>
		/// Correct limit date if it exists in the context.
		/// </summary>
		private void SetIfApplicableEndDate()
		{
			// Defaults to today with no custom end; only a parsable second part after ';' in the
			// history period sets a custom end date.
			endDate = DateTime.Today;
			customEndDate = false;
			string[] words = context.HistoryPeriod.Split(new char[] {';'});
			if ((words.Length > 1) && CommonFunctions.TryParseHistoryDate(words[1], out DateTime savedTo))
			{
				endDate = savedTo;
				customEndDate = true;
			}
		}

		private void SingleDoDisplay(ref ActionDescription tempAct, string PreFix, ref bool requestResult,
		                             KeyValuePair<string, KeyStats.KeyStatsCommon.KeyStatsCommonRequest> pair,
		                             bool calculateReturn)
		{
			// Both flags are reset on every call, so a skipped or failed request leaves
			// requestResult false and FillDataByKeys is not run.
			requestResult = false;
			itIsReturnsPerformance = false;

			if (!dictOfMainContextBase.ContainsKey(pair.Key))
				return;
			localContext = dictOfMainContextBase[pair.Key];
			// Every series takes the main context's frequency and period, so all share one
			// interval.
			localContext.HistoryFrequency = context.HistoryFrequency;
			localContext.HistoryPeriod = context.HistoryPeriod;
			string keyGroupId = "Main" + localContext.currentGroupID;
			tempAct = dictOfMainActionDescription[keyGroupId];

			keyFirstPart = tempAct.initStateKey;

			if (localContext.internalState == ContextBase.InternalState.sectors ||
			    localContext.internalState == ContextBase.InternalState.indices)
			{
				// When clearAllIndexes is set, the index series is emptied and no request is sent.
				if (clearAllIndexes && localContext.internalState == ContextBase.InternalState.indices)
				{
					if (dictOfMainSeries.ContainsKey(keyGroupId))
					{
						Line series = (Line) dictOfMainSeries[keyGroupId]; 
						series.Clear();
					}
					return;
				}
                

				// Send sector or industry requests.
				if (calculateReturn && localContext.internalState == ContextBase.InternalState.indices)
				{
					// indexName takes the title of the index whose return is computed.
					indexName = tempAct.title;
				}               
				requestResult = pair.Value.
					IA_TS_RequestToWebServer(localContext,
					                         PreFix + tempAct.initStateKey,
					                         frequency,
					                         BaseContextControl.ContextState.csNone,
					                         BaseContextControl.ContextState.csPerformanceIndustry);
			}
			else
			{
				// Correct key by state.
				switch (localContext.internalState)
				{
					case ContextBase.InternalState.stockTicker:
					{
						// The first request uses the chart frequency; if a second manager exists
						// for this key, a daily request follows under the same key plus "D", and
						// requestResult then reflects only that daily request.
						requestResult = pair.Value.
							TS_RequestToWebServer(localContext.ticker,
							                      "TKR",
							                      localContext.compareCode,
							                      localContext.compareTicker,
							                      PreFix + keyFirstPart + keyGroupId,
							                      frequency,
							                      frequency,
							                      frequency);

						if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(pair.Key))
						{
							requestResult = dictOfRequestManagersDPforTchIndAndOvr[pair.Key].
								TS_RequestToWebServer(localContext.ticker,
								                      "TKR",
								                      localContext.compareCode,
								                      localContext.compareTicker,
								                      PreFix + keyFirstPart + keyGroupId + "D",
								                      KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily,
								                      KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily,
								                      KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily);
						}
					}
						break;
					case ContextBase.InternalState.tickerETF:
					{
						// Same two-request pattern as stock tickers.
						requestResult = pair.Value.
							TS_RequestToWebServer(localContext.ticker,
							                      "TKR",
							                      localContext.compareCode,
							                      localContext.compareTicker,
							                      PreFix + keyFirstPart + keyGroupId,
							                      frequency,
							                      frequency,
							                      frequency);

						if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(pair.Key))
						{
							requestResult = dictOfRequestManagersDPforTchIndAndOvr[pair.Key].
								TS_RequestToWebServer(localContext.ticker,
								                      "TKR",
								                      localContext.compareCode,
								                      localContext.compareTicker,
								                      PreFix + keyFirstPart + keyGroupId + "D",
								                      KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily,
								                      KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily,
								                      KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily);
						}
					}
						break;
					case ContextBase.InternalState.tickerMF:
					{
						// Correct time series.
						pair.Value.InitCommonRequest();
						string formattedCommand = null;
						// "MF0" marks the series as returns performance.
						if (localContext.mfTimeSeriesCode == "MF0")
						{
							itIsReturnsPerformance = true;
						}
						formattedCommand = FormatLocalRawTSRequest(localContext.mfTimeSeriesCode, localContext);

						// An empty command sends nothing; requestResult stays false.
						if ((formattedCommand == null) || (formattedCommand.Length == 0))
						{
							break;
						}

						pair.Value.CollectRawTSRequestFromXML(formattedCommand);
						// MF series are always requested monthly, whatever frequency the chart
						// uses.
						requestResult = pair.Value.TS_RequestToWebServerForSingleGoup(
							localContext.mainMFTicker,
							"TKR",
							PreFix + keyFirstPart + keyGroupId,
							KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly);
					}
						break;

					case ContextBase.InternalState.economic:
						// The economic request key has no group ID appended, unlike the other
						// states.
						requestResult = pair.Value.
							TS_RequestToWebServerForSingleGoup(
								localContext.economicMainTicker,
								"TKR",
								PreFix + keyFirstPart,
								frequency);
						break;
				}
			}

			if (requestResult)
			{
				// The return is computed from the same manager before FillDataByKeys runs.
				if (calculateReturn)
				{
					CalculateAnnualReturnOfTheIndex(pair.Value);
				}

				FillDataByKeys();
			}
		}

		/// <summary>
		/// Collects the Dec 31 values of the last eleven years from the index response and computes
		/// ten year-over-year returns into indexReturn. It reads localContext and keyFirstPart, so
		/// it must follow the SingleDoDisplay request for the same pair.
		/// </summary>
		private void CalculateAnnualReturnOfTheIndex(KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager)
		{
			int i = 0;
			for (i = 0; i < 10; i++) indexReturn[i] = double.NaN;
			indexExist = false;
			if (requestManager != null)
			{
				indexExist = true;
				double[] tempDt = new double[11];
				for (i = 0; i < 11; i++) tempDt[i] = double.NaN;
				// Year-ends are compared as "MM/dd/yy" strings; a response date counts only if it
				// matches this text exactly.
				DateTime smpDt1 = new DateTime(DateTime.Now.Year - 1, 12, 31);
				DateTime smpDt2 = new DateTime(DateTime.Now.Year - 2, 12, 31);
				DateTime smpDt3 = new DateTime(DateTime.Now.Year - 3, 12, 31);
				DateTime smpDt4 = new DateTime(DateTime.Now.Year - 4, 12, 31);
				DateTime smpDt5 = new DateTime(DateTime.Now.Year - 5, 12, 31);
				DateTime smpDt6 = new DateTime(DateTime.Now.Year - 6, 12, 31);
				DateTime smpDt7 = new DateTime(DateTime.Now.Year - 7, 12, 31);
				DateTime smpDt8 = new DateTime(DateTime.Now.Year - 8, 12, 31);
				DateTime smpDt9 = new DateTime(DateTime.Now.Year - 9, 12, 31);
				DateTime smpDt10 = new DateTime(DateTime.Now.Year - 10, 12, 31);
				DateTime smpDt11 = new DateTime(DateTime.Now.Year - 11, 12, 31);
				string strDt1 = smpDt1.ToString("MM/dd/yy");
				string strDt2 = smpDt2.ToString("MM/dd/yy");
				string strDt3 = smpDt3.ToString("MM/dd/yy");
				string strDt4 = smpDt4.ToString("MM/dd/yy");
				string strDt5 = smpDt5.ToString("MM/dd/yy");
				string strDt6 = smpDt6.ToString("MM/dd/yy");
				string strDt7 = smpDt7.ToString("MM/dd/yy");
				string strDt8 = smpDt8.ToString("MM/dd/yy");
				string strDt9 = smpDt9.ToString("MM/dd/yy");
				string strDt10 = smpDt10.ToString("MM/dd/yy");
				string strDt11 = smpDt11.ToString("MM/dd/yy");
				DataRow[] drsDt;
				DataRow[] drsVl;
				string modKey = keyFirstPart + localContext.currentGroupID;
				string mainKey = "Main" + localContext.currentGroupID;
				// Date and value rows are read under the same key and paired by position, so both
				// arrays must line up row for row.
				drsDt = requestManager.
					GetResponseByKey(mainKey, mainKey, null, "tkrFakeCell", "D");
				drsVl = requestManager.
					GetResponseByKey(mainKey, mainKey, null, "tkrFakeCell", "V");
				if (drsDt.Length != 0 && drsVl.Length != 0)
				{
					// The walk runs from last row to first, so if a date appears twice the row
					// with the lower index is kept.
					i = drsDt.Length - 1;
					for (; i >= 0; i--)
					{
						string tempStrDt = (string) drsDt[i]["value"];
						string tempStrVl = (string) drsVl[i]["value"];
						if (CommonFunctions.ValidateDate(tempStrDt) && CommonFunctions.ValidateValue(tempStrVl))
						{
							if (tempStrDt == strDt1)
							{
								tempDt[0] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt2)
							{
								tempDt[1] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt3)
							{
								tempDt[2] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt4)
							{
								tempDt[3] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt5)
							{
								tempDt[4] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt6)
							{
								tempDt[5] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt7)
							{
								tempDt[6] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt8)
							{
								tempDt[7] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt9)
							{
								tempDt[8] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt10)
							{
								tempDt[9] = double.Parse(tempStrVl);
							}
							else if (tempStrDt == strDt11)
							{
								tempDt[10] = double.Parse(tempStrVl);
							}
						}
					}

					// indexReturn[i] is the percent change from year-end i+1 to year-end i; for
					// example values 110 and 100 give 10. A missing year-end leaves NaN through
					// the arithmetic.
					for (i = 0; i < 10; i++)
					{
						if (tempDt[i] != double.NaN && tempDt[i + 1] != double.NaN &&
						    tempDt[i + 1] != 0)
						{
							indexReturn[i] = (tempDt[i] - tempDt[i + 1]) / tempDt[i + 1] * 100;
						}
					}
				}
			}
		}


		/// <summary>
		/// Stacks the visible indicator and volume axes upward from end and returns the position
		/// where the main axes must stop.
		/// </summary>
		private int CorrectAxisesBySettings(int h, int delta, int end)
		{
			if (secondIndState != ContextBase.IndicatorType.IT_NONE)
			{
				axis3.Visible = true;
				axis3.StartPosition = end - h;
				axis3.EndPosition = end;
				end -= h + delta;
			}
			else
			{
				axis3.Visible = false;
			}

			if (firstIndState != ContextBase.IndicatorType.IT_NONE)
			{
				axis2.StartPosition = end - h;
				axis2.EndPosition = end;
				axis2.Visible = true;
				double _startY = 0;
				double _endY = 0;
				axis2.CalcMinMax(ref _startY, ref _endY);

				end -= h + delta;
			}
			else
			{
				axis2.Visible = false;
			}

			// Correct axis 1.
			if (volume1.Active)
			{
				axis1.Visible = true;
				axis1.StartPosition = end - h;
				axis1.EndPosition = end;
				end -= h + delta;
			}
			else
			{
				axis1.Visible = false;
			}

			// Correct axis 0.
			topChart.Axes.Right.EndPosition = end;
			topChart.Axes.Left.EndPosition = end;

			// Correct common it ind axis.
			if ((secondIndState != ContextBase.IndicatorType.IT_NONE) ||
			    (firstIndState != ContextBase.IndicatorType.IT_NONE))
			{
				// axis4 starts at the smaller start position of the visible indicator axes, so it
				// spans all of them.
				if (axis2.Visible && axis3.Visible)
				{
					if (axis2.StartPosition <= axis3.StartPosition)
					{
						axis4.StartPosition = axis2.StartPosition;
					}
					else
					{
						axis4.StartPosition = axis3.StartPosition;
					}
				}
				else if (axis2.Visible)
				{
					axis4.StartPosition = axis2.StartPosition;
				}
				else
				{
					axis4.StartPosition = axis3.StartPosition;
				}
				// The title shows the current technical title without "Price".
				axis4.Title.Text = "Indicators (" + currentTechnicalTitle.Replace("Price", "") + ")";
				// A zero point at baseDate is added to line15, which is shown together with axis4.
				line15.Add(baseDate, 0.0);
				line15.Active = true;
				axis4.Visible = true;
			}
			else
			{
				line15.Active = false;
				axis4.Visible = false;
			}
			topChart.Refresh();
			return end;
		}

		#endregion
	}
}
