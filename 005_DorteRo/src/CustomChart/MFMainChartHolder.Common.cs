using System;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Plain handlers and helpers of the holder that its designer code and pieces call.
	/// </summary>
	public partial class MFMainChartHolder
	{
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
				InitStateByAction(savedAction);
			}
			// The overlays and indicators part (techOvrAndInd) is not read back by this holder.
		}
	}
}
