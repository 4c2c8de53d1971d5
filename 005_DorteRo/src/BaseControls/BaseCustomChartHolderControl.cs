using System;
using System.Collections.Generic;

using Steema.TeeChart.Styles;

using DorteRo.CustomChart;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.BaseControls
{
    /// <summary>
    /// Base of the interactive chart holders (custom, embedded, industry analysis, fund and
    /// fund-vs-fund charts): the series the user adds, keyed by series key, and the members
    /// that all of them use to select, clear and restore those series.
    /// </summary>
    public class BaseCustomChartHolderControl : BaseHolderControl
    {
        /// <summary>
        /// The chart and the series the user added with their requests, contexts and actions, keyed by series key.
        /// </summary>
        protected internal Steema.TeeChart.TChart topChart;
        public Dictionary<string, KeyStatsCommonRequest> dictOfRequestManagers = new Dictionary<string, KeyStatsCommonRequest>();
        public Dictionary<string, ActionDescription> dictOfMainActionDescription = new Dictionary<string, ActionDescription>();
        public Dictionary<string, ContextBase> dictOfMainContextBase = new Dictionary<string, ContextBase>();
        public Dictionary<string, Series> dictOfMainSeries = new Dictionary<string, Series>();
        public Dictionary<string, Series> dictOfMainConsensusSeries = new Dictionary<string, Series>();
        public Dictionary<string, Series> dictOfMainSeriesSelected = new Dictionary<string, Series>();
        public Dictionary<string, PriceInfo> dictOfPriceInfoForMore = new Dictionary<string, PriceInfo>();
        protected string selectedMainKey;
        protected Series selectedMainLine;
        protected Series selectedMainConsensusLine;
        protected ActionDescription localAction;
        protected ContextBase.InternalState internalState = ContextBase.InternalState.stockTicker;

        // Category buttons of the add-line panel.
        protected System.Windows.Forms.RadioButton tickerRadioButton;
        protected System.Windows.Forms.RadioButton indicesRadioButton;
        protected System.Windows.Forms.RadioButton EtfTickerRadioButton;
        protected System.Windows.Forms.RadioButton MFTickerRadioButton;
        protected System.Windows.Forms.RadioButton economicsOvrRadioButton;
        protected System.Windows.Forms.RadioButton aggregateRadioButton;

        /// <summary>
        /// Shows a hand cursor over a series the user can select.
        /// </summary>
        protected void series_MouseEnter(object sender, EventArgs e)
        {
            topChart.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Restores the default cursor when the mouse leaves a series.
        /// </summary>
        protected void series_MouseLeave(object sender, EventArgs e)
        {
            topChart.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Resets a context to the values of a new one.
        /// </summary>
        protected void ClearContext(ContextBase contextToClear)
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
        protected void clearAllButton_Click(object sender, EventArgs e)
        {
            ClearAll(true);
        }

        /// <summary>
        /// Removes the selected series.
        /// </summary>
        protected void ClearSelectedButton_Click(object sender, EventArgs e)
        {
            ClearSelected(true);
        }

        /// <summary>
        /// Points the action at the price performance group that fits the kind of series.
        /// </summary>
        protected void CorrectActionInitKeyForPerformance()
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
        /// Makes the given series (a main line or its consensus line) the selected one.
        /// </summary>
        protected void FindSeries(Steema.TeeChart.Styles.Series series)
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
        /// Sets the kind of series to add from the checked category button.
        /// </summary>
        protected void InitControlsByCategory()
        {
            if (tickerRadioButton.Checked)
                internalState = ContextBase.InternalState.stockTicker;
            if (indicesRadioButton.Checked)
                internalState = ContextBase.InternalState.indices;
            if (EtfTickerRadioButton.Checked)
                internalState = ContextBase.InternalState.tickerETF;
            if (MFTickerRadioButton.Checked)
                internalState = ContextBase.InternalState.tickerMF;
            if (economicsOvrRadioButton.Checked)
                internalState = ContextBase.InternalState.economic;
            if (aggregateRadioButton.Checked)
                internalState = ContextBase.InternalState.industry;
        }
    }
}
