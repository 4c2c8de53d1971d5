/*
 * Fills the main chart series for one group from request-manager responses, trims volume and
 * technical series to a base date or to the main series' dates, and handles the toolbar, history,
 * frequency, cursor and display-data events. FillActualData reads rows from dictOfRequestManagers
 * under hName and draws a line or candle series through CommonFunctions. It then redraws
 * technicals and volume when they apply. It sets mainBaseSeries, which
 * ClearOverlaysAndIndicatorsByMainPrice and ClearIndicatorOvrSeries compare against, so it must be
 * set before they run. The menu handlers change baseDate, endDate, context.HistoryPeriod or
 * frequency and then call DoDisplay, which redraws from that shared state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.PriceActions.Technical;
using DorteRo.BaseControls;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Functions;

namespace DorteRo.CustomChart
{
	public partial class MFMainChartHolder : BaseControls.BaseCustomChartHolderControl
	{
		private void FillActualData(string cellName, Dictionary<string, Series> dictionary)
		{
			// Reset first, so that ClearOverlaysAndIndicatorsByMainPrice returns early unless the
			// technical or volume branch below assigns it again.
			mainBaseSeries = null;
			DataRow[] valuesReq, dateLabelsReq;
			// hName picks the request manager for the current group, and orderKey is both the
			// series key and the response key for that group.
			string hName = keyFirstPart + localContext.currentGroupID, orderKey = "Main" + localContext.currentGroupID;
			// If the group has no series under orderKey, nothing is drawn and mainBaseSeries stays
			// null.
			if (dictionary.ContainsKey(orderKey))
			{
				//Display main data
				if (dictionary[orderKey] is Line)
				{
					Line currLine = (Line)dictionary[orderKey];
					valuesReq = dictOfRequestManagers[hName].GetResponseByKey(orderKey, orderKey, null, cellName, "D");
					dateLabelsReq = dictOfRequestManagers[hName].GetResponseByKey(orderKey, orderKey, null, cellName, "V");
					// The line is cleared and redrawn only when both responses have rows;
					// otherwise its previous points stay on the chart.
					if ((valuesReq.Length != 0) && (dateLabelsReq.Length != 0))
					{
						currLine.Clear();
						// A displayAs value with no case here leaves the line cleared but empty.
						// The prcChangeP2PminYear case and both absolute-change cases ignore
						// itIsReturnsPerformance.
						switch (localContext.displayAs)
						{
							case ContextBase.DisplayAs.performance:
								if (itIsReturnsPerformance)
									CommonFunctions.DisplayReturnsGrowthLine(currLine, valuesReq, dateLabelsReq, false, false);
								else
									CommonFunctions.DisplayGrowthLine(currLine, valuesReq, dateLabelsReq, false);
								break;
							case ContextBase.DisplayAs.value:
								if (itIsReturnsPerformance)
									CommonFunctions.DisplayReturnsIndexLine(currLine, valuesReq, dateLabelsReq, localContext.displayAs);
								else
									CommonFunctions.DisplayCompanyData(currLine, valuesReq, dateLabelsReq, false);
								break;
							// The plain period-to-period cases pass 3 as the first argument and
							// the minYear variants pass 12; the absolute-change cases follow the
							// same split.
							case ContextBase.DisplayAs.prcChangeP2P:
								if (itIsReturnsPerformance)
									CommonFunctions.DisplayReturnsIndexLine(currLine, valuesReq, dateLabelsReq, localContext.displayAs);
								else
									CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, currLine, valuesReq, dateLabelsReq, false);
								break;
							case ContextBase.DisplayAs.prcChangeP2PminYear:
								CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, currLine, valuesReq, dateLabelsReq, false);
								break;
							case ContextBase.DisplayAs.changeP2P:
								CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, currLine, valuesReq, dateLabelsReq, false);
								break;
							case ContextBase.DisplayAs.changeP2PminYear:
								CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, currLine, valuesReq, dateLabelsReq, false);
								break;
						}
					}
				}
				else
				{
					// Any series that is not a Line is cast to Candle here. Unlike the line path,
					// it is cleared before its responses are checked.
					Candle currCandle = (Candle)dictionary[orderKey];
					currCandle.Clear();
					valuesReq = dictOfRequestManagers[hName].GetResponseByKey(orderKey, orderKey, null, cellName, "D");
					dateLabelsReq = dictOfRequestManagers[hName].GetResponseByKey(orderKey, orderKey, null, cellName, "V");
					// Open, high and low are read from the "tkrFakeCell" cell rather than
					// cellName. The "D" arrays take part only in the emptiness check, while the
					// "V" arrays are the ones drawn.
					DataRow[] openDateReq = dictOfRequestManagers[hName].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "D"), openValueReq = dictOfRequestManagers[hName].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V"),
						highLabelsReq = dictOfRequestManagers[hName].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "D"), highValuesReq = dictOfRequestManagers[hName].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V"),
						loHLabelsReq = dictOfRequestManagers[hName].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "D"), loHValuesReq = dictOfRequestManagers[hName].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");
					// All eight arrays must be non-empty; if any is empty, the candle stays
					// cleared and its Active flag is left as it was.
					if ((valuesReq.Length != 0) && (dateLabelsReq.Length != 0) && (openDateReq.Length != 0) && (openValueReq.Length != 0) && (highLabelsReq.Length != 0) && (highValuesReq.Length != 0) && (loHLabelsReq.Length != 0) && (loHValuesReq.Length != 0))
					{
						// Only prcOHLCBars gives bar candles; every other pricePresentAs value
						// draws candlesticks.
						if (localContext.pricePresentAs == ContextBase.PricePresentAs.prcOHLCBars)
							CommonFunctions.DisplayCompanyOHLCPriceData(currCandle, CandleStyles.CandleBar, valuesReq, openValueReq, highValuesReq, loHValuesReq, dateLabelsReq);
						else
							CommonFunctions.DisplayCompanyOHLCPriceData(currCandle, CandleStyles.CandleStick, valuesReq, openValueReq, highValuesReq, loHValuesReq, dateLabelsReq);
						currCandle.Active = true;
					}
				}
				int techCandleInd, techCandleOvr, skeepCountMainSeries;


				// These two values are passed unchanged to UpdateTechOvrAndInd.
				techCandleInd = 19;
				techCandleOvr = 2;
				// Starts from the right axis EndPosition truncated to an int; it is replaced by
				// UpdateTechOvrAndInd's return value and not read again in this method.
				skeepCountMainSeries = (int)topChart.Axes.Right.EndPosition;

				//Displayin tecnical - overlays and indicators
				if (currentTechnicalMainKey == orderKey)
				{
					// Technicals are redrawn only for the group holding currentTechnicalMainKey.
					// The order matters: the base series is set, interval prices are prepared,
					// then indicator prices, then the series are updated.
					mainBaseSeries = dictOfMainSeries[orderKey];
					PrepareIntervalPriceData(currentTechnicalMainKey);
					PreparePriceDataForTecnicalIndicatorsAndOverlays(currentTechnicalMainKey);
					skeepCountMainSeries = UpdateTechOvrAndInd(currentTechnicalMainKey, techCandleInd, techCandleOvr, skeepCountMainSeries);
				}
				//Displayin Volume
				if (localContext.viewVolume)
				{
					// The volume path sets mainBaseSeries again, because the technical branch may
					// not have run.
					mainBaseSeries = dictOfMainSeries[orderKey];
					ClearVolume();
					PrepareVolumeData(orderKey);
					// A null date array hides the volume series and its axis. A non-null but empty
					// array leaves volume cleared without changing its Active or axis state.
					if (reqDailyVolumeDate != null)
					{
						if ((reqDailyVolumeDate.Length != 0) && (reqDailyVolumeValue.Length != 0))
						{
							// Displayin Volume line
							CommonFunctions.DisplayCompanyVolumeData(volume1, reqDailyVolumeDate, reqDailyVolumeValue);
							// Trimming to baseDate happens before the thinning below, so thinning
							// works only on points from baseDate onward.
							ClearVolumeByBaseDate();
							volume1.Active = true;
							axis1.Title.Caption = string.Format("Volume ({0})", localContext.ticker);
							// Only volume1 is thinned here; technical series are left alone
							// because clearTecnicals is false.
							ClearOverlaysAndIndicatorsByMainPrice(true, false);
						}
					}
					else
					{
						volume1.Active = false;
						axis1.Visible = false;
					}
				}
			}
		}


		/// <summary>
		/// Counts leading volume points dated before baseDate and stops at the first point on or
		/// after it, so it assumes ascending X values. For example, points on days 1, 2 and 3 with
		/// baseDate on day 2 give a count of 1, and only the first point is removed.
		/// </summary>
		private void ClearVolumeByBaseDate()
		{
			int countOfSkeeps = 0;

			DateTime tempDate = DateTime.Now;
			for (int j = 0; j < volume1.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(volume1.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				// The same count is removed from YValues and XValues so that each X stays paired
				// with its Y.
				volume1.YValues.RemoveRange(0, countOfSkeeps);
				volume1.XValues.RemoveRange(0, countOfSkeeps);
			}
		}

		/// <summary>
		/// Applies the same leading trim to each technical group. In the line2–4, line5–7, line9–11
		/// plus bar3D1, and line12–14 plus bar3D2 groups, only the first series is scanned. Its
		/// count is removed from the others too, so those series must hold at least that many
		/// points and share the same leading dates.
		/// </summary>
		private void ClearTechByBaseDate()
		{
			int countOfSkeeps = 0;

			DateTime tempDate = DateTime.Now;
			for (int j = 0; j < line1.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(line1.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				line1.YValues.RemoveRange(0, countOfSkeeps);
				line1.XValues.RemoveRange(0, countOfSkeeps);
			}

			// volume1 is trimmed here as well. After ClearVolumeByBaseDate has already run, this
			// scan finds nothing to remove.
			countOfSkeeps = 0;

			tempDate = DateTime.Now;
			for (int j = 0; j < volume1.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(volume1.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				volume1.YValues.RemoveRange(0, countOfSkeeps);
				volume1.XValues.RemoveRange(0, countOfSkeeps);
			}

			countOfSkeeps = 0;

			tempDate = DateTime.Now;
			for (int j = 0; j < line2.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(line2.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				line2.YValues.RemoveRange(0, countOfSkeeps);
				line2.XValues.RemoveRange(0, countOfSkeeps);

				line3.YValues.RemoveRange(0, countOfSkeeps);
				line3.XValues.RemoveRange(0, countOfSkeeps);

				line4.YValues.RemoveRange(0, countOfSkeeps);
				line4.XValues.RemoveRange(0, countOfSkeeps);
			}

			countOfSkeeps = 0;

			// points1 and points2 are scanned on their own rather than as part of a group.
			for (int j = 0; j < points1.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(points1.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				points1.YValues.RemoveRange(0, countOfSkeeps);
				points1.XValues.RemoveRange(0, countOfSkeeps);
			}

			countOfSkeeps = 0;

			for (int j = 0; j < line5.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(line5.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				line5.YValues.RemoveRange(0, countOfSkeeps);
				line5.XValues.RemoveRange(0, countOfSkeeps);

				line6.YValues.RemoveRange(0, countOfSkeeps);
				line6.XValues.RemoveRange(0, countOfSkeeps);

				line7.YValues.RemoveRange(0, countOfSkeeps);
				line7.XValues.RemoveRange(0, countOfSkeeps);
			}

			countOfSkeeps = 0;

			for (int j = 0; j < points2.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(points2.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				points2.YValues.RemoveRange(0, countOfSkeeps);
				points2.XValues.RemoveRange(0, countOfSkeeps);
			}

			countOfSkeeps = 0;

			tempDate = DateTime.Now;
			for (int j = 0; j < line9.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(line9.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				line9.YValues.RemoveRange(0, countOfSkeeps);
				line9.XValues.RemoveRange(0, countOfSkeeps);

				line10.YValues.RemoveRange(0, countOfSkeeps);
				line10.XValues.RemoveRange(0, countOfSkeeps);

				line11.YValues.RemoveRange(0, countOfSkeeps);
				line11.XValues.RemoveRange(0, countOfSkeeps);

				bar3D1.YValues.RemoveRange(0, countOfSkeeps);
				bar3D1.XValues.RemoveRange(0, countOfSkeeps);
			}

			countOfSkeeps = 0;

			tempDate = DateTime.Now;
			for (int j = 0; j < line12.XValues.Count; j++)
			{

				tempDate = Utils.DateTime(line12.XValues[j]);
				if (DateTime.Compare(baseDate, tempDate) <= 0)
					break;

				countOfSkeeps++;
			}


			if (countOfSkeeps > 0)
			{
				line12.YValues.RemoveRange(0, countOfSkeeps);
				line12.XValues.RemoveRange(0, countOfSkeeps);

				line13.YValues.RemoveRange(0, countOfSkeeps);
				line13.XValues.RemoveRange(0, countOfSkeeps);

				line14.YValues.RemoveRange(0, countOfSkeeps);
				line14.XValues.RemoveRange(0, countOfSkeeps);

				bar3D2.YValues.RemoveRange(0, countOfSkeeps);
				bar3D2.XValues.RemoveRange(0, countOfSkeeps);
			}
		}
		/// <summary>
		/// Picks a skip/delete pair from the history period, then thins series by their points
		/// missing from mainBaseSeries. Cases match exact, case-sensitive strings; any other period
		/// keeps deleteCount at 0, which makes ClearIndicatorOvrSeries remove nothing.
		/// </summary>
		private void ClearOverlaysAndIndicatorsByMainPrice(bool clearVolume, bool clearTecnicals)
		{
			if (mainBaseSeries == null)
				return;

			int skeepCount = 0, deleteCount = 0;
			switch (context.HistoryPeriod)
			{
				case "year2":
					skeepCount = 2;
					deleteCount = 1;
					break;
				case "year3":
					skeepCount = 1;
					deleteCount = 1;
					break;
				case "year5":
					skeepCount = 1;
					deleteCount = 5;
					break;
				case "year10":
					skeepCount = 1;
					deleteCount = 6;
					break;
				case "year15":
					skeepCount = 1;
					deleteCount = 12;
					break;
				case "year20":
					skeepCount = 1;
					deleteCount = 12;
					break;
				case "year25":
					skeepCount = 1;
					deleteCount = 12;
					break;
				case "year30":
					skeepCount = 1;
					deleteCount = 12;
					break;
				case "custom":
					// Days since baseDate choose the pair. For example, 900 days falls in the
					// ≤1095 band, giving skip 1 and delete 1; up to 365 days gives 0 and 0, so
					// nothing is removed.
					TimeSpan diff = (DateTime.Now - baseDate);
					if (diff.Days <= 365)
					{
						skeepCount = 0;
						deleteCount = 0;
					}
					else
						if (diff.Days <= 730)
					{
						skeepCount = 2;
						deleteCount = 1;
					}
					else
							if (diff.Days <= 1095)
					{
						skeepCount = 1;
						deleteCount = 1;
					}
					else
								if (diff.Days <= 1825)
					{
						skeepCount = 1;
						deleteCount = 5;
					}
					else
					{
						skeepCount = 1;
						deleteCount = 10;
					}
					break;
			}
			// The two flags choose which series are thinned; both use the same skip/delete pair.
			if (clearTecnicals)
			{
				ClearIndicatorOvrSeries(line2, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(line3, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(line4, skeepCount, deleteCount);

				ClearIndicatorOvrSeries(line5, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(line6, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(line7, skeepCount, deleteCount);

				ClearIndicatorOvrSeries(points1, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(points2, skeepCount, deleteCount);

				ClearIndicatorOvrSeries(line9, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(line10, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(line11, skeepCount, deleteCount);

				ClearIndicatorOvrSeries(line12, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(line13, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(line14, skeepCount, deleteCount);

				ClearIndicatorOvrSeries(bar3D1, skeepCount, deleteCount);
				ClearIndicatorOvrSeries(bar3D2, skeepCount, deleteCount);
			}
			if (clearVolume)
				ClearIndicatorOvrSeries(volume1, skeepCount, deleteCount);
		}
		/// <summary>
		/// Walks from the last point to the first, so RemoveAt never shifts indexes not yet
		/// visited. Only points whose X is absent from mainBaseSeries count; matched points are
		/// kept and do not advance the pattern. Unmatched points cycle through delete removed, then
		/// skip kept, then one more kept while the counters reset. With skip 1 and delete 1,
		/// unmatched points u1…u6 from the end give: u1 removed, u2 and u3 kept, u4 removed, u5 and
		/// u6 kept.
		/// </summary>
		private void ClearIndicatorOvrSeries(Series serie, int skeep, int delete)
		{

			if ((serie.XValues.Count > 0) && (delete > 0))
			{
				int localSkeep = skeep, localOwnDelete = delete, k = 0;
				k = serie.XValues.Count - 1;
				for (; k >= 0; k--)
				{
					// IndexOf matches X values by exact equality, so a date stored with a
					// different time part counts as absent.
					if (mainBaseSeries.XValues.IndexOf(serie.XValues[k]) == -1)
					{
						if (localOwnDelete > 0)
						{
							serie.YValues.RemoveAt(k);
							serie.XValues.RemoveAt(k);
							localOwnDelete--;
						}
						else if (localSkeep == 0)
						{
							localOwnDelete = delete;
							localSkeep = skeep;
						}
						else
						{
							localSkeep--;
						}
					}
				}
			}
		}

		/// <summary>
		/// When it finishes, every main and consensus series is active exactly when it holds Y
		/// values, so empty series drop out of the series legend.
		/// </summary>
		private void DisplayCorrectPresentation()
		{
			topChart.Legend.LegendStyle = LegendStyles.Series;
			ActivateSeries(dictOfMainSeries, true);
			ActivateSeries(dictOfMainConsensusSeries, true);
			CorrectActiveSeries(dictOfMainSeries);
			CorrectActiveSeries(dictOfMainConsensusSeries);
		}
		private void ActivateSeries(Dictionary<string, Series> dictionary, bool active)
		{
			foreach (KeyValuePair<string, Series> entry in dictionary)
			{
				entry.Value.Active = active;
			}
		}
		private void CorrectActiveSeries(Dictionary<string, Series> dictionary)
		{
			foreach (KeyValuePair<string, Series> entry in dictionary)
			{
				entry.Value.Active = entry.Value.YValues.Count > 0;
			}
		}

		/// <summary>
		/// Keys not listed are ignored. Every listed key except Relationships opens a short context
		/// menu anchored to topChart and the clicked tool.
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Relationships":
					OpenRelationships();
					break;
				case "History":
					displayShortContMenu(ShortMenu.History, topChart, e.Tool);
					break;
				case "Frequency":
					displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
					break;
				case "Data":
					displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
					break;
				case "Scale":
					displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
					break;
				case "Delta":
					displayShortContMenu(ShortMenu.Delta, topChart, e.Tool);
					break;
			}
		}
		/// <summary>
		/// The guard needs at least two main series, because the X combo selects index 1 below.
		/// </summary>
		private void OpenRelationships()
		{
			if (dictOfMainSeries.Count <= 1)
				return;
			PriceEconomicsRelationships priceEconomicsRelationships = new PriceEconomicsRelationships();

			priceEconomicsRelationships.relationshipsRegression.context = context.Clone();
			priceEconomicsRelationships.relationshipsRegression.mainForm = mainForm;
			priceEconomicsRelationships.StateForm = PriceEconomicsRelationships.StateOfForm.interactiveChartMany;
			priceEconomicsRelationships.mfMainChart = this;
			priceEconomicsRelationships.comboBoxY.Items.Clear();
			priceEconomicsRelationships.comboBoxX.Items.Clear();
			foreach (KeyValuePair<string, KeyStatsCommonRequest> entry in dictOfRequestManagers)
			{
				// Each request-manager key must have an entry in dictOfMainContextBase, and its
				// "Main"+group key must exist in dictOfMainActionDescription; otherwise the
				// dictionary indexer throws.
				ContextBase localContext = dictOfMainContextBase[entry.Key];
				string finalCompKey = "Main" + localContext.currentGroupID;
				ActionDescription localActionDescr = dictOfMainActionDescription[finalCompKey];
				priceEconomicsRelationships.comboBoxY.Items.Add(localActionDescr.title);
				// Widens the drop-down to title length times font size. For example, a
				// 20-character title at size 8 gives 160. The X combo compares against
				// SizeInPoints but assigns using Size.
				if (priceEconomicsRelationships.comboBoxY.DropDownWidth < localActionDescr.title.Length * priceEconomicsRelationships.comboBoxY.Font.Size)
					priceEconomicsRelationships.comboBoxY.DropDownWidth = localActionDescr.title.Length * (int)priceEconomicsRelationships.comboBoxY.Font.Size;
				priceEconomicsRelationships.comboBoxX.Items.Add(localActionDescr.title);
				if (priceEconomicsRelationships.comboBoxX.DropDownWidth < localActionDescr.title.Length * priceEconomicsRelationships.comboBoxX.Font.SizeInPoints)
					priceEconomicsRelationships.comboBoxX.DropDownWidth = localActionDescr.title.Length * (int)priceEconomicsRelationships.comboBoxX.Font.Size;
			}
			// enableEvent is set between the two selections, so only the X selection happens after
			// it is turned on.
			priceEconomicsRelationships.comboBoxY.SelectedIndex = 0;
			priceEconomicsRelationships.enableEvent = true;
			priceEconomicsRelationships.comboBoxX.SelectedIndex = 1;
			// The dialog is modal, and it is disposed as soon as it closes.
			priceEconomicsRelationships.ShowDialog();
			priceEconomicsRelationships.Dispose();
			priceEconomicsRelationships = null;

		}

		/// <summary>
		/// Relationships is enabled only while visible and with more than one main series, matching
		/// the guard in OpenRelationships. minimumToolBarSize is captured once, using -1 as the
		/// not-yet-set marker.
		/// </summary>
		private void CorrectButtonsCaptionsOnToolBar()
		{
			if(ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible)
				ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Enabled = dictOfMainSeries.Count > 1;
			if(minimumToolBarSize==-1)
				minimumToolBarSize = ToolbarsManager.Toolbars[0].Width+10;
		}
		private void SetToolbarOnPlace()
		{
		}
		/// <summary>
		/// The wait cursor covers the request. Any whoI value other than the three handled, or a
		/// customHolder that is not a CustomViewHolderControl, only toggles the cursor.
		/// </summary>
		private void DoLocalRequest(string key)
		{
			Cursor = Cursors.WaitCursor;
			if (whoI == whoIam.realone)
				mainForm.DisplayContext(key);
			else if (whoIam.partOfCustomView == whoI || whoIam.partOfCustomViewOnDesignTime == whoI)
			{
				CustomViewHolderControl customView = customHolder as CustomViewHolderControl;
				if (customView != null)
					customView.DoLocalRequest(this, key, true, false, false, false);
			}
			Cursor = Cursors.Default;
		}
		/// <summary>
		/// The picker is bounded by minDate and maxDate. Only the date part is kept, and Cancel
		/// leaves baseDate and the chart unchanged.
		/// </summary>
		public void setBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			SetBaseDate setBeginOfHistoryDateForm = new SetBaseDate();
			setBeginOfHistoryDateForm.dateTimePickerFrom.Value = baseDate;
			setBeginOfHistoryDateForm.dateTimePickerFrom.MinDate = minDate;
			setBeginOfHistoryDateForm.dateTimePickerFrom.MaxDate = maxDate;
			if (setBeginOfHistoryDateForm.ShowDialog() == DialogResult.OK)
			{
				baseDate = setBeginOfHistoryDateForm.dateTimePickerFrom.Value.Date;
				DoDisplay();
			}
		}
		private void SetSetingsByDaysIntervalFrequency(int countOfDays)
		{
			// Frequency depends only on context.HistoryPeriod.
			frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
		}
		/// <summary>
		/// Unchecks every item in the sender's menu and checks the sender. The sender's Tag then
		/// drives the change, and preset tags are written to HistoryPeriod before the switch runs.
		/// </summary>
		public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			DateTime correctBaseDate, correctEndDate;
			DateTime days = DateTime.Now;
			ToolStripMenuItem itemNewLabel = sender as ToolStripMenuItem;
			if (itemNewLabel != null)
			{
				for (int i = 0; i < itemNewLabel.Owner.Items.Count; i++)
				{
					(itemNewLabel.Owner.Items[i] as ToolStripMenuItem).Checked = false;
				}
				itemNewLabel.Checked = true;
				correctEndDate = Utils.DateTime(topChart.Axes.Bottom.MaxXValue);
				if ((string)itemNewLabel.Tag != "custom")
					context.HistoryPeriod = (string)itemNewLabel.Tag;
				// Each preset tag counts back from now; tags outside the switch fall to the
				// default case.
				correctBaseDate = ConstantsHolder.standardMinimumDate;
				switch ((string)itemNewLabel.Tag)
				{
					case "month1":
						correctBaseDate = days.AddMonths(-1);
						break;
					case "month3":
						correctBaseDate = days.AddMonths(-3);
						break;
					case "month6":
						correctBaseDate = days.AddMonths(-6);
						break;
					case "year1":
						correctBaseDate = days.AddYears(-1);
						break;
					case "year2":
						correctBaseDate = days.AddYears(-2);
						break;
					case "year3":
						correctBaseDate = days.AddYears(-3);
						break;
					case "year5":
						correctBaseDate = days.AddYears(-5);
						break;
					case "year10":
						correctBaseDate = days.AddYears(-10);
						break;
					case "year15":
						correctBaseDate = days.AddYears(-15);
						break;
					case "year20":
						correctBaseDate = days.AddYears(-20);
						break;
					case "year25":
						correctBaseDate = days.AddYears(-25);
						break;
					case "year30":
						correctBaseDate = days.AddYears(-30);
						break;
					case "max":
						correctBaseDate = ConstantsHolder.standardCustomMinimumDate;
						break;
					case "custom":
						SetBaseDate getBeginOfHistoryDateForm = new SetBaseDate();
						getBeginOfHistoryDateForm.dateTimePickerFrom.Value = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
						getBeginOfHistoryDateForm.dateTimePickerFrom.MaxDate = maxDate;
						getBeginOfHistoryDateForm.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;

						getBeginOfHistoryDateForm.dateTimePickerTo.Value = endDate;
						getBeginOfHistoryDateForm.dateTimePickerTo.MaxDate = DateTime.Today;
						getBeginOfHistoryDateForm.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

						CommonFunctions.RestoreCustomHistoryInterval(getBeginOfHistoryDateForm, context);
						// On OK, HistoryPeriod becomes "from;to" in invariant MM/dd/yyyy, with the
						// literal "endDate" in place of the end when the chosen end is today or
						// later. customEndDate is true only when an explicit end date is stored.
						// Cancel returns before the context is saved or the chart is redrawn.
						if (getBeginOfHistoryDateForm.ShowDialog() == DialogResult.OK)
						{
							correctBaseDate = getBeginOfHistoryDateForm.dateTimePickerFrom.Value.Date;
							endDate = getBeginOfHistoryDateForm.dateTimePickerTo.Value.Date;
							TimeSpan diff = DateTime.Now - correctBaseDate;
							SetSetingsByDaysIntervalFrequency((int)diff.TotalDays);
							context.HistoryPeriod = correctBaseDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + ((DateTime.Compare(DateTime.Today, endDate) > 0) ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
							context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);
							customEndDate = !context.HistoryPeriod.Contains("endDate");
						}
						else
							return;
						break;
					default:
						// Ten years back, with the day clamped to the month's length. If today is
						// 29 February, that February ten years earlier has 28 days, so day 28 is
						// used.
						context.HistoryPeriod = "YEAR10";
						correctBaseDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, (DateTime.Now.Day <= DateTime.DaysInMonth((DateTime.Now.Year - 10), DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth((DateTime.Now.Year - 10), DateTime.Now.Month)));
						break;
				}
				// Frequency is recomputed from the final HistoryPeriod, so it overrides any value
				// set in the custom branch.
				frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
				context.Save();
				mainForm.executeManager.UpdateAllContextByCurrent(context);
				baseDate = correctBaseDate;
				// A period without ";" (a preset) or ending in ";endDate" runs up to today; only
				// an explicit custom end keeps the chosen endDate.
				if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
				{
					endDate = DateTime.Today;
					customEndDate = false;
				}
				// line15 is turned off before the redraw, and the indicator tooltips are refreshed
				// afterwards.
				line15.Active = false;
				DoDisplay();
				CorrectIndicatorsToolTips();
			}
		}
		/// <summary>
		/// These frequency handlers only store the value; nothing is redrawn until something else
		/// calls DoDisplay.
		/// </summary>
		public void dailyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			frequency = KeyStatsCommonRequest.Frequency.daily;
		}
		public void weellyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			frequency = KeyStatsCommonRequest.Frequency.weekly;
		}
		public void monthlyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			frequency = KeyStatsCommonRequest.Frequency.monthly;
		}
		/// <summary>
		/// The itIsInitiatorOfUpdateCursor check stops re-entry when this control started the
		/// cursor update. The handler is detached while the cursor moves, so setting XValue and
		/// YValue does not raise cursorTool1_Change; it is then called once with the incoming args
		/// and reattached. Y goes to the middle of the left axis, or the right axis if the left is
		/// hidden (for example, 10..30 gives 20). If neither axis is visible, Y is left as it was.
		/// </summary>
		public override void CursorChange(object sender, CursorChangeEventArgs e)
		{
			if (itIsInitiatorOfUpdateCursor)
				return;
			cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
			cursorTool1.XValue = e.XValue;
			double positionY = double.NaN;
			if (topChart.Axes.Left.Visible)
				positionY = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
			else if (topChart.Axes.Right.Visible)
				positionY = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
			if (!double.IsNaN(positionY))
				cursorTool1.YValue = positionY;
			cursorTool1.Invalidate();
			cursorTool1_Change(sender, e);
			cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
		}
		/// <summary>
		/// Stores the opposite of value before calling the click handler, so the handler starts
		/// from the inverted state. The handler must accept a null sender and null args.
		/// </summary>
		public override void SetDisplayData(bool value, BaseControls.BaseHolderControl holder)
		{
			if(itIsInitiatorOfUpdateDataIsDisplayed)
				return;
			dataIsDisplayed = !value;
			displayDataToolStripMenuItem_Clicked(null, null);
		}
	}
}
