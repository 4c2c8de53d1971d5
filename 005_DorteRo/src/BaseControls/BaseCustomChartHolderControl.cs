using System;
using System.Collections.Generic;
using System.Windows.Forms;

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

        // Keys and requests of the series being added, updated, compared or drawn with technicals.
        public Dictionary<string, KeyStatsCommonRequest> dictOfRelativeRequestManagers = new Dictionary<string, KeyStatsCommonRequest>();
        public Dictionary<string, KeyStatsCommonRequest> dictOfRequestManagersDPforTchIndAndOvr = new Dictionary<string, KeyStatsCommonRequest>();
        public Dictionary<string, KeyStatsCommonRequest> dictOfRequestManagersForPMI_WeeklyPriceForTchInd = new Dictionary<string, KeyStatsCommonRequest>();
        public Dictionary<string, ActionDescription> dictOfMainRelativeActionDescription = new Dictionary<string, ActionDescription>();
        public Dictionary<string, ContextBase> dictOfMainRelativeContextBase = new Dictionary<string, ContextBase>();
        public string currentNewMainKey;
        protected string selectedMainConsencusKey;
        protected string currentIntervalMainKey;
        protected string currentTechnicalMainKey;
        protected string currentTechnicalTitle;
        protected bool itIsUpdateTime;
        protected bool tsExist;

        // Overlays and indicators of the technicals panel.
        protected ContextBase.OverlayType firstOverlayState;
        protected ContextBase.OverlayType secondOverlayState;
        protected ContextBase.IndicatorType firstIndState;
        protected ContextBase.IndicatorType secondIndState;
        protected System.Windows.Forms.ComboBox firstOverlayCB;
        protected System.Windows.Forms.ComboBox secondOverlayCB;
        protected System.Windows.Forms.ComboBox firstIndCB;
        protected System.Windows.Forms.ComboBox secondIndCB;
        protected System.Windows.Forms.ComboBox comboBoxPriceSeries;
        protected System.Windows.Forms.CheckBox volumeCheckBox;
        protected System.Windows.Forms.Button updateButton;
        protected System.Windows.Forms.ToolStripMenuItem displayIntervalChangeToolStripMenuItem;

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

        /// <summary>
        /// Removes the interval-change cursors and table, the technicals and the volume panel;
        /// the holders that draw them override these.
        /// </summary>
        protected virtual void ClearIntervalChange() { }
        protected virtual void ClearTechnical() { }
        protected virtual void ClearVolume() { }

        protected void ClearByKeys(string managerKey)
        {
            dictOfMainActionDescription.Remove(selectedMainKey);
            if (dictOfMainContextBase.ContainsKey(managerKey))
            {
                if (dictOfMainContextBase[managerKey].viewVolume)
                {
                    ClearVolume();
                }
                dictOfMainContextBase.Remove(managerKey);
            }
            if (dictOfRequestManagers.ContainsKey(managerKey))
            {
                dictOfRequestManagers.Remove(managerKey);
            }
            if (dictOfMainRelativeActionDescription.ContainsKey(selectedMainKey))
            {
                dictOfMainRelativeActionDescription.Remove(selectedMainKey);
            }
            if (dictOfMainRelativeContextBase.ContainsKey(managerKey))
            {
                dictOfMainRelativeContextBase.Remove(managerKey);
            }
            if (dictOfRelativeRequestManagers.ContainsKey(managerKey))
            {
                dictOfRelativeRequestManagers.Remove(managerKey);
            }
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(managerKey))
            {
                dictOfRequestManagersDPforTchIndAndOvr.Remove(managerKey);
            }
            if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(managerKey))
            {
                dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Remove(managerKey);
            }
            if (dictOfMainConsensusSeries.ContainsKey(selectedMainConsencusKey))
            {
                dictOfMainConsensusSeries[selectedMainConsencusKey].Clear();
                topChart.Series.Remove(dictOfMainConsensusSeries[selectedMainConsencusKey]);
                dictOfMainConsensusSeries.Remove(selectedMainConsencusKey);
            }
            if (dictOfMainSeries.ContainsKey(selectedMainKey))
            {
                dictOfMainSeries[selectedMainKey].Clear();
                topChart.Series.Remove(dictOfMainSeries[selectedMainKey]);
                dictOfMainSeries.Remove(selectedMainKey);
                for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                {
                    if (string.CompareOrdinal((string)displayIntervalChangeToolStripMenuItem.DropDownItems[i].Tag, selectedMainKey) == 0)
                    {
                        if (itIsUpdateTime && tsExist)
                        {
                            displayIntervalChangeToolStripMenuItem.DropDownItems[i].Tag = currentNewMainKey;
                            if (string.CompareOrdinal(selectedMainKey, currentIntervalMainKey) == 0)
                            {
                                currentIntervalMainKey = currentNewMainKey;
                            }
                            if (string.CompareOrdinal(selectedMainKey, currentTechnicalMainKey) == 0)
                            {
                                currentTechnicalMainKey = currentNewMainKey;
                                currentTechnicalTitle = displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text;
                            }
                        }
                        else
                        {
                            displayIntervalChangeToolStripMenuItem.DropDownItems.RemoveAt(i);
                            comboBoxPriceSeries.Items.RemoveAt(i);
                        }
                    }
                }
                if (string.CompareOrdinal(selectedMainKey, currentIntervalMainKey) == 0)
                {
                    currentIntervalMainKey = null;
                    ClearIntervalChange();
                }
                if (string.CompareOrdinal(selectedMainKey, currentTechnicalMainKey) == 0)
                {
                    currentTechnicalMainKey = null;
                    currentTechnicalTitle = null;
                    ClearTechnical();
                }
                if (displayIntervalChangeToolStripMenuItem.DropDownItems.Count == 0)
                {
                    displayIntervalChangeToolStripMenuItem.Enabled = false;
                    currentIntervalMainKey = null;
                    ClearIntervalChange();
                }
            }
        }

        /// <summary>
        /// The selected combo index is also used as an index into
        /// displayIntervalChangeToolStripMenuItem.DropDownItems. The two lists must therefore stay
        /// in the same order and length.
        /// </summary>
        protected void SetParamsAndUpdateTech()
        {
            try
            {
                if (comboBoxPriceSeries.Items.Count > 0 && comboBoxPriceSeries.SelectedIndex >= 0
                     && comboBoxPriceSeries.SelectedIndex < comboBoxPriceSeries.Items.Count)
                {
                    Cursor = Cursors.WaitCursor;

                    string currentMainitemTag = (string)displayIntervalChangeToolStripMenuItem.DropDownItems[comboBoxPriceSeries.SelectedIndex].Tag;

                    currentTechnicalMainKey = currentMainitemTag;
                    currentTechnicalTitle = (displayIntervalChangeToolStripMenuItem.DropDownItems[comboBoxPriceSeries.SelectedIndex].Text);

                    // The case numbers follow the item order in the combo box. An index of -1 or
                    // any value out of range falls to default and means no overlay. The second
                    // overlay and both indicator switches use the same rule.
                    switch (firstOverlayCB.SelectedIndex)
                    {
                        default:
                        case 0:
                            firstOverlayState = ContextBase.OverlayType.ovNone;
                            break;
                        case 1:
                            firstOverlayState = ContextBase.OverlayType.ovSMA;
                            break;
                        case 2:
                            firstOverlayState = ContextBase.OverlayType.ovEMA;
                            break;
                        case 3:
                            firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                            break;
                        case 4:
                            firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                            break;
                        case 5:
                            firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                            break;
                        case 6:
                            firstOverlayState = ContextBase.OverlayType.ovSAR;
                            break;
                    }

                    switch (secondOverlayCB.SelectedIndex)
                    {
                        default:
                        case 0:
                            secondOverlayState = ContextBase.OverlayType.ovNone;
                            break;
                        case 1:
                            secondOverlayState = ContextBase.OverlayType.ovSMA;
                            break;
                        case 2:
                            secondOverlayState = ContextBase.OverlayType.ovEMA;
                            break;
                        case 3:
                            secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
                            break;
                        case 4:
                            secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                            break;
                        case 5:
                            secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                            break;
                        case 6:
                            secondOverlayState = ContextBase.OverlayType.ovSAR;
                            break;
                    }

                    // Indicator combo order, from 1 to 12: RSI, MACD, PPO, CCI, ROC, ULTOSC, TRIX,
                    // STOCHF, AROON, AROONOSC, WilliamsR, PMI.
                    switch (firstIndCB.SelectedIndex)
                    {
                        default:
                        case 0:
                            firstIndState = ContextBase.IndicatorType.indNone;
                            break;
                        case 1:
                            firstIndState = ContextBase.IndicatorType.indRSI;
                            break;
                        case 2:
                            firstIndState = ContextBase.IndicatorType.indMACD;
                            break;
                        case 3:
                            firstIndState = ContextBase.IndicatorType.indPPO;
                            break;
                        case 4:
                            firstIndState = ContextBase.IndicatorType.indCCI;
                            break;
                        case 5:
                            firstIndState = ContextBase.IndicatorType.indROC;
                            break;
                        case 6:
                            firstIndState = ContextBase.IndicatorType.indULTOSC;
                            break;
                        case 7:
                            firstIndState = ContextBase.IndicatorType.indTRIX;
                            break;
                        case 8:
                            firstIndState = ContextBase.IndicatorType.indSTOCHF;
                            break;
                        case 9:
                            firstIndState = ContextBase.IndicatorType.indAROON;
                            break;
                        case 10:
                            firstIndState = ContextBase.IndicatorType.indAROONOSC;
                            break;
                        case 11:
                            firstIndState = ContextBase.IndicatorType.indWilliamsR;
                            break;
                        case 12:
                            firstIndState = ContextBase.IndicatorType.indPMI;
                            break;
                    }

                    switch (secondIndCB.SelectedIndex)
                    {
                        default:
                        case 0:
                            secondIndState = ContextBase.IndicatorType.indNone;
                            break;
                        case 1:
                            secondIndState = ContextBase.IndicatorType.indRSI;
                            break;
                        case 2:
                            secondIndState = ContextBase.IndicatorType.indMACD;
                            break;
                        case 3:
                            secondIndState = ContextBase.IndicatorType.indPPO;
                            break;
                        case 4:
                            secondIndState = ContextBase.IndicatorType.indCCI;
                            break;
                        case 5:
                            secondIndState = ContextBase.IndicatorType.indROC;
                            break;
                        case 6:
                            secondIndState = ContextBase.IndicatorType.indULTOSC;
                            break;
                        case 7:
                            secondIndState = ContextBase.IndicatorType.indTRIX;
                            break;
                        case 8:
                            secondIndState = ContextBase.IndicatorType.indSTOCHF;
                            break;
                        case 9:
                            secondIndState = ContextBase.IndicatorType.indAROON;
                            break;
                        case 10:
                            secondIndState = ContextBase.IndicatorType.indAROONOSC;
                            break;
                        case 11:
                            secondIndState = ContextBase.IndicatorType.indWilliamsR;
                            break;
                        case 12:
                            secondIndState = ContextBase.IndicatorType.indPMI;
                            break;
                    }

                    // The button text is only ever set to "Update Tech" here. It is never set back
                    // when everything is cleared.
                    if (firstOverlayState != ContextBase.OverlayType.ovNone || secondOverlayState != ContextBase.OverlayType.ovNone || firstIndState != ContextBase.IndicatorType.indNone
                        || secondIndState != ContextBase.IndicatorType.indNone || volumeCheckBox.Checked)
                    {
                        updateButton.Text = "Update Tech";
                    }
                }


            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }
    }
}
