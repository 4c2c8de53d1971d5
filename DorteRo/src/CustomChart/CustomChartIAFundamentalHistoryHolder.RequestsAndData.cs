/*
 * Builds the chart series and time-series requests for a main ticker and an optional relative
 * ticker, driven by the "group" table in seriesDescription, and then reads the date range and
 * price rows back from the responses. InitSeriesAndRequestManagers and InitRelativeRequestManagers
 * create fresh KeyStatsCommonRequest objects and context clones under a key of state name plus
 * group ID, and they add or retitle series on topChart. InitRequestsXML and
 * InitRelativeRequestsXML then look up those managers by the same key and load them with XML built
 * by FormatLocalRawTSRequest. That builder, and FormatLocalRawTSRequestForPMI_Weekly, share
 * overlaysWrapper and reset it on each call, so each request must be extracted before the next one
 * is built. FillDataByKeys runs after responses arrive; it sets minDate and maxDate, clears
 * interval price data when needed and refreshes the view.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using FarPoint.Win.Spread;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Drawing;

using ZBaseWrapper;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.CustomChart;

namespace DorteRo.CustomChart {
	public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl {

		/// <summary>
		/// Empties the volume series and deactivates it, then hides axis1 and sets its range to
		/// 0..0 so the hidden axis keeps no old scale.
		/// </summary>
		protected override void ClearVolume()
		{
			//clear volume
			volume1.Clear();
			volume1.Active = false;    
			axis1.Visible = false;
			axis1.Maximum = 0;
			axis1.Minimum = 0;

		}
		
		/// <summary>
		/// Each series is emptied and taken off topChart inside the loop, and the dictionary is
		/// cleared only afterwards, because changing a Dictionary while enumerating it throws
		/// InvalidOperationException.
		/// </summary>
		private void ClearSeriesFromDictionary(Dictionary<string, Steema.TeeChart.Styles.Series> dictionary) {
			foreach(KeyValuePair<string, Steema.TeeChart.Styles.Series> kvp in dictionary) {
				kvp.Value.Clear();
				topChart.Series.Remove(kvp.Value);
			}
			dictionary.Clear();
		}

		/// <summary>
		/// Returns false, with both out values null, when no group row has this name. Otherwise
		/// cloneActionOut comes from the tsMain AddSeries call, and seriesOut is set only when that
		/// series is a Line. isAll is reassigned for every child row, so the result reflects the
		/// last row processed; "tsMarketIssue" rows and unknown types give a null series.
		/// </summary>
		private bool InitSeriesAndRequestManagers(string initStateKey, out ActionDescription cloneActionOut, out Steema.TeeChart.Styles.Series seriesOut)
		{
			string selStr = null;
			bool isAll = false;
			cloneActionOut = null;
			seriesOut = null;

			/// get first DataRow by filter
			DataTable dt = seriesDescription.Tables["group"];
			// Select may match several rows, but only the first one (rowGroup[0]) is used here and
			// below.
			selStr = String.Format("name='{0}'", initStateKey);
			DataRow[] rowGroup = dt.Select(selStr);
			if (rowGroup.Length == 0)
				return isAll;

			// "MFPricePerformanceDaily" is stored under the combined daily-plus-monthly name; with
			// group ID "3" the key becomes "MFPricePerformanceDailyMFPricePerformanceMonthly3".
			// InitRequestsXML builds its key directly from its argument, so callers must pass the
			// combined name there to find this manager.
			string iKey = (initStateKey == "MFPricePerformanceDaily") ? "MFPricePerformanceDailyMFPricePerformanceMonthly" : initStateKey;
			string key = iKey + configContext.currentGroupID;

			// A key that already exists gets a new, empty KeyStatsCommonRequest, so requests
			// collected earlier under this key are not carried over.
			if (dictOfRequestManagers.ContainsKey(key))
			{
				dictOfRequestManagers[key] = null;
				dictOfRequestManagers[key] = new KeyStatsCommonRequest();
			}
			else
				dictOfRequestManagers.Add(key, new KeyStatsCommonRequest());

			dictOfRequestManagers[key].mainForm = base.mainForm;

			// Under needDPforTchIndAndOvr, two more managers share the same key. InitRequestsXML
			// gives the first one the same raw request as the main manager and gives the second
			// one a PMI weekly request.
			if (needDPforTchIndAndOvr)
			{
				if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(key))
				{
					dictOfRequestManagersDPforTchIndAndOvr[key] = null;
					dictOfRequestManagersDPforTchIndAndOvr[key] = new KeyStatsCommonRequest();
				}
				else
					dictOfRequestManagersDPforTchIndAndOvr.Add(key, new KeyStatsCommonRequest());

				dictOfRequestManagersDPforTchIndAndOvr[key].mainForm = base.mainForm;

				if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(key))
				{
					dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key] = null;
					dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key] = new KeyStatsCommonRequest();
				}
				else
					dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Add(key, new KeyStatsCommonRequest());

				dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].mainForm = base.mainForm;
			}
			
			// When the current configuration shows volume, the flag is switched off in every
			// context already stored under any key, before the new clone for this key is stored.
			if(configContext.viewVolume)
			{
				foreach(KeyValuePair<string, ContextBase> kvp in dictOfMainContextBase)
				{
					kvp.Value.viewVolume = false;
				}
			}

			ContextBase contextNew = configContext.Clone();

			if (dictOfMainContextBase.ContainsKey(key))
			{
				dictOfMainContextBase[key] = null;
				dictOfMainContextBase[key] = contextNew;
			}
			else
				dictOfMainContextBase.Add(key, contextNew);

			//this var should be when main ts were added
			Color chartLineColor = Color.Empty;
			/// fill for current ticker
			foreach (DataRow tableRow in rowGroup[0].GetChildRows("group_element"))
			{
				Steema.TeeChart.Styles.Series s = null;

				switch ((string)tableRow["type"])
				{
					case "tsMain":
						// With more than one tsMain row, the later rows overwrite cloneActionOut,
						// seriesOut and the shared colour.
						s = AddSeries(this.topChart, tableRow, TypeOfSeries.tsMain, contextNew, out cloneActionOut, chartLineColor);

						if (s is Steema.TeeChart.Styles.Line)
						{
							chartLineColor = (s as Steema.TeeChart.Styles.Line).Brush.Color;
							seriesOut = s;

						}                        
						break;
					case "tsMainConsensus":
						ActionDescription mainConsensusAD = null;
						// The consensus action description is kept only in this local and is not
						// returned.
						s = AddSeries(this.topChart, tableRow, TypeOfSeries.tsMainConsensus, contextNew, out mainConsensusAD, chartLineColor);
						if (s is Steema.TeeChart.Styles.Line)
						{ 
							(s as Steema.TeeChart.Styles.Line).Brush.Color = chartLineColor;
						}
						break;
					case "tsMarketIssue":
						break;
				}
				isAll = (s != null);
				if (s == null)
					continue;

				// With auto-scale on, the group's axcisLeft/axcisRight byte flags choose the axis:
				// 1/1 gives Both, 1/0 gives Left, 0/1 gives Right, and 0/0 leaves whatever
				// AddSeries set. Labels then use the group's own format columns, or "#0.00" when a
				// relative action is active.
				if (this.checkBoxAutoScale.Checked)
				{
					// The casts to byte and string require those columns to hold exactly these
					// types; any other stored type throws InvalidCastException.
					if ((byte)rowGroup[0]["axcisLeft"] == 1 && (byte)rowGroup[0]["axcisRight"] == 1)
						s.VertAxis = VerticalAxis.Both;
					else if ((byte)rowGroup[0]["axcisLeft"] == 1 && (byte)rowGroup[0]["axcisRight"] == 0)
						s.VertAxis = VerticalAxis.Left;
					else if ((byte)rowGroup[0]["axcisLeft"] == 0 && (byte)rowGroup[0]["axcisRight"] == 1)
						s.VertAxis = VerticalAxis.Right;

					if (this.localRelativeAction == null)
					{
						if ((byte)rowGroup[0]["axcisLeft"] == 1)
							topChart.Axes.Left.Labels.ValueFormat = (string)rowGroup[0]["leftValueFormat"];
						if ((byte)rowGroup[0]["axcisRight"] == 1)
							topChart.Axes.Right.Labels.ValueFormat = (string)rowGroup[0]["rightValueFormat"];
					}
					else
					{
						if ((byte)rowGroup[0]["axcisLeft"] == 1)
							topChart.Axes.Left.Labels.ValueFormat = "#0.00";
						if ((byte)rowGroup[0]["axcisRight"] == 1)
							topChart.Axes.Right.Labels.ValueFormat = "#0.00";
					}
				}
				else
				{
					// Without auto-scale, the format follows displayAs. Percentage modes use
					// "#0.00%", which in .NET custom formats multiplies by 100, so 0.125 shows as
					// "12.50%". Difference and ratio modes keep "#0.00", and modes not listed keep
					// the default.
					string valueFormatAsString = "#0.00";
					
					switch (contextNew.displayAs)
					{
						case ContextBase.DisplayAs.performance:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.value:
							valueFormatAsString = "#0.00";
							break;
						case ContextBase.DisplayAs.prcChangeP2P:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.prcChangeP2PminYear:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.changeP2P:
							valueFormatAsString = "#0.00";
							break;
						case ContextBase.DisplayAs.changeP2PminYear:
							valueFormatAsString = "#0.00";
							break;
						case ContextBase.DisplayAs.absExcess3MoPrc:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.absExcess1YrPrcChange:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.relativeRatio:
							valueFormatAsString = "#0.00";
							break;
						case ContextBase.DisplayAs.relativeDifference:
							valueFormatAsString = "#0.00";
							break;
						case ContextBase.DisplayAs.relativePescentDifference:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.relativePerformance:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.relative3MoPrcChange:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.relative3MoDiff:
							valueFormatAsString = "#0.00";
							break;
						case ContextBase.DisplayAs.relativeExcess3MoPrc:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.relative1YrPrcChange:
							valueFormatAsString = "#0.00%";
							break;
						case ContextBase.DisplayAs.relative1YrDiff:
							valueFormatAsString = "#0.00";
							break;
						case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
							valueFormatAsString = "#0.00%";
							break;
					}


					// The chosen format is applied only to the axes this series uses and the group
					// enables. An active localRelativeAction forces "#0.00" whatever displayAs
					// says; any other VertAxis value leaves the labels unchanged.
					switch (s.VertAxis)
					{
						case VerticalAxis.Left:
							if (this.localRelativeAction == null)
							{
								if ((byte)rowGroup[0]["axcisLeft"] == 1)
									topChart.Axes.Left.Labels.ValueFormat = valueFormatAsString;
							}
							else
							{
								if ((byte)rowGroup[0]["axcisLeft"] == 1)
									topChart.Axes.Left.Labels.ValueFormat = "#0.00";
							}
	
							break;
						case VerticalAxis.Right:
							if (this.localRelativeAction == null)
							{
								if ((byte)rowGroup[0]["axcisRight"] == 1)
									topChart.Axes.Right.Labels.ValueFormat = valueFormatAsString;
							}
							else
							{
								if ((byte)rowGroup[0]["axcisRight"] == 1)
									topChart.Axes.Right.Labels.ValueFormat = "#0.00";
							}
    



							break;
						case VerticalAxis.Both:
							if (this.localRelativeAction == null)
							{
								if ((byte)rowGroup[0]["axcisLeft"] == 1)
									topChart.Axes.Left.Labels.ValueFormat = valueFormatAsString;
								if ((byte)rowGroup[0]["axcisRight"] == 1)
									topChart.Axes.Right.Labels.ValueFormat = valueFormatAsString;
							}
							else
							{
								if ((byte)rowGroup[0]["axcisLeft"] == 1)
									topChart.Axes.Left.Labels.ValueFormat = "#0.00";
								if ((byte)rowGroup[0]["axcisRight"] == 1)
									topChart.Axes.Right.Labels.ValueFormat = "#0.00";
							}
							break;
					}
				}
			}
			return isAll;
		}

		/// <summary>
		/// Builds the relative ticker's manager and context clone, keyed by configRelativeContext's
		/// group ID. Then, for each tsMain row not yet recorded, it clones localRelativeAction,
		/// which must be non-null when such a row is found. isAll is never reset, so the result is
		/// true if at least one new action description was added, and false otherwise, including
		/// when no group row matches.
		/// </summary>
		private bool InitRelativeRequestManagers(string initStateKey, ActionDescription cloneActionMain, Steema.TeeChart.Styles.Series seriesMain)
		{
			string selStr = null;
			bool isAll = false;

			/// get first DataRow by filter
			DataTable dt = seriesDescription.Tables["group"];
			selStr = String.Format("name='{0}'", initStateKey);
			DataRow[] rowGroup = dt.Select(selStr);
			if (rowGroup.Length == 0)
				return isAll;

			/// fill for relative ticker
			string iKey = (initStateKey == "MFPricePerformanceDaily") ? "MFPricePerformanceDailyMFPricePerformanceMonthly" : initStateKey;
			string key = iKey + configRelativeContext.currentGroupID;

			if (dictOfRelativeRequestManagers.ContainsKey(key))
			{
				dictOfRelativeRequestManagers[key] = null;
				dictOfRelativeRequestManagers[key] = new KeyStatsCommonRequest();
			}
			else
				dictOfRelativeRequestManagers.Add(key, new KeyStatsCommonRequest());

			dictOfRelativeRequestManagers[key].mainForm = base.mainForm;

			ContextBase contextNew = configRelativeContext.Clone();

			if (dictOfMainRelativeContextBase.ContainsKey(key))
			{
				dictOfMainRelativeContextBase[key] = null;
				dictOfMainRelativeContextBase[key] = contextNew;
			}
			else
				dictOfMainRelativeContextBase.Add(key, contextNew);

			Color relativeLineColor = Color.Green;
			foreach (DataRow tableRow in rowGroup[0].GetChildRows("group_element"))
			{
				string tsType = (string)tableRow["type"];

				switch (tsType)
				{
					case "tsMain":
						string iKeyForTicker = (string)tableRow["identityKey"];
						string keyForTicker = iKeyForTicker + contextNew.currentGroupID;

						// The key is identityKey plus group ID. Rows already recorded are skipped,
						// so the main title gets its "relative to" text at most once per ticker
						// key, however many times this runs.
						if (!dictOfMainRelativeActionDescription.ContainsKey(keyForTicker))
						{
							ActionDescription ad = localRelativeAction.Clone();
							if (!this.itIsLoadTime)
							{
								string nameText;
								//Cut name text for tab
								if (this.relativeToNameTextBox.Text.Length > 50)
									nameText = this.relativeToNameTextBox.Text.Substring(0, 50);
								else
									nameText = this.relativeToNameTextBox.Text;

								CorrectNameForSeries(ad, contextNew, nameText);


								if ((cloneActionMain != null) && (seriesMain != null))
								{

									// For the absolute modes, every copy of the bracketed suffix
									// is removed from the joined text and one copy is appended at
									// the end. "A ( Growth )" with "B ( Growth )" becomes "A
									// relative to B  ( Growth )". Relative modes append their
									// label without removing anything, and the default only joins
									// the two titles.
									switch (contextNew.displayAs)
									{
										case ContextBase.DisplayAs.performance:
											cloneActionMain.title = (cloneActionMain.title + " relative to " + ad.title).Replace("( Growth )", "") +
																	" ( Growth )";
											break;
										case ContextBase.DisplayAs.prcChangeP2P:
											cloneActionMain.title = (cloneActionMain.title + " relative to " + ad.title).Replace("( 3-Mo % Change )", "") +
																	" ( 3-Mo % Change )";
											break;
										case ContextBase.DisplayAs.prcChangeP2PminYear:
											cloneActionMain.title = (cloneActionMain.title + " relative to " + ad.title).Replace("( 1-Yr % Change )", "") +
																	" ( 1-Yr % Change )";
											break;
										case ContextBase.DisplayAs.changeP2P:
											cloneActionMain.title = (cloneActionMain.title + " relative to " + ad.title).Replace("( 3-Mo Difference )", "") +
																	" ( 3-Mo Difference )";
											break;
										case ContextBase.DisplayAs.changeP2PminYear:
											cloneActionMain.title = (cloneActionMain.title + " relative to " + ad.title).Replace("( 1-Yr Difference )", "") +
																	" ( 1-Yr Difference )";
											break;
										case ContextBase.DisplayAs.absExcess3MoPrc:
											cloneActionMain.title = (cloneActionMain.title + " relative to " + ad.title).Replace("( Excess 3-Mo % Change )", "") +
																	" ( Excess 3-Mo % Change )";
											break;
										case ContextBase.DisplayAs.absExcess1YrPrcChange:
											cloneActionMain.title = (cloneActionMain.title + " relative to " + ad.title).Replace("( Excess 1-Yr % Change )", "") +
																	" ( Excess 1-Yr % Change )";
											break;
										case ContextBase.DisplayAs.relativeRatio:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative Ratio)";
											break;
										case ContextBase.DisplayAs.relativeDifference:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative Difference)";
											break;
										case ContextBase.DisplayAs.relativePescentDifference:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative % Difference)";
											break;
										case ContextBase.DisplayAs.relativePerformance:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative Performance)";
											break;
										case ContextBase.DisplayAs.relative3MoPrcChange:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative 3-Mo % Change)";
											break;
										case ContextBase.DisplayAs.relative3MoDiff:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative 3-Mo Diff)";
											break;
										case ContextBase.DisplayAs.relativeExcess3MoPrc:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative Excess 3-Mo % Change)";
											break;
										case ContextBase.DisplayAs.relative1YrPrcChange:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative 1-Yr % Change)";
											break;
										case ContextBase.DisplayAs.relative1YrDiff:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative 1-Yr Diff)";
											break;
										case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title + " (Relative Excess 1-Yr % Change)";
											break;
										default:
											cloneActionMain.title = cloneActionMain.title + " relative to " + ad.title;
											break;
									}

									// The main series shows the rebuilt title at once;
									// cloneActionMain keeps it as well.
									seriesMain.Title = cloneActionMain.title;

								}
							}


							// Recorded even during load time, when the name and titles above are
							// left untouched.
							dictOfMainRelativeActionDescription.Add(keyForTicker, ad);
							isAll = true;
						}
						break;
					default:
						break;
				}
			}
			return isAll;
		}

		/// <summary>
		/// Does nothing unless InitSeriesAndRequestManagers already created a manager under this
		/// state name plus group ID. It points requestManager at that manager and queues extra
		/// embedded XML requests for the price-to-sales and EV-to-sales states. The combined MF
		/// name is formatted with the daily group's definition.
		/// </summary>
		private void InitRequestsXML(string initStateKey)
		{
			string key = initStateKey + configContext.currentGroupID;
			if (dictOfRequestManagers.ContainsKey(key))
			{
				requestManager = dictOfRequestManagers[key];

				if (initStateKey == "PricetoRevenueperShareTTM")
				{
					requestManager.AddRequest("DorteRo.CustomChart.PriceToSalesHelpCoefficient.xml");
				}

				if (initStateKey == "EnterpriseValuetoSales")
				{
					requestManager.AddRequest("DorteRo.CustomChart.EVToSalesHelpCoefficient.xml");
				}
				

				string tmpRawRequest = null;
				if (initStateKey == "MFPricePerformanceDailyMFPricePerformanceMonthly")
				{
					tmpRawRequest = FormatLocalRawTSRequest("MFPricePerformanceDaily", this.configContext, false);
				}
				else
				{
                    tmpRawRequest = FormatLocalRawTSRequest(initStateKey, this.configContext, false);
				}

				if ((tmpRawRequest != null) && (tmpRawRequest.Length != 0))
				{
					// When the compare code contains "COMPOSIT", placeholder names in the XML are
					// renamed to their compare forms. Responses then arrive under "cmpFakeCell",
					// which is the cell InitBaseDate reads in that case.
					bool itIsCompare = (configContext.compareCode.IndexOf("COMPOSIT") != -1);
					if (itIsCompare)
					{
						tmpRawRequest = tmpRawRequest.Replace("FakeDataBase", "CompareFakeDataBase").Replace("tkrFakeCell", "cmpFakeCell");
					}
					requestManager.CollectRawTSRequestFromXML(tmpRawRequest);

					// The technical-indicator manager gets the same, possibly renamed, request
					// text as the main manager.
					if (this.dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(key))
					{
						dictOfRequestManagersDPforTchIndAndOvr[key].CollectRawTSRequestFromXML(tmpRawRequest);
					}

					// Building the PMI weekly request resets overlaysWrapper; this is harmless
					// here because the main request text was extracted already. When no group row
					// matches and the builder returns null, the PMI manager is removed, so later
					// lookups by this key no longer find it.
					if (this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(key))
					{
						tmpRawRequest = FormatLocalRawTSRequestForPMI_Weekly(initStateKey, this.configContext);
						if (tmpRawRequest != null)
						{
							dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].CollectRawTSRequestFromXML(tmpRawRequest);
						}
						else
						{
							this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Remove(key);
						}
					}
				}
			}
		}

		/// <summary>
		/// Relative counterpart of InitRequestsXML. It passes true to the builder, so the group row
		/// follows the relative context's internal state, and it creates no technical-indicator or
		/// PMI requests.
		/// </summary>
		private void InitRelativeRequestsXML(string initStateKey)
		{
			string key = initStateKey + configRelativeContext.currentGroupID;
			if (dictOfRelativeRequestManagers.ContainsKey(key))
			{
				requestRelativeManager = dictOfRelativeRequestManagers[key];

				if (initStateKey == "PricetoRevenueperShareTTM")
				{
					requestRelativeManager.AddRequest("DorteRo.CustomChart.PriceToSalesHelpCoefficient.xml");
				}

				if (initStateKey == "EnterpriseValuetoSales")
				{
					requestRelativeManager.AddRequest("DorteRo.CustomChart.EVToSalesHelpCoefficient.xml");
				}

				string tmpRawRequest = null;
				if (initStateKey == "MFPricePerformanceDailyMFPricePerformanceMonthly")
				{
					tmpRawRequest = FormatLocalRawTSRequest("MFPricePerformanceDaily", this.configRelativeContext, true);
				}
				else
				{
					tmpRawRequest = FormatLocalRawTSRequest(initStateKey, this.configRelativeContext, true);
				}

				if ((tmpRawRequest != null) && (tmpRawRequest.Length != 0))
				{
					bool itIsRelativeCompare = (configRelativeContext.compareCode.IndexOf("COMPOSIT") != -1);
					if (itIsRelativeCompare)
					{
						tmpRawRequest = tmpRawRequest.Replace("FakeDataBase", "CompareFakeDataBase").Replace("tkrFakeCell", "cmpFakeCell");
					}

					requestRelativeManager.CollectRawTSRequestFromXML(tmpRawRequest);
				}
			}
		}

		/// <summary>
		/// Resets overlaysWrapper, picks one group row, adds a request for each child row with a
		/// non-empty id, and returns the wrapper's XML. It returns null when no group row matches
		/// the selection.
		/// </summary>
		private string FormatLocalRawTSRequest(string in_initStateKey, ContextBase in_context, bool ItIsRelativeContext)
		{
			// The working copy can be replaced by the relative mapping below, while
			// in_initStateKey itself is left unchanged.
			string tmpInitStateKey = string.Copy(in_initStateKey);
			string[] ids = null;
			string[] common_identityKeys = null;
			string[] common_dataBases = null;

			string accumulator = null;
			overlaysWrapper.Init();

			string selStr = null;

			/// get first DataRow by filter
			DataTable dt = seriesDescription.Tables["group"];
			if (ItIsRelativeContext == false)
			{
				selStr = String.Format("name='{0}'", tmpInitStateKey);
			}
			else
			{
				// For a relative context, the group comes from the instrument kind: mutual fund,
				// index, industry and ETF each map to a fixed price-performance group, stock keeps
				// the requested key, and economic series choose by frequency.
				ContextBase.InternalState stateRelative = in_context.internalState;
				switch (stateRelative)
				{
					case ContextBase.InternalState.tickerMF:
						selStr = String.Format("name='{0}'", "MFPricePerformanceDaily");
						tmpInitStateKey = "MFPricePerformanceDaily";
						break;
					case ContextBase.InternalState.stockTicker:
						selStr = String.Format("name='{0}'", tmpInitStateKey);
						break;
					case ContextBase.InternalState.indices:
						selStr = String.Format("name='{0}'", "PricePerformance");
						tmpInitStateKey = "PricePerformance";
						break;
					case ContextBase.InternalState.industry:
						selStr = String.Format("name='{0}'", "IAPricePerformance");
						tmpInitStateKey = "IAPricePerformance";
						break;
					case ContextBase.InternalState.tickerETF:
						selStr = String.Format("name='{0}'", "EtfPricePerformance");
						tmpInitStateKey = "EtfPricePerformance";
						break;
					case ContextBase.InternalState.economic:

						System.Data.DataRow[] resRows;
						// When no overlay row has this ticker, selStr stays unset here.
						resRows = mainForm.EconomicOvl.Select("DorveraTicker='" + in_context.economicMainTicker + "' ");

						if (resRows.Length == 0)
							break;

						// Quotes are removed and only the first comma-separated code is used, so a
						// stored value of "Q,M" selects the quarterly group. tmpInitStateKey is
						// compared below only with price-performance names, so these economic
						// names affect only which group row is selected.
						string freqStr = ((string)resRows[0]["Frequency"]).Replace("\"", "");
						string[] freqValues = freqStr.Split(new char[] { ',' });

						string freq = freqValues[0].Trim();
						switch (freq)
						{
							case "W":
								selStr = String.Format("name='{0}'", "economicWeeklyPricePerformance");
								tmpInitStateKey = "economicMonthlyPricePerformance";
								break;
							case "M":
								selStr = String.Format("name='{0}'", "economicMonthlyPricePerformance");
								tmpInitStateKey = "economicMonthlyPricePerformance";
								break;
							case "Q":
								selStr = String.Format("name='{0}'", "economicQtrPricePerformance");
								tmpInitStateKey = "economicQtrPricePerformance";
								break;
							case "A":
								selStr = String.Format("name='{0}'", "economicAnualPricePerformance");
								tmpInitStateKey = "economicAnualPricePerformance";
								break;
							default:
								selStr = String.Format("name='{0}'", "economicMonthlyPricePerformance");
								tmpInitStateKey = "economicMonthlyPricePerformance";
								break;
						}
						
						break;

					default:
						selStr = String.Format("name='{0}'", tmpInitStateKey);
						break;

				}

			}

			DataRow[] rowGroup = dt.Select(selStr);
			if (rowGroup.Length == 0)
				return accumulator;

			foreach (DataRow tableRow in rowGroup[0].GetChildRows("group_element"))
			{
				// Rows with an empty id produce no request; the string cast throws if the column
				// holds DBNull.
				if ((string)tableRow["id"] != string.Empty)
				{
					if (this.localRelativeAction == null)
					{
						if ((String.CompareOrdinal(tmpInitStateKey, "PricePerformance") == 0) || (String.CompareOrdinal(tmpInitStateKey, "EtfPricePerformance") == 0))
						{
							// Stock and ETF contexts with no relative action request seven series
							// from one database. The first series is keyed by identityKey plus
							// group ID; the others use fixed names such as "PriceOpen", which
							// ClearIntervalPriceData reads back.
							if ((in_context.internalState == ContextBase.InternalState.stockTicker) || (in_context.internalState == ContextBase.InternalState.tickerETF))
							{
								ids = new string[] { (string)tableRow["id"], "PriceOpen", "PriceHigh", "PriceLow", "Volume", "901", "909" };

								common_identityKeys = new string[] { (string)tableRow["identityKey"] + in_context.currentGroupID, "PriceOpen", "PriceHigh", "PriceLow", "Volume", "PriceOnly", "PriceAndDividend" };

								string tmpDB = (string)tableRow["db"];
								common_dataBases = new string[] { tmpDB, tmpDB, tmpDB, tmpDB, tmpDB, tmpDB, tmpDB };
							}
							else
							{
								string common_identityKey = (string)tableRow["identityKey"] + in_context.currentGroupID;
								string common_dataBase = (string)tableRow["db"];

								ids = new string[] { (string)tableRow["id"] };

								common_identityKeys = new string[] { common_identityKey };

								common_dataBases = new string[] { common_dataBase };
							}
						}
						else
						{	
							ids = new string[] { (string)tableRow["id"] };

							common_identityKeys = new string[] { (string)tableRow["identityKey"] + in_context.currentGroupID };

							common_dataBases = new string[] { (string)tableRow["db"] };
						}
					}
					else
					{
						ids = new string[] { (string)tableRow["id"] };

						common_identityKeys = new string[] { (string)tableRow["identityKey"] + in_context.currentGroupID };

						common_dataBases = new string[] { (string)tableRow["db"] };
					}	


					// A tsMain row is always added as a main request. It is also added as a
					// compare request only when there is no relative action and
					// needDPforTchIndAndOvr is set; otherwise `continue` moves to the next row.
					// Consensus rows get only the main request, and other types add nothing.
					switch ((string)tableRow["type"])
					{
						case "tsMain":
							overlaysWrapper.AddRawMainTSRequest(ids, common_identityKeys, common_dataBases);
							if ((this.localRelativeAction != null) ||
								(! this.needDPforTchIndAndOvr)
							   )
								continue;
							overlaysWrapper.AddRawCompareTSRequest(ids, common_identityKeys);
							break;
						case "tsMainConsensus":
							overlaysWrapper.AddRawMainTSRequest(ids, common_identityKeys, common_dataBases);
							break;
					}
				}
			}

			// The XML holds everything added since the Init call at the start of this method.
			accumulator = overlaysWrapper.ExtractRequestAsXml();

			return accumulator;
		}

		/// <summary>
		/// Adds single-id main requests only when the key is PricePerformance or
		/// EtfPricePerformance; for any other existing group, no request is added before the XML is
		/// extracted. It returns null only when no group row matches.
		/// </summary>
		private string FormatLocalRawTSRequestForPMI_Weekly(string initStateKey, ContextBase in_context)
		{
			string[] ids = null;
			string[] common_identityKeys = null;
			string[] common_dataBases = null;

			string accumulator = null;
			overlaysWrapper.Init();

			string selStr = null;

			/// get first DataRow by filter
			DataTable dt = seriesDescription.Tables["group"];
			selStr = String.Format("name='{0}'", initStateKey);

			DataRow[] rowGroup = dt.Select(selStr);
			if (rowGroup.Length == 0)
				return accumulator;

			foreach (DataRow tableRow in rowGroup[0].GetChildRows("group_element"))
			{
				if ((string)tableRow["id"] != string.Empty)
				{
					if ((String.CompareOrdinal(initStateKey, "PricePerformance") == 0) || (String.CompareOrdinal(initStateKey, "EtfPricePerformance") == 0))
					{

						string common_identityKey = (string)tableRow["identityKey"] + in_context.currentGroupID;
						string common_dataBase = (string)tableRow["db"];

						ids = new string[] { (string)tableRow["id"] };

						common_identityKeys = new string[] { common_identityKey };

						common_dataBases = new string[] { common_dataBase };
						switch ((string)tableRow["type"])
						{
							case "tsMain":
								overlaysWrapper.AddRawMainTSRequest(ids, common_identityKeys, common_dataBases);
								break;
							case "tsMainConsensus":
								overlaysWrapper.AddRawMainTSRequest(ids, common_identityKeys, common_dataBases);
								break;
						}
					}
				}
			}

			accumulator = overlaysWrapper.ExtractRequestAsXml();

			return accumulator;
		}

		/// <summary>
		/// The order matters: base dates first, then data aligned to them; interval price rows are
		/// cleared only when prices are not shown as closing prices, and the view is refreshed
		/// last.
		/// </summary>
		private void FillDataByKeys()
		{
			this.InitBaseDate();
			this.InitDataByBaseDate();

			//it is a correction of AutoInterval
			if (localContext.pricePresentAs != ContextBase.PricePresentAs.closingPrices)
			{
				this.ClearIntervalPriceData();
			}
            CorrectView();
		}

		/// <summary>
		/// Looks up the manager by keyFirstPart plus group ID; the indexer throws
		/// KeyNotFoundException if InitSeriesAndRequestManagers never created it. It stores the
		/// close, open, high, low and compare-close responses in fields, then passes the value sets
		/// to ClearPriceData.
		/// </summary>
		private void ClearIntervalPriceData()
		{
			string key = keyFirstPart + localContext.currentGroupID;

			string iKey = "Main" + localContext.currentGroupID;
			reqDateClose = dictOfRequestManagers[key].GetResponseByKey(iKey, iKey, null, "tkrFakeCell", "D");
			reqValueClose = dictOfRequestManagers[key].GetResponseByKey(iKey, iKey, null, "tkrFakeCell", "V");

			reqPriceOpenValue = dictOfRequestManagers[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
			reqPriceHighValue = dictOfRequestManagers[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
			reqPriceLowValue = dictOfRequestManagers[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

			reqDateValueCloseSP500 = dictOfRequestManagers[key].GetResponseByKey(iKey, iKey, null, "cmpFakeCell", "D");
			reqValueCloseSP500 = dictOfRequestManagers[key].GetResponseByKey(iKey, iKey, null, "cmpFakeCell", "V");

			ClearPriceData(reqValueClose, true);
			ClearPriceData(reqValueCloseSP500, true);

			ClearPriceData(reqPriceOpenValue, true);
			ClearPriceData(reqPriceHighValue, true);
			ClearPriceData(reqPriceLowValue, true);
		}

		protected override void CorrectView()
		{
			this.correctTopView();
		}

		/// <summary>
		/// Reads dates from the main response, or from the compare cell when the compare code
		/// contains "COMPOSIT". The first row sets maxDate and the last row sets minDate, so the
		/// rows are taken as newest first. An empty response, or a date that fails validation,
		/// leaves the earlier bound unchanged.
		/// </summary>
		private void InitBaseDate()
		{
			bool itIsCompare = (localContext.compareCode.IndexOf("COMPOSIT") != -1);
			string extTkrFakeCell = (itIsCompare == false) ? "tkrFakeCell" : "cmpFakeCell";
			string key = keyFirstPart + localContext.currentGroupID;

			string iKey = "Main" + localContext.currentGroupID;
			System.Data.DataRow[] reqDateBase;
			reqDateBase = dictOfRequestManagers[key].GetResponseByKey(iKey, iKey, null, extTkrFakeCell, "D");

			if (reqDateBase.Length != 0)
			{
				if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)reqDateBase[0]["value"]))
					maxDate = Convert.ToDateTime((string)reqDateBase[0]["value"]);
				if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)reqDateBase[reqDateBase.Length - 1]["value"]))
					minDate = Convert.ToDateTime((string)reqDateBase[reqDateBase.Length - 1]["value"]);
			}
		}


	}

}
