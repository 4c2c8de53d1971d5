using System;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Plain handlers and helpers of the holder that its designer code and pieces call.
	/// </summary>
	public partial class CustomChartPriceActionHolder
	{
		/// <summary>
		/// Shows the chart of the navigation item for the context, as RefreshByContext does: the
		/// ticker's price line and the checked plots of the context bar's compare vs. ticker.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			action = ad;
			PrepereCompareOptions();
			itIsFirstTime = true;
			DoDisplay();
		}

		/// <summary>
		/// Shows a hand cursor over a series the user can select.
		/// </summary>
		private void series_MouseEnter(object sender, EventArgs e)
		{
			topChart.Cursor = System.Windows.Forms.Cursors.Hand;
		}

		/// <summary>
		/// Restores the default cursor when the mouse leaves a series.
		/// </summary>
		private void series_MouseLeave(object sender, EventArgs e)
		{
			topChart.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Clicking a category button acts like checking it.
		/// </summary>
		private void categoryRadioButton_Click(object sender, EventArgs e)
		{
			categoryRadioButton_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Resets a context to the values of a new one.
		/// </summary>
		private void ClearContext(ContextBase contextToClear)
		{
			if (contextToClear == null)
				return;
			ContextBase empty = new ContextBase();
			contextToClear.ticker = empty.ticker;
			contextToClear.compareCode = empty.compareCode;
			contextToClear.compareTicker = empty.compareTicker;
			contextToClear.internalState = empty.internalState;
			contextToClear.seriesColor = empty.seriesColor;
		}

		/// <summary>
		/// Removes every series.
		/// </summary>
		private void clearAllButton_Click(object sender, EventArgs e)
		{
			ClearAll(true);
		}

		/// <summary>
		/// Removes the selected series.
		/// </summary>
		private void ClearSelectedButton_Click(object sender, EventArgs e)
		{
			ClearSelected(true);
		}

		/// <summary>
		/// Points the action at the price performance group that fits the kind of series.
		/// </summary>
		private void CorrectActionInitKeyForPerformance()
		{
			if (localAction == null)
				return;
			switch (internalState)
			{
				case ContextBase.InternalState.tickerMF:
					localAction.initStateKey = "MFPricePerformanceDaily";
					break;
				case ContextBase.InternalState.tickerETF:
					localAction.initStateKey = "EtfPricePerformance";
					break;
				default:
					localAction.initStateKey = "PricePerformance";
					break;
			}
		}

		/// <summary>
		/// Describes the shown ticker, compare ticker and frequency as an XML element, read back by RestoreInternalState.
		/// </summary>
		private string GetDescriptionOfInternalState(bool forReport)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			System.Xml.XmlElement root = doc.CreateElement("InternalState");
			root.SetAttribute("ticker", localContext.ticker);
			root.SetAttribute("compareTicker", localContext.compareTicker);
			root.SetAttribute("compareCode", localContext.compareCode);
			root.SetAttribute("frequency", frequency.ToString());
			doc.AppendChild(root);
			return doc.OuterXml;
		}

		/// <summary>
		/// Reads back what GetDescriptionOfInternalState wrote.
		/// </summary>
		private void RestoreInternalState(System.Xml.XmlNode node)
		{
			System.Xml.XmlElement root = node as System.Xml.XmlElement;
			if (node is System.Xml.XmlDocument)
				root = ((System.Xml.XmlDocument)node).DocumentElement;
			if (root == null || root.Name != "InternalState")
				return;
			if (root.HasAttribute("ticker"))
				localContext.ticker = root.GetAttribute("ticker");
			if (root.HasAttribute("compareTicker"))
				localContext.compareTicker = root.GetAttribute("compareTicker");
			if (root.HasAttribute("compareCode"))
				localContext.compareCode = root.GetAttribute("compareCode");
			if (root.HasAttribute("frequency"))
				frequency = (KeyStatsCommonRequest.Frequency)Enum.Parse(typeof(KeyStatsCommonRequest.Frequency), root.GetAttribute("frequency"));
		}

		/// <summary>
		/// Reads back what GetDescriptionOfInternalState wrote; the flag is not needed for that.
		/// </summary>
		private void RestoreInternalState(System.Xml.XmlNode node, bool fromReport)
		{
			RestoreInternalState(node);
		}

		/// <summary>
		/// Redraws the chart when the user lets go of the interval line.
		/// </summary>
		private void colorLineLeft_EndDragLine(object sender)
		{
			topChart.Invalidate();
		}

		/// <summary>
		/// Redraws the chart when the user lets go of the interval line.
		/// </summary>
		private void colorLineRight_EndDragLine(object sender)
		{
			topChart.Invalidate();
		}

		/// <summary>
		/// Draws the tooltip in the program style.
		/// </summary>
		private void toolTip1_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Draws the tooltip in the program style.
		/// </summary>
		private void toolTipCategory_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Draws the tooltip in the program style.
		/// </summary>
		private void toolTipDisplay_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Draws the tooltip in the program style.
		/// </summary>
		private void toolTipTimeSeries_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// The series to show the lines relative to, kept in the relative context once one is chosen.
		/// </summary>
		private void comboBoxRelativeTo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxRelativeTo.SelectedIndex >= 0 && localRelativeContext != null)
				localRelativeContext.compareTicker = comboBoxRelativeTo.Text;
			// A kind of benchmark is picked with the button beside it (choiseRelativeButton_Click);
			// None drops the benchmark of the next series.
			choiseRelativeButton.Enabled = comboBoxRelativeTo.SelectedIndex > 0;
			if (comboBoxRelativeTo.SelectedIndex == 0)
			{
				localRelativeAction = null;
				relativeToNameTextBox.Text = string.Empty;
			}
			// The display list turns to the relative transformations while a kind of benchmark is chosen.
			if ((comboBoxDisplay.DataSource == dataTransfRelativeTable) != (comboBoxRelativeTo.SelectedIndex > 0))
				ConvertPresentationToRelative(comboBoxDisplay, comboBoxRelativeTo.SelectedIndex > 0, configContext, dataTransfAbsoluteTable, dataTransfRelativeTable);
		}

		/// <summary>
		/// After the series is set up (AddOrUpdate), its benchmark picked with Relative To: the relative
		/// context takes the kind, the picked ticker and the series' group id, under which the view
		/// looks the relative line up, and the relative requests are set up.
		/// </summary>
		private void InitRelativeLine(ActionDescription cloneAction, Steema.TeeChart.Styles.Series series)
		{
			ContextBase.InternalState[] kinds = { ContextBase.InternalState.unknown, ContextBase.InternalState.stockTicker, ContextBase.InternalState.tickerMF,
				ContextBase.InternalState.tickerETF, ContextBase.InternalState.industry, ContextBase.InternalState.indices, ContextBase.InternalState.economic };
			configRelativeContext.internalState = kinds[comboBoxRelativeTo.SelectedIndex];
			if (comboBoxRelativeTo.SelectedIndex <= 3)
				configRelativeContext.ticker = relativeToNameTextBox.Text;
			configRelativeContext.currentGroupID = configContext.currentGroupID;
			configRelativeContext.HistoryPeriod = configContext.HistoryPeriod;
			configRelativeContext.displayAs = configContext.displayAs;
			InitStateByRelativeAction(localRelativeAction, cloneAction, series);
		}

		/// <summary>
		/// Clicking the button acts like checking the category.
		/// </summary>
		private void EtfTickerRadioButton_Click(object sender, EventArgs e)
		{
			categoryRadioButton_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Clicking the button acts like checking the category.
		/// </summary>
		private void MFTickerRadioButton_Click(object sender, EventArgs e)
		{
			categoryRadioButton_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Removes every series the user added and forgets their requests and contexts.
		/// </summary>
		public void ClearAll(bool withRefresh)
		{
			foreach (Steema.TeeChart.Styles.Series series in dictOfMainSeries.Values)
				topChart.Series.Remove(series);
			dictOfMainSeries.Clear();
			foreach (Steema.TeeChart.Styles.Series series in dictOfMainConsensusSeries.Values)
				topChart.Series.Remove(series);
			dictOfMainConsensusSeries.Clear();
			foreach (Steema.TeeChart.Styles.Series series in dictOfMainSeriesSelected.Values)
				topChart.Series.Remove(series);
			dictOfMainSeriesSelected.Clear();
			dictOfRequestManagers.Clear();
			dictOfMainContextBase.Clear();
			dictOfMainActionDescription.Clear();
			dictOfPriceInfoForMore.Clear();
			selectedMainLine = null;
			selectedMainConsensusLine = null;
			selectedMainKey = null;
			if (withRefresh)
				topChart.Invalidate();
		}

		/// <summary>
		/// Removes the selected series and what belongs to it.
		/// </summary>
		public void ClearSelected(bool withRefresh)
		{
			if (string.IsNullOrEmpty(selectedMainKey))
				return;
			if (dictOfMainSeries.ContainsKey(selectedMainKey))
			{
				topChart.Series.Remove(dictOfMainSeries[selectedMainKey]);
				dictOfMainSeries.Remove(selectedMainKey);
			}
			if (dictOfMainConsensusSeries.ContainsKey(selectedMainKey))
			{
				topChart.Series.Remove(dictOfMainConsensusSeries[selectedMainKey]);
				dictOfMainConsensusSeries.Remove(selectedMainKey);
			}
			if (dictOfMainSeriesSelected.ContainsKey(selectedMainKey))
			{
				topChart.Series.Remove(dictOfMainSeriesSelected[selectedMainKey]);
				dictOfMainSeriesSelected.Remove(selectedMainKey);
			}
			dictOfRequestManagers.Remove(selectedMainKey);
			dictOfMainContextBase.Remove(selectedMainKey);
			dictOfMainActionDescription.Remove(selectedMainKey);
			dictOfPriceInfoForMore.Remove(selectedMainKey);
			selectedMainLine = null;
			selectedMainConsensusLine = null;
			selectedMainKey = null;
			if (withRefresh)
				topChart.Invalidate();
		}

		/// <summary>
		/// Makes the series stored under the key the selected one.
		/// </summary>
		private void FindSeriesByKey(string key)
		{
			selectedMainKey = key;
			selectedMainLine = key != null && dictOfMainSeries.ContainsKey(key) ? dictOfMainSeries[key] : null;
			selectedMainConsensusLine = key != null && dictOfMainConsensusSeries.ContainsKey(key) ? dictOfMainConsensusSeries[key] : null;
		}

		/// <summary>
		/// Makes the given series (a main line or its consensus line) the selected one.
		/// </summary>
		private void FindSeries(Steema.TeeChart.Styles.Series series)
		{
			string foundKey = null;
			foreach (System.Collections.Generic.KeyValuePair<string, Steema.TeeChart.Styles.Series> pair in dictOfMainSeries)
				if (pair.Value == series)
					foundKey = pair.Key;
			if (foundKey == null)
				foreach (System.Collections.Generic.KeyValuePair<string, Steema.TeeChart.Styles.Series> pair in dictOfMainConsensusSeries)
					if (pair.Value == series)
						foundKey = pair.Key;
			selectedMainKey = foundKey;
			selectedMainLine = foundKey != null && dictOfMainSeries.ContainsKey(foundKey) ? dictOfMainSeries[foundKey] : null;
			selectedMainConsensusLine = foundKey != null && dictOfMainConsensusSeries.ContainsKey(foundKey) ? dictOfMainConsensusSeries[foundKey] : null;
		}

		/// <summary>
		/// A new category was chosen: the name box is emptied for the next pick and the kind of
		/// series to add follows the category.
		/// </summary>
		private void categoryRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
			if (button == null || !button.Checked)
				return;
			TimeSeriesNameTextBox.Text = string.Empty;
			// The category says what the name box holds, as AddOrUpdate and the requests read it.
			if (button == tickerRadioButton) internalState = ContextBase.InternalState.stockTicker;
			else if (button == EtfTickerRadioButton) internalState = ContextBase.InternalState.tickerETF;
			else if (button == MFTickerRadioButton) internalState = ContextBase.InternalState.tickerMF;
			else if (button == aggregateRadioButton) internalState = ContextBase.InternalState.industry;
			else if (button == indicesRadioButton) internalState = ContextBase.InternalState.indices;
			else if (button == economicsOvrRadioButton) internalState = ContextBase.InternalState.economic;
		}

		/// <summary>
		/// A new kind of time series was chosen.
		/// </summary>
		private void timeSeriesRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
			if (button == null || !button.Checked)
				return;
		}

		/// <summary>
		/// Lets the user pick the colour of the next series.
		/// </summary>
		private void colorLabel_Click(object sender, EventArgs e)
		{
			if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;
			lastSelectedColor = colorDialog.Color;
			customColor = colorDialog.Color;
			colorLabel.BackColor = colorDialog.Color;
			customColorRadioButton.Checked = true;
		}

		/// <summary>
		/// A custom colour is picked with the colour label; the automatic choice turns it off.
		/// </summary>
		private void AutoCollorChoice(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
			if (button == null || !button.Checked)
				return;
			colorLabel.Enabled = false;
			panelColor.Enabled = colorLabel.Enabled;
		}

		/// <summary>
		/// A custom colour is picked with the colour label; the automatic choice turns it off.
		/// </summary>
		private void CollorChoice(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
			if (button == null || !button.Checked)
				return;
			colorLabel.Enabled = true;
			panelColor.Enabled = colorLabel.Enabled;
		}

		/// <summary>
		/// Refills the statistics grid with one row per main line on the chart, between StartEdit
		/// and EndEdit. It is skipped in a report when statistics printing is turned off.
		/// </summary>
		public void FillStatistics()
		{
			if (whoI == whoIam.partOfReport && !DorteRo.Properties.Settings.Default.PrintStatistic)
				return;
			seriesStatistics.StartEdit();
			foreach (System.Collections.Generic.KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
			{
				ContextBase mainContext = dictOfMainContextBase[kvp.Key];
				string mainKey = "Main" + mainContext.currentGroupID;
				// Only a shown line gets a row; candles and bars of a price series have none.
				if (dictOfMainSeries.ContainsKey(mainKey) && dictOfMainSeries[mainKey] is Steema.TeeChart.Styles.Line && dictOfMainSeries[mainKey].Active)
				{
					seriesStatistics.FillStatisticsInfoToSpread(topChart, dictOfMainSeries[mainKey], false,
						mainContext.displayAs == ContextBase.DisplayAs.performance, mainContext, locationOfMouseInChart);
				}
			}
			seriesStatistics.EndEdit();
		}

		/// <summary>
		/// Starts the chart with the price performance of the context's ticker, and of its compare
		/// ticker when the price compare option is checked. The chart is drawn here only when asked.
		/// </summary>
		private void InitViewByContext(bool withDisplay)
		{
			if (context == null || action == null)
				return;
			localContext = context.Clone();
			AddPricePerformanceOfTicker(context.ticker);
			if (context.compareCode == "TKR" && checkBoxPriceCompare.Checked && !string.IsNullOrEmpty(context.compareTicker))
				AddPricePerformanceOfTicker(context.compareTicker);
			if (withDisplay)
				DoDisplay();
		}

		/// <summary>
		/// Adds the price performance line of one ticker, as the Add button does for a ticker.
		/// </summary>
		private void AddPricePerformanceOfTicker(string ticker)
		{
			internalState = DorteRo.commonManagement.CommonFunctions.GetEtfName(ticker) != string.Empty ? ContextBase.InternalState.tickerETF : ContextBase.InternalState.stockTicker;
			configContext = context.Clone();
			configContext.ticker = ticker;
			currentTextTickerForAddSeries = ticker;
			configContext.compareCode = "NONE";
			// Each line has its own group, as a line added with the Add button has.
			configContext.currentGroupID = DorteRo.commonManagement.CommonFunctions.GetGuidName();
			configContext.internalState = internalState;
			configContext.displayAs = ContextBase.DisplayAs.performance;
			localAction = action.Clone();
			CorrectActionInitKeyForPerformance();
			InitStateByAction(localAction, out ActionDescription cloneAction, out Steema.TeeChart.Styles.Series series);
		}

		/// <summary>
		/// Opens a chart definition saved by SaveChartSettingsAs, from the same folder, in place of
		/// the lines on the chart.
		/// </summary>
		private void buttonOpenFormAddPanel_Click(object sender, EventArgs e)
		{
			OpenChartSettings();
		}

		/// <summary>
		/// Opens a saved chart definition, as the button of the add panel does.
		/// </summary>
		private void buttonOpenFromTechPanel_Click(object sender, EventArgs e)
		{
			OpenChartSettings();
		}

		private void OpenChartSettings()
		{
			if (DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
				openFileDialog.InitialDirectory = String.Format("{0}\\Inputs", DorteRo.Properties.Settings.Default.DirectotyOfSharingArea);
			else
				openFileDialog.InitialDirectory = DorteRo.Constants.ConstantsHolder.userRootDir + "\\Inputs";
			if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(openFileDialog.FileName);
			System.Xml.XmlNodeList actions = doc.SelectNodes("root/rootAction/Action");
			System.Xml.XmlNodeList contexts = doc.SelectNodes("root/rootContext/Context");
			// A file whose actions and contexts do not pair up is not read, as in the other charts.
			if (actions.Count != contexts.Count)
				return;
			ClearAll(false);
			RestoreSeriesAndTech(actions, contexts, doc.SelectSingleNode("root/rootOvrAndInd"));
			DoDisplay();
			chartWasChanged = false;
		}

		/// <summary>
		/// Adds again the series of a saved chart definition: each saved action is drawn with the
		/// saved context of the same position. The save wrote every "&" as "ampersand" and the
		/// current fund ticker as "MFMainTicker"; both are turned back here.
		/// </summary>
		private void RestoreSeriesAndTech(System.Xml.XmlNodeList actions, System.Xml.XmlNodeList contexts, System.Xml.XmlNode techOvrAndInd)
		{
			string mainTicker = string.IsNullOrEmpty(context.mainMFTicker) ? context.ticker : context.mainMFTicker;
			// The saved lines keep their saved titles while they load.
			itIsLoadTime = true;
			for (int i = 0; i < actions.Count && i < contexts.Count; i++)
			{
				ActionDescription savedAction = ActionDescription.FromString(actions[i].SelectSingleNode("Value").InnerXml.Replace("ampersand", "&"));
				ContextBase savedContext = ContextBase.FromString(contexts[i].SelectSingleNode("Value").InnerXml.Replace("ampersand", "&"));
				if (savedContext.ticker == "MFMainTicker")
					savedContext.ticker = mainTicker;
				if (savedContext.mainMFTicker == "MFMainTicker")
					savedContext.mainMFTicker = context.mainMFTicker;
				if (savedAction.title != null)
					savedAction.title = savedAction.title.Replace("MFMainTicker ", mainTicker + " ");
				savedContext.HistoryPeriod = context.HistoryPeriod;
				configContext = savedContext;
				localAction = savedAction;
				InitStateByAction(savedAction, out ActionDescription cloneAction, out Steema.TeeChart.Styles.Series series);
			}
			itIsLoadTime = false;
			if (techOvrAndInd != null)
				SetRestoringTechOvrAndIndSettings(techOvrAndInd.OuterXml);
		}
	}
}
