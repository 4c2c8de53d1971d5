using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Steema.TeeChart.Styles;

using FarPoint.Win.Spread;

using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.CustomChart;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.MFKeyCenter;

namespace DorteRo.BaseControls
{
    /// <summary>
    /// Base of the interactive chart holders (custom, embedded, industry analysis, fund and
    /// fund-vs-fund charts): the series the user adds, keyed by series key, and the members
    /// that all of them use to select, clear and restore those series.
    /// </summary>
    public abstract class BaseCustomChartHolderControl : BaseHolderControl
    {
        public enum ChartState
        {
            tsNormal,
            tsUpdate,
            ColorBlind,
            standard
        }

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
        // The add-line strip beside the fund charts and the default index drawn with a fund.
        protected System.Windows.Forms.RadioButton EtfTickerRadioButtonOuter;
        protected System.Windows.Forms.RadioButton indicesRadioButtonOuter;
        public System.Windows.Forms.TextBox nameOfDisplayTextBoxOuter;
        public string defaultIndexResourceName;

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

        // The add-line panel: what the next series is, how it is shown and what it is relative to.
        protected ChartState chartState;
        protected ContextBase configContext = new ContextBase();
        protected internal ContextBase configRelativeContext = new ContextBase();
        protected ActionDescription localRelativeAction;
        protected internal KeyStatsCommonRequest requestManager = new KeyStatsCommonRequest();
        protected bool restoreRelative = false;
        protected bool restoreTime = false;
        protected System.Data.DataTable dataTransfAbsoluteTable;
        protected System.Data.DataTable dataTransfRelativeTable;
        protected internal ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox nameOfDisplayTextBox;
        protected internal ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox TimeSeriesNameTextBox;
        protected internal ZBaseWrapper.CommonParts.ZRSTextBox.UserBox relativeToNameTextBox;
        protected System.Windows.Forms.ComboBox comboBoxDisplay;
        protected System.Windows.Forms.ComboBox comboBoxPriceAs;
        protected System.Windows.Forms.ComboBox comboBoxRelativeTo;
        protected System.Windows.Forms.GroupBox groupBoxPriceAs;
        protected System.Windows.Forms.CheckBox checkBoxAutoScale;
        protected System.Windows.Forms.RadioButton ovrPriceRadioButton;
        protected System.Windows.Forms.RadioButton ovrPriceRadioButtonAndVolume;
        protected System.Windows.Forms.RadioButton pricePlusDivRadioButton;
        protected System.Windows.Forms.RadioButton valuationRadioButton;
        protected System.Windows.Forms.RadioButton fundamentalRadioButton;
        protected System.Windows.Forms.RadioButton radioButtonLeftAxis;
        protected System.Windows.Forms.RadioButton radioButtonRightAxis;
        protected System.Windows.Forms.RadioButton radioButtonBothAxis;
        protected System.Windows.Forms.Button addButton;
        protected System.Windows.Forms.Button ClearSelectedButton;
        protected System.Windows.Forms.Button buttonDeleteSelectedFromTech;

        // Panels of the view, its context menu and statistics table.
        protected ContextBase localContext = new ContextBase();
        protected internal SeriesStatistics seriesStatistics;
        protected System.Drawing.Point locationOfMouseInChart;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        protected System.Windows.Forms.Label forLabel;
        protected System.Windows.Forms.Panel panelAddLine;
        protected System.Windows.Forms.Panel panelChartPad;
        protected System.Windows.Forms.Panel panelManageSetIndicatorsAndOverlays;
        protected System.Windows.Forms.Panel topPanel;
        protected internal DorteRo.MFKeyCenter.MFKeyCenterHolderControl.MFCenterStatus mfStatus;
        protected bool itIsTimeForPanelsHide;
        protected System.Windows.Forms.Panel panelTechical;
        protected System.Windows.Forms.NumericUpDown firstOvrPrm1;
        protected System.Windows.Forms.NumericUpDown firstOvrPrm2;
        protected System.Windows.Forms.NumericUpDown firstOvrPrm3;
        protected System.Windows.Forms.NumericUpDown secondOvrPrm1;
        protected System.Windows.Forms.NumericUpDown secondOvrPrm2;
        protected System.Windows.Forms.NumericUpDown secondOvrPrm3;

        // Cursor, colour lines, tool tips and display state of the chart.
        protected bool baseLineExist;
        protected string baseLineMainKey;
        protected System.Windows.Forms.Button buttonSetIndicatorsAndOverlays;
        protected System.Windows.Forms.Button choiseTimeSeriesButton;
        protected Steema.TeeChart.Tools.ColorLine colorLineCursor;
        protected Steema.TeeChart.Tools.ColorLine colorLineHoriz;
        protected double currentVvalue = double.NaN;
        protected double currentXvalue = double.NaN;
        protected Steema.TeeChart.Tools.CursorTool cursorTool1;
        protected System.Windows.Forms.RadioButton displayAsPerformanceRadioButton;
        protected System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;
        protected ContextBase.DisplayAs displayLineAs;
        protected ContextBase.PricePresentAs priceTypeState;
        protected System.Windows.Forms.ToolTip toolTip1;
        protected System.Windows.Forms.ToolTip toolTipCategory;
        protected System.Windows.Forms.ToolTip toolTipDisplay;
        protected System.Windows.Forms.ToolTip toolTipTimeSeries;
        protected Color lastSelectedColor = Color.White;
        protected bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        protected ContextBase localRelativeContext = new ContextBase();
        protected ContextBase saveLastUsedTickers = new ContextBase();
        protected bool chartWasChanged = false;
        protected System.Windows.Forms.SaveFileDialog saveFileDialog;

        // Dates, frequency and price data of the main series, and the interval-change panel.
        protected internal DateTime baseDate = DateTime.Now;
        protected DateTime endDate = DateTime.Today;
        protected internal KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;
        protected bool intervalChangeIsDisplayed;
        protected Steema.TeeChart.Tools.ColorLine colorLineLeft;
        protected Steema.TeeChart.Tools.ColorLine colorLineRight;
        protected System.Windows.Forms.NumericUpDown firstIndPrm1;
        protected System.Windows.Forms.NumericUpDown firstIndPrm2;
        protected System.Windows.Forms.NumericUpDown firstIndPrm3;
        protected System.Windows.Forms.NumericUpDown secondIndPrm1;
        protected System.Windows.Forms.NumericUpDown secondIndPrm2;
        protected System.Windows.Forms.NumericUpDown secondIndPrm3;
        protected FarPoint.Win.Spread.FpSpread fpSpread1;
        protected System.Windows.Forms.Label labelTitle;
        protected Steema.TeeChart.Styles.Line line9;
        protected Steema.TeeChart.Styles.Line line10;
        protected Steema.TeeChart.Styles.Line line12;
        protected Steema.TeeChart.Styles.Line line13;
        protected System.Windows.Forms.Panel panelIntervalChange;
        protected DataTable tblIntervalRelative;
        protected DataRow[] reqDateClose;
        protected DataRow[] reqValueClose;
        protected DataRow[] reqPriceOpenValue;
        protected DataRow[] reqPriceHighValue;
        protected DataRow[] reqPriceLowValue;
        protected DataRow[] reqVolumeDate;
        protected DataRow[] reqVolumeValue;
        protected DataRow[] reqValueCloseSP500;
        protected DataRow[] reqDateValueCloseSP500;
        protected DataRow[] reqDailyPriceCloseDate;
        protected DataRow[] reqDailyPriceCloseValue;
        protected DataRow[] reqDailyPriceHighDate;
        protected DataRow[] reqDailyPriceHighValue;
        protected DataRow[] reqDailyPriceLowValue;
        protected DataRow[] reqDailyPriceOpenValue;
        protected DataRow[] reqDailyVolumeDate;
        protected DataRow[] reqDailyVolumeValue;
        protected DataRow[] reqWeeklyPriceCloseDate;
        protected DataRow[] reqWeeklyPriceCloseValue;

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
            {
                // Delete All also takes off the technical lines and the removed lines' statistics rows.
                ClearTechnical();
                if (seriesStatistics != null)
                    FillStatistics();
                topChart.Invalidate();
            }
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
            // The charts keep a line's context and request manager under the main key with
            // "Main" replaced by the action's initStateKey.
            if (dictOfMainActionDescription.ContainsKey(selectedMainKey))
            {
                string managerKey = selectedMainKey.Replace("Main", dictOfMainActionDescription[selectedMainKey].initStateKey);
                dictOfRequestManagers.Remove(managerKey);
                dictOfMainContextBase.Remove(managerKey);
            }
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
        /// Removes the technicals and the volume panel; the holders that draw them override these.
        /// </summary>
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

        /// <summary>
        /// Toggles a series in or out of the selection, using width as the marker: width 5 means
        /// selected. Lines go between 2 and 5, candles between 3 and 5. Selecting a series drops
        /// every earlier one, so at most one series is selected after this runs.
        /// </summary>
        protected void AddRemoveSeriesAsSelected(Series s, string selectedKey)
        {
            // Добавить/удалить серию в качестве выбранной
            // !Если внутрь серии - добавить/удалить через key
            if (s != null)
            {
                // FindSeries and FindSeriesByKey set selectedMainLine, selectedMainKey and
                // selectedMainConsensusLine, which everything below reads.
                FindSeries(s);
            }
            else if (selectedKey != null)
            {
                FindSeriesByKey(selectedKey);
            }
            else
            {
                // With neither a series nor a key, nothing changes, and the button states below
                // are not refreshed either.
                return;
            }

            // These defaults hold only if selectedMainLine is neither Line nor Candle; then
            // seriesNewWidth stays 2 and the series counts as deselected.
            int seriesNewWidth = 2;
            int pointerNewWidth = 1;

            // Если определен вложенный ряд
            if (selectedMainLine != null)
            {
                if (selectedMainLine is Line)
                {
                    // Width 5 is read as "currently selected", so clicking it again switches it
                    // back to the normal width of 2.
                    if ((selectedMainLine as Line).LinePen.Width == 5)
                    {
                        seriesNewWidth = 2;
                    }
                    else
                    {
                        seriesNewWidth = 5;
                    }
                    (selectedMainLine as Line).LinePen.Width = seriesNewWidth;
                }
                else if (selectedMainLine is Candle)
                {
                    if ((selectedMainLine as Candle).CandleWidth == 5)
                    {
                        // A candle at rest is 3 wide, not 2, and its bar pointer pen goes back to
                        // 1.
                        seriesNewWidth = 3;
                        pointerNewWidth = 1;
                    }
                    else
                    {
                        seriesNewWidth = 5;
                        pointerNewWidth = 2;
                    }
                    (selectedMainLine as Candle).CandleWidth = seriesNewWidth;
                    // The pointer pen is changed only for the CandleBar style; other candle styles
                    // keep their pen width.
                    if ((selectedMainLine as Candle).Style == CandleStyles.CandleBar)
                    {
                        (selectedMainLine as Candle).Pointer.Pen.Width = pointerNewWidth;
                    }
                }

                // A width of 5 means this click selected the series.
                if (seriesNewWidth == 5)
                {
                    // Если теперь (уже после изменения) толщина прекрасно выделяемой линии равна 5 (максимально), то убрать выделение (уменьшить толщину до 2) сразу со всех остальных линий, которые были выделены до этого
                    foreach (KeyValuePair<string, Series> item in dictOfMainSeriesSelected)
                    {
                        // The earlier selected series are reset to their rest widths, and the one
                        // just selected is reset too; its width-5 highlight holds only if it was
                        // not already in the dictionary.
                        if (item.Value is Line)
                        {
                            (item.Value as Line).LinePen.Width = 2;
                        }
                        else if (item.Value is Candle)
                        {
                            (item.Value as Candle).CandleWidth = 3;
                        }
                    }
                    // Clear before Add, so the dictionary ends with the one new series and Add
                    // never throws on a key that already exists.
                    dictOfMainSeriesSelected.Clear();
                    // после чего очистить список редактируемых линий, после чего добавить в этот список выбранную основную линию
                    dictOfMainSeriesSelected.Add(selectedMainKey, selectedMainLine);
                }
                else
                {
                    // В противном случае удаление выбранной линии из списка выделенных
                    dictOfMainSeriesSelected.Remove(selectedMainKey);

                    // Nulling both fields after removal keeps a later update from acting on a
                    // series that has been deselected.
                    selectedMainLine = null;
                    selectedMainKey = null;
                }
            }

            // Проверить, нужно ли подсветить вложенную консенсусную строку
            if (selectedMainConsensusLine != null &&
                selectedMainConsensusLine is Line &&
                selectedMainConsensusLine is Line)
            {
                // The consensus line is toggled on its own width, so it can end up out of step
                // with its main line if the two started at different widths.
                if ((selectedMainConsensusLine as Line).LinePen.Width == 5)
                {
                    seriesNewWidth = 2;
                }
                else
                {
                    seriesNewWidth = 5;
                }
                (selectedMainConsensusLine as Line).LinePen.Width = seriesNewWidth;
            }

            // В любом случае включить или отключить кнопки контроля сериалов !OnOff
            ClearSelectedButton.Enabled = (dictOfMainSeriesSelected.Count > 0) ? true : false;
            // The delete and clear buttons are only enabled while something is selected.
            this.buttonDeleteSelectedFromTech.Enabled = (dictOfMainSeriesSelected.Count > 0) ? true : false;
            // The grey text is set by hand along with Enabled so the disabled button reads the
            // same as other disabled controls.
            ClearSelectedButton.ForeColor = (ClearSelectedButton.Enabled == false) ? Color.Gray : Color.Black;
        }

        /// <summary>
        /// Fills the panel from the saved action and context of the selected main series, and from
        /// its relative series if there is one. restoreTime is true for the whole run so
        /// control-change handlers can tell a restore from a user edit; finally resets it even if
        /// an exception is thrown.
        /// </summary>
        protected void RestoreSelectedSettings(VerticalAxis vertAxis)
        {
            // Восстановить для интерфейса параметры сохраненного в kit-файле действия ActionDescription и его контекста ContextBase
            try
            {
                this.restoreTime = true;
                string actKey = null;

                // selectedMainKey must be set before this is called; a null key makes ContainsKey
                // throw ArgumentNullException, and finally still clears restoreTime.
                actKey = selectedMainKey;

                // Если есть отображаемое действие
                if (dictOfMainActionDescription.ContainsKey(actKey))
                {
                    // Клонировать его описание
                    ActionDescription actDescr = dictOfMainActionDescription[actKey].Clone();
                    // и клонировать исполняемое описание внутри исполняющего менеджера, которое соответствует  (из контекста)
                    ActionDescription actExecutable = mainForm.executeManager.GetActionByKey(actDescr.executeElementInd);
                    // The title comes from the live executable action, not the saved copy, so the
                    // name shown follows the current action list.
                    actDescr.title = String.Copy(actExecutable.title);

                    // Определить ключ контекста - также, как и при сохранении в TS_Workshop.AddTimeSeries
                    string ctxKey = actKey.Replace("Main", actDescr.initStateKey);
                    // И получить его как контекст для основной линии
                    if (dictOfMainContextBase.ContainsKey(ctxKey))
                    {
                        // The context key is the series key with "Main" replaced by the action's
                        // initStateKey, for example "Main3" with "EPS10" gives "EPS103".
                        ContextBase ctxBase = dictOfMainContextBase[ctxKey];
                        // Разбор состояния

                        switch (ctxBase.internalState)
                        {
                            case ContextBase.InternalState.stockTicker:
                                // Действие с stockTicker might be either EPS or Dividends
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                tickerRadioButton.Checked = true;
                                break;

                            case ContextBase.InternalState.tickerETF:
                                // Действие с tickerETF
                                EtfTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;

                            case ContextBase.InternalState.tickerMF:
                                // Действие с tickerMF
                                MFTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;

                            case ContextBase.InternalState.indices:
                                // Действие с Indexes
                                indicesRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;


                            case ContextBase.InternalState.industry:
                                // Действие с Industry
                                aggregateRadioButton.Checked = true;
                                // Industry leaves the name box alone here; the name is looked up
                                // from the industry code further down.
                                break;

                            case ContextBase.InternalState.economic:
                                // Действие с economic
                                economicsOvrRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.economicMainTicker;
                                break;

                        }



                        // The saved price format is used only for stock and ETF tickers, and only
                        // when one was saved.
                        if ((tickerRadioButton.Checked || EtfTickerRadioButton.Checked) && ctxBase.pricePresentAs != ContextBase.PricePresentAs.prcUnknown)
                        {
                            //Цена тикера в виде графика или свечей или бара
                            comboBoxDisplay.SelectedIndex = 1;
                            switch (ctxBase.pricePresentAs)
                            {
                                case ContextBase.PricePresentAs.prcCandlesticks:
                                    comboBoxPriceAs.SelectedIndex = 0;
                                    break;
                                case ContextBase.PricePresentAs.prcOHLCBars:
                                    comboBoxPriceAs.SelectedIndex = 1;
                                    break;
                                case ContextBase.PricePresentAs.prcLine:
                                    comboBoxPriceAs.SelectedIndex = 2;
                                    break;
                            }

                            ovrPriceRadioButton.Checked = !ctxBase.itIsPricePlusDividend;
                            pricePlusDivRadioButton.Checked = ctxBase.itIsPricePlusDividend;
                            // Volume can only go with the plain price view; price plus dividend
                            // always clears it.
                            ovrPriceRadioButtonAndVolume.Checked = !ctxBase.itIsPricePlusDividend ? ctxBase.viewVolume : false;

                            groupBoxPriceAs.Enabled = ctxBase.itIsPricePlusDividend ? false : true;
                            if (groupBoxPriceAs.Enabled == false)
                            {
                                // Price plus dividend can only be drawn as a line, which is index
                                // 2, so the format box is locked there.
                                comboBoxPriceAs.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            //Цена тикера в виде графика или изменение года на год
                            groupBoxPriceAs.Enabled = false;
                            // A context key containing "Performance" means price performance; any
                            // other key is treated as a valuation or fundamental series.
                            ovrPriceRadioButton.Checked = actDescr.initStateKey.Contains("Performance");
                            if (!ovrPriceRadioButton.Checked)
                            {
                                // The holder key decides which of the two radio buttons applies;
                                // anything without "Valuation" falls to fundamental.
                                if (actExecutable.keyOfHolder.Contains("Valuation"))
                                {
                                    valuationRadioButton.Checked = true;
                                }
                                else
                                {
                                    fundamentalRadioButton.Checked = true;
                                }
                                // Это предсказание
                                TimeSeriesNameTextBox.Text = actExecutable.title;
                            }
                            else if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                            {
                                // Включить цену и том
                                ovrPriceRadioButtonAndVolume.Checked = ctxBase.viewVolume;
                            }

                            // Mutual funds are always shown as price plus dividend, whatever the
                            // saved flag says.
                            if (MFTickerRadioButton.Checked)
                            {
                                pricePlusDivRadioButton.Checked = true;
                                ovrPriceRadioButton.Checked = false;
                            }

                            if (aggregateRadioButton.Checked)
                            {
                                // Восстановить имя индустрии в текстбоксе
                                string selectedName = null;
                                switch (ctxBase.typeOfMainIndustry)
                                {
                                    case "SECT":
                                        selectedName = CommonFunctions.GetXSectorName(ctxBase.mainIndustryAnalysisCode);
                                        break;

                                    case "XIND":
                                        selectedName = CommonFunctions.GetXIndustryName(ctxBase.mainIndustryAnalysisCode);
                                        break;

                                    case "MIND":
                                        selectedName = CommonFunctions.GetMIndustryName(ctxBase.mainIndustryAnalysisCode);
                                        break;
                                }
                                // Unknown industry types leave the name box unchanged rather than
                                // blank.
                                if (selectedName != null)
                                {
                                    nameOfDisplayTextBox.Text = selectedName;
                                }
                            }

                            if (indicesRadioButton.Checked)
                            {
                                // Похоже, что тип и ключ будут установлены с начальным контекстом, однако имя не устанавливается
                                this.nameOfDisplayTextBox.Text = this.requestManager.GetIndexName(ctxBase.mainIndustryAnalysisCode);
                            }

                            if (economicsOvrRadioButton.Checked)
                            {
                                // Восстановить имя экономического индикатора
                                DataRow[] rows = mainForm.EconomicOvl.Select("DorveraTicker='" + (ctxBase.economicMainTicker ?? "").Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                                if (rows.Length != 0)
                                {
                                    this.nameOfDisplayTextBox.Text = (string)rows[0]["DisplayName"];
                                }
                            }
                        }

                        if (dictOfMainRelativeActionDescription.ContainsKey(actKey))
                        {
                            // The display list is swapped between the absolute and relative tables
                            // before an index is chosen, because the same index means different
                            // items in each.
                            AssighntTableToPresentation(comboBoxDisplay, true, dataTransfAbsoluteTable, dataTransfRelativeTable);
                        }
                        else
                        {
                            AssighntTableToPresentation(comboBoxDisplay, false, dataTransfAbsoluteTable, dataTransfRelativeTable);
                        }


                        // Absolute and relative values share index numbers; each is correct only
                        // for the table loaded just above.
                        switch (ctxBase.displayAs)
                        {
                            // Абсолютные
                            case ContextBase.DisplayAs.performance:
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                            case ContextBase.DisplayAs.value:
                                comboBoxDisplay.SelectedIndex = 1;
                                break;
                            case ContextBase.DisplayAs.changeP2P:
                                comboBoxDisplay.SelectedIndex = 2;
                                break;
                            case ContextBase.DisplayAs.prcChangeP2P:
                                comboBoxDisplay.SelectedIndex = 3;
                                break;
                            case ContextBase.DisplayAs.absExcess3MoPrc:
                                comboBoxDisplay.SelectedIndex = 4;
                                break;
                            case ContextBase.DisplayAs.changeP2PminYear:
                                comboBoxDisplay.SelectedIndex = 5;
                                break;
                            case ContextBase.DisplayAs.prcChangeP2PminYear:
                                comboBoxDisplay.SelectedIndex = 6;
                                break;
                            case ContextBase.DisplayAs.absExcess1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 7;
                                break;


                            // Относительные
                            case ContextBase.DisplayAs.relativeRatio:
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                            case ContextBase.DisplayAs.relativeDifference:
                                comboBoxDisplay.SelectedIndex = 1;
                                break;
                            case ContextBase.DisplayAs.relativePerformance:
                                comboBoxDisplay.SelectedIndex = 2;
                                break;
                            case ContextBase.DisplayAs.relative3MoPrcChange:
                                comboBoxDisplay.SelectedIndex = 3;
                                break;
                            case ContextBase.DisplayAs.relative3MoDiff:
                                comboBoxDisplay.SelectedIndex = 4;
                                break;
                            case ContextBase.DisplayAs.relativeExcess3MoPrc:
                                comboBoxDisplay.SelectedIndex = 5;
                                break;
                            case ContextBase.DisplayAs.relative1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 6;
                                break;
                            case ContextBase.DisplayAs.relative1YrDiff:
                                comboBoxDisplay.SelectedIndex = 7;
                                break;
                            case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 8;
                                break;
                            default:
                                // Any value not listed falls back to the first item so the combo
                                // never keeps an index from the previous series.
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                        }



                        // Отобразить вертикальную ось для выделенной линии
                        if(!checkBoxAutoScale.Checked)
                        {
                            // Axis radio buttons are only shown for manual scaling; with auto
                            // scale the axis choice is left as it is.
                            switch (vertAxis)
                            {
                                case VerticalAxis.Both:
                                    radioButtonBothAxis.Checked = true;
                                    break;

                                case VerticalAxis.Left:
                                    radioButtonLeftAxis.Checked = true;
                                    break;

                                case VerticalAxis.Right:
                                    radioButtonRightAxis.Checked = true;
                                    break;
                            }
                        }
                        

                      // Copies are kept so edits in the panel do not change the saved descriptions
                      // until Update is applied.
                      localAction = actDescr.Clone();
                        configContext = ctxBase.Clone();


                        // Попытки восстановить для интерфейса параметры действия контекста ActionDescription и его ContextBase для второго relative...
                        actKey = selectedMainKey;
                        if (dictOfMainRelativeActionDescription.ContainsKey(actKey))
                        {
                            // Если есть отображаемое действие

                            ActionDescription actRelativeDescr = dictOfMainRelativeActionDescription[actKey];

                            ActionDescription actRelativeExecutable = mainForm.executeManager.GetActionByKey(actRelativeDescr.executeElementInd);
                            // This writes the live title into the stored relative description
                            // itself, since it is not cloned first.
                            actRelativeDescr.title = String.Copy(actRelativeExecutable.title);

                            // Определить ключ контекста - также, как и при сохранении в TS_Workshop.AddTimeSeries
                            string ctxRelativeKey = actKey.Replace("Main", actRelativeDescr.initStateKey);

                            // И получить его как контекст для второй линии
                            if (dictOfMainRelativeContextBase.ContainsKey(ctxRelativeKey))
                            {
                                ContextBase ctxRelativeBase = dictOfMainRelativeContextBase[ctxRelativeKey];

                                this.localRelativeAction = actRelativeDescr.Clone();
                                this.configRelativeContext = ctxRelativeBase.Clone();
                                // restoreRelative is set only while the comparison combo is
                                // filled, so its change handler can skip resetting the context.
                                this.restoreRelative = true;

                                //Тип отноительного сопоставления
                                switch (this.configRelativeContext.internalState)
                                {
                                    case ContextBase.InternalState.stockTicker:

                                        // Действие с stockTicker
                                        this.comboBoxRelativeTo.SelectedIndex = 1;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;

                                        break;

                                    case ContextBase.InternalState.tickerMF:
                                        // Действие с tickerMF
                                        this.comboBoxRelativeTo.SelectedIndex = 2;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;

                                    case ContextBase.InternalState.tickerETF:
                                        // Действие с tickerETF
                                        this.comboBoxRelativeTo.SelectedIndex = 3;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;

                                    case ContextBase.InternalState.industry:
                                        // Действие с Industry
                                        this.comboBoxRelativeTo.SelectedIndex = 4;

                                        string selectedName = null;
                                        switch (configRelativeContext.typeOfMainIndustry)
                                        {
                                            case "SECT":
                                                selectedName = CommonFunctions.GetXSectorName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;

                                            case "XIND":
                                                selectedName = CommonFunctions.GetXIndustryName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;

                                            case "MIND":
                                                selectedName = CommonFunctions.GetMIndustryName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;
                                        }
                                        if (selectedName != null)
                                        {
                                            this.relativeToNameTextBox.Text = selectedName;
                                        }

                                        break;

                                    case ContextBase.InternalState.indices:
                                        // Действие с Index
                                        this.comboBoxRelativeTo.SelectedIndex = 5;
                                        this.relativeToNameTextBox.Text = this.requestManager.GetIndexName(configRelativeContext.mainIndustryAnalysisCode);

                                        break;

                                    case ContextBase.InternalState.economic:
                                        // Действие с economic
                                        this.comboBoxRelativeTo.SelectedIndex = 6;
                                        DataRow[] rows = mainForm.EconomicOvl.Select("DorveraTicker='" + (configRelativeContext.economicMainTicker ?? "").Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                                        if (rows.Length != 0)
                                        {
                                            this.relativeToNameTextBox.Text = (string)rows[0]["DisplayName"];
                                        }

                                        break;
                                }
                                // Cleared at once so later user changes in the comparison combo
                                // are handled as normal edits.
                                this.restoreRelative = false;
                            }
                        }

                        else
                        {
                            // Если нет относительного, то вернуться в комбо-ящик и установить пустой элемент (первый)
                            this.comboBoxRelativeTo.SelectedIndex = 0;
                            // И установить в понимание выбранного в комбо-ящике, что выбран первый элемент (откат)
                            this.localRelativeAction = null;
                        }
                    }


                    // Изменить режим кнопки и установить его состояние в понимание выбранного контекста, что идет восстановление выбранных параметров, что идет обновление графика
                    this.addButton.Text = "Update";
                    // Update mode is set only when a saved description exists for the key;
                    // otherwise the button keeps its current text.
                    this.chartState = ChartState.tsUpdate;

                }
            }
            finally
            {
                this.restoreTime = false;
            }
        }

        // As in FourLineChartEx
        /// <summary>
        /// Binds the absolute or relative table to a display combo and widens its drop-down to fit
        /// the longest entry. Both tables need a "Name" column with string values and an "ID"
        /// column.
        /// </summary>
        protected void AssighntTableToPresentation(ComboBox comboBoxDisplay, bool relative, System.Data.DataTable absTable, System.Data.DataTable relTable)
        {
            if (relative)
            {
                comboBoxDisplay.DataSource = relTable;
            }
            else
            {
                comboBoxDisplay.DataSource = absTable;
            }
            comboBoxDisplay.DisplayMember = "Name";
            comboBoxDisplay.ValueMember = "ID";

            // The width never shrinks below the current DropDownWidth.
            float maxWidth = comboBoxDisplay.DropDownWidth;
            System.Drawing.Graphics myGraphics = null;
            try
            {
                myGraphics = this.CreateGraphics();
                for (int i = 0; i < comboBoxDisplay.Items.Count; i++)
                {
                    string itemName = (string)((System.Data.DataRowView)(comboBoxDisplay.Items[i]))["Name"];
                    maxWidth = System.Math.Max(maxWidth, myGraphics.MeasureString(itemName, comboBoxDisplay.Font).Width);
                }
            }
            finally
            {
                // The Graphics object is disposed even if measuring throws, for example on a Name
                // value that is not a string.
                if (myGraphics != null)
                {
                    myGraphics.Dispose();
                }
            }
            // A 30 pixel margin is added, so a longest text of 180.4 gives a width of 210.
            maxWidth = maxWidth + 30;
            comboBoxDisplay.DropDownWidth = (int)maxWidth;
        }

        /// <summary>
        /// Makes the series stored under the key the selected one.
        /// </summary>
        protected void FindSeriesByKey(string key)
        {
            selectedMainKey = key;
            selectedMainLine = key != null && dictOfMainSeries.ContainsKey(key) ? dictOfMainSeries[key] : null;
            selectedMainConsensusLine = key != null && dictOfMainConsensusSeries.ContainsKey(key) ? dictOfMainConsensusSeries[key] : null;
        }

        /// <summary>
        /// Name of the group of a main series key.
        /// </summary>
        protected abstract string GetBaseName(string mainKey);

        /// <summary>
        /// Empties the chart of its series and requests (and forgets the settings path when asked).
        /// </summary>
        protected abstract void ClearChart(bool clearLastSettingPath);

        /// <summary>
        /// Adds the series of a saved action to the chart (the fund charts'; the others take more).
        /// </summary>
        public virtual bool InitStateByAction(ActionDescription ad) { return false; }

        /// <summary>
        /// Shows the values of the series at the given date.
        /// </summary>
        protected abstract void DisplayData(double XValue);

        /// <summary>
        /// Sets the chart header and the series titles.
        /// </summary>
        protected abstract void InitTitles();

        /// <summary>
        /// Hides the interval panel and markers and drops every response array. A later open must
        /// call PrepareIntervalPriceData again.
        /// </summary>
        protected virtual void ClearIntervalChange()
        {
            intervalChangeIsDisplayed = false;

            colorLineRight.Active = false;
            colorLineLeft.Active = false;
            topChart.Cursor = Cursors.Default;

            panelIntervalChange.Visible = false;
            panelIntervalChange.SendToBack();

            reqDateClose = null;
            reqValueClose = null;
            reqPriceOpenValue = null;
            reqPriceHighValue = null;
            reqPriceLowValue = null;
            reqDateValueCloseSP500 = null;
            reqValueCloseSP500 = null;
            reqVolumeValue = null;
            reqVolumeDate = null;
        }

        protected virtual void ClearCheckedMarks()
        {
        }

        protected virtual void InitIntervalChangeView(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                {
                    ((ToolStripMenuItem)displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
                }
                string keyMain = null;
                ToolStripMenuItem toolMenu = sender as ToolStripMenuItem;
                // This runs either from a menu item carrying a series key in Tag, or as a refresh
                // of the interval already shown through currentIntervalMainKey. With neither,
                // nothing changes apart from the unchecked menu items.
                if ((toolMenu != null && toolMenu.Tag != null) || currentIntervalMainKey != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (toolMenu != null && toolMenu.Tag != null)
                    {
                        ClearCheckedMarks();
                        toolMenu.Checked = true;
                        keyMain = (string)toolMenu.Tag;
                        currentIntervalMainKey = keyMain;
                    }
                    else
                    {
                        keyMain = currentIntervalMainKey;
                    }

                    // The markers are placed only when the key exists. The code below still
                    // indexes dictOfMainSeries with keyMain, so keyMain has to be a key of that
                    // dictionary.
                    if (dictOfMainSeries.ContainsKey(keyMain))
                    {
                        // The right marker sits at the last X value of the series. The left marker
                        // sits at the midpoint of the X range. For example, if MinX is 10 and MaxX
                        // is 30, the left marker goes at 20. The initial interval is therefore the
                        // later half of the data.
                        double colorValue = dictOfMainSeries[keyMain].MaxXValue();
                        colorLineRight.Value = colorValue;
                        colorValue = dictOfMainSeries[keyMain].MinXValue() + (dictOfMainSeries[keyMain].MaxXValue() - dictOfMainSeries[keyMain].MinXValue()) / 2;
                        colorLineLeft.Value = colorValue;
                    }
                    colorLineRight.Active = true;
                    colorLineLeft.Active = true;
                    // The panel is centred horizontally and sits on the bottom edge of the chart.
                    this.panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
                    this.panelIntervalChange.Top = topChart.Height - this.panelIntervalChange.Height;

                    PrepareIntervalPriceData(keyMain);

                    string addText = null;
                    // The label shows the part of the series title before "Price". For example,
                    // "XYZ Price" shows "XYZ ". If the title has no "Price", the label is cleared.
                    int index = dictOfMainSeries[keyMain].Title.IndexOf("Price");
                    if (index != -1)
                    {
                        addText = dictOfMainSeries[keyMain].Title.Substring(0, index);
                        labelTitle.Text = addText;
                    }
                    else
                    {
                        labelTitle.Text = "";
                    }

                    panelIntervalChange.BringToFront();
                    this.panelIntervalChange.Visible = true;
                    FillIntervalChangeTable();
                    // The flag is set only after the panel is shown and filled.
                    intervalChangeIsDisplayed = true;
                }
            }
            finally
            {
                // The wait cursor is reset even when preparation throws.
                this.Cursor = Cursors.Default;
            }
        }

        protected virtual void FillIntervalChangeTable()
        {
            if (!panelIntervalChange.Visible)
                return; //Table fill only if he's visible

            double valueRight = colorLineRight.Value;
            double valueLeft = colorLineLeft.Value;

            string dateCloseIntervalStart = null; //dates
            string dateCloseIntervalEnd = null;

            //end value (for intervals try to find the closest data)         
            int rowIndexEnd = CommonFunctions.GetIndexForChangeInterval(valueLeft, reqDateClose, reqValueClose, true);
            // The left marker line drives row 2 and the right marker line drives row 1. The final
            // flag differs between the two lookups, so each end of the interval resolves to its
            // nearest data point in its own way.
            int rowIndexStart = CommonFunctions.GetIndexForChangeInterval(valueRight, reqDateClose, reqValueClose, false);

            // The S&P 500 series has its own date array, so its indices are looked up separately.
            // They can differ from the company's indices for the same marker positions.
            int rowIndexSP500End = CommonFunctions.GetIndexForChangeInterval(valueLeft, reqDateValueCloseSP500, reqValueCloseSP500, true);
            int rowIndexSP500Start = CommonFunctions.GetIndexForChangeInterval(valueRight, reqDateValueCloseSP500, reqValueCloseSP500, false);

            // Layout stays suspended while about twenty cells are written, and ResumeLayout below
            // redraws the sheet once.
            fpSpread1.SuspendLayout();

            //endValue

            //end date
            if (reqDateClose.Length != 0 && reqDateClose.Length > rowIndexEnd)
            {
                // Row 2 of the sheet shows the row picked by the left marker line, so this "start"
                // string comes from rowIndexEnd; the names follow the code, not the row they fill.
                dateCloseIntervalStart = ((string)reqDateClose[rowIndexEnd]["value"]);
                // Dates are shown as, for example, "Mar 05,2024", with no space after the comma.
                fpSpread1.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateCloseIntervalStart).ToString("MMM dd,yyyy");
            }
            else
                fpSpread1.Sheets[0].Cells[2, 0].Value = "";

            //new volume
            if (frequency == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length != 0 && reqVolumeValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqVolumeValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 1].Value = (Convert.ToDouble((string)reqVolumeValue[rowIndexEnd]["value"]) * 100).ToString("#,###");
            else
                fpSpread1.Sheets[0].Cells[2, 1].Value = "";

            //new Open
            if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceOpenValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[rowIndexEnd]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 2].Value = "";

            //new High
            if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceHighValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 3].Value = Convert.ToDouble((string)reqPriceHighValue[rowIndexEnd]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 3].Value = "";

            //new low
            if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceLowValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 4].Value = Convert.ToDouble((string)reqPriceLowValue[rowIndexEnd]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 4].Value = "";

            //new close
            if (reqValueClose.Length != 0 && reqValueClose.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 5].Value = Convert.ToDouble((string)reqValueClose[rowIndexEnd]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 5].Value = "";

            //Start Value

            // cental companys date
            if (reqDateClose.Length != 0 && reqDateClose.Length > rowIndexStart)
            {
                dateCloseIntervalEnd = ((string)reqDateClose[rowIndexStart]["value"]);
                // Row 1 is the start row and takes the row picked by the right marker line. The
                // string is stored in dateCloseIntervalEnd as named.
                fpSpread1.Sheets[0].Cells[1, 0].Value = Convert.ToDateTime(dateCloseIntervalEnd).ToString("MMM dd,yyyy");
            }
            else
            {
                // A missing date blanks the cell so a value from an earlier fill does not stay on
                // screen.
                fpSpread1.Sheets[0].Cells[1, 0].Value = "";
            }

            //start volume
            if (frequency == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length != 0 && reqVolumeValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqVolumeValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 1].Value = (Convert.ToDouble((string)reqVolumeValue[rowIndexStart]["value"]) * 100).ToString("#,###");
            else
                fpSpread1.Sheets[0].Cells[1, 1].Value = "";

            //start Open
            if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceOpenValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[rowIndexStart]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 2].Value = "";

            //start High
            if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceHighValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 3].Value = Convert.ToDouble((string)reqPriceHighValue[rowIndexStart]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 3].Value = "";

            //start low
            if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceLowValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 4].Value = Convert.ToDouble((string)reqPriceLowValue[rowIndexStart]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 4].Value = "";

            //start close
            if (reqValueClose.Length != 0 && reqValueClose.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 5].Value = Convert.ToDouble((string)reqValueClose[rowIndexStart]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 5].Value = "";

            // The -1 values are placeholders until a close is parsed. The percent values start at
            // 0, so a side that cannot be computed feeds 0, not NaN, into the difference row.
            double endPriceClose = -1;
            double startPriceClose = -1;
            double endPriceSP500Close = -1;
            double startPriceSP500Close = -1;
            double changeInPercents = 0;
            double changeInPercentsSP500 = 0;

            // These span both the company and S&P 500 index pairs. They are used only in the S&P
            // 500 bounds check below, so that row is filled only when every one of the four
            // indices lies inside the S&P 500 close array.
            int minIndexPrice = Math.Min(rowIndexEnd, rowIndexSP500End);
            int maxIndexPrice = Math.Max(rowIndexStart, rowIndexSP500Start);

            //Properties for Value Change&% and % change Diff row
            //calculation company value change and % change if it is possible
            if (reqValueClose.Length != 0 && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexEnd]["value"]) && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexStart]["value"]))
            {
                endPriceClose = Convert.ToDouble((string)reqValueClose[rowIndexEnd]["value"]);
                startPriceClose = Convert.ToDouble((string)reqValueClose[rowIndexStart]["value"]);

                //Change$ changeend-changestart < zero negative, red (high), > zero positive green (low)
                changeInPercents = CommonFunctions.CalculationOfRelativeGrowthInPercentage(startPriceClose, endPriceClose);
                // "#0.00" keeps a leading zero, so 0.5 shows as "0.50". The price cells use
                // "#.00", which would show ".50".
                fpSpread1.Sheets[0].Cells[3, 1].Value = changeInPercents.ToString("#0.00");

                // Gain is dark green, loss is red, and exactly zero is black. ForeColor is set on
                // every fill because the cell keeps its color from the previous fill.
                if (changeInPercents > 0)
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.DarkGreen;
                else if (changeInPercents < 0)
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 1].Value = "";

            //SP 500 values change&% change
            if (reqValueCloseSP500.Length != 0 && minIndexPrice >= 0 && maxIndexPrice < reqValueCloseSP500.Length && CommonFunctions.ValidateValue((string)reqValueCloseSP500[rowIndexSP500End]["value"]) && CommonFunctions.ValidateValue((string)reqValueCloseSP500[rowIndexSP500Start]["value"]))
            {
                endPriceSP500Close = Convert.ToDouble((string)reqValueCloseSP500[rowIndexSP500End]["value"]);
                startPriceSP500Close = Convert.ToDouble((string)reqValueCloseSP500[rowIndexSP500Start]["value"]);

                //Change$ changeend-changestart < zero negative, red (high), > zero positive green (low)
                changeInPercentsSP500 = CommonFunctions.CalculationOfRelativeGrowthInPercentage(startPriceSP500Close, endPriceSP500Close);
                // The S&P 500 percent change goes in column 3, beside the company's change in
                // column 1, so both are read on the same row.
                fpSpread1.Sheets[0].Cells[3, 3].Value = changeInPercentsSP500.ToString("#0.00");

                if (changeInPercentsSP500 > 0)
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.DarkGreen;
                else if (changeInPercentsSP500 < 0)
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 3].Value = "";

            //% change Diff (change company - change SP 500) < zero negative, red (high), > zero positive green (low)
            if ((!double.IsNaN(changeInPercents)) && (!double.IsNaN(changeInPercentsSP500)))
            {
                // Worked example: a company change of 5.20 and an S&P 500 change of 3.10 give
                // 2.10, shown in green.
                double perChanceDiff = changeInPercents - changeInPercentsSP500;
                fpSpread1.Sheets[0].Cells[3, 5].Value = perChanceDiff.ToString("#0.00");

                if (perChanceDiff > 0)
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.DarkGreen;
                else if (perChanceDiff < 0)
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 5].Value = "";

            // Resume with true forces the deferred layout to run now, before the selection
            // settings are applied.
            fpSpread1.ResumeLayout(true);
            // The table is display only: one whole row is selected at a time and no cell can be
            // edited.
            fpSpread1.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            fpSpread1.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
        }

        protected void PrepareIntervalPriceData(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            // The request-manager key is initStateKey plus keyMain with "Main" removed. For
            // example, keyMain "CloseMain" with initStateKey "Q" gives "QClose". The "Main" suffix
            // is added back only for non-Compare series whose manager exists under that longer
            // key.
            string key = keyReq + keyMain.Replace("Main", "");
            if ((keyMain.IndexOf("Compare") == -1) && (dictOfRequestManagers.ContainsKey(key + "Main")))
            {
                key += "Main";
            }

            // Stored responses are trimmed by baseDate before they are read back. The ticker and
            // benchmark ("cmpFakeCell") close series are both trimmed. Open, high, low and volume
            // are trimmed on the ticker cell, the cell they are read from below. Volume is also
            // trimmed after endDate here; the holders trim the closes, open, high and low there.
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, keyMain, keyMain, "tkrFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, keyMain, keyMain, "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceOpen", "PriceOpen", "tkrFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceHigh", "PriceHigh", "tkrFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceLow", "PriceLow", "tkrFakeCell");
            dictOfRequestManagers[key].ClearDataByMinMaxDate(baseDate, endDate, "Volume", "Volume", "tkrFakeCell");

            // "D" returns the date rows and "V" returns the value rows of the same response,
            // matched by index.
            reqDateClose = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
            reqValueClose = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
            reqPriceOpenValue = dictOfRequestManagers[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
            reqPriceHighValue = dictOfRequestManagers[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
            reqPriceLowValue = dictOfRequestManagers[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");
            reqDateValueCloseSP500 = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "D");
            reqValueCloseSP500 = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "V");

            reqVolumeValue = dictOfRequestManagers[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
            reqVolumeDate = dictOfRequestManagers[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");

            try
            {

                int findIndexStartOfReqDatex = 0, findIndexStartOfReqDateSp500 = 0;
                int findIndexEndOfReqDatex = 0, findIndexEndOfReqDateSp500 = 0;


                // This is reset first, so a failed or empty preparation never leaves an older
                // interval's table behind.
                tblIntervalRelative = null;

                if ((reqDateClose != null) && (reqDateClose.Length != 0) && (reqValueClose.Length != 0) && (reqDateValueCloseSP500 != null)
                    && (reqDateValueCloseSP500.Length != 0))
                {
                    CommonFunctions.GetStartPeriods(reqDateClose, reqDateValueCloseSP500, ref findIndexStartOfReqDatex, ref findIndexStartOfReqDateSp500);
                    CommonFunctions.GetEndPeriods(reqDateClose, reqDateValueCloseSP500, ref findIndexEndOfReqDatex, ref findIndexEndOfReqDateSp500);

                    if (reqDateClose.Length != 0)
                    {
                        // The table is cloned from the date rows' table, so it has the same
                        // columns, including "value" and "dateOfValue", and no rows.
                        tblIntervalRelative = reqDateClose[0].Table.Clone();
                    }
                }
                {
                    // A null table means a date or benchmark list was empty or missing. In that
                    // case the table stays null, and FillIntervalChangeTable receives no rows.
                    if (tblIntervalRelative == null)
                        return;


                    int iterNum = reqDateClose.Length;
                    string valueC, valueClosespal;

                    string dateLine;
                    int iOfArrCloses = findIndexStartOfReqDatex;
                    for (int i = 0; i < iterNum; i++)
                    {


                        // Only rows that fall within the shared start and end index range from
                        // GetStartPeriods and GetEndPeriods, and that have a close row, are
                        // considered.
                        if ((i >= findIndexStartOfReqDateSp500) && (i <= findIndexEndOfReqDateSp500) && (reqValueClose[i] != null))
                        {
                            dateLine = (string)reqDateClose[i]["value"];
                            // The first lookup searches the benchmark from the start index. Each
                            // later lookup resumes just after the previous match, which relies on
                            // both date lists being in the same ascending order. Once a lookup
                            // returns -1, iOfArrCloses stays -1 and no further rows are added.
                            if (iOfArrCloses == findIndexStartOfReqDatex)
                                iOfArrCloses = CommonFunctions.GetIndexForCalculateRelativeFast(dateLine, reqDateValueCloseSP500, findIndexStartOfReqDatex);
                            else
                                if (iOfArrCloses != -1)
                                iOfArrCloses = CommonFunctions.GetIndexForCalculateRelativeFast(dateLine, reqDateValueCloseSP500, iOfArrCloses + 1);
                            if (iOfArrCloses != -1)
                            {
                                // The row starts as "N/A" and is added before the calculation. If
                                // CalculateRelativeValue cannot produce a number, the date still
                                // shows with "N/A".
                                DataRow newRow = tblIntervalRelative.NewRow();
                                newRow["value"] = "N/A";
                                newRow["dateOfValue"] = dateLine;
                                tblIntervalRelative.Rows.Add(newRow);

                                valueC = (string)reqValueClose[i]["value"];
                                // iOfArrCloses indexes the benchmark arrays. Benchmark dates and
                                // values must stay aligned by position.
                                valueClosespal = (string)reqValueCloseSP500[iOfArrCloses]["value"];
                                CommonFunctions.CalculateRelativeValue(valueClosespal, valueC, newRow, null);
                            }

                        }

                    }
                }
            }
            catch (Exception err)
            {
                // Any error during the relative calculation is shown to the user rather than
                // thrown. Rows added before the error stay in the table.
                MessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// Loads daily open, high, low and close, plus weekly close, for indicators and overlays.
        /// Each value series is gap-filled by ClearPriceData. If the manager for a key is missing,
        /// the matching fields are set to null and callers must handle that.
        /// </summary>
        protected void PreparePriceDataForTecnicalIndicatorsAndOverlays(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            string key = keyReq + keyMain.Replace("Main", "");
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(key))
            {
                reqDailyPriceCloseDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                reqDailyPriceCloseValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                reqDailyPriceOpenValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
                reqDailyPriceHighDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "D");
                reqDailyPriceHighValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
                reqDailyPriceLowValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

                ClearPriceData(reqDailyPriceCloseValue, true);
                ClearPriceData(reqDailyPriceOpenValue, true);
                ClearPriceData(reqDailyPriceHighValue, true);
                ClearPriceData(reqDailyPriceLowValue, true);
            }
            else
            {
                reqDailyPriceCloseValue = null;
                reqDailyPriceCloseDate = null;
                reqDailyPriceOpenValue = null;
                reqDailyPriceHighValue = null;
                reqDailyPriceLowValue = null;
            }

            if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(key))
            {
                // Weekly data is trimmed to the range from baseDate to endDate before it is read.
                dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].ClearDataByMinMaxDate(baseDate, endDate, keyMain, keyMain, "tkrFakeCell");
                reqWeeklyPriceCloseDate = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                reqWeeklyPriceCloseValue = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                ClearPriceData(reqWeeklyPriceCloseValue, true);
            }
            else
            {
                reqWeeklyPriceCloseValue = null;
                reqWeeklyPriceCloseDate = null;
            }

        }

        /// <summary>
        /// Volume is trimmed to the range from baseDate to endDate but is not gap-filled, so zero
        /// volume stays as it is.
        /// </summary>
        protected void PrepareVolumeData(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            string key = keyReq + keyMain.Replace("Main", "");
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(key))
            {
                dictOfRequestManagersDPforTchIndAndOvr[key].ClearDataByMinMaxDate(baseDate, endDate, "Volume", "Volume", "tkrFakeCell");
                reqDailyVolumeValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
                reqDailyVolumeDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");
            }
            else
            {
                reqDailyVolumeValue = null;
                reqDailyVolumeDate = null;
            }

        }

        /// <summary>
        /// Fills or marks gaps in a price series in place. It walks from the last row back to the
        /// first, so a value copied into row i+1 is already in place when row i reads it. One good
        /// value can therefore carry backward across a run of gaps. An empty array is left as it
        /// is.
        /// </summary>
        protected void ClearPriceData(DataRow[] value, bool fill)
        {
            int i = 0;
            if (value.Length != 0)
            {
                i = value.Length - 1;
                while (i >= 0)
                {
                    // Rows that pass validation are only touched when they are zero. Rows that
                    // fail validation are only touched when fill is set; otherwise they keep their
                    // original text.
                    if (CommonFunctions.ValidateValue((string)value[i]["value"]))
                    {
                        // A zero price is taken as missing. With fill on, it takes the next row's
                        // value, but only if that row is valid and i is below Length - 2. For
                        // example, with 5 rows, rows 0 to 2 can be filled and rows 3 and 4 cannot.
                        if ((Convert.ToDouble(value[i]["value"]) == 0) && (fill != false) && (i < (value.Length - 2)) && (CommonFunctions.ValidateValue((string)value[i + 1]["value"])))
                        {
                            value[i]["value"] = value[i + 1]["value"];
                        }
                        else
                            if (Convert.ToDouble(value[i]["value"]) == 0)
                            value[i]["value"] = "N/A";
                    }
                    else
                        if (fill)
                    {
                        // The same rule applies here: only rows below Length - 2 are filled, and
                        // only from a valid next row.
                        if ((i < (value.Length - 2)) && (CommonFunctions.ValidateValue((string)value[i + 1]["value"])))
                        {
                            value[i]["value"] = value[i + 1]["value"];
                        }
                    }
                    i--;
                }
            }
        }

        /// <summary>
        /// Rebuilds legend titles. Main series get their base names back. The first indicator pane
        /// (line9, with line10 as its second line) and the second pane (line12, with line13) are
        /// titled from the selected indicator and its parameters, truncated to int.
        /// </summary>
        protected virtual void RestoreSeriesTitles()
        {
            foreach (KeyValuePair<string, Series> kvp in dictOfMainSeries)
            {
                // GetBaseName works from the dictionary key, not the current title, so calling
                // this more than once gives the same result.
                string addB = GetBaseName(kvp.Key);
                kvp.Value.Title = addB;
            }
            int index = -1;
            if (line9.Active)
            {
                switch (firstIndState)
                {
                    case ContextBase.IndicatorType.indNone:
                        break;
                    case ContextBase.IndicatorType.indRSI:
                        line9.Title = String.Format("RSI {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indMACD:
                        line9.Title = String.Format("MACD {0},{1}, {2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        // The second line is titled only when it is active, for indicators that
                        // draw two lines.
                        if (line10.Active)
                        {
                            line10.Title = "MACD Signal";
                        }
                        break;

                    case ContextBase.IndicatorType.indPPO:
                        line9.Title = String.Format("PPO {0},{1},{2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indCCI:
                        line9.Title = String.Format("CCI {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indROC:
                        line9.Title = String.Format("ROC {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indULTOSC:
                        line9.Title = String.Format("ULTOSC {0},{1},{2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indTRIX:
                        line9.Title = String.Format("TRIX {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indSTOCHF:
                        line9.Title = String.Format("Fast-K {0}", (int)firstIndPrm1.Value);
                        if (line10.Active)
                        {
                            line10.Title = String.Format("Fast-D {0}", (int)firstIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROON:
                        line9.Title = String.Format("AROON Down {0}", (int)firstIndPrm1.Value);
                        if (line10.Active)
                        {
                            line10.Title = String.Format("AROON Up {0}", (int)firstIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROONOSC:
                        line9.Title = String.Format("AROONOSC {0}", (int)firstIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indWilliamsR:
                        line9.Title = String.Format("Williams %R {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indPMI:
                        line9.Title = String.Format("PMI {0} : {1}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value);
                        break;
                }
            }
            if (line12.Active)
            {
                switch (secondIndState)
                {
                    case ContextBase.IndicatorType.indNone:
                        break;
                    case ContextBase.IndicatorType.indRSI:
                        line12.Title = String.Format("RSI {0}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                        break;

                    case ContextBase.IndicatorType.indMACD:
                        line12.Title = String.Format("MACD {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        if (line13.Active)
                        {
                            line13.Title = "MACD Signal";
                        }
                        break;

                    case ContextBase.IndicatorType.indPPO:
                        line12.Title = String.Format("PPO {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indCCI:
                        line12.Title = String.Format("CCI {0}", (int)secondIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indROC:
                        line12.Title = String.Format("ROC {0}", (int)secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indULTOSC:
                        line12.Title = String.Format("ULTOSC {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indTRIX:
                        line12.Title = String.Format("TRIX {0}", (int)secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indSTOCHF:
                        line12.Title = String.Format("Fast-K {0}", (int)secondIndPrm1.Value);
                        if (line13.Active)
                        {
                            line13.Title = String.Format("Fast-D {0}", (int)secondIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROON:
                        line12.Title = String.Format("AROON Down{0}", (int)secondIndPrm1.Value);
                        if (line13.Active)
                        {
                            line13.Title = String.Format("AROON Up {0}", (int)secondIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROONOSC:
                        line12.Title = String.Format("AROONOSC {0}", (int)secondIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indWilliamsR:
                        line12.Title = String.Format("Williams %R {0}", (int)secondIndPrm1.Value);
                        break;


                    case ContextBase.IndicatorType.indPMI:
                        line12.Title = String.Format("PMI {0} : {1}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Describes the shown ticker, compare ticker and frequency as an XML element, read back by RestoreInternalState.
        /// </summary>
        protected string GetDescriptionOfInternalState(bool forReport)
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
        protected void RestoreInternalState(System.Xml.XmlNode node)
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
        protected void RestoreInternalState(System.Xml.XmlNode node, bool fromReport)
        {
            RestoreInternalState(node);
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

        protected void ChoiseTicker()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            TickerListLookUp chMap = new TickerListLookUp();
            chMap.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
            chMap.parent = (CommonFunctions.main as MainForm);

            this.Cursor = Cursors.WaitCursor;
            chMap.InitSearchByFullUniverseList();
            this.Cursor = Cursors.Default;

            if (chMap.ShowDialog() == DialogResult.OK)
            {
                // The ticker dialog can hand off to the industry explorer, and then the name comes
                // from the aggregate it picks instead.
                if (chMap.startAggExplorer == true)
                {
                    IndustryExplorer indExp = new IndustryExplorer();
                    indExp.mainForm = (CommonFunctions.main as MainForm);
                    if (indExp.ShowDialog() == DialogResult.OK)
                    {
                        this.nameOfDisplayTextBox.Text = indExp.selectedAggTicker;
                    }

                }
                else
                {
                    this.nameOfDisplayTextBox.Text = chMap.tickerToSet;
                }
            }
        }

        protected void ChoiseETF()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            ETFExplorer etfMap = new ETFExplorer();
            CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(etfMap.leftUltraExplorerBar, etfMap.rightUltraExplorerBar);
            etfMap.Init();
            if (etfMap.ShowDialog() == DialogResult.OK)
            {
                nameOfDisplayTextBox.Text = etfMap.key;
            }
        }

        protected void ChoiseMF()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            TickerListLookUpMF chMap = new TickerListLookUpMF();
            chMap.typeOfList = CommonFunctions.TypeOfUniverseList.mutualFunds;
            chMap.parent = (MainForm)CommonFunctions.main;

            // The wait cursor covers loading the full fund list, which can be slow; an exception
            // there leaves the wait cursor showing.
            this.Cursor = Cursors.WaitCursor;
            chMap.InitSearchByFullUniverseList();
            this.Cursor = Cursors.Default;

            if (chMap.ShowDialog() == DialogResult.OK)
            {
                this.nameOfDisplayTextBox.Text = chMap.tickerToSet;
            }
        }

        /// <summary>
        /// Sends the category click to the picker for the checked source type. Add is enabled even
        /// if the dialog is cancelled.
        /// </summary>
        protected void choiseCategoryButton_Click(object sender, EventArgs e)
        {
            if (economicsOvrRadioButton.Checked)
            {
                AddEconomicTS();
            }
            else if (indicesRadioButton.Checked)
            {
                AddIndicesTS();
            }
            else if (aggregateRadioButton.Checked)
            {
                AddAgregateTS();
            }
            else if (tickerRadioButton.Checked)
            {
                ChoiseTicker();
            }
            else if (EtfTickerRadioButton.Checked)
            {
                ChoiseETF();
            }
            else if (MFTickerRadioButton.Checked)
            {
                ChoiseMF();
            }

            this.addButton.Enabled = true;
        }

        /// <summary>
        /// Opens the industry picker. Only on OK does it replace localAction and store the chosen
        /// aggregate type and code in configContext. The dialog is always disposed.
        /// </summary>
        protected virtual void AddAgregateTS()
        {
            IndustryExplorer comparer = new IndustryExplorer();
            comparer.asCompare = false;
            comparer.mainForm = this.mainForm;
            if (comparer.ShowDialog() == DialogResult.OK)
            {
                // The action is cloned so that later title edits do not change the shared action
                // held by executeManager.
                localAction = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
                configContext.typeOfMainIndustry = comparer.selectedType;
                configContext.mainIndustryAnalysisCode = comparer.selectedAggTicker;
                SetLabelType(this.forLabel, comparer.selectedType);
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, comparer.selectedName);
            }
            comparer.Dispose();            
            comparer = null;
        }

        /// <summary>
        /// Opens the economic indicator picker. On OK it stores the chosen key and name and picks
        /// the action's initial state from the first Frequency code.
        /// </summary>
        protected virtual void AddEconomicTS()
        {
            EconomicOvlMap economicOvlMap = new EconomicOvlMap();
            // The side navigation has to be built before Init and ShowDialog so the explorer bars
            // are filled when the dialog opens.
            mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(economicOvlMap.leftUltraExplorerBar, economicOvlMap.rightUltraExplorerBar);
            economicOvlMap.Init();
            if (economicOvlMap.ShowDialog() == DialogResult.OK)
            {
                configContext.economicMainTicker = economicOvlMap.key;
                this.SetLabelType(this.forLabel, "Economic");
                // This expects nodeKey.Tag to be a DataRow. Any other Tag makes row null, and the
                // next line then throws.
                DataRow row = economicOvlMap.nodeKey.Tag as DataRow;
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, (String)row["DisplayName"]);
                localAction = this.mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();
                // Quotes are removed and only the first comma-separated code is used. Example:
                // "\"Q,SA\"" gives "Q". W, M, Q and A are mapped, and any other code falls back to
                // monthly.
                String seriesFrequency = ((String)row["Frequency"]).Replace("\"", "");
                String[] criteries = seriesFrequency.Split(',');
                switch (criteries[0].Trim())
                {
                    case "W":
                        localAction.initStateKey = "economicWeeklyPricePerformance";
                        break;
                    case "M":
                        localAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                    case "Q":
                        localAction.initStateKey = "economicQtrPricePerformance";
                        break;
                    case "A":
                        localAction.initStateKey = "economicAnualPricePerformance";
                        break;
                    default:
                        localAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                }                
            }
            economicOvlMap.Dispose();
            economicOvlMap = null;
        }       

        protected virtual void AddIndicesTS()
        {
            IndexesMap indMap = new IndexesMap();
            mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(indMap.leftUltraExplorerBar, indMap.rightUltraExplorerBar);
            indMap.Init();
            if (indMap.ShowDialog() == DialogResult.OK)
            {
                this.localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();// Действие с ComparativeStock
                configContext.typeOfMainIndustry = indMap.key;
                configContext.mainIndustryAnalysisCode = indMap.key;
                SetLabelType(this.forLabel, configContext.typeOfMainIndustry);
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, requestManager.GetIndexName(indMap.key));
            }
            indMap.Dispose();
            indMap = null;

        }

        protected void panelAddLine_VisibleChanged(object sender, EventArgs e)
        {
            if (panelAddLine.Visible)
            {
                // The chart pad takes whatever height is left by the panel now showing. Example:
                // top panel 600 and add panel 150 gives a chart pad of 450.
                panelChartPad.Height = topPanel.Height - panelAddLine.Height;
            }
            else
            {
                panelChartPad.Height = topPanel.Height - panelManageSetIndicatorsAndOverlays.Height;
            }
        }

        /// <summary>
        /// A series can be added only when a name for the chosen kind of series was picked.
        /// </summary>
        protected virtual bool ValidateFillContextInput()
        {
            switch (configContext.internalState)
            {
                case ContextBase.InternalState.economic:
                    return !string.IsNullOrEmpty(configContext.economicMainTicker);
                case ContextBase.InternalState.tickerMF:
                    return !string.IsNullOrEmpty(configContext.mainMFTicker);
                case ContextBase.InternalState.tickerETF:
                    return !string.IsNullOrEmpty(configContext.mainETFTicker);
                default:
                    return !string.IsNullOrEmpty(configContext.ticker);
            }
        }

        protected void displayShortContMenu(BaseHolderControl.ShortMenu shortMenu, Steema.TeeChart.TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        public virtual void SaveCurrentChartsSetings(string path_In)
        {
            // Nothing is saved while the key center is in its details state.
            if (this.mfStatus != MFKeyCenterHolderControl.MFCenterStatus.mfcDetails)
            {
                try
                {
                    string fileTemp = string.Format("{0}\\Inputs\\T__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
                    string filename = path_In;
                    if (filename == null || filename.Trim().Length == 0)
                    {
                        filename = fileTemp;
                    }
                    else if (string.CompareOrdinal(filename, fileTemp) != 0)
                    {
                        try
                        {
                            if (File.Exists(fileTemp))
                            {
                                File.Delete(fileTemp);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    IGenericFormatter genericFormatter = null;
                    MemoryStream memoryStream = new MemoryStream();
                    genericFormatter = new GenericBinaryFormatter();
                    // The dictionary goes through a binary serialize/deserialize pass to get a
                    // detached copy. The placeholder rewriting below then changes only the copy
                    // and never the live contexts on the chart.
                    genericFormatter.Serialize<Dictionary<string, ContextBase>>(memoryStream, this.dictOfMainContextBase);
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    Dictionary<string, ContextBase> dictionary = genericFormatter.Deserialize<Dictionary<string, ContextBase>>(memoryStream);
                    StringBuilder stringBuilder = new StringBuilder();
                    StringCollection stringCollection = new StringCollection();
                    stringBuilder.Append("<rootContext>");
                    foreach (KeyValuePair<string, ContextBase> keyValuePair in dictionary)
                    {
                        // A context whose fund ticker matches the panel's current fund is saved
                        // under the placeholder "MFMainTicker", so the file can be reused for
                        // another fund (a company or index line keeps its own ticker). These entries
                        // are inserted at the front, so they come first in the file.
                        if (!string.IsNullOrEmpty(this.context.mainMFTicker) && keyValuePair.Value.internalState == ContextBase.InternalState.tickerMF && keyValuePair.Value.mainMFTicker == this.context.mainMFTicker)
                        {
                            keyValuePair.Value.mainMFTicker = "MFMainTicker";
                            keyValuePair.Value.ticker = "MFMainTicker";
                            stringCollection.Insert(0, string.Format("<Context><Key>{0}</Key><Value>{1}</Value></Context>", keyValuePair.Key, keyValuePair.Value.AsString()));
                        }
                        else
                        {
                            stringCollection.Add(string.Format("<Context><Key>{0}</Key><Value>{1}</Value></Context>", keyValuePair.Key, keyValuePair.Value.AsString()));
                        }
                    }
                    for (int i = 0; i < stringCollection.Count; i++)
                    {
                        stringBuilder.Append(stringCollection[i]);
                    }
                    stringBuilder.Append("</rootContext>");
                    genericFormatter = new GenericBinaryFormatter();
                    memoryStream = new MemoryStream();
                    genericFormatter.Serialize<Dictionary<string, ActionDescription>>(memoryStream, this.dictOfMainActionDescription);
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    Dictionary<string, ActionDescription> dictionary2 = genericFormatter.Deserialize<Dictionary<string, ActionDescription>>(memoryStream);
                    StringBuilder stringBuilder2 = new StringBuilder();
                    StringCollection stringCollection2 = new StringCollection();
                    stringBuilder2.Append("<rootAction>");
                    foreach (KeyValuePair<string, ActionDescription> keyValuePair2 in dictionary2)
                    {
                        // Titles that contain the current fund ticker followed by a space get the
                        // same placeholder swap. Like the contexts, they are moved to the front of
                        // the action list.
                        if (!string.IsNullOrEmpty(this.context.mainMFTicker) && keyValuePair2.Value.title.IndexOf(this.context.mainMFTicker + " ") != -1)
                        {
                            keyValuePair2.Value.title = keyValuePair2.Value.title.Replace(this.context.mainMFTicker + " ", "MFMainTicker ");
                            stringCollection2.Insert(0, string.Format("<Action><Key>{0}</Key><Value>{1}</Value></Action>", keyValuePair2.Key, keyValuePair2.Value.AsString()));
                        }
                        else
                        {
                            stringCollection2.Add(string.Format("<Action><Key>{0}</Key><Value>{1}</Value></Action>", keyValuePair2.Key, keyValuePair2.Value.AsString()));
                        }
                    }
                    for (int i = 0; i < stringCollection2.Count; i++)
                    {
                        stringBuilder2.Append(stringCollection2[i]);
                    }
                    stringBuilder2.Append("</rootAction>");
                    // A line drawn relative to a benchmark keeps the benchmark's action and context under the line's key.
                    stringBuilder2.Append("<rootRelative>");
                    foreach (KeyValuePair<string, ActionDescription> relative in this.dictOfMainRelativeActionDescription)
                        foreach (ContextBase relativeContext in this.dictOfMainRelativeContextBase.Values)
                            if ("Main" + relativeContext.currentGroupID == relative.Key)
                                stringBuilder2.AppendFormat("<Relative><Key>{0}</Key><Value>{1}</Value><Context>{2}</Context></Relative>", relative.Key, relative.Value.AsString(), relativeContext.AsString());
                    stringBuilder2.Append("</rootRelative>");
                    genericFormatter = null;
                    memoryStream = null;
                    StringBuilder stringBuilder3 = this.CreateTechOvrAndIndDescription();
                    // Every "&" in the assembled XML is written as the literal word "ampersand" so
                    // that LoadXml accepts unescaped titles and tickers. A reader of these files
                    // has to reverse this, and any value that already contains "ampersand" cannot
                    // be told apart after the round trip.
                    string s = string.Format("<root>{0}{1}{2}</root>", stringBuilder2.ToString(), stringBuilder.ToString(), stringBuilder3.ToString()).Replace("&", "ampersand");
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(s);
                    Stream stream = null;
                    // FileMode.Create truncates any existing file. Because the XML was parsed
                    // above, an exception there happens before the target file is touched.
                    FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
                    stream = fileStream;
                    using (fileStream)
                    {
                        xmlDocument.Save(stream);
                    }
                    // The stored path points to the file just written only if every step
                    // succeeded. The outer catch tells the user the save failed, and a failed
                    // save leaves the previous path in settings.
                    if (!DorteRo.Properties.Settings.Default.TEnvironment)
                    {
                        DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath = filename;
                    }
                    else
                    {
                        DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE = filename;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The chart could not be saved.\n" + ex.Message, "Save Chart", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads a saved fund chart (null: the scratch file MFT__T.temp, first filled from the
        /// default fund layout DefaultMFMainChartNamePath); the fund and fund-vs-fund charts use it.
        /// </summary>
        public virtual void LoadCurrentChartsSetings(string path_In)
        {
            try
            {
                bool restoreRecentFile = false;
                string filename = path_In;
                if (filename == null || filename.Trim().Length == 0)
                {
                    restoreRecentFile = true;
                    filename = string.Format("{0}\\Inputs\\MFT__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
                }
                else if (Path.GetFileNameWithoutExtension(filename) == "MFT__T")
                {
                    restoreRecentFile = true;
                }
                Stream stream = null;
                XmlDocument xmlDocument = new XmlDocument();
                // A missing file, an empty path or an "MFT__T" name all fall back to the scratch
                // file. It is first overwritten with the default layout, and the chart is cleared
                // before the copy. If the copy fails, the exception is swallowed and whatever
                // scratch file already exists is used.
                if (!File.Exists(filename) || restoreRecentFile)
                {
                    filename = string.Format("{0}\\Inputs\\MFT__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
                    try
                    {
                        this.ClearChart(false);
                        // DefaultMFMainChartNamePath is a format string, and its {0} is filled
                        // with the user root directory.
                        File.Copy(string.Format(DorteRo.Properties.Settings.Default.DefaultMFMainChartNamePath, DorteRo.Constants.ConstantsHolder.userRootDir), filename, true);
                        restoreRecentFile = true;
                    }
                    catch (Exception)
                    {
                    }
                }
                if (File.Exists(filename))
                {
                    if (!DorteRo.Properties.Settings.Default.TEnvironment)
                    {
                        DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPath = filename;
                    }
                    else
                    {
                        DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPathTE = filename;
                    }
                    FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite);
                    stream = fileStream;
                    using (fileStream)
                    {
                        xmlDocument.Load(stream);
                    }
                    XmlNodeList xmlNodeList = xmlDocument.SelectNodes("root/rootAction/Action");
                    XmlNodeList xmlNodeList2 = xmlDocument.SelectNodes("root/rootContext/Context");
                    XmlNode techOvrAndInd = xmlDocument.SelectSingleNode("root/rootOvrAndInd");
                    // Actions and contexts are restored only when their counts match. A file with
                    // a mismatch is loaded but silently ignored, and the chart keeps its previous
                    // state.
                    if (xmlNodeList.Count == xmlNodeList2.Count)
                    {
                        this.RestoreSeriesAndTech(xmlNodeList, xmlNodeList2, techOvrAndInd);
                        // The default index series from the embedded resource is added only when
                        // the layout came from the scratch or default file, not from a user-named
                        // chart file.
                        if (restoreRecentFile && this.defaultIndexResourceName != null)
                        {
                            this.RestoreDefaultIndexToFund();
                        }
                        this.EtfTickerRadioButtonOuter.Checked = false;
                        this.indicesRadioButtonOuter.Checked = false;
                        this.nameOfDisplayTextBoxOuter.Text = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void RestoreDefaultIndexToFund()
        {
            if (this.defaultIndexResourceName != null)
            {
                XmlNodeList Actions = null;
                XmlNodeList Contexts = null;
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(this.defaultIndexResourceName);
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(manifestResourceStream);
                Actions = xmlDocument.SelectNodes("root/rootAction/Action");
                Contexts = xmlDocument.SelectNodes("root/rootContext/Context");
                this.RestoreSeriesAndTech(Actions, Contexts, null);
            }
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
                InitStateByAction(savedAction);
            }
            // The overlays and indicators part (techOvrAndInd) is not read back by this holder.
        }

        /// <summary>
        /// Saves the chart definition to the settings path (a path that may hold {0} for the user
        /// folder); the panel of the view is not part of the file.
        /// </summary>
        public void SaveCurrentChartsSetings(string path_In, System.Windows.Forms.Panel panel)
        {
            SaveCurrentChartsSetings(path_In == null ? null : string.Format(path_In, ConstantsHolder.userRootDir));
        }

        protected void SaveSettingsAfterAddOrUpdate()
        {
            string fileName = null;
            if (!DorteRo.Properties.Settings.Default.TEnvironment)
            {
                fileName = Path.GetFileNameWithoutExtension(DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath);
            }
            else
            {
                fileName = Path.GetFileNameWithoutExtension(DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE);
            }
            // Auto-save after add/update writes only to the scratch file. If no path is stored
            // yet, the scratch path is recorded first. A user-named chart is left unsaved until
            // the user confirms in CheckIfItWasChanged.
            if (fileName != null && (fileName.Length == 0 || string.CompareOrdinal(fileName, "T__T") == 0))
            {
                // A null file name skips this whole block, because
                // Path.GetFileNameWithoutExtension returns null only for a null path.
                if (fileName.Length == 0)
                {
                    string fileTemp = string.Format("{0}\\Inputs\\T__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
                    if (!DorteRo.Properties.Settings.Default.TEnvironment)
                    {
                        DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath = fileTemp;
                    }
                    else
                    {
                        DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE = fileTemp;
                    }
                }
                if (!DorteRo.Properties.Settings.Default.TEnvironment)
                {
                    this.SaveCurrentChartsSetings(DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath);
                    return;
                }
                this.SaveCurrentChartsSetings(DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE);
            }
        }

        protected virtual StringBuilder CreateTechOvrAndIndDescription()
        {
            StringBuilder sMainDescript = new StringBuilder();
            // The format argument has no placeholder and is ignored; only the root tag is written.
            sMainDescript.AppendFormat("<rootOvrAndInd>", 1);

            sMainDescript.AppendFormat("<holderVersion>{0}</holderVersion>", holderVersion);

            sMainDescript.AppendFormat("<display ");
            // A null title is written as a single space. The restore trims it to empty and reads
            // it back as null.
            if (currentTechnicalTitle != null)
            {
                // substitute main ticker of saved tecnical indicators as MainTicker  
                if (currentTechnicalTitle.IndexOf(context.ticker) != -1)
                {
                    sMainDescript.AppendFormat("currentTechnicalTitle=\"{0}\" ", currentTechnicalTitle.Replace(context.ticker, "MainTicker").Trim());
                }
                else
                {
                    sMainDescript.AppendFormat("currentTechnicalTitle=\"{0}\" ", currentTechnicalTitle);
                }
            }
            else
            {
                sMainDescript.AppendFormat("currentTechnicalTitle=\"{0}\" ", " ");
            }
            sMainDescript.Append("/> ");


            sMainDescript.Append("<overlayFirst ");
            // Each block stores the combo index and every parameter's range, step and value. The
            // restore reads all of these attribute names without null checks, so renaming one here
            // breaks restoring for older and newer strings alike.
            sMainDescript.AppendFormat("SelectedIndex=\"{0}\" ", firstOverlayCB.SelectedIndex);
            sMainDescript.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ", firstOvrPrm1.DecimalPlaces);
            sMainDescript.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ", firstOvrPrm1.Maximum);
            sMainDescript.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ", firstOvrPrm1.Minimum);
            sMainDescript.AppendFormat("firstOvrPrm1Increment=\"{0}\" ", firstOvrPrm1.Increment);
            sMainDescript.AppendFormat("firstOvrPrm1Value=\"{0}\" ", firstOvrPrm1.Value);

            sMainDescript.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ", firstOvrPrm2.DecimalPlaces);
            sMainDescript.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ", firstOvrPrm2.Maximum);
            sMainDescript.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ", firstOvrPrm2.Minimum);
            sMainDescript.AppendFormat("firstOvrPrm2Increment=\"{0}\" ", firstOvrPrm2.Increment);
            sMainDescript.AppendFormat("firstOvrPrm2Value=\"{0}\" ", firstOvrPrm2.Value);

            sMainDescript.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ", firstOvrPrm3.DecimalPlaces);
            sMainDescript.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ", firstOvrPrm3.Maximum);
            sMainDescript.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ", firstOvrPrm3.Minimum);
            sMainDescript.AppendFormat("firstOvrPrm3Increment=\"{0}\" ", firstOvrPrm3.Increment);
            sMainDescript.AppendFormat("firstOvrPrm3Value=\"{0}\" ", firstOvrPrm3.Value);
            sMainDescript.Append("/> ");

            sMainDescript.Append("<overlaySecond ");
            sMainDescript.AppendFormat("SelectedIndex=\"{0}\" ", secondOverlayCB.SelectedIndex);
            sMainDescript.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ", secondOvrPrm1.DecimalPlaces);
            sMainDescript.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ", secondOvrPrm1.Maximum);
            sMainDescript.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ", secondOvrPrm1.Minimum);
            sMainDescript.AppendFormat("secondOvrPrm1Increment=\"{0}\" ", secondOvrPrm1.Increment);
            sMainDescript.AppendFormat("secondOvrPrm1Value=\"{0}\" ", secondOvrPrm1.Value);

            sMainDescript.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ", secondOvrPrm2.DecimalPlaces);
            sMainDescript.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ", secondOvrPrm2.Maximum);
            sMainDescript.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ", secondOvrPrm2.Minimum);
            sMainDescript.AppendFormat("secondOvrPrm2Increment=\"{0}\" ", secondOvrPrm2.Increment);
            sMainDescript.AppendFormat("secondOvrPrm2Value=\"{0}\" ", secondOvrPrm2.Value);

            sMainDescript.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ", secondOvrPrm3.DecimalPlaces);
            sMainDescript.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ", secondOvrPrm3.Maximum);
            sMainDescript.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ", secondOvrPrm3.Minimum);
            sMainDescript.AppendFormat("secondOvrPrm3Increment=\"{0}\" ", secondOvrPrm3.Increment);
            sMainDescript.AppendFormat("secondOvrPrm3Value=\"{0}\" ", secondOvrPrm3.Value);
            sMainDescript.Append("/> ");

            sMainDescript.Append("<indicatorFirst ");
            sMainDescript.AppendFormat("SelectedIndex=\"{0}\" ", firstIndCB.SelectedIndex);
            sMainDescript.AppendFormat("firstIndPrm1DecimalPlaces=\"{0}\" ", firstIndPrm1.DecimalPlaces);
            sMainDescript.AppendFormat("firstIndPrm1Maximum=\"{0}\" ", firstIndPrm1.Maximum);
            sMainDescript.AppendFormat("firstIndPrm1Minimum=\"{0}\" ", firstIndPrm1.Minimum);
            sMainDescript.AppendFormat("firstIndPrm1Increment=\"{0}\" ", firstIndPrm1.Increment);
            sMainDescript.AppendFormat("firstIndPrm1Value=\"{0}\" ", firstIndPrm1.Value);

            sMainDescript.AppendFormat("firstIndPrm2DecimalPlaces=\"{0}\" ", firstIndPrm2.DecimalPlaces);
            sMainDescript.AppendFormat("firstIndPrm2Maximum=\"{0}\" ", firstIndPrm2.Maximum);
            sMainDescript.AppendFormat("firstIndPrm2Minimum=\"{0}\" ", firstIndPrm2.Minimum);
            sMainDescript.AppendFormat("firstIndPrm2Increment=\"{0}\" ", firstIndPrm2.Increment);
            sMainDescript.AppendFormat("firstIndPrm2Value=\"{0}\" ", firstIndPrm2.Value);

            sMainDescript.AppendFormat("firstIndPrm3DecimalPlaces=\"{0}\" ", firstIndPrm3.DecimalPlaces);
            sMainDescript.AppendFormat("firstIndPrm3Maximum=\"{0}\" ", firstIndPrm3.Maximum);
            sMainDescript.AppendFormat("firstIndPrm3Minimum=\"{0}\" ", firstIndPrm3.Minimum);
            sMainDescript.AppendFormat("firstIndPrm3Increment=\"{0}\" ", firstIndPrm3.Increment);
            sMainDescript.AppendFormat("firstIndPrm3Value=\"{0}\" ", firstIndPrm3.Value);
            sMainDescript.Append("/> ");

            sMainDescript.Append("<indicatorSecond ");
            sMainDescript.AppendFormat("SelectedIndex=\"{0}\" ", secondIndCB.SelectedIndex);
            sMainDescript.AppendFormat("secondIndPrm1DecimalPlaces=\"{0}\" ", secondIndPrm1.DecimalPlaces);
            sMainDescript.AppendFormat("secondIndPrm1Maximum=\"{0}\" ", secondIndPrm1.Maximum);
            sMainDescript.AppendFormat("secondIndPrm1Minimum=\"{0}\" ", secondIndPrm1.Minimum);
            sMainDescript.AppendFormat("secondIndPrm1Increment=\"{0}\" ", secondIndPrm1.Increment);
            sMainDescript.AppendFormat("secondIndPrm1Value=\"{0}\" ", secondIndPrm1.Value);

            sMainDescript.AppendFormat("secondIndPrm2DecimalPlaces=\"{0}\" ", secondIndPrm2.DecimalPlaces);
            sMainDescript.AppendFormat("secondIndPrm2Maximum=\"{0}\" ", secondIndPrm2.Maximum);
            sMainDescript.AppendFormat("secondIndPrm2Minimum=\"{0}\" ", secondIndPrm2.Minimum);
            sMainDescript.AppendFormat("secondIndPrm2Increment=\"{0}\" ", secondIndPrm2.Increment);
            sMainDescript.AppendFormat("secondIndPrm2Value=\"{0}\" ", secondIndPrm2.Value);

            sMainDescript.AppendFormat("secondIndPrm3DecimalPlaces=\"{0}\" ", secondIndPrm3.DecimalPlaces);
            sMainDescript.AppendFormat("secondIndPrm3Maximum=\"{0}\" ", secondIndPrm3.Maximum);
            sMainDescript.AppendFormat("secondIndPrm3Minimum=\"{0}\" ", secondIndPrm3.Minimum);
            sMainDescript.AppendFormat("secondIndPrm3Increment=\"{0}\" ", secondIndPrm3.Increment);
            sMainDescript.AppendFormat("secondIndPrm3Value=\"{0}\" ", secondIndPrm3.Value);
            sMainDescript.Append("/> ");


            // The result must parse as one XML element; SetRestoringTechOvrAndIndSettings loads it
            // with LoadXml.
            sMainDescript.Append("</rootOvrAndInd> ");

            return sMainDescript;
        }

        protected virtual void HidePanels()
        {
            // The flag is raised only while the panels are hidden, so VisibleChanged handlers can
            // tell a programmatic hide from other visibility changes.
            itIsTimeForPanelsHide = true;
            panelTechical.Visible = false;
            panelAddLine.Visible = false;
            itIsTimeForPanelsHide = false;
        }

        protected void colorLineLeft_DragLine(object sender, EventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // This mirrors the right-line rule: the left line stays one increment below the
                // axis maximum, and it pushes the right line one increment to its right when they
                // meet or cross.
                if (colorLineLeft.Value < topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment
                    && colorLineLeft.Value >= colorLineRight.Value)
                {
                    colorLineRight.Value = colorLineLeft.Value + topChart.Axes.Bottom.Increment;
                }
                else if (colorLineLeft.Value > topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment)
                {
                    colorLineLeft.Value = topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment;
                }
                FillIntervalChangeTable();
            }
        }

        protected void colorLineRight_DragLine(object sender, EventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // The right line must stay at least one increment above the axis minimum and
                // strictly to the right of the left line. When it is dragged onto or past the left
                // line, the left line is pushed one increment below it. Example: minimum 0,
                // increment 1, right dragged to 5 with left at 6 gives left 4.
                if (colorLineRight.Value > topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment
                    && colorLineRight.Value <= colorLineLeft.Value)
                {
                    colorLineLeft.Value = colorLineRight.Value - topChart.Axes.Bottom.Increment;
                }
                else if (colorLineRight.Value < (topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment))
                {
                    // Dragging the right line too close to the minimum snaps it back to minimum
                    // plus one increment.
                    colorLineRight.Value = topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment;
                }
                // The table is refilled after every drag step, so it always shows the interval
                // after the correction.
                FillIntervalChangeTable();
            }
        }

        protected void panelManageSetIndicatorsAndOverlays_Resize(object sender, EventArgs e)
        {
            // Integer division centres the button; an odd leftover pixel goes to the right side.
            buttonSetIndicatorsAndOverlays.Left =
                (panelManageSetIndicatorsAndOverlays.Width - buttonSetIndicatorsAndOverlays.Width) / 2;
        }

        protected void buttonSetIndicatorsAndOverlays_Click(object sender, EventArgs e)
        {
            panelAddLine.BringToFront();
            panelAddLine.Visible = true;
            panelTechical.Visible = true;
        }

        protected void topChart_ClickSeries(object sender, Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            // Проверка на правую кнопку мыши
            if (e.Button == MouseButtons.Right)
            {
                // Если щелчок правой кнопкой мыши, прекратите выбирать эту серию
                return;
            }

            // Добавить/удалить серию в качестве выбранной
            AddRemoveSeriesAsSelected(s, null);

            // Exactly one selected series switches the panel into edit mode for it; zero or
            // several selected series fall back to adding a new series.
            if (dictOfMainSeriesSelected.Count == 1)
            {
                // Если выбранная серия одна, в качестве основной серии, подготовить и отобразить ее настройки
                baseLineExist = true;
                // Only a placeholder; the loop below never assigns it, so it stays unused.
                Line lineOfselectedMainLine = new Line();
                // Custom stays in place if the dictionary yields no item, and then no axis radio
                // button is checked in RestoreSelectedSettings.
                VerticalAxis selectedMainVerticalAxys = VerticalAxis.Custom;

                // The dictionary holds one entry here, so the loop runs once and sets
                // selectedMainKey, which RestoreSelectedSettings reads as its lookup key.
                foreach (KeyValuePair<string, Series> item in dictOfMainSeriesSelected)
                {
                    selectedMainKey = item.Key;
                    baseLineMainKey = item.Key;
                    selectedMainVerticalAxys = item.Value.VertAxis;

                    if (item.Value is Line)
                    {
                        lastSelectedColor = (item.Value as Line).Brush.Color;
                    }
                    else
                    {
                        // Series that are not Line, such as Candle, carry no single brush colour,
                        // so a fixed yellow stands in as the remembered colour.
                        lastSelectedColor = Color.FromArgb(236, 236, 0);
                    }


                }

                // The axis is passed in because the radio buttons are set from the series itself,
                // not from the saved context.
                this.RestoreSelectedSettings(selectedMainVerticalAxys);
            }
            else
            {
                // В противном случае сбросить подготовку к исполнению
                baseLineExist = false;
                // Clearing the key keeps a later update from writing into a series that is no
                // longer the only one selected.
                baseLineMainKey = null;
                this.addButton.Text = "Add";

                chartState = ChartState.tsNormal;
                if (checkBoxAutoScale.Checked)
                {
                    // With auto scale on, the interactive choices are rebuilt so the panel does
                    // not keep the values of the series that was deselected.
                    InitInteractiveChoises();
                }
            }

            // Redraw in both branches so the width changes made by AddRemoveSeriesAsSelected show
            // at once.
            DoDisplay();
        }

        protected void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            locationOfMouseInChart = e.Location;

            // These two values are computed but not read in this handler.
            int leftInPixel = topChart.Axes.Left.IEndPos - topChart.Axes.Left.IAxisSize;
            int botomInPixel = topChart.Axes.Bottom.Position;

            // Only positions between the left and right axes give chart values. Outside that band
            // both current values become NaN, so readers can tell the mouse is off the plot.
            if (e.X > topChart.Axes.Left.Position && e.X < topChart.Axes.Right.Position)
            {
                //horizontal line based on main y axis
                currentXvalue = topChart.Axes.Bottom.CalcPosPoint(e.X);
                // A left axis whose minimum and maximum are both 0 has no series, so the
                // horizontal line and the Y value switch to the right axis.
                if (topChart.Axes.Left.Maximum == 0 && topChart.Axes.Left.Minimum == 0)
                {
                    colorLineHoriz.Axis = topChart.Axes.Right;
                    currentVvalue = topChart.Axes.Right.CalcPosPoint(e.Y);
                }
                else
                {
                    colorLineHoriz.Axis = topChart.Axes.Left;
                    currentVvalue = topChart.Axes.Left.CalcPosPoint(e.Y);
                }

                // The cursor lines follow the mouse only while data display is on; the values
                // above are still updated when it is off.
                if (dataIsDisplayed)
                {
                    colorLineCursor.Value = currentXvalue;
                    colorLineHoriz.Value = currentVvalue;
                    DisplayData(currentXvalue);
                    return;
                }
            }
            else
            {
                currentXvalue = double.NaN;
                currentVvalue = double.NaN;
            }
        }

        protected void toolTip1_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
        {
            // Popup fires before every display, so the back colour is applied each time the
            // tooltip appears.
            toolTip1.BackColor = SystemColors.InfoText;
        }

        protected void buttonHideOptionsFromAddPanel_Click(object sender, EventArgs e)
        {
            HidePanels();
        }

        protected void buttonHideFromTechPanel_Click(object sender, EventArgs e)
        {
            HidePanels();
        }

        protected void buttonDeleteSelectedFromTech_Click(object sender, System.EventArgs e)
        {
            ClearSelected(false);
        }

        /// <summary>
        /// Adds one entry per distinct series name to the interval menu and the price combo box.
        /// The name is the title up to the first "Price", ignoring case. Example: "AAA Dividend
        /// Adjusted Price" gives "AAA Dividend Adjusted".
        /// </summary>
        protected void AddPriceChoise(String key, ActionDescription cloneActtion, ContextBase createdContext)
        {
            tsExist = false;
            String tsName = null;
            // When a relative action is set, no choices are added.
            if (this.localRelativeAction == null)
            {
                int index = cloneActtion.title.IndexOf("Price", StringComparison.OrdinalIgnoreCase);
                // A title without "Price" adds nothing, so titles built from non-price actions
                // never show up as choices.
                if (index != -1)
                {
                    tsName = cloneActtion.title.Substring(0, index).Trim();
                    for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                    {
                        // Names are compared ordinally. An existing name only re-enables the menu,
                        // and its Tag keeps pointing at the first key that added it.
                        if (String.CompareOrdinal(this.displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text, tsName) == 0)
                        {
                            tsExist = true;
                            this.displayIntervalChangeToolStripMenuItem.Enabled = true;
                            break;
                        }
                    }
                    if (!tsExist)
                    {
                        ToolStripMenuItem fieldPickToolStripMenuItem = new ToolStripMenuItem();
                        fieldPickToolStripMenuItem.Text = tsName;
                        // The Tag holds the series key, so the click handler can find the series
                        // this menu item belongs to.
                        fieldPickToolStripMenuItem.Tag = String.Copy(key);
                        fieldPickToolStripMenuItem.Click += new EventHandler(this.displayIntervalChangeToolStripMenuItem_Click);
                        this.displayIntervalChangeToolStripMenuItem.Enabled = true;
                        this.displayIntervalChangeToolStripMenuItem.DropDownItems.Add(fieldPickToolStripMenuItem);
                        // The combo box gets the same text in the same order as the menu, so the
                        // two lists stay matched only while both are changed through this method.
                        this.comboBoxPriceSeries.Items.Add(fieldPickToolStripMenuItem.Text);
                    }
                }
            }            
        }

        protected void ChoiseRelativeMF()
        {
            TickerListLookUpMF tickerListForm = new TickerListLookUpMF();
            tickerListForm.typeOfList = CommonFunctions.TypeOfUniverseList.mutualFunds;
            tickerListForm.parent = CommonFunctions.main;
            this.Cursor = Cursors.WaitCursor;
            tickerListForm.InitSearchByFullUniverseList();
            this.Cursor = Cursors.Default;
            if(tickerListForm.ShowDialog() == DialogResult.OK)
            {
                // Each benchmark picker sets compareCode and clones a fresh action from the
                // execute manager. Cloning lets initStateKey be changed without altering the
                // shared action. Only the ticker picker uses "TKR"; every other benchmark kind
                // uses "NONE".
                configRelativeContext.compareCode = "NONE";
                relativeToNameTextBox.Text =  tickerListForm.tickerToSet;
                ActionDescription action = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                localRelativeAction = action.Clone();
                localRelativeAction.initStateKey = "MFPricePerformanceDailyMFPricePerformanceMonthly";

            }
        }

        protected void ChoiseRelativeETF()
        {
            ETFExplorer etfExplorer = new ETFExplorer();
            CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(etfExplorer.leftUltraExplorerBar, etfExplorer.rightUltraExplorerBar); 
            etfExplorer.Init();
            if(etfExplorer.ShowDialog() == DialogResult.OK)
            {
                relativeToNameTextBox.Text = etfExplorer.key;
                configRelativeContext.compareCode = "NONE";
                ActionDescription action = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                localRelativeAction = action.Clone();
                localRelativeAction.initStateKey = "EtfPricePerformance";

            }
        }

        protected void comboBoxDisplay_SelectedValueChanged(object sender, EventArgs e)
        {
            groupBoxPriceAs.Enabled = false;
            toolTipDisplay.SetToolTip(comboBoxDisplay, comboBoxDisplay.Text);
            if (comboBoxRelativeTo.SelectedIndex != 1)
            {
                switch (comboBoxDisplay.SelectedIndex)
                {
                    case 0:
                        displayLineAs = ContextBase.DisplayAs.performance;
                        break;
                    case 1:
                        displayLineAs = ContextBase.DisplayAs.value;
                        if ((tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                            && (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked))
                        {
                            groupBoxPriceAs.Enabled = true;
                            comboBoxPriceAs.SelectedIndex = 2;
                        }
                        break;
                    case 2:
                        displayLineAs = ContextBase.DisplayAs.changeP2P;
                        break;
                    case 3:
                        displayLineAs = ContextBase.DisplayAs.prcChangeP2P;
                        break;
                    case 4:
                        displayLineAs = ContextBase.DisplayAs.absExcess3MoPrc;
                        break;
                    case 5:
                        displayLineAs = ContextBase.DisplayAs.changeP2PminYear;
                        break;
                    case 6:
                        displayLineAs = ContextBase.DisplayAs.prcChangeP2PminYear;
                        break;
                    case 7:
                        displayLineAs = ContextBase.DisplayAs.absExcess1YrPrcChange;
                        break;
                    default:
                        displayLineAs = ContextBase.DisplayAs.performance;
                        break;
                }
                return;
            }
            switch (comboBoxDisplay.SelectedIndex)
            {
                case 0:
                    displayLineAs = ContextBase.DisplayAs.relativeRatio;
                    break;
                case 1:
                    displayLineAs = ContextBase.DisplayAs.relativeDifference;
                    comboBoxPriceAs.SelectedIndex = 2;
                    break;
                case 2:
                    displayLineAs = ContextBase.DisplayAs.relativePerformance;
                    break;
                case 3:
                    displayLineAs = ContextBase.DisplayAs.relative3MoPrcChange;
                    break;
                case 4:
                    displayLineAs = ContextBase.DisplayAs.relative3MoDiff;
                    break;
                case 5:
                    displayLineAs = ContextBase.DisplayAs.relativeExcess3MoPrc;
                    break;
                case 6:
                    displayLineAs = ContextBase.DisplayAs.relative1YrPrcChange;
                    break;
                case 7:
                    displayLineAs = ContextBase.DisplayAs.relative1YrDiff;
                    break;
                case 8:
                    displayLineAs = ContextBase.DisplayAs.relativeExcess1YrPrcChange;
                    break;
                default:
                    displayLineAs = ContextBase.DisplayAs.relativeRatio;
                    break;
            }
        }

        protected void displayAsValueRadioButton_Click(object sender, EventArgs e)
        {
            displayLineAs = ContextBase.DisplayAs.value;
        }

        protected void displayAsPerformanceRadioButton_Click(object sender, EventArgs e)
        {
            displayLineAs = ContextBase.DisplayAs.performance;
        }

        protected void TimeSeriesNameTextBox_TextChanged(object sender, EventArgs e)
        {
            toolTipTimeSeries.SetToolTip(TimeSeriesNameTextBox, TimeSeriesNameTextBox.Text);
        }

        protected void nameOfDisplayTextBox_TextChanged_1(object sender, EventArgs e)
        {
            toolTipCategory.SetToolTip(nameOfDisplayTextBox, nameOfDisplayTextBox.Text);
        }

    //---------------------------------------------------------------------------------
    public void InitInteractiveChoises()
    {
      // The current context is copied into saveLastUsedTickers before the controls are reset to
      // the default price-line view.
      context.CopyTo(this.saveLastUsedTickers);

      // Checking auto-scale clears all three axis radio buttons, and the auto-scale box is set
      // again afterwards.
      if( this.checkBoxAutoScale.Checked )
      {
        this.radioButtonBothAxis.Checked = false;
        this.radioButtonLeftAxis.Checked = false;
        this.radioButtonRightAxis.Checked = false;
        this.checkBoxAutoScale.Checked = true;
      }
      if( mainForm.navigationMode == MainForm.NavigationMode.ETFTickers )
      {
        this.EtfTickerRadioButton.Checked = true;
        this.nameOfDisplayTextBox.Text = context.mainETFTicker;
        this.CorrectActionInitKeyForPerformance();
        this.internalState = ContextBase.InternalState.tickerETF;
      }
      else
      {
        this.nameOfDisplayTextBox.Text = context.ticker;
        this.CorrectActionInitKeyForPerformance();
        this.internalState = ContextBase.InternalState.stockTicker;
        this.tickerRadioButton.Checked = true;
      }
      this.ovrPriceRadioButton.Checked = true;
      TSRadioButtonsChanged(this.ovrPriceRadioButton);

      this.displayAsPerformanceRadioButton.Checked = true;
      // Index 1 of the display combo and index 2 of the price combo are tied to the item order in
      // the combo boxes.
      this.comboBoxDisplay.SelectedIndex = 1; // As Performance
      this.displayLineAs = ContextBase.DisplayAs.value;

      this.comboBoxPriceAs.SelectedIndex = 2; // Line

      this.groupBoxPriceAs.Enabled = true;
      this.priceTypeState = ContextBase.PricePresentAs.prcLine;

      localRelativeAction = null;
      localRelativeContext = null;
      this.comboBoxRelativeTo.SelectedIndex = 0;
      this.relativeToNameTextBox.Text = string.Empty;
      this.relativeToNameTextBox.ReadOnly = true;
      this.relativeToNameTextBox.BackColor = System.Drawing.Color.LemonChiffon;
    }

        /// <summary>
        /// Checks the given price-series button and carries the chosen kind of price series (with
        /// volume, price plus dividends) into the context of the next series.
        /// </summary>
        protected void TSRadioButtonsChanged(System.Windows.Forms.RadioButton checkedButton)
        {
            if (checkedButton != null)
                checkedButton.Checked = true;
            configContext.itIsPricePlusDividend = pricePlusDivRadioButton.Checked;
            configContext.viewVolume = ovrPriceRadioButtonAndVolume.Checked;
        }

        protected void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!colorLineRight.Active && !colorLineLeft.Active)
            {
                ClearIntervalChange();
            }
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                colorLineCursor.Active = dataIsDisplayed;
                colorLineHoriz.Active = dataIsDisplayed;
                cursorTool1.Active = dataIsDisplayed;
                InitTitles();
                RestoreSeriesTitles();
            }
            InitIntervalChangeView(sender, e);
        }

        protected void SaveChartSettingsAs()
        {
            // Files default to the Inputs folder of the shared area when one is configured, and to
            // the Inputs folder of the user root otherwise.
            if (DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
            {
                saveFileDialog.InitialDirectory = String.Format("{0}\\Inputs", DorteRo.Properties.Settings.Default.DirectotyOfSharingArea);
            }
            else
            {
                saveFileDialog.InitialDirectory = DorteRo.Constants.ConstantsHolder.userRootDir + "\\Inputs";
            }

            // Nothing is saved or changed when the dialog is cancelled.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.SaveCurrentChartsSetings(saveFileDialog.FileName);
                this.InitTitles();
                topChart.Refresh();
                // The changed flag is cleared only after a save into the chosen file.
                chartWasChanged = false;
            }
        }

        protected void buttonSaveFormAddPanel_Click(object sender, EventArgs e)
        {
            SaveChartSettingsAs();
        }

        protected void buttonSaveFromTechPanel_Click(object sender, EventArgs e)
        {
            SaveChartSettingsAs();
        }
    }
}
