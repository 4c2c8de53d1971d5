/*
 * Builds chart series and per-group request managers from the series-description tables, formats
 * raw time-series request XML for those managers, and later reads their responses back to set the
 * chart's date range. InitSeriesAndRequestManagers and InitRelativeRequestManagers create fresh
 * KeyStatsCommonRequest objects and store cloned contexts under a key made of the state key plus
 * the context's currentGroupID. InitRequestsXML and InitRelativeRequestsXML then look those
 * managers up by the same key, so the manager-creating call must come first or no request is
 * collected. FormatLocalRawTSRequest and FormatLocalRawTSRequestForPMI_Weekly both reset and fill
 * the shared overlaysWrapper, so each result must be extracted before the other is called.
 * FillDataByKeys reads the responses through dictOfRequestManagers to set minDate and maxDate and
 * to clear interval price data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Export;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
	public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
	{
        /// <summary>
        /// Empties each series' points and detaches it from topChart, then clears the dictionary
        /// only after the loop, because removing entries while enumerating a Dictionary throws.
        /// </summary>
        private void ClearSeriesFromDictionary(Dictionary<string, Steema.TeeChart.Styles.Series> dictionary)
        {
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> kvp in dictionary)
            {
                kvp.Value.Clear();
                this.topChart.Series.Remove(kvp.Value);
            }
            dictionary.Clear();
        }

       	/// <summary>
       	/// Finds the group row named initStateKey, replaces the request managers and stored context
       	/// for that group key, then adds one chart series per tsMain or tsMainConsensus element and
       	/// sets axis label formats. Returns false when no group matches; otherwise the result
       	/// reflects only the last element processed, since retVal is overwritten on every
       	/// iteration. cloneActionOut comes from the tsMain AddSeries call, and seriesOut is set
       	/// only when that series is a Line.
       	/// </summary>
       	private bool InitSeriesAndRequestManagers(string initStateKey, out ActionDescription cloneActionOut, 
								                                out Series seriesOut)
        {
            string exp = null;
            bool retVal = false;
            cloneActionOut = null;
            seriesOut = null;
            DataTable groupTable = this.seriesDescription.Tables["group"];
            exp = "name='" + initStateKey + "'";
            DataRow[] groupRows = groupTable.Select(exp);
            if (groupRows.Length == 0)
            {
                return retVal; // no series was created
            }
            // Daily MF state shares one manager key with the combined daily/monthly state: with a
            // currentGroupID of 3, "MFPricePerformanceDaily" becomes
            // "MFPricePerformanceDailyMFPricePerformanceMonthly3". InitRequestsXML expects this
            // combined key and maps it back to the daily group name.
            string InitStateKeyCorrected = (initStateKey == "MFPricePerformanceDaily") ? 
	            							("MFPricePerformanceDailyMFPricePerformanceMonthly") : initStateKey;
            string groupKeyRequestManager = InitStateKeyCorrected + configContext.currentGroupID;
            // An existing entry is replaced by a new KeyStatsCommonRequest, so a repeated init
            // starts from an empty manager instead of adding to the earlier one's requests.
            if (this.dictOfRequestManagers.ContainsKey(groupKeyRequestManager))
            {
                this.dictOfRequestManagers[groupKeyRequestManager] = null;
                this.dictOfRequestManagers[groupKeyRequestManager] = 
					                    new KeyStatsCommonRequest();
            }
            else
            {
                this.dictOfRequestManagers.Add(groupKeyRequestManager, new KeyStatsCommonRequest());
            }
            this.dictOfRequestManagers[groupKeyRequestManager].mainForm = this.mainForm;

            // Two extra managers share the same group key; InitRequestsXML feeds them only when
            // their dictionaries hold this key, so leaving this flag false leaves them unfed.
            if (needDPforTchIndAndOvr)
            {
                if (this.dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(groupKeyRequestManager))
                {
                    this.dictOfRequestManagersDPforTchIndAndOvr[groupKeyRequestManager] = null;
                    this.dictOfRequestManagersDPforTchIndAndOvr[groupKeyRequestManager] = 
                        new KeyStatsCommonRequest();
                }
                else
                {
                    this.dictOfRequestManagersDPforTchIndAndOvr.Add(groupKeyRequestManager, new KeyStatsCommonRequest());
                }
                this.dictOfRequestManagersDPforTchIndAndOvr[groupKeyRequestManager].mainForm = this.mainForm;
                if (this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(groupKeyRequestManager))
                {
                    this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd[groupKeyRequestManager] = null;
                    this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd[groupKeyRequestManager] = new KeyStatsCommonRequest();
                }
                else
                {
                    this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Add(groupKeyRequestManager, new KeyStatsCommonRequest());
                }
                this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd[groupKeyRequestManager].mainForm = this.mainForm;
            }

            // ATTENTION !!!
            if (configContext.viewVolume)
            {
                // correct other cntx if needed ..
                foreach (KeyValuePair<string, ContextBase> kvp in this.dictOfMainContextBase)
                {
                    // Every context already stored loses viewVolume; the clone made below comes
                    // from configContext, which this loop does not touch.
                    kvp.Value.viewVolume = false;
                }
            }
            // The clone, not configContext itself, is stored under the group key and passed to
            // AddSeries for every element in this group.
            ContextBase cntxtClone = this.configContext.Clone();
            if (this.dictOfMainContextBase.ContainsKey(groupKeyRequestManager))
            {
                this.dictOfMainContextBase[groupKeyRequestManager] = null;
                this.dictOfMainContextBase[groupKeyRequestManager] = cntxtClone;
            }
            else
            {
                this.dictOfMainContextBase.Add(groupKeyRequestManager, cntxtClone);
            }
			// Starts empty and takes the brush color of the first tsMain Line series; a consensus
			// element that comes before any tsMain Line in row order is therefore painted with
			// Color.Empty.
			Color mainSeriesColor = Color.Empty;
            foreach(DataRow drGroupElement in groupRows[0].GetChildRows("group_element"))
            {
                Series curSeries = null;
                string curType = (string)drGroupElement["type"];
                switch (curType)
                {

                    case "tsMain":
						curSeries = AddSeries(this.topChart, drGroupElement,
														 TypeOfSeries.tsMain,
														 cntxtClone,
													     out cloneActionOut, 
													     mainSeriesColor);
						// Only a Line series supplies the colour and is returned through
						// seriesOut; any other series type leaves both unchanged.
						if (curSeries is Line)
						{
							mainSeriesColor = ((Line)curSeries).Brush.Color;
							seriesOut = curSeries;
						}
                        break;

                    case "tsMainConsensus":
						// The consensus clone action goes into a local that is discarded, so
						// cloneActionOut only ever comes from the tsMain element.
						ActionDescription cloneActionRef = null;
						curSeries = AddSeries(this.topChart, drGroupElement,
														 TypeOfSeries.tsMainConsensus,
														 cntxtClone,
													     out cloneActionRef, 
													     mainSeriesColor);
						if (curSeries is Line)
						{
							((Line)curSeries).Brush.Color = mainSeriesColor;
						}
                        break;

					default:
						break;
                }
				// Elements of any other type yield no series and skip axis setup.
				retVal = (curSeries != null);
				if (curSeries == null)
				{
					continue;
				}
				
				// With auto-scale on, the axis comes from the group's byte flags: 1/1 gives Both,
				// 1/0 Left, 0/1 Right, and 0/0 leaves the axis AddSeries chose.
				if (checkBoxAutoScale.Checked)
				{
					if (((byte)groupRows[0]["axcisLeft"] == 1) && ((byte)groupRows[0]["axcisRight"] == 1))
					{
						curSeries.VertAxis = VerticalAxis.Both;
					}
					else if (((byte)groupRows[0]["axcisLeft"] == 1) && ((byte)groupRows[0]["axcisRight"] == 0))
					{
						curSeries.VertAxis = VerticalAxis.Left;
					}
					else if (((byte)groupRows[0]["axcisLeft"] == 0) && ((byte)groupRows[0]["axcisRight"] == 1))
					{
						curSeries.VertAxis = VerticalAxis.Right;
					}
					// Without a relative comparison the formats come from the group row's own
					// format columns; in relative mode both sides use a plain two-decimal format.
					if (this.localRelativeAction == null)
					{
						if (((byte)groupRows[0]["axcisLeft"] == 1))
						{
							this.topChart.Axes.Left.Labels.ValueFormat = (string)groupRows[0]["leftValueFormat"];
						}
						if (((byte)groupRows[0]["axcisRight"] == 1))
						{
							this.topChart.Axes.Right.Labels.ValueFormat = (string)groupRows[0]["rightValueFormat"];
						}
					}
					else
					{
						if (((byte)groupRows[0]["axcisLeft"] == 1))
						{
							this.topChart.Axes.Left.Labels.ValueFormat = "#0.00";
						}
						if (((byte)groupRows[0]["axcisRight"] == 1))
						{
							this.topChart.Axes.Right.Labels.ValueFormat = "#0.00";
						}
					}
				}
				else
				{
					// With auto-scale off the axis is not reassigned; the format follows
					// displayAs, with the percent-style modes using "#0.00%" and the others
					// "#0.00". For example, prcChangeP2P on a Left series with axcisLeft 1 and no
					// relative action sets left labels to "#0.00%".
					string curValueFormat = "#0.00";
					switch(cntxtClone.displayAs)
					{
						case ContextBase.DisplayAs.performance:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.value:
							curValueFormat = "#0.00";
							break;
						case ContextBase.DisplayAs.prcChangeP2P:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.prcChangeP2PminYear:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.changeP2P:
							curValueFormat = "#0.00";
							break;
						case ContextBase.DisplayAs.changeP2PminYear:
							curValueFormat = "#0.00";
							break;
						case ContextBase.DisplayAs.absExcess3MoPrc:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.absExcess1YrPrcChange:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.relativeRatio:
							curValueFormat = "#0.00";
							break;
						case ContextBase.DisplayAs.relativeDifference:
							curValueFormat = "#0.00";
							break;
						case ContextBase.DisplayAs.relativePerformance:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.relative3MoPrcChange:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.relative3MoDiff:
							curValueFormat = "#0.00";
							break;
						case ContextBase.DisplayAs.relativeExcess3MoPrc:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.relative1YrPrcChange:
							curValueFormat = "#0.00%";
							break;
						case ContextBase.DisplayAs.relative1YrDiff:
							curValueFormat = "#0.00";
							break;
						case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
							curValueFormat = "#0.00%";
							break;
						default:
							break;
					}
					// Keys off the axis the series already has, and a side whose flag is 0 keeps
					// its previous format.
					switch (curSeries.VertAxis)
					{
						case VerticalAxis.Left:
							if (this.localRelativeAction == null)
							{
								if (((byte)groupRows[0]["axcisLeft"] == 1))
								{
									this.topChart.Axes.Left.Labels.ValueFormat = curValueFormat;
								}
							}
							else
							{
								if (((byte)groupRows[0]["axcisLeft"] == 1))
								{
									this.topChart.Axes.Left.Labels.ValueFormat = "#0.00";
								}
							}
							break;
						case VerticalAxis.Right:
							if (this.localRelativeAction == null)
							{
								if ((((byte)groupRows[0]["axcisRight"]) == 1))
								{
									this.topChart.Axes.Right.Labels.ValueFormat = curValueFormat;
								}
							}
							else
							{
								if (((byte)groupRows[0]["axcisRight"] == 1))
								{
									this.topChart.Axes.Right.Labels.ValueFormat = "#0.00";
								}
							}
							break;
						case VerticalAxis.Both:
							if (this.localRelativeAction == null)
							{
								if (((byte)groupRows[0]["axcisLeft"] == 1))
								{
									this.topChart.Axes.Left.Labels.ValueFormat = curValueFormat;
								}
								if ((((byte)groupRows[0]["axcisRight"]) == 1))
								{
									this.topChart.Axes.Right.Labels.ValueFormat = curValueFormat;
								}
							}
							else
							{
								if (((byte)groupRows[0]["axcisLeft"] == 1))
								{
									this.topChart.Axes.Left.Labels.ValueFormat = "#0.00";
								}
								if ((((byte)groupRows[0]["axcisRight"]) == 1))
								{
									this.topChart.Axes.Right.Labels.ValueFormat = "#0.00";
								}
							}
							break;
						default:
							break;
					}
				}
            }
            return retVal;
        }

        /// <summary>
        /// Relative counterpart of InitSeriesAndRequestManagers: keys on
        /// configRelativeContext.currentGroupID, replaces the relative manager and stored relative
        /// context, and registers one cloned relative action per tsMain element that has none yet.
        /// Returns true once any new action is registered, since retVal is never reset to false.
        /// When a new entry is needed localRelativeAction must be set, because it is cloned without
        /// a null check.
        /// </summary>
        private bool InitRelativeRequestManagers(string initStateKey, ActionDescription cloneActionMain,
                                                                      Series seriesMain)
        {
            string exp = null;
            bool retVal = false;
            DataTable groupTable = this.seriesDescription.Tables["group"];
            exp = "name='" + initStateKey + "'";
            DataRow[] groupRows = groupTable.Select(exp);
            if (groupRows.Length == 0)
            {
                return retVal; // no series was created
            }

            string InitStateKeyCorrected = (initStateKey == "MFPricePerformanceDaily") ? 
	                    ("MFPricePerformanceDailyMFPricePerformanceMonthly") : initStateKey;

            string groupKeyRequestManager = InitStateKeyCorrected + configRelativeContext.currentGroupID;

            if (this.dictOfRelativeRequestManagers.ContainsKey(groupKeyRequestManager))
            {
                this.dictOfRelativeRequestManagers[groupKeyRequestManager] = null;
                this.dictOfRelativeRequestManagers[groupKeyRequestManager] = new KeyStatsCommonRequest();
            }
            else
            {
                this.dictOfRelativeRequestManagers.Add(groupKeyRequestManager, new KeyStatsCommonRequest());
            }
            this.dictOfRelativeRequestManagers[groupKeyRequestManager].mainForm = this.mainForm;

            ContextBase cntxtClone = this.configRelativeContext.Clone();
            if (this.dictOfMainRelativeContextBase.ContainsKey(groupKeyRequestManager))
            {
                this.dictOfMainRelativeContextBase[groupKeyRequestManager] = null;
                this.dictOfMainRelativeContextBase[groupKeyRequestManager] = cntxtClone;
            }
            else
            {
                this.dictOfMainRelativeContextBase.Add(groupKeyRequestManager, cntxtClone);
            }

            Color mainSeriesColor = Color.Green;
            foreach(DataRow drGroupElement in groupRows[0].GetChildRows("group_element"))
            {
                string curType = (string)drGroupElement["type"];
                if (curType == "tsMain")
                {
					// Actions are keyed by element identityKey plus group ID, so each tsMain
					// element gets at most one relative action per group.
					string key = (string)drGroupElement["identityKey"];
					string mainActionKey = key + cntxtClone.currentGroupID;
					// An existing entry means this element was already initialised; it is neither
					// renamed nor retitled again and leaves retVal as it was.
					if (!this.dictOfMainRelativeActionDescription.ContainsKey(mainActionKey))
					{
							ActionDescription cloneActioRelative = this.localRelativeAction.Clone();
							// During load the clone is registered unchanged, with no renaming and
							// no retitling of the main series.
							if (!itIsLoadTime)
							{
								string curRelTitle = null;
								// The relative name is capped at 50 characters: a 60-character
								// entry keeps only its first 50.
								if (this.relativeToNameTextBox.Text.Length > 50)
								{
									curRelTitle = this.relativeToNameTextBox.Text.Substring(0,50);
								}
								else
								{
									curRelTitle = this.relativeToNameTextBox.Text;
								}

								// The clone's title is adjusted by CorrectNameForSeries from the
								// capped text and the current display controls before it is used
								// in the main title below.
								CustomChartPriceActionHolder.CorrectNameForSeries(cloneActioRelative, cntxtClone, curRelTitle, localAction, displayLineAs, ovrPriceRadioButton, ovrPriceRadioButtonAndVolume, pricePlusDivRadioButton);
								
								// The main title changes only when InitSeriesAndRequestManagers
								// returned both a main action and a Line series.
								if ((cloneActionMain != null) && (seriesMain != null))
								{
									switch(cntxtClone.displayAs)
									{
										// For these modes any existing suffix is removed from the
										// joined text and then appended once at the end. "ABC (
										// Growth )" and "XYZ ( Growth )" join to "ABC ( Growth )
										// relative to XYZ ( Growth )", the Replace leaves "ABC
										// relative to XYZ ", and the result is "ABC  relative to
										// XYZ  ( Growth )".
										case ContextBase.DisplayAs.performance:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title).Replace("( Growth )", "") + " ( Growth )";
											break;
										case ContextBase.DisplayAs.prcChangeP2P:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title).Replace("( 3-Mo % Change )", "") + " ( 3-Mo % Change )";
											break;
										case ContextBase.DisplayAs.prcChangeP2PminYear:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title).Replace("( 1-Yr % Change )", "") + " ( 1-Yr % Change )";
											break;
										case ContextBase.DisplayAs.changeP2P:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title).Replace("( 3-Mo Difference )", "") + " ( 3-Mo Difference )";
											break;
										case ContextBase.DisplayAs.changeP2PminYear:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title).Replace("( 1-Yr Difference )", "") + " ( 1-Yr Difference )";
											break;
										case ContextBase.DisplayAs.absExcess3MoPrc:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title).Replace("( Excess 3-Mo % Change )", "") + " ( Excess 3-Mo % Change )";
											break;
										case ContextBase.DisplayAs.absExcess1YrPrcChange:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title).Replace("( Excess 1-Yr % Change )", "") + " ( Excess 1-Yr % Change )";
											break;
										// The relative modes append their suffix without
										// stripping, which the per-key check above limits to once
										// per element.
										case ContextBase.DisplayAs.relativeRatio:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title + " (Relative Ratio)");
											break;
										case ContextBase.DisplayAs.relativeDifference:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title + " (Relative Difference)");
											break;
										case ContextBase.DisplayAs.relativePerformance:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title + " (Relative Performance)");
											break;
										case ContextBase.DisplayAs.relative3MoPrcChange:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title + " (Relative 3-Mo % Change)");
											break;
										case ContextBase.DisplayAs.relative3MoDiff:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title + " (Relative 3-Mo Diff)");
											break;
										case ContextBase.DisplayAs.relativeExcess3MoPrc:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title + " (Relative Excess 3-Mo % Change)");
											break;
										case ContextBase.DisplayAs.relative1YrPrcChange:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title + " (Relative 1-Yr % Change)");
											break;
										case ContextBase.DisplayAs.relative1YrDiff:
											cloneActionMain.title = (cloneActionMain.title +
												" relative to " + cloneActioRelative.title + " (Relative 1-Yr Diff)");
											break;
										case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
											cloneActionMain.title = (cloneActionMain.title +
												" relative to " + cloneActioRelative.title + " (Relative Excess 1-Yr % Change)");
											break;
										// Any other display mode only joins the two titles.
										default:
											cloneActionMain.title = (cloneActionMain.title +
													" relative to " + cloneActioRelative.title);
											break;
									}
									// Keeps the chart legend in step with the retitled main
									// action.
									seriesMain.Title = cloneActionMain.title;
								}
							}
							// Stored even during load, so later calls for this key skip the
							// retitling above.
							this.dictOfMainRelativeActionDescription.Add(mainActionKey, cloneActioRelative);
						retVal = true;
					}
                }
            }
            return retVal;
        }


        /// <summary>
        /// Looks up the manager for initStateKey plus the current group ID and, if found, makes it
        /// the current requestManager and feeds it request XML. With no matching manager nothing
        /// happens. The key must already be in its combined form for the MF daily/monthly state,
        /// matching InitSeriesAndRequestManagers.
        /// </summary>
        private void InitRequestsXML(string initStateKey)
        {
            string groupKeyRequestManager = initStateKey + this.configContext.currentGroupID;
            if (this.dictOfRequestManagers.ContainsKey(groupKeyRequestManager))
            {
                requestManager = this.dictOfRequestManagers[groupKeyRequestManager];
				// These two valuation states need an extra helper-coefficient request loaded from
				// an embedded XML resource name.
				if (initStateKey == "PricetoRevenueperShareTTM")
				{
					this.requestManager.AddRequest("DorteRo.CustomChart.PriceToSalesHelpCoefficient.xml");
				}
				if (initStateKey == "EnterpriseValuetoSales")
				{
					this.requestManager.AddRequest("DorteRo.CustomChart.EVToSalesHelpCoefficient.xml");
				}
                string curRawTSRequestAsStr = null;
                // The combined MF key has no group of its own in the description tables, so the
                // XML is built from the daily group.
                if (initStateKey == "MFPricePerformanceDailyMFPricePerformanceMonthly")
                {
                    curRawTSRequestAsStr = this.FormatLocalRawTSRequest("MFPricePerformanceDaily", this.configContext, false);
                }
                else
                {
                    curRawTSRequestAsStr = this.FormatLocalRawTSRequest(initStateKey, this.configContext, false);
                }
                if ((curRawTSRequestAsStr != null) && (curRawTSRequestAsStr.Length > 0))
                {
                    // compareCode must be non-null here. A composite compare code redirects the
                    // request to the compare database and compare cell tokens, the same cell
                    // InitBaseDate reads dates from in that case.
                    bool curIsItCompoisite = (configContext.compareCode.IndexOf("COMPOSIT") != -1);
                    if (curIsItCompoisite)
                    {
                        curRawTSRequestAsStr = curRawTSRequestAsStr.Replace("FakeDataBase", "CompareFakeDataBase").
                                                Replace("tkrFakeCell", "cmpFakeCell");
                    }
                    this.requestManager.CollectRawTSRequestFromXML(curRawTSRequestAsStr);
                    // The technical-indicator manager receives exactly the same XML as the main
                    // manager, including the composite renaming.
                    if (this.dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(groupKeyRequestManager))
                    {
                        this.dictOfRequestManagersDPforTchIndAndOvr[groupKeyRequestManager].CollectRawTSRequestFromXML(curRawTSRequestAsStr);
                    }
                    if (this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(groupKeyRequestManager))
                    {
                        // Built after the main XML has been extracted, because this call resets
                        // the shared overlaysWrapper. The composite renaming above is not applied
                        // to it.
                        string curRawTSRequestAsStrForWeeklyData = 
                            this.FormatLocalRawTSRequestForPMI_Weekly(initStateKey, this.configContext);

                        // A null weekly request drops the weekly manager, so later code that
                        // checks this dictionary skips it for this key.
                        if (curRawTSRequestAsStrForWeeklyData != null)
                            this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd[groupKeyRequestManager].CollectRawTSRequestFromXML(curRawTSRequestAsStrForWeeklyData);
                        else
                            this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Remove(groupKeyRequestManager);
                    }
                }
            }
        }

        /// <summary>
        /// Relative counterpart of InitRequestsXML: uses configRelativeContext and the relative
        /// manager, sets requestRelativeManager, and builds the XML in relative mode. It has no
        /// technical-indicator or weekly managers to feed.
        /// </summary>
        private void InitRelativeRequestsXML(string initStateKey)
        {
            string groupKeyRequestManager = initStateKey + this.configRelativeContext.currentGroupID;
            if (this.dictOfRelativeRequestManagers.ContainsKey(groupKeyRequestManager))
            {
                requestRelativeManager = this.dictOfRelativeRequestManagers[groupKeyRequestManager];
				if (initStateKey == "PricetoRevenueperShareTTM")
				{
					this.requestRelativeManager.AddRequest("DorteRo.CustomChart.PriceToSalesHelpCoefficient.xml");
				}
				if (initStateKey == "EnterpriseValuetoSales")
				{
					this.requestRelativeManager.AddRequest("DorteRo.CustomChart.EVToSalesHelpCoefficient.xml");
				}
                string curRawTSRequestAsStr = null;
                if (initStateKey == "MFPricePerformanceDailyMFPricePerformanceMonthly")
                {
                    curRawTSRequestAsStr = this.FormatLocalRawTSRequest("MFPricePerformanceDaily", this.configRelativeContext, true);
                }
                else
                {
					curRawTSRequestAsStr = this.FormatLocalRawTSRequest(initStateKey, this.configRelativeContext, true);
				}
                if ((curRawTSRequestAsStr != null) && (curRawTSRequestAsStr.Length > 0))
                {
                    bool curIsItCompoisite = (configRelativeContext.compareCode.IndexOf("COMPOSIT") != -1);
                    if (curIsItCompoisite)
                    {
                        curRawTSRequestAsStr = curRawTSRequestAsStr.Replace("FakeDataBase", "CompareFakeDataBase").
                                                Replace("tkrFakeCell", "cmpFakeCell");
                    }
                    this.requestRelativeManager.CollectRawTSRequestFromXML(curRawTSRequestAsStr);
                }
            }
        }


        /// <summary>
        /// Resets overlaysWrapper, picks the description group, and adds one main request per
        /// element with a non-empty id, returning the wrapper's XML or null when no group matches.
        /// Outside relative mode the group is in_initStateKey; in relative mode it is chosen by the
        /// context's internalState, so the relative series always uses a price-performance style
        /// group.
        /// </summary>
        private string FormatLocalRawTSRequest(string in_initStateKey, ContextBase in_context, 
                                                    bool ItIsRelativeContext)
        {
            string curInitStateKey = string.Copy(in_initStateKey);
            string[] curKeys = null; 
            string[] curGroupNames = null; 
            string[] curDBasesRep = null;
            string retVal = null;
            this.overlaysWrapper.Init();
            string exp = null;
            DataTable groupTable = this.seriesDescription.Tables["group"];
            if (ItIsRelativeContext == false)
            {
                exp = "name='" + curInitStateKey + "'";
            }
            else
            {
                DataRow[] drDataForRelativeStateKey = null;
                // curInitStateKey is only compared below against "PricePerformance" and
                // "EtfPricePerformance", so it matters only for choosing the extra stock and ETF
                // keys.
                switch(in_context.internalState)
                {
                    case ContextBase.InternalState.tickerMF:
                        exp = "name='" + "MFPricePerformanceDaily" + "'";
                        curInitStateKey = "MFPricePerformanceDaily";
                        break;
                    case ContextBase.InternalState.stockTicker: 
                        exp = "name='" + curInitStateKey + "'";
                        break;
                    case ContextBase.InternalState.indices: 
                        exp = "name='" + "PricePerformance" + "'";
                        curInitStateKey = "PricePerformance";
                        break;
                    case ContextBase.InternalState.industry:
                        exp = "name='" + "IAPricePerformance" + "'";
                        curInitStateKey = "IAPricePerformance";
                        break;
                    case ContextBase.InternalState.tickerETF:
                        exp = "name='" + "EtfPricePerformance" + "'";
                        curInitStateKey = "EtfPricePerformance";
                        break;
                    case ContextBase.InternalState.economic:
                        // Economic series pick a group by the ticker's frequency; if the ticker
                        // has no row in EconomicOvl, exp is left null.
                        drDataForRelativeStateKey = this.mainForm.EconomicOvl.
                                    Select("DorveraTicker='" + in_context.economicMainTicker + "' ");
                        if (drDataForRelativeStateKey.Length == 0)
                        {
                            break;
                        }
                        // Quotes are stripped and the first comma-separated token trimmed: "\"Q\",
                        // \"W\"" becomes "Q" and selects the quarterly group. Unknown tokens fall
                        // back to monthly. For "W" the weekly group is selected while
                        // curInitStateKey is set to the monthly name.
                        string frequencyValue = (string)drDataForRelativeStateKey[0]["Frequency"];
                        frequencyValue = frequencyValue.Replace("\"", "");
                        string[] splitFreq = frequencyValue.Split(',');
                        string curFrequency = splitFreq[0].Trim();
                        switch(curFrequency)
                        {
                            case "W":
                                exp = "name='" + "economicWeeklyPricePerformance" + "'";
                                curInitStateKey = "economicMonthlyPricePerformance";
                                break;
                            case "M":
                                exp = "name='" + "economicMonthlyPricePerformance" + "'";
                                curInitStateKey = "economicMonthlyPricePerformance";
                                break;
                            case "Q":
                                exp = "name='" + "economicQtrPricePerformance" + "'";
                                curInitStateKey = "economicQtrPricePerformance";
                                break;
                            case "A":
                                exp = "name='" + "economicAnualPricePerformance" + "'";
                                curInitStateKey = "economicAnualPricePerformance";
                                break;
                            default:
                                exp = "name='" + "economicMonthlyPricePerformance" + "'";
                                curInitStateKey = "economicMonthlyPricePerformance";
                                break;
                        }
                        break;
                    default:
                        exp = "name='" + curInitStateKey + "'";
                        break;
                }
            }
            DataRow[] groupRows = groupTable.Select(exp);
            if (groupRows.Length == 0)
            {
                return retVal;
            }
            foreach(DataRow drGroupElement in groupRows[0].GetChildRows("group_element"))
            {
                // Elements with an empty id produce no request.
                if ((string)drGroupElement["id"] != String.Empty)
                {
                    bool curKeysAreSet = false;
                    // Extra keys are only considered outside relative comparison and only for the
                    // price-performance groups.
                    if (this.localRelativeAction == null)
                    {
                        if (((string.CompareOrdinal(curInitStateKey, 
                                                    "PricePerformance")) == 0) 
                            || (string.CompareOrdinal(curInitStateKey, 
                                                    "EtfPricePerformance") == 0))
                        {
                            // Stock tickers and ETFs take the seven-key branch below; other
                            // internal states get the single main key.
                            if ((in_context.internalState != ContextBase.InternalState.stockTicker) && 
                                (in_context.internalState != ContextBase.InternalState.tickerETF))
                            {
                                string curIdentityKey = (string)drGroupElement["identityKey"] + 
                                                    in_context.currentGroupID;

                                string curDb = (string)drGroupElement["db"];
                                
                                curKeys = new string[]{(string)drGroupElement["id"]};
                                curGroupNames = new string[]{curIdentityKey};
                                curDBasesRep = new string[]{curDb};
                            }
                            else
                            {
                                string curIdentityKeyStock = (string)drGroupElement["identityKey"] + 
                                                        in_context.currentGroupID;

                                string curDbStock = (string)drGroupElement["db"];

                                // The three arrays are parallel by index: index 4 requests key
                                // "Volume" under group name "Volume" from curDbStock.
                                // ClearIntervalPriceData later reads the PriceOpen, PriceHigh and
                                // PriceLow responses by these group names.
                                curKeys = new string[]{(string)drGroupElement["id"], 
														"PriceOpen", "PriceHigh", "PriceLow", "Volume",
														"901", "909"}; // DPs for volume
                                curGroupNames = new string[]{curIdentityKeyStock, "PriceOpen", "PriceHigh", "PriceLow", "Volume",
														"PriceOnly", "PriceAndDividend"}; // names for volume
                                curDBasesRep = new string[]{curDbStock, curDbStock, curDbStock, curDbStock, curDbStock, 
														curDbStock, curDbStock  // dbs for volume
														}; 
                            }
                            curKeysAreSet = true;
                        }
                    }

                    // Default for every other case: a single key, named by identityKey plus the
                    // group ID, from the element's own database.
                    if (!curKeysAreSet)
                    {
                        curKeys = new string[]{(string)drGroupElement["id"]};

                        curGroupNames = new string[]{(string)drGroupElement["identityKey"] + 
                                            in_context.currentGroupID};

                        curDBasesRep = new string[]{(string)drGroupElement["db"]};
                    }

                    switch ((string)drGroupElement["type"])
                    {
                        case "tsMain":

                            this.overlaysWrapper.AddRawMainTSRequest(curKeys,
                                                               curGroupNames, curDBasesRep);

                            // With no relative action and technical indicators needed, the tsMain
                            // keys are also requested as a compare series under the same group
                            // names.
                            if (this.localRelativeAction == null &&
									this.needDPforTchIndAndOvr == true)
							{
								this.overlaysWrapper.AddRawCompareTSRequest(curKeys,
                                                               curGroupNames);
							}

                            break;

                        case "tsMainConsensus":

                            this.overlaysWrapper.AddRawMainTSRequest(curKeys,
                                                               curGroupNames, curDBasesRep);
                            break;

                        default:
                            break;
                    }
                }
            }
            // Serialises everything added since Init above; a later call to either format method
            // overwrites the wrapper's contents.
            retVal = this.overlaysWrapper.ExtractRequestAsXml();
            return retVal;
        }

        /// <summary>
        /// Weekly request for the same group: only the PricePerformance and EtfPricePerformance
        /// keys add single-key requests, with no volume extras or compare request. For any other
        /// key nothing is added before the XML is extracted, and a missing group returns null.
        /// </summary>
        private string FormatLocalRawTSRequestForPMI_Weekly(string initStateKey, ContextBase in_context)
        {
            string[] curKeys = null; 
            string[] curGroupNames = null; 
            string[] curDBasesRep = null;

			string retVal = null;
            this.overlaysWrapper.Init();
            string exp = null;
            DataTable groupTable = this.seriesDescription.Tables["group"];
            exp = "name='" + initStateKey + "'";
            DataRow[] groupRows = groupTable.Select(exp);
            if (groupRows.Length == 0)
            {
                return retVal;
            }
            foreach(DataRow drGroupElement in groupRows[0].GetChildRows("group_element"))
            {
                if ((string)drGroupElement["id"] != String.Empty)
                {
                    if (((string.CompareOrdinal(initStateKey, 
                                                "PricePerformance")) == 0) 
                        || (string.CompareOrdinal(initStateKey, 
                                                "EtfPricePerformance") == 0))
                    {
                        string curIdentityKey = (string)drGroupElement["identityKey"] + 
                                                in_context.currentGroupID;

                        string curDb = (string)drGroupElement["db"];

                        curKeys = new string[]{(string)drGroupElement["id"]};
                        curGroupNames = new string[]{curIdentityKey};
                        curDBasesRep = new string[]{curDb};

                        switch ((string)drGroupElement["type"])
                        {
                            case "tsMain":

                                this.overlaysWrapper.AddRawMainTSRequest(curKeys,
                                                                   curGroupNames, curDBasesRep);
                                break;

                            case "tsMainConsensus":

                                this.overlaysWrapper.AddRawMainTSRequest(curKeys,
                                                                   curGroupNames, curDBasesRep);
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            retVal = this.overlaysWrapper.ExtractRequestAsXml();
            return retVal;
        }



		/// <summary>
		/// The order matters: base dates first, then data for that range, interval price clearing
		/// only when the price is not shown as one point, and the view correction last.
		/// </summary>
		private void FillDataByKeys()
		{
			InitBaseDate();
			InitDataByBaseDate();
			if (this.localContext.pricePresentAs != ContextBase.PriceStyle.One_point)
			{
				ClearIntervalPriceData();
			}
			CorrectView();
		}

        /// <summary>
        /// Fetches the date and value responses for the ticker and compare cells from the manager
        /// under keyFirstPart plus the group ID, storing them in fields, then passes only the value
        /// responses to ClearPriceData. The dictionary indexer throws if no manager exists for that
        /// key. The PriceOpen, PriceHigh and PriceLow responses are read by the group names
        /// FormatLocalRawTSRequest gives them.
        /// </summary>
        private void ClearIntervalPriceData()
        {
            string curkeyFirstPart = keyFirstPart + this.localContext.currentGroupID;
            string curGroupNamePrefix = "Main" + this.localContext.currentGroupID;
            reqDateClose = dictOfRequestManagers[curkeyFirstPart].GetResponseByKey(curGroupNamePrefix,
                                                                            curGroupNamePrefix, 
									                                        null,
									                                        "tkrFakeCell", 
									                                        "D");
            reqValueClose = dictOfRequestManagers[curkeyFirstPart].GetResponseByKey(curGroupNamePrefix,
                                                                            curGroupNamePrefix, 
                                                                            null,
                                                                            "tkrFakeCell", 
                                                                            "V");
            reqPriceOpenValue = dictOfRequestManagers[curkeyFirstPart].GetResponseByKey("PriceOpen",
																		    "PriceOpen", 
																		    null,
																		    "tkrFakeCell", 
																		    "V");
            reqPriceHighValue = dictOfRequestManagers[curkeyFirstPart].GetResponseByKey("PriceHigh",
																		    "PriceHigh", 
																		    null,
																		    "tkrFakeCell", 
																		    "V");
            reqPriceLowValue = dictOfRequestManagers[curkeyFirstPart].GetResponseByKey("PriceLow",
																		    "PriceLow", 
																		    null,
																		    "tkrFakeCell", 
																		    "V");

            reqDateValueCloseSP500 =  dictOfRequestManagers[curkeyFirstPart].GetResponseByKey(curGroupNamePrefix,
																		    curGroupNamePrefix, 
																		    null,
																		    "cmpFakeCell", 
																		    "D");
            reqValueCloseSP500 = dictOfRequestManagers[curkeyFirstPart].GetResponseByKey(curGroupNamePrefix,
																		    curGroupNamePrefix, 
																		    null,
																		    "cmpFakeCell", 
																		    "V");
            // Only the value responses are cleared; the date responses in reqDateClose and
            // reqDateValueCloseSP500 are only read.
            ClearPriceData(reqValueClose, true);
            ClearPriceData(reqValueCloseSP500, true);
            ClearPriceData(reqPriceOpenValue, true);
            ClearPriceData(reqPriceHighValue, true);
            ClearPriceData(reqPriceLowValue, true);
        }

		protected override void CorrectView()
		{
			correctTopView();	
		}

		/// <summary>
		/// Sets maxDate from the first response row and minDate from the last, so the date response
		/// is treated as newest first. A composite compare code reads dates from the compare cell
		/// instead of the ticker cell. Each end is validated separately, so an invalid date keeps
		/// that bound's earlier value, and an empty response leaves both unchanged.
		/// </summary>
		private void InitBaseDate()
		{
		    bool curIsItCompoisite = (this.localContext.compareCode.IndexOf("COMPOSIT") != -1);
		    string cmpFakeCell = curIsItCompoisite ? "cmpFakeCell" : "tkrFakeCell";
			string curkeyFirstPart = keyFirstPart + this.localContext.currentGroupID;
            string curGroupNamePrefix = "Main" + this.localContext.currentGroupID;
            DataRow[] dateValueTkr = dictOfRequestManagers[curkeyFirstPart].
					            GetResponseByKey(curGroupNamePrefix,
                                                 curGroupNamePrefix, 
					                             null, cmpFakeCell, "D");
			if (dateValueTkr.Length != 0)
            {
                if (CommonFunctions.ValidateDate((string)dateValueTkr[0]["value"]))
				{
					this.maxDate = System.Convert.ToDateTime(dateValueTkr[0]["value"]);
				}
                if (CommonFunctions.ValidateDate((string)dateValueTkr[dateValueTkr.Length - 1]["value"]))
				{
					this.minDate = System.Convert.ToDateTime(dateValueTkr[dateValueTkr.Length - 1]["value"]);
				}
			}
		}

	}
}
