using System;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Plain handlers and helpers of the holder that its designer code and pieces call.
	/// </summary>
	public partial class CustomChartIAFundamentalHistoryHolder
	{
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
		/// Adds again the series of a saved chart definition: each saved action is drawn with the
		/// saved context of the same position. The save wrote every "&" as "ampersand" and the
		/// current fund ticker as "MFMainTicker"; both are turned back here.
		/// </summary>
		private void RestoreSeriesAndTech(System.Xml.XmlNodeList actions, System.Xml.XmlNodeList contexts, System.Xml.XmlNode techOvrAndInd)
		{
			string mainTicker = string.IsNullOrEmpty(context.mainMFTicker) ? context.ticker : context.mainMFTicker;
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
			if (techOvrAndInd != null)
				SetRestoringTechOvrAndIndSettings(techOvrAndInd.OuterXml);
		}
	}
}
