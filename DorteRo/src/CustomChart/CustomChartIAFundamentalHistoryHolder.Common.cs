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
				// A line saved relative to a benchmark gets its benchmark again.
				System.Xml.XmlNode relative = actions[i].OwnerDocument.SelectSingleNode("root/rootRelative/Relative[Key='" + actions[i].SelectSingleNode("Key").InnerText + "']");
				if (relative != null)
				{
					configRelativeContext = ContextBase.FromString(relative.SelectSingleNode("Context").InnerXml.Replace("ampersand", "&"));
					localRelativeAction = ActionDescription.FromString(relative.SelectSingleNode("Value").InnerXml.Replace("ampersand", "&"));
					InitStateByRelativeAction(localRelativeAction, cloneAction, series);
				}
			}
			if (techOvrAndInd != null)
				SetRestoringTechOvrAndIndSettings(techOvrAndInd.OuterXml);
		}
	}
}
