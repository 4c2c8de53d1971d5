/*
 * Builds the top chart's series and data requests for one group of fund data, then sets axes and
 * redraws lines once the responses are in. InitStateByAction finds the group row in
 * seriesDescription and registers a new request manager and context under a key made of the state
 * key plus the group ID. It adds that group's series, then has FormatLocalRawTSRequest turn the
 * same row into an XML request for the manager. FillDataByKeys later reads the responses, trims
 * them to the date range and draws the actual and consensus lines, while CorrectChartPresentation
 * places every line on the left, right or both axes from each context's display mode. Series are
 * looked up as "Main" or "MainConsensus" plus the group ID, and keyFirstPart must match the
 * request manager's key for the response readers to find it. ClearChart empties this shared state
 * and resets the axes.
 */
using System;
using KeyStatsCommon = DorteRo.KeyStats.KeyStatsCommon;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;


namespace DorteRo.CustomChart
{
	public partial class MFMainChartHolder : BaseCustomChartHolderControl
	{
		/// <summary>
		/// Sorts the display modes of all requests into percentage modes (performance and the two
		/// prcChange modes) and value modes (value and the two change modes), picks a presentation
		/// from the mix, then places each line on an axis. When no request has one of the six
		/// listed modes, chartPresentation keeps its previous value and the switch below applies
		/// that.
		/// </summary>
		private void CorrectChartPresentation()
		{
			ContextBase tempContext = null;
			bool surnaLinePresent = false;
			bool pricePresent = false;

			foreach (KeyValuePair<string, KeyStatsCommon.KeyStatsCommonRequest> dct in dictOfRequestManagers)
			{
				tempContext = dictOfMainContextBase[dct.Key];

				switch (tempContext.displayAs)
				{
					case ContextBase.DisplayAs.performance: pricePresent = true; break;
					case ContextBase.DisplayAs.value: surnaLinePresent = true; break;
					case ContextBase.DisplayAs.prcChangeP2P: pricePresent = true; break;
					case ContextBase.DisplayAs.prcChangeP2PminYear: pricePresent = true; break;
					case ContextBase.DisplayAs.changeP2P: surnaLinePresent = true; break;
					case ContextBase.DisplayAs.changeP2PminYear: surnaLinePresent = true; break;
				}
			}

			// Both kinds present gives the mixed layout, only percentage modes gives
			// onlyPerformance, only value modes gives onlyValue; for example one performance
			// request plus one value request yields mixPerformanceAndValue.
			if (pricePresent && surnaLinePresent != false)
			{
				chartPresentation = ChartPresentation.mixPerformanceAndValue;
			}
			else if (pricePresent && !surnaLinePresent)
			{
				chartPresentation = ChartPresentation.onlyPerformance;
			}
			else if (!pricePresent)
			{
				if (surnaLinePresent)
				{
					chartPresentation = ChartPresentation.onlyValue;
				}
			}

			// Axes are first reset to the same percentage defaults ClearChart uses, so each
			// presentation below only changes what differs from them.
			topChart.Axes.Right.Grid.Visible = true;
			topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
			topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
			topChart.Axes.Left.Title.Caption = "";
			topChart.Axes.Right.Title.Caption = "";
			topChart.Axes.Left.MinimumOffset = 3;

			//*** BEGIN settings of colors
			if (externalInputPath == null && CommonFunctions.commonPalete.paletteName == "darkDefault")
			{
				// Axis text is white for the dark palette when no external input path is set and
				// black otherwise; SetValueLinesOnDiferentAxes may later recolor it with line
				// colors.
				topChart.Axes.Right.Title.Font.Color = Color.White;
				topChart.Axes.Right.Labels.Font.Color = Color.White;
				topChart.Axes.Left.Title.Font.Color = Color.White;
				topChart.Axes.Left.Labels.Font.Color = Color.White;
			}
			else
			{
				topChart.Axes.Right.Title.Font.Color = Color.Black;
				topChart.Axes.Right.Labels.Font.Color = Color.Black;
				topChart.Axes.Left.Title.Font.Color = Color.Black;
				topChart.Axes.Left.Labels.Font.Color = Color.Black;
			}
			//*** END settings of colors

			switch (chartPresentation)
			{
				case ChartPresentation.onlyValue:
					// With exactly two value requests each gets its own axis, so two differently
					// scaled series stay readable; with one, three or more, all lines share both
					// axes with two-decimal labels, so three value requests take the
					// SetLinesOnBothAxes path.
					if (dictOfRequestManagers.Count != 2)
					{
						topChart.Axes.Left.Labels.ValueFormat = "#0.00";
						topChart.Axes.Right.Labels.ValueFormat = "#0.00";
						SetLinesOnBothAxes();
					}
					else
					{
						SetValueLinesOnDiferentAxes(tempContext);
					}

					break;

				case ChartPresentation.mixPerformanceAndValue:
					// In the mixed layout value lines go on the left with decimal labels and
					// percentage lines on the right with percent labels; the right grid is hidden
					// so only the left scale draws grid lines.
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
					topChart.Axes.Left.Title.Caption = "Value";
					topChart.Axes.Right.Title.Caption = "Performance";
					topChart.Axes.Left.MinimumOffset = 5;
					topChart.Axes.Right.Grid.Visible = false;

					Series consensusLine = null, lineMain = null;

					foreach (KeyValuePair<string, KeyStatsCommon.KeyStatsCommonRequest> dct in dictOfRequestManagers)
					{
						consensusLine = null;
						lineMain = null;

						tempContext = dictOfMainContextBase[dct.Key];

						// A group's series may be absent from either dictionary; the lookup then
						// leaves null, and the axis setters skip null series.
						string lineMainKey = "Main" + tempContext.currentGroupID;
						if (dictOfMainSeries.ContainsKey(lineMainKey))
						{
							lineMain = dictOfMainSeries[lineMainKey];
						}
						string lineConsensusKey = "MainConsensus" + tempContext.currentGroupID;
						if (dictOfMainConsensusSeries.ContainsKey(lineConsensusKey))
						{
							consensusLine = dictOfMainConsensusSeries[lineConsensusKey];
						}

						switch (tempContext.displayAs)
						{
							case ContextBase.DisplayAs.performance: SetAxesAsPercent(consensusLine, lineMain); break;
							case ContextBase.DisplayAs.value: SetAxesAsValue(consensusLine, lineMain); break;
							case ContextBase.DisplayAs.prcChangeP2P: SetAxesAsPercent(consensusLine, lineMain); break;
							case ContextBase.DisplayAs.prcChangeP2PminYear: SetAxesAsPercent(consensusLine, lineMain); break;
							case ContextBase.DisplayAs.changeP2P: SetAxesAsValue(consensusLine, lineMain); break;
							case ContextBase.DisplayAs.changeP2PminYear: SetAxesAsValue(consensusLine, lineMain); break;
						}
					}
					break;

				case ChartPresentation.onlyPerformance:
					// Percentage-only charts keep the percent formats set above and show every
					// line against both axes.
					SetLinesOnBothAxes();
					break;
			}
		}
		
		/// <summary>
		/// Puts the first request in dictionary enumeration order on the left axis and every later
		/// one on the right, naming and coloring each axis after its main line. With more than two
		/// requests each later one overwrites the right axis title and color, so the last one wins.
		/// </summary>
		private void SetValueLinesOnDiferentAxes(ContextBase tempContext)
		{
			bool firstSerie = true;

			topChart.Axes.Left.Labels.ValueFormat = "#0.00";
			topChart.Axes.Right.Labels.ValueFormat = "#0.00";
			topChart.Axes.Right.Grid.Visible = false;

			Series consensusLine = null, lineMain = null;

			foreach (KeyValuePair<string, KeyStatsCommon.KeyStatsCommonRequest> dct in dictOfRequestManagers)
			{
				consensusLine = null;
				lineMain = null;

				tempContext = dictOfMainContextBase[dct.Key];

				string lineMainKey = "Main" + tempContext.currentGroupID;
				if (dictOfMainSeries.ContainsKey(lineMainKey))
				{
					lineMain = dictOfMainSeries[lineMainKey];
				}
				string lineConsensusKey = "MainConsensus" + tempContext.currentGroupID;
				if (dictOfMainConsensusSeries.ContainsKey(lineConsensusKey))
				{
					consensusLine = dictOfMainConsensusSeries[lineConsensusKey];
				}

				// The axis title is the series title up to its first colon, or the whole title if
				// it has none; "Fund A: NAV" gives "Fund A", and a missing main line gives an
				// empty title.
				var classTitle = lineMain == null ? -1 : lineMain.Title.IndexOf(":");
				var titleName = lineMain == null ? "" : (classTitle == -1 ? lineMain.Title : lineMain.Title.Substring(0, classTitle));
				if (firstSerie)
				{
					firstSerie = false;
					if (lineMain != null)
					{
						lineMain.VertAxis = VerticalAxis.Left;
					}
					if (consensusLine != null)
					{
						consensusLine.VertAxis = VerticalAxis.Left;
					}

					// Only Line series supply a brush color here, so other series types leave the
					// axis text color set by CorrectChartPresentation.
					if (lineMain is Line)
					{
						topChart.Axes.Left.Title.Font.Color = ((Line)lineMain).Brush.Color;
						topChart.Axes.Left.Labels.Font.Color = ((Line)lineMain).Brush.Color;
					}

					// Change titles of the left axis
					topChart.Axes.Left.Title.Caption = titleName;
				}
				else
				{
					if (lineMain != null)
					{
						lineMain.VertAxis = VerticalAxis.Right;
					}
					if (consensusLine != null)
					{
						consensusLine.VertAxis = VerticalAxis.Right;
					}
					if (lineMain is Line)
					{
						topChart.Axes.Right.Title.Font.Color = ((Line)lineMain).Brush.Color;
						topChart.Axes.Right.Labels.Font.Color = ((Line)lineMain).Brush.Color;
					}

					// Change titles of the right axis
					topChart.Axes.Right.Title.Caption = titleName;
				}
			}
		}

		/// <summary>
		/// Puts a value line and its consensus line on the left axis and gives the left axis title
		/// the main line's color; label formats stay as CorrectChartPresentation set them.
		/// </summary>
		private void SetAxesAsValue(Steema.TeeChart.Styles.Series concensusLine, Steema.TeeChart.Styles.Series lineMain)
		{
			if (lineMain != null)
			{
				lineMain.VertAxis = VerticalAxis.Left;
			}
			if (concensusLine != null)
			{
				concensusLine.VertAxis = VerticalAxis.Left;
			}

			if (lineMain is Line)
			{
				topChart.Axes.Left.Title.Font.Color = ((Line)lineMain).Brush.Color;
			}
			
		}

		/// <summary>
		/// Counterpart of SetAxesAsValue for percentage lines, which go on the right axis, whose
		/// title takes the main line's color.
		/// </summary>
		private void SetAxesAsPercent(Steema.TeeChart.Styles.Series concensusLine, Steema.TeeChart.Styles.Series lineMain)
		{
			if (lineMain != null)
			{
				lineMain.VertAxis = VerticalAxis.Right;
			}
			if (concensusLine != null)
			{
				concensusLine.VertAxis = VerticalAxis.Right;
			}

			if (lineMain is Line)
			{
				topChart.Axes.Right.Title.Font.Color = ((Line)lineMain).Brush.Color;
			}

			
		}

		/// <summary>
		/// Attaches every group's main and consensus series to both axes so they share one scale;
		/// groups lacking a series are skipped.
		/// </summary>
		private void SetLinesOnBothAxes()
		{
			ContextBase tempContext = null;
			Series consensusLine = null, lineMain = null;

			foreach (KeyValuePair<string, KeyStatsCommon.KeyStatsCommonRequest> dct in dictOfRequestManagers)
			{
				consensusLine = null;
				lineMain = null;

				tempContext = dictOfMainContextBase[dct.Key];

				string lineMainKey = "Main" + tempContext.currentGroupID;
				if (dictOfMainSeries.ContainsKey(lineMainKey))
				{
					lineMain = dictOfMainSeries[lineMainKey];
				}
				string lineConsensusKey = "MainConsensus" + tempContext.currentGroupID;
				if (dictOfMainConsensusSeries.ContainsKey(lineConsensusKey))
				{
					consensusLine = dictOfMainConsensusSeries[lineConsensusKey];
				}

				if (lineMain != null)
				{
					lineMain.VertAxis = VerticalAxis.Both;
				}
				if (consensusLine != null)
				{
					consensusLine.VertAxis = VerticalAxis.Both;
				}
			}
		}

		/// <summary>
		/// Returns true only when InitSeriesAndRequestManagers succeeds, and only then builds the
		/// request. A null action leaves the key empty and keyFirstPart unchanged, while a non-null
		/// one sets keyFirstPart even if setup then fails.
		/// </summary>
		public override bool InitStateByAction(ActionDescription ad)
		{
			bool state = false;
			string initKey = string.Empty;

			if (ad != null)
			{
				initKey = ad.initStateKey;				
				keyFirstPart = initKey;
			}

			// The combined daily-and-monthly key is looked up as the daily group row;
			// InitSeriesAndRequestManagers maps the daily key back to the combined one for
			// storage, so InitRequestsXML with the original combined key finds the same manager.
			string internalInitKey = (initKey == ConstantsHolder.MFPricePerformanceDailyMFPricePerformanceMonthly) ? ConstantsHolder.MFPricePerformanceDaily : initKey;
			if (InitSeriesAndRequestManagers(internalInitKey))
			{
				InitRequestsXML(initKey);
				state = true;
			}

			return state;
		}

		/// <summary>
		/// Resets the chart to an empty state. When clearLastSettingPath is true it also blanks the
		/// last settings path for the current environment and deletes the temporary restore file,
		/// ignoring any failure to delete it.
		/// </summary>
		protected override void ClearChart(bool clearLastSettingPath)
		{
			if (clearLastSettingPath)
			{
				if (!Properties.Settings.Default.TEnvironment)
				{
					Properties.Settings.Default.LastMFMainChartSettingsPath = "";
				}
				else
				{
					Properties.Settings.Default.LastMFMainChartSettingsPathTE = "";
				}
			}

			// Request managers, contexts and selections are dropped first; the two series
			// dictionaries go through ClearSeriesFromDictionary so their series also leave
			// topChart.
			dictOfRequestManagers.Clear();
			dictOfRequestManagersDPforTchIndAndOvr.Clear();
			dictOfMainActionDescription.Clear();
			dictOfMainContextBase.Clear();
			dictOfMainSeriesSelected.Clear();
			dictOfPriceInfoForMore.Clear();
			displayIntervalChangeToolStripMenuItem.DropDownItems.Clear();
			displayIntervalChangeToolStripMenuItem.Enabled = false;
			comboBoxPriceSeries.Items.Clear();
			currentIntervalMainKey = null;
			currentTechnicalMainKey = null;
			currentTechnicalTitle = null;
			ClearIntervalChange();
			ClearSeriesFromDictionary(dictOfMainSeries);
			ClearSeriesFromDictionary(dictOfMainConsensusSeries);

			// Same default axis setup as at the start of CorrectChartPresentation.
			topChart.Axes.Right.Grid.Visible = true;
			topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
			topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
			topChart.Axes.Left.Title.Caption = "";
			topChart.Axes.Right.Title.Caption = "";
			topChart.Axes.Left.MinimumOffset = 3;

			//*** BEGIN settings of colors
			if (externalInputPath == null && CommonFunctions.commonPalete.paletteName == "darkDefault")
			{
				topChart.Axes.Right.Title.Font.Color = Color.White;
				topChart.Axes.Right.Labels.Font.Color = Color.White;
				topChart.Axes.Left.Title.Font.Color = Color.White;
				topChart.Axes.Left.Labels.Font.Color = Color.White;
			}
			else
			{
				topChart.Axes.Right.Title.Font.Color = Color.Black;
				topChart.Axes.Right.Labels.Font.Color = Color.Black;
				topChart.Axes.Left.Title.Font.Color = Color.Black;
				topChart.Axes.Left.Labels.Font.Color = Color.Black;
			}
			//*** END settings of colors
			ClearVolume();
			InitAxises();
			ClearTechnical();
			clearAllButton.Enabled = false;
			ClearAllButtonFromTech.Enabled = false;
			ClearSelectedButton.Enabled = false;
			buttonDeleteSelectedFromTech.Enabled = false;			
			// InitTitles runs after the series are removed and the settings path is blanked, so
			// the header becomes empty or just the remaining settings name.
			InitTitles();

			// The restore file is named MFT__T, the same name InitTitles treats as unnamed.
			string restoreFileName = string.Format("{0}{1}", ConstantsHolder.userRootDir, "\\Inputs\\MFT__T.temp");
			if (clearLastSettingPath)
			{
				try
				{
					if (System.IO.File.Exists(restoreFileName))
					{
						System.IO.File.Delete(restoreFileName);
					}
				}
				catch (Exception) { }
			}
		}
		/// <summary>
		/// Empties and hides the volume series and its extra axis, and zeroes that axis range so
		/// old bounds do not carry over.
		/// </summary>
		protected override void ClearVolume()
		{
			volume1.Clear();
			volume1.Active = false;
			axis1.Visible = false;
			axis1.Maximum = 0;
			axis1.Minimum = 0;
		}

		/// <summary>
		/// Each series is emptied and removed from topChart inside the loop, and the dictionary is
		/// cleared only after the loop, since clearing a Dictionary while enumerating it would
		/// throw.
		/// </summary>
		private void ClearSeriesFromDictionary(Dictionary<string, Series> dictionary)
		{
			foreach (KeyValuePair<string, Series> kvp in dictionary)
			{
				kvp.Value.Clear();
				topChart.Series.Remove(kvp.Value);
			}
			dictionary.Clear();
		}

		/// <summary>
		/// Looks up the group row named by the key, replaces any request manager and context stored
		/// under the key plus group ID, and adds one chart series per tsMain or tsMainConsensus
		/// element. Returns false without changing anything when the row is missing; otherwise the
		/// result reflects whether the last element row produced a series.
		/// </summary>
		private bool InitSeriesAndRequestManagers(string initStateKey)
		{
			string queryString = null;
			bool state = false;

			DataTable groupTable = seriesDescription.Tables["group"];

			// Single quotes are doubled to escape them in the DataTable.Select filter; a null key
			// yields the filter name=''.
			queryString = string.Format("name='{0}'", initStateKey == null ? null : initStateKey.Replace("'", "''"));

			DataRow[] roots = groupTable.Select(queryString);
			if (roots.Length == 0)
			{
				return state;
			}

			// The daily key is stored under the combined daily-and-monthly key, matching what
			// InitStateByAction later passes to InitRequestsXML.
			string internalInitKey = (initStateKey == ConstantsHolder.MFPricePerformanceDaily) ? ConstantsHolder.MFPricePerformanceDailyMFPricePerformanceMonthly : initStateKey;
			string dictKey = internalInitKey + configContext.currentGroupID;

			// An existing entry for this key is replaced by a new manager, so responses held by
			// the old one are no longer reachable from here.
			if (dictOfRequestManagers.ContainsKey(dictKey))
			{
				dictOfRequestManagers[dictKey] = null;
				dictOfRequestManagers[dictKey] = new KeyStatsCommonRequest();
			}
			else
			{
				dictOfRequestManagers.Add(dictKey, new KeyStatsCommonRequest());
			}
			dictOfRequestManagers[dictKey].mainForm = mainForm;
			// A second manager under the same key exists only when needDPforTchIndAndOvr is set;
			// InitRequestsXML sends it the same request.
			if (needDPforTchIndAndOvr)
			{
				if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(dictKey))
				{
					dictOfRequestManagersDPforTchIndAndOvr[dictKey] = null;
					dictOfRequestManagersDPforTchIndAndOvr[dictKey] = new KeyStatsCommonRequest();
				}
				else
				{
					dictOfRequestManagersDPforTchIndAndOvr.Add(dictKey, new KeyStatsCommonRequest());
				}
				dictOfRequestManagersDPforTchIndAndOvr[dictKey].mainForm = mainForm;
			}

			ContextBase tempContext;
			// When the new context shows volume, volume is switched off on every context already
			// stored, so only the newly added group keeps it.
			if (configContext.viewVolume)
			{
				foreach (KeyValuePair<string, ContextBase> dct in dictOfMainContextBase)
				{
					dct.Value.viewVolume = false;
				}
			}

			tempContext = configContext.Clone();
			if (dictOfMainContextBase.ContainsKey(dictKey))
			{
				dictOfMainContextBase[dictKey] = null;
				dictOfMainContextBase[dictKey] = tempContext;
			}
			else
			{
				dictOfMainContextBase.Add(dictKey, tempContext);
			}

			// Green is the consensus color only when no tsMain Line comes before the consensus
			// element; otherwise the consensus line takes the main line's color.
			var color = Color.Green;

			foreach (DataRow dataSource in roots[0].GetChildRows("group_element"))
			{
				Steema.TeeChart.Styles.Series line = null;

				switch ((string)dataSource["type"])
				{
					case "tsMain":
						line = AddSeries(topChart, dataSource, TypeOfSeries.tsMain, tempContext);
						if (line is Steema.TeeChart.Styles.Line)
						{
							color = ((Line)line).Brush.Color;
						}
						break;

					case "tsMainConsensus":
						line = AddSeries(topChart, dataSource, TypeOfSeries.tsMainConsensus, tempContext);
						if (line is Steema.TeeChart.Styles.Line)
						{
							((Line)line).Brush.Color = color;
						}
						break;

					default:
						break;
				}

				// state is overwritten for each element, so only the last element row decides the
				// return value.
				state = (line != null);

				// The row's axcisLeft and axcisRight flags pick the axis: 1 and 1 gives both, 1
				// and 0 left, 0 and 1 right, and 0 and 0 leaves the axis AddSeries gave the
				// series.
				if (line != null && (byte)roots[0]["axcisLeft"] == 1 && (byte)roots[0]["axcisRight"] == 1)
				{
					line.VertAxis = VerticalAxis.Both;
				}
				else
				{
					if (line != null && (byte)roots[0]["axcisLeft"] == 1 && (byte)roots[0]["axcisRight"] == 0)
					{
						line.VertAxis = VerticalAxis.Left;
					}
					else
					{
						if (line != null && (byte)roots[0]["axcisLeft"] == 0 && (byte)roots[0]["axcisRight"] == 1)
						{
							line.VertAxis = VerticalAxis.Right;
						}
					}
				}

				// Label formats come from the group row for each axis it enables; they are
				// reapplied for every element but always read the same row.
				if ((byte)roots[0]["axcisLeft"] == 1)
				{
					topChart.Axes.Left.Labels.ValueFormat = (string)roots[0]["leftValueFormat"];
				}

				if ((byte)roots[0]["axcisRight"] == 1)
				{
					topChart.Axes.Right.Labels.ValueFormat = (string)roots[0]["rightValueFormat"];
				}
			}

			return state;
		}

		/// <summary>
		/// Builds the XML request for the group and hands it to the manager stored under the key
		/// plus group ID; nothing is sent if that manager is missing or the request is null or
		/// empty. The combined key is requested with the daily group's elements.
		/// </summary>
		private void InitRequestsXML(string initStateKey)
		{
			string dictKey = initStateKey + configContext.currentGroupID;
			if (dictOfRequestManagers.ContainsKey(dictKey))
			{
				// requestManager points at this group's manager even when no request string is
				// produced.
				requestManager = dictOfRequestManagers[dictKey];

				string requestString = null;

				if (initStateKey == ConstantsHolder.MFPricePerformanceDailyMFPricePerformanceMonthly)
				{
					requestString = FormatLocalRawTSRequest(ConstantsHolder.MFPricePerformanceDaily, configContext);
				}
				else
				{
					requestString = FormatLocalRawTSRequest(initStateKey, configContext);
				}
				if (requestString != null && requestString.Length != 0)
				{
					requestManager.CollectRawTSRequestFromXML(requestString);
					if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(dictKey))
					{
						dictOfRequestManagersDPforTchIndAndOvr[dictKey].CollectRawTSRequestFromXML(requestString);
					}
				}
			}
		}

		/// <summary>
		/// Turns the group row's elements into one XML request through overlaysWrapper, which is
		/// reset first so earlier requests are not included. Elements with an empty id are skipped,
		/// and a missing group row returns null.
		/// </summary>
		private string FormatLocalRawTSRequest(string initStateKey, ContextBase in_context)
		{
			string[] request = null;
			string[] keys = null;
			string[] databases = null;
			string requestString = null;
			string queryString = null;

			overlaysWrapper.Init();

			DataTable groupTable = seriesDescription.Tables["group"];

			queryString = string.Format("name='{0}'", initStateKey == null ? null : initStateKey.Replace("'", "''"));

			DataRow[] roots = groupTable.Select(queryString);
			if (roots.Length == 0)
			{
				return requestString;
			}

			foreach (DataRow dataSource in roots[0].GetChildRows("group_element"))
			{
				if ((string)dataSource["id"] != string.Empty)
				{
					// For price performance and ETF price performance outside the indices state,
					// each element also requests open, high, low and volume from the same
					// database, keyed by the constant names ClearIntervalPriceData reads back; one
					// element thus yields five ids, five keys and five copies of its db.
					if (string.CompareOrdinal(initStateKey, ConstantsHolder.PricePerformance) == 0
					 || string.CompareOrdinal(initStateKey, ConstantsHolder.EtfPricePerformance) == 0)
					{
						// Keys carry the group ID so the responses of several groups stay apart.
						string key = (string)dataSource["identityKey"] + in_context.currentGroupID;
						string db = (string)dataSource["db"];

						if (in_context.internalState != ContextBase.InternalState.indices)
						{
							request = new string[] {(string)dataSource["id"],
													ConstantsHolder.PriceOpen,
													ConstantsHolder.PriceHigh,
													ConstantsHolder.PriceLow,
													ConstantsHolder.Volume };

							keys = new string[] {key,
												ConstantsHolder.PriceOpen,
												ConstantsHolder.PriceHigh,
												ConstantsHolder.PriceLow,
												ConstantsHolder.Volume };

							databases = new string[] {db,
													db,
													db,
													db,
													db };
						}
						else
						{
							request = new string[] { (string)dataSource["id"] };
							keys = new string[] { key };
							databases = new string[] { db };
						}
					}
					else
					{
						request = new string[] { (string)dataSource["id"] };
						keys = new string[] { (string)dataSource["identityKey"] + in_context.currentGroupID };
						databases = new string[] { (string)dataSource["db"] };
					}

					switch ((string)dataSource["type"])
					{
						case "tsMain":
							overlaysWrapper.AddRawMainTSRequest(request, keys, databases);

							// A compare request is added for the main line only for the two price
							// performance keys and only when the price is not shown as simple.
							if (in_context.pricePresentAs != ContextBase.PricePresentAs.simple
							 && (string.CompareOrdinal(initStateKey, ConstantsHolder.PricePerformance) == 0
							  || string.CompareOrdinal(initStateKey, ConstantsHolder.EtfPricePerformance) == 0))
							{
								overlaysWrapper.AddRawCompareTSRequest(request, keys);
							}
							break;

						case "tsMainConsensus":
							overlaysWrapper.AddRawMainTSRequest(request, keys, databases);
							break;

						default:
							break;
					}
				}
			}

			requestString = overlaysWrapper.ExtractRequestAsXml();

			return requestString;
		}
		/// <summary>
		/// Order matters: InitBaseDate reads the response's date range, InitDataByBaseDate trims
		/// the data to baseDate and endDate, interval data is cleared only for non-simple price
		/// presentation, and only then are the lines redrawn.
		/// </summary>
		private void FillDataByKeys()
		{
			InitBaseDate();
			InitDataByBaseDate();

			if (localContext.pricePresentAs != ContextBase.PricePresentAs.simple)
			{
				ClearIntervalPriceData();
			}

			CorrectView();
		}

		/// <summary>
		/// Reads the main dates and values, the open, high and low values, and the compare cell's
		/// dates and values from this group's manager into fields, then passes only the value
		/// arrays to ClearPriceData.
		/// </summary>
		private void ClearIntervalPriceData()
		{
			string dictKey = keyFirstPart + localContext.currentGroupID;
			string mainKey = "Main" + localContext.currentGroupID;

			reqDateClose = dictOfRequestManagers[dictKey].GetResponseByKey(mainKey, mainKey, null, "tkrFakeCell", "D");
			reqValueClose = dictOfRequestManagers[dictKey].GetResponseByKey(mainKey, mainKey, null, "tkrFakeCell", "V");

			reqPriceOpenValue = dictOfRequestManagers[dictKey].GetResponseByKey(ConstantsHolder.PriceOpen, ConstantsHolder.PriceOpen, null, "tkrFakeCell", "V");
			reqPriceHighValue = dictOfRequestManagers[dictKey].GetResponseByKey(ConstantsHolder.PriceHigh, ConstantsHolder.PriceHigh, null, "tkrFakeCell", "V");
			reqPriceLowValue = dictOfRequestManagers[dictKey].GetResponseByKey(ConstantsHolder.PriceLow, ConstantsHolder.PriceLow, null, "tkrFakeCell", "V");

			reqDateValueCloseSP500 = dictOfRequestManagers[dictKey].GetResponseByKey(mainKey, mainKey, null, "cmpFakeCell", "D");
			reqValueCloseSP500 = dictOfRequestManagers[dictKey].GetResponseByKey(mainKey, mainKey, null, "cmpFakeCell", "V");

			ClearPriceData(reqValueClose);
			ClearPriceData(reqValueCloseSP500);
			ClearPriceData(reqPriceOpenValue);
			ClearPriceData(reqPriceHighValue);
			ClearPriceData(reqPriceLowValue);
		}

		protected override void CorrectView()
		{
			correctTopView();
		}

		/// <summary>
		/// Takes maxDate from the first date row and minDate from the last, so the response is
		/// treated as newest first. An empty response or an invalid date leaves the earlier value
		/// unchanged.
		/// </summary>
		private void InitBaseDate()
		{
			string dictKey = keyFirstPart + localContext.currentGroupID;
			string mainKey = "Main" + localContext.currentGroupID;
			DataRow[] items = dictOfRequestManagers[dictKey].GetResponseByKey(mainKey, mainKey, null, "tkrFakeCell", "D");
			if (items.Length != 0)
			{
				if (CommonFunctions.ValidateDate((string)items[0]["value"]))
				{
					maxDate = Convert.ToDateTime(items[0]["value"]);
				}
				if (CommonFunctions.ValidateDate((string)items[items.Length - 1]["value"]))
				{
					minDate = Convert.ToDateTime(items[items.Length - 1]["value"]);
				}
			}
		}

		private void InitDataByBaseDate()
		{
			try
			{
				string dictKey = keyFirstPart + localContext.currentGroupID;
				string mainKey = "Main" + localContext.currentGroupID;
				string mainConsensusKey = "MainConsensus" + localContext.currentGroupID;

				// The actual line, its open, high and low are trimmed to the range from baseDate to
				// endDate. The consensus line is trimmed by baseDate only, so estimates after endDate
				// stay. Any error is shown in a message box instead of being thrown.
				dictOfRequestManagers[dictKey].ClearDataByMinMaxDate((DateTime)baseDate,
					(DateTime)endDate, mainKey, mainKey, "tkrFakeCell");
				dictOfRequestManagers[dictKey].ClearDataByMinMaxDate((DateTime)baseDate, (DateTime)endDate, "PriceOpen", "PriceOpen", "tkrFakeCell");
				dictOfRequestManagers[dictKey].ClearDataByMinMaxDate((DateTime)baseDate, (DateTime)endDate, "PriceHigh", "PriceHigh", "tkrFakeCell");
				dictOfRequestManagers[dictKey].ClearDataByMinMaxDate((DateTime)baseDate, (DateTime)endDate, "PriceLow", "PriceLow", "tkrFakeCell");
				dictOfRequestManagers[dictKey].ClearDataByBaseDate((DateTime)baseDate, mainConsensusKey, mainConsensusKey, "tkrFakeCell");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}	
		}
		/// <summary>
		/// Returns the title of the action stored for the key, or an empty string when none is
		/// stored.
		/// </summary>
		protected override string GetBaseName(string mainKey)
		{
			if (dictOfMainActionDescription.ContainsKey(mainKey))
			{
				return dictOfMainActionDescription[mainKey].title;
			}
			return string.Empty;
		}
		/// <summary>
		/// Header text comes from the saved settings file name for the current environment; MFT__T
		/// and DefaultMFChart count as unnamed, like an empty name. With series present the header
		/// is "Data since" plus the base date as MM/dd/yy, or the name followed by that date in
		/// parentheses; with no series it is empty or just the name.
		/// </summary>
		protected override void InitTitles()
		{
			string settingName = null;
			if (!Properties.Settings.Default.TEnvironment)
			{
				settingName = System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.LastMFMainChartSettingsPath);
			}
			else
			{
				settingName = System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.LastMFMainChartSettingsPathTE);
			}
			DateTime date = (DateTime)(this.baseDate);
			if (this.dictOfMainSeries.Count > 0)
			{
				if (settingName == null || settingName.Length == 0 || string.CompareOrdinal(settingName, "MFT__T") == 0 || string.CompareOrdinal(settingName, "DefaultMFChart") == 0)
				{
					this.topChart.Header.Lines[0] = "Data since " + date.ToString("MM/dd/yy");
					return;
				}
				this.topChart.Header.Lines[0] = settingName + " ( since " + date.ToString("MM/dd/yy") + " )";
				return;
			}
			if (settingName == null || settingName.Length == 0 || string.CompareOrdinal(settingName, "MFT__T") == 0 || string.CompareOrdinal(settingName, "DefaultMFChart") == 0)
			{
				this.topChart.Header.Lines[0] = "";
				return;
			}
			this.topChart.Header.Lines[0] = settingName;
		}
		/// <summary>
		/// Actual lines are filled first because the estimate splice reads the main line's last
		/// point.
		/// </summary>
		private void correctTopView()
		{
			FillActualData("tkrFakeCell", dictOfMainSeries);
			FillEstimateDataAndConnectToActual("tkrFakeCell", dictOfMainConsensusSeries, dictOfMainSeries);
		}
		/// <summary>
		/// Draws the current group's consensus line from compound date and value arrays in
		/// localContext's display mode, then joins it to the actual line. Does nothing if the group
		/// has no consensus series or either array is empty.
		/// </summary>
		private void FillEstimateDataAndConnectToActual(string cellName, Dictionary<string, Series> consencusDictionary, Dictionary<string, Series> mainDictionary)
		{
			DataRow[] dateItems = null;
			DataRow[] valueItems = null;

			string dictKey = keyFirstPart + localContext.currentGroupID;
			string lineKey = "MainConsensus" + localContext.currentGroupID;
			string lineMain = "Main" + localContext.currentGroupID;
			StringBuilder lbCompanyName = new StringBuilder();
			int cnt = 0;
			int firstDate = 0;

			if (consencusDictionary.ContainsKey(lineKey))
			{
				dictOfRequestManagers[dictKey].GetCompaundDateArrayForInteractiveChart(lineMain, lineMain, lineKey, lineKey, cellName, "D", ref lbCompanyName, null, ref cnt, ref firstDate, ref dateItems);
				dictOfRequestManagers[dictKey].GetCompaundValueArrayForInteractiveChart(lineMain, lineMain, lineKey, lineKey, cellName, "V", ref lbCompanyName, null, ref cnt, ref firstDate, ref valueItems);

				Line consLine = (Line)(consencusDictionary[lineKey]);

				if (dateItems.Length != 0 && valueItems.Length != 0)
				{
					consLine.Clear();
					switch (localContext.displayAs)
					{
						case ContextBase.DisplayAs.performance: CommonFunctions.DisplayGrowthLine(consLine, dateItems, valueItems, false); break;
						case ContextBase.DisplayAs.value: CommonFunctions.DisplayCompanyData(consLine, dateItems, valueItems, false); break;
						case ContextBase.DisplayAs.prcChangeP2P: CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, consLine, dateItems, valueItems, false); break;
						case ContextBase.DisplayAs.prcChangeP2PminYear: CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, consLine, dateItems, valueItems, false); break;
						case ContextBase.DisplayAs.changeP2P: CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, consLine, dateItems, valueItems, false); break;
						case ContextBase.DisplayAs.changeP2PminYear: CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, consLine, dateItems, valueItems, false); break;
						default:
							break;
					}
					 		
					string lineMainConsensus = "Main" + localContext.currentGroupID;

					Line mainLine = (Line)mainDictionary[lineMainConsensus];

					int mainLinesLastEstimatorDateIndex = 0;
					int estimateDelLineStartDateIndex = 0;

					// Consensus points dated at or before the actual line's last point are
					// removed, then that last actual point is added to the consensus line so the
					// two lines meet. With the actual line ending at X = 100 and consensus points
					// at 90, 100, 110 and 120, the points at 90 and 100 go and (100, last actual
					// Y) is added.
					if (mainLine.YValues.Count > 0)
					{
						mainLinesLastEstimatorDateIndex = mainLine.YValues.Count - 1;
						estimateDelLineStartDateIndex = consLine.XValues.Count - 1;


						// The loop runs from the end so a removal never shifts an index still to
						// be checked.
						for (; estimateDelLineStartDateIndex >= 0; estimateDelLineStartDateIndex--)
						{
							if (mainLine.XValues[mainLinesLastEstimatorDateIndex] >= consLine.XValues[estimateDelLineStartDateIndex])
							{
								consLine.XValues.RemoveAt(estimateDelLineStartDateIndex);
								consLine.YValues.RemoveAt(estimateDelLineStartDateIndex);
							}
						}
						consLine.Add(mainLine.XValues[mainLinesLastEstimatorDateIndex], mainLine.YValues[mainLinesLastEstimatorDateIndex]);
					}
				}
			}
		}
	}
}
