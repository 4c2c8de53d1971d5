using System;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
    /// <summary>
    /// Plain handlers and helpers of the holder that its designer code and pieces call.
    /// </summary>
    public partial class FoundVsFound
    {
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
        /// Sets the kind of series to add from the checked category button.
        /// </summary>
        private void InitControlsByCategory()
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
