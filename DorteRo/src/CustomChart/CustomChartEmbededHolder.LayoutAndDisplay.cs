/*
 * Sets this chart holder up as a tearsheet, saves and restores its statistics splitter, and runs
 * the full display cycle. DoDisplay builds one shared consolidated request manager, then walks
 * every main request manager, plus the relative one under the same key. For each it queues
 * time-series requests chosen by the context's internal state, and sends them in a single
 * consolidated call. A second pass over the same keys sets up the per-key state again and calls
 * FillDataByKeys. Axes, grid, statistics and scale are then laid out. CorrectAxisesBySettings
 * stacks the indicator and volume panes down from the top and returns the space left for the main
 * axes.
 */
using FarPoint.Win.Spread;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json.Linq;
using Steema.TeeChart.Styles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
	public partial class CustomChartEmbededHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
	{
		/// <summary>
		/// Builds a two-series tearsheet by calling addButton_Click twice. Before each call it sets
		/// the controls and localAction for the series being added: first a price line, then a
		/// fundamental line whose action depends on displayOnlyEPS.
		/// </summary>
		public void InitTearshet()
		{

			// Tearsheet mode disables the statistics splitter and hides the statistics grid;
			// DoDisplay can show them again only under its own GUID and row-count check.
			itIsTearsheet = true;
			splitterStatistic.Enabled = false;
			seriesStatistics.Visible = false;
			// The same title choice is made again in DoDisplay, so the header follows
			// displayOnlyEPS on every redraw.
			titleTearshet = displayOnlyEPS ? titleTearshetEPS : titleTearshetEPS10;
			((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = titleTearshet;
			// Both branches turn auto-scale off; they differ only in which axis radio button they
			// check.
			if (!displayOnlyEPS)
			{
				checkBoxAutoScale.Checked = false;
				radioButtonBothAxis.Checked = true;
			}
			else
			{
				checkBoxAutoScale.Checked = false;
				radioButtonLeftAxis.Checked = true;

			}
			// Whatever branch ran, the both-axis radio button is checked before the first series
			// is added.
			radioButtonBothAxis.Checked = true;
			tickerRadioButton.Checked = true;
			ovrPriceRadioButtonAndVolume.Checked = true;
			comboBoxDisplay.SelectedIndex = 1;
			comboBoxPriceAs.SelectedIndex = 1;
			nameOfDisplayTextBox.Text = this.context.ticker;
			// The price line is asked with the price performance action, as the fundamental line
			// below is asked with its own.
			localAction = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();

			// First addition, passing null sender and event arguments; it uses the price
			// performance action just cloned and comboBoxPriceAs index 1.
			this.addButton_Click(null, null);

			// Switches the controls to the fundamental line: ticker source, no price overlay,
			// price-as index 2 and the fundamental radio enabled and checked.
			tickerRadioButton.Checked = true;
			ovrPriceRadioButton.Checked = false;
			comboBoxDisplay.SelectedIndex = 1;
			comboBoxPriceAs.SelectedIndex = 2;
			fundamentalRadioButton.Checked = true;
			fundamentalRadioButton.Enabled = true;
			if (!displayOnlyEPS)
			{
				localAction = this.mainForm.executeManager.GetActionByGUID("Named29560f908ea4de9e9cfce2e6a7fa48").Clone();
			}
			else
			{
				// In EPS-only mode the fundamental line goes on the right axis, apart from the
				// price line.
				this.radioButtonRightAxis.Checked = true;
				localAction = this.mainForm.executeManager.GetActionByGUID("Named29560f908ea4de345cfce2e6a7fa48").Clone();
			}
			// Names the second series after the cloned action's title before it is added.
			TimeSeriesNameTextBox.Text = localAction.title;

			this.addButton_Click(null, null);
		}
		#region AccessoryFunctions
		/// <summary>
		/// Only splitterStatistic is passed; the other three splitter slots are null. The current
		/// layout is updated first and persisted only when this holder is the main container.
		/// </summary>
		public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
		{
			UpdateCurrentSplitersLayout(parentGUID, null, null, null, splitterStatistic);
			if (holderIsMainContainer)
			{
				SaveCurrentSplitersLayout();
			}
		}
		/// <summary>
		/// Runs in the opposite order to UpdateSplitersLayout: the saved layout is loaded first, so
		/// the following restore applies freshly loaded values when this holder is the main
		/// container.
		/// </summary>
		public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
		{
			if (holderIsMainContainer)
			{
				LoadSavedSplitersLayout();
			}
			RestoreCurrentSplitersLayout(parentGUID, null, null, null, splitterStatistic);
		}
		#endregion
		#region DisplayData
		/// <summary>
		/// The outer finally invalidates the chart and resets the cursor even if any step below
		/// throws.
		/// </summary>
		public override void DoDisplay()
		{
			try
			{
				if (itIsTearsheet)
				{
					// Reapplies the tearsheet title in case displayOnlyEPS changed since
					// InitTearshet.
					titleTearshet = displayOnlyEPS ? titleTearshetEPS : titleTearshetEPS10;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = titleTearshet;
				}

				// The four trailing slots are empty strings, so only indetificator varies. For
				// example, root R and identifier 7 give R\Temp\TS_response_7____.rsp.
				string responseConsolidatedPath = string.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp", DorteRo.Constants.ConstantsHolder.userRootDir,
					this.indetificator,
					"",
					"",
					"",
					"");
				// Static and shared by all KeyStatsCommonRequest instances. It is created before
				// the request loop, sent once after it and set back to null straight after
				// sending.
				DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.consolidatedRequestManager = new commonManagement.ConsolidatedRequestManager(responseConsolidatedPath);

				seriesStatistics.SetThemesAndColorPalette(this.whoI);
				InitAxises();
				this.ClearVolume();
				// An external palette is applied only when one was supplied; otherwise the chart
				// keeps its current colours.
				if (this.paletteForExternalRequest != null)
				{
					SetPaletteToChart(this.topChart, this.paletteForExternalRequest, true);
					this.topChart.Refresh();
				}
				// Layout stays suspended while series are loaded and is resumed with
				// ResumeLayout(true) near the end of the method.
				this.topChart.UseWaitCursor = true;
				this.topChart.SuspendLayout();
				SetParamsAndUpdateTech();
				// The interval-change flag is read before ClearIntervalChange resets the view, so
				// the view can be rebuilt after the data is filled.
				bool tempIntervalChangeIsDisplayed = this.intervalChangeIsDisplayed;
				this.ClearIntervalChange();
				this.InitAllTechAndInd();
				ActionDescription mainActionDescription = null;
				ActionDescription mainRelativeActionDescription = null;
				this.CorrectButtonsCaptionsOnToolBar();
				this.BringToFront();
				this.Cursor = Cursors.WaitCursor;
				// A logarithmic scale is switched to linear while data loads and set back to
				// logarithmic after the statistics are filled.
				bool logScaleWasSetted = (this.GetScale() == BaseHolderControl.TypeOfScale.isLogarithmicE);
				if (logScaleWasSetted)
				{
					this.SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);
				}
				this.CorrectChartPresentation();
				// Request keys are built by concatenation. For example, initStateKey K and group
				// ID 3 give IntChartKMain3 for the main series and RelativeIntChart… for the
				// relative one.
				string startHeaderKey = "IntChart";
				string startRelativeHeaderKey = "RelativeIntChart";
				bool isSucceed = false;
				DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest relativeRequestManager = null;
				#region PrepareRequestData
				try
				{
					// Request phase: one pass per main request manager. A relative manager is used
					// only when one is registered under the same key.
					foreach (KeyValuePair<string, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest> kvp in this.dictOfRequestManagers)
					{
						relativeRequestManager = null;
						if (this.dictOfRelativeRequestManagers.ContainsKey(kvp.Key))
						{
							relativeRequestManager = this.dictOfRelativeRequestManagers[kvp.Key];
						}
						isSucceed = false;
						// Cleared per key; the mutual-fund branches below may set it, together
						// with the context's own flag.
						this.itIsReturnsPerformance = false;

						this.localContext = this.dictOfMainContextBase[kvp.Key];

						// Every per-key context takes the holder's history frequency and period,
						// so all series cover the same range.
						this.localContext.HistoryFrequency = this.context.HistoryFrequency;
						this.localContext.HistoryPeriod = this.context.HistoryPeriod;
						// For example, currentGroupID 3 gives mainKey Main3, which selects the
						// action description and forms part of the request key.
						string mainKey = "Main" + this.localContext.currentGroupID;
						mainActionDescription = this.dictOfMainActionDescription[mainKey];
						this.keyFirstPart = mainActionDescription.initStateKey;

						// Relative state is reset every pass, so a key without a relative manager
						// does not reuse the previous key's context.
						this.localRelativeContext = null;
						mainRelativeActionDescription = null;
						string mainRelativeKey = null;
						if (relativeRequestManager != null)
						{
							this.localRelativeContext = this.dictOfMainRelativeContextBase[kvp.Key];

							this.localRelativeContext.HistoryFrequency = this.context.HistoryFrequency;
							this.localRelativeContext.HistoryPeriod = this.context.HistoryPeriod;
							mainRelativeKey = "Main" + this.localRelativeContext.currentGroupID;
							mainRelativeActionDescription = this.dictOfMainRelativeActionDescription[mainKey];
							this.keyRelativeFirstPart = mainRelativeActionDescription.initStateKey;
						}

						// Contexts in the none or indices state go through
						// IA_TS_RequestToWebServer. Their key holds only the header and
						// initStateKey, without mainKey.
						if (this.localContext.internalState == ContextBase.InternalState.none || this.localContext.internalState == ContextBase.InternalState.indices)
						{
							isSucceed = kvp.Value.IA_TS_RequestToWebServer(this.localContext, startHeaderKey + mainActionDescription.initStateKey, this.frequency, BaseContextControl.ContextState.csNone, BaseContextControl.ContextState.csPerformanceMainIndustry);
						}
						else
						{
							ContextBase.InternalState localInternalState = this.localContext.internalState;
							// An ETF ticker with a non-empty composite name is handled by the
							// stockTicker case below, mix request included.
							if (localInternalState == ContextBase.InternalState.tickerETF)
							{
								string compositeName = commonManagement.CommonFunctions.GetCompositeNameByTicker(this.localContext.ticker);
								if (compositeName.Length > 0)
								{
									localInternalState = ContextBase.InternalState.stockTicker;
								}
							}
							switch (localInternalState)
							{
								case ContextBase.InternalState.stockTicker:
									// When mix requests are accumulated, an extra mix request is
									// issued under the same key plus a Help suffix.
									if (kvp.Value.itAccomulatedMixRequests)
									{
										kvp.Value.RequestToWebServer(DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, this.localContext.ticker, "NONE", "", startHeaderKey + keyFirstPart + mainKey + "Help", null);
									}
									// isSucceed is overwritten by each request here and later
									// replaced by the consolidated send, so only that final result
									// decides whether data is filled.
									isSucceed = kvp.Value.TS_RequestToWebServer(this.localContext.ticker, "TKR", this.localContext.compareCode, this.localContext.compareTicker, startHeaderKey + keyFirstPart + mainKey, this.frequency, this.frequency, this.frequency);
									// Extra daily and weekly series are requested only for keys
									// that have a manager registered in these dictionaries, with
									// the D and _PMI_ key suffixes.
									if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(kvp.Key))
									{
										isSucceed = dictOfRequestManagersDPforTchIndAndOvr[kvp.Key].TS_RequestToWebServer(this.localContext.ticker, "TKR", this.localContext.compareCode, this.localContext.compareTicker, startHeaderKey + keyFirstPart + mainKey + "D", DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily);
									}
									if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(kvp.Key))
									{
										isSucceed = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[kvp.Key].TS_RequestToWebServer(this.localContext.ticker, "TKR", this.localContext.compareCode, this.localContext.compareTicker, startHeaderKey + keyFirstPart + mainKey + "_PMI_",
											DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly);
									}

									break;
								case ContextBase.InternalState.tickerETF:
									isSucceed = kvp.Value.TS_RequestToWebServer(this.localContext.ticker, "TKR", this.localContext.compareCode, this.localContext.compareTicker, startHeaderKey + keyFirstPart + mainKey, this.frequency, this.frequency, this.frequency);
									if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(kvp.Key))
									{
										// For ETFs, as for stocks, the extra series are always
										// daily ("D") and weekly ("W") whatever the chart frequency.
										isSucceed = dictOfRequestManagersDPforTchIndAndOvr[kvp.Key].TS_RequestToWebServer(this.localContext.ticker, "TKR", this.localContext.compareCode, this.localContext.compareTicker, startHeaderKey + keyFirstPart + mainKey + "D",
											DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily);
									}
									if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(kvp.Key))
									{
										isSucceed = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[kvp.Key].TS_RequestToWebServer(this.localContext.ticker, "TKR", this.localContext.compareCode, this.localContext.compareTicker, startHeaderKey + keyFirstPart + mainKey + "W",
											DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly);
									}

									break;
								// Mutual funds reset the manager, then build a raw request from a
								// named function. The value display uses MF5; every other display
								// uses MFPricePerformanceMonthly.
								case ContextBase.InternalState.tickerMF:
									kvp.Value.InitCommonRequest();
									DataRow[] localRows;
									string functionName = null;
									string functionNameTotalReturn = null;
									if (this.localContext.displayAs == ContextBase.DisplayAs.value)
									{
										functionNameTotalReturn = "MF5";
									}
									else
									{
										functionNameTotalReturn = "MFPricePerformanceMonthly";
									}
									// For daily, the daily function is tried first, with a monthly
									// total-return fallback. Weekly is always requested as
									// monthly. Any other frequency uses the total-return function
									// at the chart's own frequency.
									switch (this.frequency)
									{
										case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
											functionName = this.FormatLocalRawTSRequest("MFPricePerformanceDaily", this.localContext, false);

											// A null or empty function string means no request is
											// sent for this key, and isSucceed stays false from
											// the start of the pass.
											if (functionName != null && functionName.Length != 0)
											{
												kvp.Value.CollectRawTSRequestFromXML(functionName);
												isSucceed = kvp.Value.TS_RequestToWebServerForSingleGoup(this.localContext.ticker, "TKR", startHeaderKey + keyFirstPart + mainKey, this.frequency);
												// The response is probed by mainKey with the
												// tkrFakeCell column and D; zero rows triggers the
												// total-return fallback.
												localRows = kvp.Value.GetResponseByKey(mainKey, mainKey, null, "tkrFakeCell", "D");
												if (localRows.Length == 0)
												{//correction  - such data do not exists.
													kvp.Value.InitCommonRequest();
													// The flag is set on both the holder and the
													// context; the second pass reads it back from the
													// context for mutual funds.
													if (this.localContext.displayAs != ContextBase.DisplayAs.value)
													{
														this.itIsReturnsPerformance = true;
														this.localContext.itIsReturnsPerformance = true;
													}
													functionName = this.FormatLocalRawTSRequest(functionNameTotalReturn, this.localContext, false);
													if (functionName != null && functionName.Length != 0)
													{
														kvp.Value.CollectRawTSRequestFromXML(functionName);
														isSucceed = kvp.Value.TS_RequestToWebServerForSingleGoup(this.localContext.ticker, "TKR", startHeaderKey + keyFirstPart + mainKey, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly);
													}
												}
											}
											break;
										case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
											if (this.localContext.displayAs != ContextBase.DisplayAs.value)
											{
												this.itIsReturnsPerformance = true;
												this.localContext.itIsReturnsPerformance = true;
											}
											functionName = this.FormatLocalRawTSRequest(functionNameTotalReturn, this.localContext, false);
											if (functionName != null && functionName.Length != 0)
											{
												kvp.Value.CollectRawTSRequestFromXML(functionName);
												isSucceed = kvp.Value.TS_RequestToWebServerForSingleGoup(this.localContext.ticker, "TKR", startHeaderKey + keyFirstPart + mainKey, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly);
											}
											break;
										default:
											if (this.localContext.displayAs != ContextBase.DisplayAs.value)
											{
												this.itIsReturnsPerformance = true;
												this.localContext.itIsReturnsPerformance = true;
											}
											functionName = this.FormatLocalRawTSRequest(functionNameTotalReturn, this.localContext, false);
											if (functionName != null && functionName.Length != 0)
											{
												kvp.Value.CollectRawTSRequestFromXML(functionName);
												isSucceed = kvp.Value.TS_RequestToWebServerForSingleGoup(this.localContext.ticker, "TKR", startHeaderKey + keyFirstPart + mainKey, this.frequency);
											}
											break;
									}
									break;
								case ContextBase.InternalState.economic:
									// Economic series use economicMainTicker, and their key holds
									// only the header and initStateKey.
									isSucceed = kvp.Value.TS_RequestToWebServerForSingleGoup(this.localContext.economicMainTicker, "TKR", startHeaderKey + keyFirstPart, this.frequency);
									break;
							}
						}
						// The relative side repeats the main logic with the RelativeIntChart
						// header and csPerformanceIndustry. Its stock case issues no extra daily
						// or weekly requests.
						if (localRelativeContext != null && mainRelativeActionDescription != null)
						{
							if (this.localRelativeContext.internalState == ContextBase.InternalState.none || this.localRelativeContext.internalState == ContextBase.InternalState.indices)
							{
								isSucceed = relativeRequestManager.IA_TS_RequestToWebServer(this.localRelativeContext, startRelativeHeaderKey + mainRelativeActionDescription.initStateKey, this.frequency, BaseContextControl.ContextState.csNone, BaseContextControl.ContextState.csPerformanceIndustry);
							}
							else
							{
								ContextBase.InternalState localRelativeInternalState = this.localRelativeContext.internalState;
								if (localRelativeInternalState == ContextBase.InternalState.tickerETF)
								{
									string relativeCompositeName = commonManagement.CommonFunctions.GetCompositeNameByTicker(this.localRelativeContext.ticker);
									if (relativeCompositeName.Length > 0)
									{
										localRelativeInternalState = ContextBase.InternalState.stockTicker;
									}
								}
								switch (localRelativeInternalState)
								{
									case ContextBase.InternalState.stockTicker:
										if (relativeRequestManager.itAccomulatedMixRequests)
										{
											relativeRequestManager.RequestToWebServer(DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, this.localRelativeContext.ticker, "NONE", "", startRelativeHeaderKey + keyRelativeFirstPart + mainRelativeKey + "Help", null);
										}

										isSucceed = relativeRequestManager.TS_RequestToWebServer(this.localRelativeContext.ticker, "TKR", this.localRelativeContext.compareCode, this.localRelativeContext.compareTicker, startRelativeHeaderKey + keyRelativeFirstPart + mainRelativeKey, this.frequency, this.frequency, this.frequency);
										break;
									case ContextBase.InternalState.tickerETF:
										isSucceed = relativeRequestManager.TS_RequestToWebServer(this.localRelativeContext.ticker, "TKR", this.localRelativeContext.compareCode, this.localRelativeContext.compareTicker, startRelativeHeaderKey + keyRelativeFirstPart + mainRelativeKey, this.frequency, this.frequency, this.frequency);
										break;
									case ContextBase.InternalState.tickerMF:
										relativeRequestManager.InitCommonRequest();
										DataRow[] localRows;
										string functionName = null;
										string functionNameTotalReturn = null;
										if (this.localRelativeContext.displayAs == ContextBase.DisplayAs.value)
										{
											functionNameTotalReturn = "MF5";
										}
										else
										{
											functionNameTotalReturn = "MFPricePerformanceMonthly";
										}
										switch (this.frequency)
										{
											case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
												functionName = this.FormatLocalRawTSRequest("MFPricePerformanceDaily", this.localRelativeContext, false);
												if (functionName != null && functionName.Length != 0)
												{
													relativeRequestManager.CollectRawTSRequestFromXML(functionName);
													isSucceed = relativeRequestManager.TS_RequestToWebServerForSingleGoup(this.localRelativeContext.ticker, "TKR", startRelativeHeaderKey + keyRelativeFirstPart + mainRelativeKey, this.frequency);
													localRows = relativeRequestManager.GetResponseByKey(mainRelativeKey, mainRelativeKey, null, "tkrFakeCell", "D");
													if (localRows.Length == 0)
													{//correction  - such data do not exists.
														relativeRequestManager.InitCommonRequest();
														if (this.localRelativeContext.displayAs != ContextBase.DisplayAs.value)
														{
															this.itIsReturnsPerformance = true;
															this.localRelativeContext.itIsReturnsPerformance = true;
														}
														functionName = this.FormatLocalRawTSRequest(functionNameTotalReturn, this.localRelativeContext, false);
														if (functionName != null && functionName.Length != 0)
														{
															relativeRequestManager.CollectRawTSRequestFromXML(functionName);
															// This fallback key is built with mainRelativeKey, like
															// the first relative request in this branch.
															isSucceed = relativeRequestManager.TS_RequestToWebServerForSingleGoup(this.localRelativeContext.ticker, "TKR", startRelativeHeaderKey + keyRelativeFirstPart + mainRelativeKey, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly);
														}
													}
												}
												break;
											case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
												if (this.localRelativeContext.displayAs != ContextBase.DisplayAs.value)
												{
													this.itIsReturnsPerformance = true;
													this.localRelativeContext.itIsReturnsPerformance = true;
												}
												functionName = this.FormatLocalRawTSRequest(functionNameTotalReturn, this.localRelativeContext, false);
												if (functionName != null && functionName.Length != 0)
												{
													relativeRequestManager.CollectRawTSRequestFromXML(functionName);
													isSucceed = relativeRequestManager.TS_RequestToWebServerForSingleGoup(this.localRelativeContext.ticker, "TKR", startRelativeHeaderKey + keyRelativeFirstPart + mainRelativeKey, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly);
												}
												break;
											default:
												if (this.localRelativeContext.displayAs != ContextBase.DisplayAs.value)
												{
													this.itIsReturnsPerformance = true;
													this.localRelativeContext.itIsReturnsPerformance = true;
												}
												functionName = this.FormatLocalRawTSRequest(functionNameTotalReturn, this.localRelativeContext, false);
												if (functionName != null && functionName.Length != 0)
												{
													relativeRequestManager.CollectRawTSRequestFromXML(functionName);
													isSucceed = relativeRequestManager.TS_RequestToWebServerForSingleGoup(this.localRelativeContext.ticker, "TKR", startRelativeHeaderKey + keyRelativeFirstPart + mainRelativeKey, this.frequency);
												}
												break;
										}
										break;
									case ContextBase.InternalState.economic:
										isSucceed = relativeRequestManager.TS_RequestToWebServerForSingleGoup(this.localRelativeContext.economicMainTicker, "TKR", startRelativeHeaderKey + keyRelativeFirstPart, this.frequency);
										break;
								}
							}
						}
					}
				#endregion
					// Sends everything queued in the consolidated manager in one call; its result
					// replaces every isSucceed value set in the loop.
					this.Cursor = Cursors.WaitCursor;
					isSucceed = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.consolidatedRequestManager.Consolidated_TS_RequestToWebServer();
					DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.consolidatedRequestManager = null;

					// Fill phase: for each key, it sets up the same context, keys and relative
					// state as the request phase, so FillDataByKeys runs with that key's state in
					// place.
					foreach (KeyValuePair<string, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest> kvp in this.dictOfRequestManagers)
					{
						relativeRequestManager = null;
						if (this.dictOfRelativeRequestManagers.ContainsKey(kvp.Key))
						{
							relativeRequestManager = this.dictOfRelativeRequestManagers[kvp.Key];
						}
						this.itIsReturnsPerformance = false;
						this.localContext = this.dictOfMainContextBase[kvp.Key];
						// Only mutual-fund contexts carry the returns-performance flag from the
						// request phase; every other key keeps false.
						if (this.localContext.internalState == ContextBase.InternalState.tickerMF)
						{
							this.itIsReturnsPerformance = this.localContext.itIsReturnsPerformance;
						}

						this.localContext.HistoryFrequency = this.context.HistoryFrequency;
						this.localContext.HistoryPeriod = this.context.HistoryPeriod;
						string mainKey = "Main" + this.localContext.currentGroupID;
						mainActionDescription = this.dictOfMainActionDescription[mainKey];
						this.keyFirstPart = mainActionDescription.initStateKey;

						this.localRelativeContext = null;
						mainRelativeActionDescription = null;
						string mainRelativeKey = null;
						if (relativeRequestManager != null)
						{
							this.localRelativeContext = this.dictOfMainRelativeContextBase[kvp.Key];
							this.localRelativeContext.HistoryFrequency = this.context.HistoryFrequency;
							this.localRelativeContext.HistoryPeriod = this.context.HistoryPeriod;
							mainRelativeKey = "Main" + this.localRelativeContext.currentGroupID;
							mainRelativeActionDescription = this.dictOfMainRelativeActionDescription[mainKey];
							this.keyRelativeFirstPart = mainRelativeActionDescription.initStateKey;
						}

						// isSucceed is the same for every key here, so a failed consolidated send
						// fills no series at all.
						if (isSucceed)
						{
							this.FillDataByKeys();
						}
					}
				}
				finally
				{
					// Axis formats are corrected even when the request or fill phase throws.
					this.CorrectAxesFormat(this.topChart.Axes.Left);
					this.CorrectAxesFormat(this.topChart.Axes.Right);
				}
				// Pane layout inputs: 19 units per indicator or volume pane, 2 between panes,
				// starting from 100 at the top.
				int linePartHeight = 19;
				int delta = 2;
				int end = 100;
				end = CorrectAxisesBySettings(linePartHeight, delta, end);
				InitTitles();
				this.DisplayCorrectPresentation();
				// Series that received no points are deactivated so they don't take part in the
				// display.
				foreach (Series ser in this.topChart.Series)
				{
					if (ser.XValues.Count == 0)
					{
						ser.Active = false;
					}
				}
				FillStatistics();
				if (logScaleWasSetted)
				{
					this.SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
				}
				this.Cursor = Cursors.Default;
				if (tempIntervalChangeIsDisplayed)
				{
					// Rebuilds the interval-change view only if it was shown before this display
					// cleared it.
					this.InitIntervalChangeView(null, null);
				}
				this.CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(this.topChart, this.frequency);
				commonManagement.CommonFunctions.SetRecessionShading(this.topChart);
				commonManagement.CommonFunctions.AdjustedTimeIncrement(this.topChart);
				this.topChart.Visible = true;
				CheckGridApearence();
				this.topChart.ResumeLayout(true);
				this.topChart.UseWaitCursor = false;
				// The statistics panel is shown only when its sheet has more than two rows and the
				// custom holder's action has this exact main GUID; any null along the chain leaves
				// it as it was.
				if (this.seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount > 2)
				{
					if (this.customHolder != null)
					{
						if (this.customHolder.action != null)
						{
							if (this.customHolder.action.mainGUID == "Name69292ab58b2943c68179ce384116fb74")
							{
								this.splitterStatistic.Enabled = true;
								this.splitterStatistic.Visible = true;
								this.seriesStatistics.Visible = true;
							}
						}
					}
				}
				// One-shot flag, cleared before saving. The main holder saves to the settings path
				// chosen by TEnvironment; any other holder passes a null path.
				if (this.autoSaveChartDefinitiondAfterCorrectProblem)
				{
					this.autoSaveChartDefinitiondAfterCorrectProblem = false;
					if (this.whoI == BaseContextControl.WhoI.tsMainHolder)
					{
						if (!Properties.Settings.Default.TEnvironment)
						{
							this.SaveCurrentChartsSetings(Properties.Settings.Default.LastInteractiveChartSettingsPath, null);
						}
						else
						{
							this.SaveCurrentChartsSetings(Properties.Settings.Default.LastInteractiveChartSettingsPathTE, null);
						}
					}
					else
					{
						this.SaveCurrentChartsSetings(null, null);
					}
				}
				// The next colour index equals the number of main series, or -1 when there are
				// none; for example, three series give 3.
				this.indexOfColor = (this.dictOfMainSeries.Count > 0) ? this.dictOfMainSeries.Count : -1;
			}
			finally
			{
				this.topChart.Invalidate();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// CorrectSizeOfStatistic
		/// </summary>
		private void CorrectSizeOfStatistic()
		{
			// Runs only when the statistics sheet has more than two rows and the call does not
			// come from the add-button update.
			if (this.seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount > 2 && itIsFromButtonAddUpdateTime == false)
			{
				// Proportional position. For example, a relative position of 0.7 and a panel
				// height of 400 give (1 - 0.7) * 400 = 120; the cast to int truncates.
				int spliterStatisticPosition = (int)((1 - this.spliter1RelativePosition) * this.panelChartPad.Height);
				this.splitterStatistic.SplitPosition = spliterStatisticPosition;

				// Height of one row, taken from the column header and scaled by the sheet's zoom
				// factor.
				int onePartHeight = (int)this.seriesStatistics.fpSpreadStatistics.Sheets[0].ColumnHeader.Rows[0].Height;
				onePartHeight = (int)(onePartHeight * this.seriesStatistics.fpSpreadStatistics.Sheets[0].ZoomFactor);
				// Header plus every row beyond the first two, plus 5. For example, a height of 20,
				// zoom 1 and 5 rows give 20 + 3 * 20 + 5 = 85; since 85 < 120, the splitter uses
				// 85.
				int localHeight = onePartHeight + (this.seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount - 2) * onePartHeight + 5;
				if (localHeight < spliterStatisticPosition)
				{
					this.splitterStatistic.SplitPosition = localHeight;
				}
				else
				{
					this.splitterStatistic.SplitPosition = spliterStatisticPosition;
				}
			}
		}
		/// <summary>
		/// CheckGridApearence
		/// </summary>
		private void CheckGridApearence()
		{
			// Records which vertical axes the main series use. The left grid is shown whenever any
			// series uses the left axis; the right grid only when series use the right axis alone.
			// With no main series, both grids stay as they are.
			bool tempUseLeft = false;
			bool tempUseRight = false;
			foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> kvp in dictOfMainSeries)
			{
				switch (kvp.Value.VertAxis)
				{
					case VerticalAxis.Left:
						tempUseLeft = true;
						break;
					case VerticalAxis.Right:
						tempUseRight = true;
						break;
					case VerticalAxis.Both:
						tempUseLeft = true;
						tempUseRight = true;
						break;
				}
			}
			if (tempUseLeft)
			{
				if (tempUseRight)
				{
					this.topChart.Axes.Right.Grid.Visible = false;
					this.topChart.Axes.Left.Grid.Visible = true;
				}
				else
				{
					this.topChart.Axes.Right.Grid.Visible = false;
					this.topChart.Axes.Left.Grid.Visible = true;
				}
			}
			else
			{
				if (!tempUseLeft)
				{
					if (tempUseRight)
					{
						this.topChart.Axes.Right.Grid.Visible = true;
						this.topChart.Axes.Left.Grid.Visible = false;
					}
				}
			}
		}
		/// <summary>
		/// Stacks the optional panes downward from end, each taking h units with delta between
		/// them. For example, with all three active, h 19, delta 2 and end 100: axis3 covers
		/// 81–100, axis2 60–79, axis1 39–58, and the main axes end at 37.
		/// </summary>
		private int CorrectAxisesBySettings(int h, int delta, int end)
		{
			// The second indicator pane needs both a non-none indicator type and an active line12.
			if (this.secondIndState != ContextBase.IndicatorType.none && this.line12.Active)
			{
				this.axis3.Visible = true;
				this.axis3.StartPosition = end - h;

				this.axis3.EndPosition = end;
				end -= (h + delta);
			}
			else
			{
				this.axis3.Visible = false;
			}

			if (this.firstIndState != ContextBase.IndicatorType.none && this.line9.Active)
			{
				this.axis2.StartPosition = (end - h);
				this.axis2.EndPosition = end;
				this.axis2.Visible = true;
				double min = 0;
				double max = 0;
				this.axis2.CalcMinMax(ref min, ref max);
				end -= (h + delta);
			}
			else
			{
				this.axis2.Visible = false;
			}

			// The volume pane is placed below the indicator panes and depends only on volume1
			// being active.
			if (this.volume1.Active)
			{
				this.axis1.Visible = true;
				this.axis1.StartPosition = end - h;

				this.axis1.EndPosition = end;
				end -= (h + delta);
			}
			else { this.axis1.Visible = false; }

			// Both main vertical axes end where the last placed pane left end, so they never
			// overlap the panes.
			this.topChart.Axes.Right.EndPosition = end;
			this.topChart.Axes.Left.EndPosition = end;

			// axis4 starts at the higher of the visible indicator panes, the smaller start
			// position. If only axis3 or neither is visible, it takes axis3's start.
			if (this.secondIndState != ContextBase.IndicatorType.none || this.firstIndState != ContextBase.IndicatorType.none)
			{
				if (this.axis2.Visible && this.axis3.Visible)
				{
					if (this.axis2.StartPosition <= this.axis3.StartPosition)
					{
						this.axis4.StartPosition = this.axis2.StartPosition;
					}
					else
					{
						this.axis4.StartPosition = this.axis3.StartPosition;
					}
				}
				else if (this.axis2.Visible)
				{
					this.axis4.StartPosition = this.axis2.StartPosition;
				}
				else
				{
					this.axis4.StartPosition = this.axis3.StartPosition;
				}
				((Steema.TeeChart.Drawing.TextShape)this.axis4.Title).Text = "Indicators (" + currentTechnicalTitle.Replace("Price", "") + ")";
				// points3 and points4 each get a zero-valued point at the bottom axis minimum and
				// maximum, spanning the visible date range.
				this.points3.Add(Steema.TeeChart.Utils.DateTime(this.topChart.Axes.Bottom.MinXValue), 0);
				this.points4.Add(Steema.TeeChart.Utils.DateTime(this.topChart.Axes.Bottom.MinXValue), 0);
				this.points3.Add(Steema.TeeChart.Utils.DateTime(this.topChart.Axes.Bottom.MaxXValue), 0);
				this.points4.Add(Steema.TeeChart.Utils.DateTime(this.topChart.Axes.Bottom.MaxXValue), 0);

				this.axis4.Visible = true;
			}
			else
			{
				// With no indicator set, line15 is deactivated and the indicator title axis is
				// hidden.
				this.line15.Active = false;
				this.axis4.Visible = false;
			}

			this.topChart.Refresh();
			// Returns the position left for the main axes, 37 in the example above.
			return end;
		}
		#endregion
	}
}
