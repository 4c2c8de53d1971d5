/*
 * Lets the user pick the main time series for a custom chart from several sources: industry
 * aggregates, economic series, composites, indices, or valuation and fundamental items. It also
 * turns a clicked chart series into an editable selection and builds legend titles for cloned
 * series. Each Add*TS dialog clones an action template from mainForm.executeManager into
 * localAction and writes the chosen codes into configContext. Clicking series toggles their
 * membership in dictOfMainSeriesSelected. When exactly one series is selected,
 * RestoreSelectedSettings reloads that series' stored action and context into the editor controls
 * and switches the Add button into Update mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Infragistics.Shared;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Steema.TeeChart.Styles;
using System.Drawing;
using Steema.TeeChart;

namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Builds the legend title for cloneActtion from the series name and the current
        /// displayLineAs mode. The measure label comes from priceString when a price radio button
        /// is on and the context is a stock, ETF or mutual-fund ticker. Otherwise it comes from
        /// localAction's title. Example: with name "XYZ", a dividend-adjusted stock context and
        /// performance mode, the title becomes "XYZ Dividend Adjusted Price ( Total Return )".
        /// </summary>
        private void CorrectNameForSeries(ActionDescription cloneActtion, ContextBase createdContext, string name)
        {
            // Stock and ETF contexts are grouped, and mutual funds are kept as a separate flag,
            // but every branch below tests them together.
            bool viewPriceFlag = createdContext.internalState == ContextBase.InternalState.stockTicker ||
                                 createdContext.internalState == ContextBase.InternalState.tickerETF;
            bool viewPriceFlagForMF = createdContext.internalState == ContextBase.InternalState.tickerMF;

            // This rewrites localAction.title itself, not a copy, so "Performance" is gone from
            // the shared action after the first call. Later calls and anything else reading
            // localAction.title see the shortened text.
            localAction.title = localAction.title.Replace("Performance", "");
            string title = localAction.title;
            string priceString = createdContext.itIsPricePlusDividend ? "Dividend Adjusted Price" : "Price";
            // This is a format string, not a label. Its {0} is the series name and its {1} is
            // priceString; it is used only by the performance case.
            string priceStringTR = createdContext.itIsPricePlusDividend ? "{0} {1} ( Total Return )" : "{0} {1} ( Growth )";

            switch (displayLineAs)
            {
                // In the non-price branch, performance always reads "( Growth )" whatever
                // itIsPricePlusDividend says. Only the price branch switches to "( Total Return
                // )".
                case ContextBase.DisplayAs.performance:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                        && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format(priceStringTR, name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ( Growth )", name, title);
                    break;
                // The value title is just the name followed by the measure, with a trailing space
                // and no suffix.
                case ContextBase.DisplayAs.value:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                // The point-to-point modes below add a fixed 3-month or 1-year suffix to the
                // label. The spacing inside some of the non-price format strings differs slightly
                // from their price counterparts.
                case ContextBase.DisplayAs.prcChangeP2P:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ( 3-Mo % Change )", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ( 3-Mo % Change )", name, title);
                    break;
                case ContextBase.DisplayAs.prcChangeP2PminYear:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                                && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ( 1-Yr % Change )", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ( 1-Yr % Change )", name, title);
                    break;
                case ContextBase.DisplayAs.changeP2P:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                                && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ( 3-Mo Difference )", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ( 3-Mo Difference )", name, title);
                    break;
                case ContextBase.DisplayAs.changeP2PminYear:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ( 1-Yr Difference )", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ( 1-Yr Difference )", name, title);
                    break;
                case ContextBase.DisplayAs.absExcess3MoPrc:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                        && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ( Excess 3-Mo % Change )", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ( Excess 3-Mo % Change )", name, title);
                    break;
                case ContextBase.DisplayAs.absExcess1YrPrcChange:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ( Excess 1-Yr % Change )", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} (Excess 1-Yr % Change )", name, title);
                    break;
                // All the relative modes use the bare "name measure" form, with no suffix
                // describing the comparison.
                case ContextBase.DisplayAs.relativeRatio:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                case ContextBase.DisplayAs.relativeDifference:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                case ContextBase.DisplayAs.relativePescentDifference:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                case ContextBase.DisplayAs.relativePerformance:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1}", name, title);
                    break;
                case ContextBase.DisplayAs.relative3MoPrcChange:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                case ContextBase.DisplayAs.relative3MoDiff:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                case ContextBase.DisplayAs.relativeExcess3MoPrc:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                case ContextBase.DisplayAs.relative1YrPrcChange:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                case ContextBase.DisplayAs.relative1YrDiff:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1} ", name, title);
                    break;
                case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            && (viewPriceFlag || viewPriceFlagForMF))
                    {
                        cloneActtion.title = string.Format("{0} {1} ", name, priceString);
                    }
                    else
                        cloneActtion.title = string.Format("{0} {1}", name, title);
                    break;
                // In moving-average and price-plus-dividend modes, and in any mode not listed,
                // cloneActtion.title is left exactly as the caller passed it.
                case ContextBase.DisplayAs.movingAverage:
                    break;
                case ContextBase.DisplayAs.pricePlusDividend:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the industry explorer in main (non-compare) mode. On OK, it clones the aggregate
        /// action template and records the chosen type and aggregate ticker as the main industry in
        /// configContext. Then it updates the type label and the name box. On cancel, localAction
        /// and configContext are left untouched.
        /// </summary>
        protected override void AddAgregateTS()
        {
            IndustryExplorer selector = new IndustryExplorer();
            selector.asCompare = false;
            selector.mainForm = mainForm;
            // On cancel, control skips straight to Dispose, because the dialog is disposed
            // whichever way it closes.
            if (selector.ShowDialog() == DialogResult.OK)
            {
                // The clone matters because localAction is edited later, for example its title and
                // initStateKey, and those edits must not change the template registered with
                // executeManager.
                localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
                configContext.typeOfMainIndustry = selector.selectedType;
                configContext.mainIndustryAnalysisCode = selector.selectedAggTicker;

                this.SetLabelType(forLabel, selector.selectedType);
                this.SetMainCompareNameAndCode(nameOfDisplayTextBox, selector.selectedName);
            }
            selector.Dispose();
            selector = null;
        }

        /// <summary>
        /// Lets the user pick an economic series. It stores the series key as economicMainTicker
        /// and clones the economic action template. Then it picks initStateKey from the series'
        /// Frequency column, so the data request matches the series' native periodicity.
        /// </summary>
        protected override void AddEconomicTS()
        {
            EconomicOvlMap selector = new EconomicOvlMap();
            // The side navigation must be built into the dialog's explorer bars before Init is
            // called and the dialog is shown.
            mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(selector.leftUltraExplorerBar, selector.rightUltraExplorerBar);
            selector.Init();
            if (selector.ShowDialog() == DialogResult.OK)
            {
                configContext.economicMainTicker = selector.key;
                this.SetLabelType(forLabel, "Economic");

                // The selected node carries its catalogue DataRow in Tag. DisplayName and
                // Frequency are read from that row, and both are cast straight to string.
                DataRow row = ((SubObjectBase)selector.nodeKey).Tag as DataRow;

                this.SetMainCompareNameAndCode(nameOfDisplayTextBox, (string)row["DisplayName"]);

                localAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();

                // The frequency text has its quotes removed and is split on commas, and only the
                // first token decides the state. For example, "\"Q\",\"M\"" becomes Q,M, so "Q" is
                // taken and the quarterly state is chosen.
                string SchemaStr = (string)row["Frequency"];
                SchemaStr = SchemaStr.Replace("\"", "");
                var SchemaPeriods = SchemaStr.Split(',');
                switch (SchemaPeriods[0].Trim())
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
                    // An unknown or empty first token falls back to the monthly state, the same as
                    // "M".
                    default:
                        localAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                }
            }

            selector.Dispose();
            selector = null;
        }

        /// <summary>
        /// Lets the user pick a composite. Unlike the other pickers, it writes the compare fields
        /// of configContext: compareCode, compareCompositeID and compareCompositeName. It reuses
        /// the same action template as the economic picker, but it sets no initStateKey, so the
        /// template's own value stays.
        /// </summary>
        private void AddCompositesTS()
        {
            LansaroCompositesMap selector = new LansaroCompositesMap();
            selector.Init();
            if (selector.ShowDialog() == DialogResult.OK)
            {
                configContext.compareCode = selector.key;
                // The element columns are cast straight to string. A null in CompositesID or
                // CompositesName passes through as null, while a DBNull value would make the cast
                // throw.
                configContext.compareCompositeID = (string)selector.element["CompositesID"];
                configContext.compareCompositeName = (string)selector.element["CompositesName"];
                this.SetLabelType(forLabel, "Composite");

                this.SetMainCompareNameAndCode(nameOfDisplayTextBox, (string)selector.element["CompositesName"]);

                localAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();
            }
            selector.Dispose();
            selector = null;
        }

        /// <summary>
        /// Lets the user pick an index. The chosen key serves as both typeOfMainIndustry and
        /// mainIndustryAnalysisCode, and it reuses the aggregate action template. The displayed
        /// name is resolved through requestManager, not taken from the dialog.
        /// </summary>
        protected override void AddIndicesTS()
        {
            IndexesMap selector = new IndexesMap();
            mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(selector.leftUltraExplorerBar, selector.rightUltraExplorerBar);
            selector.Init();
            if (selector.ShowDialog() == DialogResult.OK)
            {
                localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
                configContext.typeOfMainIndustry = selector.key;
                configContext.mainIndustryAnalysisCode = selector.key;
                // The label type here is the index key itself, not a fixed word as in the economic
                // and composite pickers.
                this.SetLabelType(forLabel, configContext.typeOfMainIndustry);
                this.SetMainCompareNameAndCode(nameOfDisplayTextBox, requestManager.GetIndexName(selector.key));
            }
            selector.Dispose();
            selector = null;
        }

        /// <summary>
        /// Hides the base handler with `new`, so this version runs only where the call goes through
        /// this class's type. A left click toggles the clicked series' selection. If exactly one
        /// series stays selected, its key, axis and colour are captured and its settings are loaded
        /// into the editor. Any other count returns the editor to Add mode.
        /// </summary>
        private new void topChart_ClickSeries(object sender, Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            // Right clicks are ignored here, so they never change the selection.
            if (e.Button == MouseButtons.Right)
                return;

            this.AddRemoveSeriesAsSelected(s);
            // The loop below runs exactly once, because the dictionary has just been checked to
            // hold a single entry. It is simply a way to reach that entry.
            if (dictOfMainSeriesSelected.Count == 1)
            {
                VerticalAxis vertAxis = VerticalAxis.Custom;
                foreach (KeyValuePair<string, Series> kvp in dictOfMainSeriesSelected) {
                    this.selectedMainKey = kvp.Key;
                    vertAxis = kvp.Value.VertAxis;
                    // A line series gives its brush colour as the highlight colour. Every other
                    // series style gets the fixed RGB colour (236, 236, 0).
                    if (kvp.Value is Steema.TeeChart.Styles.Line)
                        this.lastSelectedColor = (kvp.Value as Steema.TeeChart.Styles.Line).Brush.Color;
                    else
                        this.lastSelectedColor = System.Drawing.Color.FromArgb(236, 236, 0);
                }
                this.RestoreSelectedSettings(vertAxis);
            }
            else
            {
                addButton.Text = "Add";
                this.chartState = ChartState.tsNormal;
                if (this.checkBoxAutoScale.Checked)
                    this.InitInteractiveChoises();
            }
        }

        /// <summary>
        /// Toggles the clicked series' selection, using its drawn width as the selection flag. A
        /// width of 4 means selected, so a selected series drops back to normal width and an
        /// unselected one grows to 4. Only the main series enters or leaves
        /// dictOfMainSeriesSelected. The consensus line's width is toggled, but it is never tracked
        /// in the dictionary.
        /// </summary>
        private void AddRemoveSeriesAsSelected(Series s)
        {
            // FindSeries is called first because the branches below read selectedMainLine,
            // selectedMainKey and selectedMainConsensusLine.
            this.FindSeries(s);

            int addThickness = 2;
            int addPointSize = 1;

            if (this.selectedMainLine != null)
            {
                if (this.selectedMainLine is Steema.TeeChart.Styles.Line)
                {
                    // For a line, 4 becomes 2 (deselect) and any other width becomes 4 (select).
                    if ((this.selectedMainLine as Steema.TeeChart.Styles.Line).LinePen.Width == 4)
                        addThickness = 2;
                    else
                        addThickness = 4;
                    (this.selectedMainLine as Steema.TeeChart.Styles.Line).LinePen.Width = addThickness;
                }
                else if (this.selectedMainLine is Steema.TeeChart.Styles.Candle)
                {
                    // For a candle, 4 becomes width 3 with pointer pen 1. Anything else becomes
                    // width 4 with pointer pen 2. The pointer pen is changed only in LineOpenClose
                    // style.
                    if ((this.selectedMainLine as Steema.TeeChart.Styles.Candle).CandleWidth == 4)
                    {
                        addThickness = 3;
                        addPointSize = 1;
                    }
                    else
                    {
                        addThickness = 4;
                        addPointSize = 2;
                    }
                    (this.selectedMainLine as Steema.TeeChart.Styles.Candle).CandleWidth = addThickness;

                    if ((this.selectedMainLine as Steema.TeeChart.Styles.Candle).Style == CandleStyles.LineOpenClose)
                        (this.selectedMainLine as Steema.TeeChart.Styles.Candle).Pointer.Pen.Width = addPointSize;
                }
                // Membership follows the new width. A series that is neither a line nor a candle
                // keeps addThickness at 2, so it is removed and never added. Dictionary.Add throws
                // on a key that is already present, so the width toggle and the dictionary must
                // stay in step.
                if (addThickness == 4)
                    dictOfMainSeriesSelected.Add(this.selectedMainKey, this.selectedMainLine);
                else
                    dictOfMainSeriesSelected.Remove(this.selectedMainKey);
            }

            // This reuses addThickness only for the consensus line's own width, after the
            // dictionary has already been updated. It therefore has no effect on the selection
            // set.
            if (this.selectedMainConsensusLine != null && this.selectedMainConsensusLine is Steema.TeeChart.Styles.Line && this.selectedMainConsensusLine is Steema.TeeChart.Styles.Line)
            {
                if ((this.selectedMainConsensusLine as Steema.TeeChart.Styles.Line).LinePen.Width == 4)
                    addThickness = 2;
                else
                    addThickness = 4;
                (this.selectedMainConsensusLine as Steema.TeeChart.Styles.Line).LinePen.Width = addThickness;
            }

            // Both selection buttons are enabled only while at least one main series is selected.
            // The clear button's text turns gray when it is disabled.
            ClearSelectedButton.Enabled = dictOfMainSeriesSelected.Count > 0;
            buttonDeleteSelectedFromTech.Enabled = dictOfMainSeriesSelected.Count > 0;
            ClearSelectedButton.ForeColor = !ClearSelectedButton.Enabled ? System.Drawing.Color.Gray : System.Drawing.Color.Black;
        }

        /// <summary>
        /// Loads the stored action and context of the single selected series, keyed by
        /// selectedMainKey, into the editor controls. It sets the source radio button, the price
        /// presentation, the display mode, the axis, and any relative-to settings. The restoreTime
        /// flag stays true throughout, and a finally block resets it even if a step throws. The
        /// method also replaces localAction and configContext with clones of the stored pair, then
        /// switches the Add button to Update.
        /// </summary>
        private new void RestoreSelectedSettings(VerticalAxis vertAxis)
        {
            try
            {
                this.restoreTime = true;
                string key = null;
                key = selectedMainKey;
                if (this.dictOfMainActionDescription.ContainsKey(key))
                {
                    var actionForConfig = this.dictOfMainActionDescription[key].Clone();
                    // The stored entry is cloned, and its title is refreshed from the action
                    // registered under executeElementInd. The registered action is also used below
                    // to tell valuation from fundamental.
                    ActionDescription action = mainForm.executeManager.GetActionByKey(actionForConfig.executeElementInd);
                    actionForConfig.title = string.Copy(action.title);
                    // The context key is built by replacing "Main" in the series key with the
                    // action's initStateKey. For example, a key "Main7" with initStateKey
                    // "economicMonthlyPricePerformance" becomes
                    // "economicMonthlyPricePerformance7".
                    string keyHolder = key.Replace("Main", actionForConfig.initStateKey);
                    if (this.dictOfMainContextBase.ContainsKey(keyHolder))
                    {
                        var context = this.dictOfMainContextBase[keyHolder];
                        // Each source state checks its radio button. Ticker, index and economic
                        // states also put the raw ticker or code into the name box. Industry
                        // leaves the name to the aggregate branch further down, and some of these
                        // names are replaced below with readable ones.
                        switch (context.internalState)
                        {
                            case ContextBase.InternalState.stockTicker:
                                nameOfDisplayTextBox.Text = context.ticker;
                                tickerRadioButton.Checked = true;
                                break;
                            case ContextBase.InternalState.tickerETF:
                                EtfTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = context.ticker;
                                break;
                            case ContextBase.InternalState.tickerMF:
                                MFTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = context.ticker;
                                break;
                            case ContextBase.InternalState.indices:
                                indicesRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = context.ticker;
                                break;
                            case ContextBase.InternalState.industry:
                                aggregateRadioButton.Checked = true;
                                break;
                            case ContextBase.InternalState.economic:
                                economicsOvrRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = context.economicMainTicker;
                                break;
                        }
                        bool pricePresentationRestored = false;
                        // The price presentation is restored only for stock and ETF contexts that
                        // have one. Mutual funds and the other sources go through the fallback
                        // branch instead.
                        if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                        {
                            if (context.pricePresentAs != ContextBase.PricePresentAs.prcNone)
                            {
                                // This display index is provisional. The displayAs switch below
                                // sets comboBoxDisplay again after its table has been assigned.
                                comboBoxDisplay.SelectedIndex = 1;

                                switch (context.pricePresentAs)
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

                                // Dividend-adjusted price turns off plain price and volume, and it
                                // disables the price-style group with the line style forced (index
                                // 2). Plain price keeps the stored volume choice.
                                ovrPriceRadioButton.Checked = !context.itIsPricePlusDividend;
                                pricePlusDivRadioButton.Checked = context.itIsPricePlusDividend;
                                ovrPriceRadioButtonAndVolume.Checked = !context.itIsPricePlusDividend ? context.viewVolume : false;
                                groupBoxPriceAs.Enabled = context.itIsPricePlusDividend ? false : true;
                                if (!groupBoxPriceAs.Enabled)
                                {
                                    comboBoxPriceAs.SelectedIndex = 2;
                                }
                                pricePresentationRestored = true;
                            }
                        }
                        // Fallback when no price presentation was restored. The price-style group
                        // is disabled, and price mode is inferred from whether initStateKey
                        // mentions "Performance".
                        if (!pricePresentationRestored)
                        {
                            // set ovrPrices
                            groupBoxPriceAs.Enabled = false;
                            ovrPriceRadioButton.Checked = actionForConfig.initStateKey.Contains("Performance");
                            if (!ovrPriceRadioButton.Checked)
                            {
                                // A non-price action counts as valuation when the registered
                                // action's holder key contains "Valuation"; otherwise it counts as
                                // fundamental. Its title is then shown as the series name.
                                if (action.keyOfHolder.Contains("Valuation"))
                                {
                                    valuationRadioButton.Checked = true;
                                }
                                else
                                    fundamentalRadioButton.Checked = true;

                                TimeSeriesNameTextBox.Text = action.title;
                            }
                            else
                                if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                                ovrPriceRadioButtonAndVolume.Checked = context.viewVolume;
                            // Mutual funds always come back as dividend-adjusted price, which
                            // overrides the plain price choice made just above.
                            if (MFTickerRadioButton.Checked)
                            {
                                pricePlusDivRadioButton.Checked  =true;
                                ovrPriceRadioButton.Checked = false;
                            }
                            if (aggregateRadioButton.Checked)
                            {
                                string s = null;
                                // Only the SECT, XIND and MIND type codes are resolved to names.
                                // Any other code leaves the name box as it was.
                                switch (context.typeOfMainIndustry)
                                {
                                    case "SECT":
                                        s = CommonFunctions.GetXSectorName(context.mainIndustryAnalysisCode);
                                        break;
                                    case "XIND":
                                        s = CommonFunctions.GetXIndustryName(context.mainIndustryAnalysisCode);
                                        break;
                                    case "MIND":
                                        s = CommonFunctions.GetMIndustryName(context.mainIndustryAnalysisCode);
                                        break;
                                }
                                if (s != null)
                                    nameOfDisplayTextBox.Text = s;
                            }
                            if (indicesRadioButton.Checked)
                            {
                                nameOfDisplayTextBox.Text = requestManager.GetIndexName(context.mainIndustryAnalysisCode);
                            }
                            if (economicsOvrRadioButton.Checked)
                            {
                                // Single quotes in the ticker are doubled so the DataTable filter
                                // literal stays valid, and a null ticker is searched as an empty
                                // string. When no row matches, the name box keeps its earlier
                                // text.
                                DataRow[] rows = mainForm.EconomicOvl.Select("DorveraTicker='" + (context.economicMainTicker ?? string.Empty).Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                                if (rows.Length > 0)
                                    nameOfDisplayTextBox.Text = (string)rows[0]["DisplayName"];
                            }
                        }

                        // The display combo gets the relative table when this series has a
                        // relative action, and the absolute table otherwise. This has to happen
                        // before SelectedIndex is set, because the same index means different
                        // modes in the two tables.
                        if (this.dictOfMainRelativeActionDescription.ContainsKey(key))
                        {
                            this.AssighntTableToPresentation(comboBoxDisplay, true, this.dataTransfAbsoluteTable, this.dataTransfRelativeTable);
                        }
                        else
                        {
                            this.AssighntTableToPresentation(comboBoxDisplay, false, this.dataTransfAbsoluteTable, this.dataTransfRelativeTable);
                        }
                        // The absolute modes map to indices 0 to 7 and the relative modes to 0 to
                        // 9. Any other mode falls back to index 0.
                        switch (context.displayAs)
                        {
                            case ContextBase.DisplayAs.performance:
                                this.comboBoxDisplay.SelectedIndex = 0; break;
                            case ContextBase.DisplayAs.value:
                                this.comboBoxDisplay.SelectedIndex = 1; break;
                            case ContextBase.DisplayAs.changeP2P:
                                this.comboBoxDisplay.SelectedIndex = 2; break;
                            case ContextBase.DisplayAs.prcChangeP2P:
                                this.comboBoxDisplay.SelectedIndex = 3; break;
                            case ContextBase.DisplayAs.absExcess3MoPrc:
                                this.comboBoxDisplay.SelectedIndex = 4; break;
                            case ContextBase.DisplayAs.changeP2PminYear:
                                this.comboBoxDisplay.SelectedIndex = 5; break;
                            case ContextBase.DisplayAs.prcChangeP2PminYear:
                                this.comboBoxDisplay.SelectedIndex = 6; break;
                            case ContextBase.DisplayAs.absExcess1YrPrcChange:
                                this.comboBoxDisplay.SelectedIndex = 7; break;
                            case ContextBase.DisplayAs.relativeRatio:
                                this.comboBoxDisplay.SelectedIndex = 0; break;
                            case ContextBase.DisplayAs.relativeDifference:
                                this.comboBoxDisplay.SelectedIndex = 1; break;
                            case ContextBase.DisplayAs.relativePescentDifference:
                                this.comboBoxDisplay.SelectedIndex = 2; break;
                            case ContextBase.DisplayAs.relativePerformance:
                                this.comboBoxDisplay.SelectedIndex = 3; break;
                            case ContextBase.DisplayAs.relative3MoPrcChange:
                                this.comboBoxDisplay.SelectedIndex = 4; break;
                            case ContextBase.DisplayAs.relative3MoDiff:
                                this.comboBoxDisplay.SelectedIndex = 5; break;
                            case ContextBase.DisplayAs.relativeExcess3MoPrc:
                                this.comboBoxDisplay.SelectedIndex = 6; break;
                            case ContextBase.DisplayAs.relative1YrPrcChange:
                                this.comboBoxDisplay.SelectedIndex = 7; break;
                            case ContextBase.DisplayAs.relative1YrDiff:
                                this.comboBoxDisplay.SelectedIndex = 8; break;
                            case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                                this.comboBoxDisplay.SelectedIndex = 9; break;
                            default:
                                comboBoxDisplay.SelectedIndex = 0; break;
                        }
                        // With auto-scale on, the axis radio buttons are left alone. The Custom
                        // axis has no case, so it leaves them unchanged as well.
                        if (!checkBoxAutoScale.Checked)
                        {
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
                        // The editor works on clones, so later edits do not change the stored
                        // dictionary entries until they are saved again.
                        localAction = actionForConfig.Clone();
                        configContext = context.Clone();

                        key = selectedMainKey;
                        if (this.dictOfMainRelativeActionDescription.ContainsKey(key))
                        {
                            // This entry is not cloned first, so its title is refreshed on the
                            // stored relative entry itself. Only after that is it cloned into
                            // localRelativeAction.
                            var actionForConfigRel = this.dictOfMainRelativeActionDescription[key];
                            ActionDescription actionRel = mainForm.executeManager.GetActionByKey(actionForConfigRel.executeElementInd);
                            actionForConfigRel.title = string.Copy(actionRel.title);
                            string keyRelHolder = key.Replace("Main", actionForConfigRel.initStateKey);
                            if (this.dictOfMainRelativeContextBase.ContainsKey(keyRelHolder))
                            {
                                var contextRel = this.dictOfMainRelativeContextBase[keyRelHolder];
                                this.localRelativeAction = actionForConfigRel.Clone();
                                this.configRelativeContext = contextRel.Clone();
                                // restoreRelative stays true only while the relative-to controls
                                // are being set. Unlike restoreTime, it is cleared without a
                                // finally block.
                                this.restoreRelative = true;
                                switch (this.configRelativeContext.internalState)
                                {
                                    case ContextBase.InternalState.stockTicker:
                                        // Relative-to combo indices: 1 stock, 2 mutual fund, 3
                                        // ETF, 4 industry, 5 index, 6 economic. Index 0 means no
                                        // relative series.
                                        comboBoxRelativeTo.SelectedIndex = 1;
                                        relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;
                                    case ContextBase.InternalState.tickerMF:
                                        comboBoxRelativeTo.SelectedIndex = 2;
                                        relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;
                                    case ContextBase.InternalState.tickerETF:
                                        comboBoxRelativeTo.SelectedIndex = 3;
                                        relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;
                                    case ContextBase.InternalState.industry:
                                        comboBoxRelativeTo.SelectedIndex = 4;
                                        string s = null;
                                        switch (this.configRelativeContext.typeOfMainIndustry)
                                        {
                                            case "SECT":
                                                s = CommonFunctions.GetXSectorName(this.configRelativeContext.mainIndustryAnalysisCode);
                                                break;
                                            case "XIND":
                                                s = CommonFunctions.GetXIndustryName(this.configRelativeContext.mainIndustryAnalysisCode);
                                                break;
                                            case "MIND":
                                                s = CommonFunctions.GetMIndustryName(this.configRelativeContext.mainIndustryAnalysisCode);
                                                break;
                                        }
                                        if (s != null)
                                            relativeToNameTextBox.Text = s;

                                        break;
                                    case ContextBase.InternalState.indices:
                                        comboBoxRelativeTo.SelectedIndex = 5;
                                        relativeToNameTextBox.Text = requestManager.GetIndexName(this.configRelativeContext.mainIndustryAnalysisCode);
                                        break;
                                    case ContextBase.InternalState.economic:
                                        comboBoxRelativeTo.SelectedIndex = 6;
                                        DataRow[] rows = mainForm.EconomicOvl.Select("DorveraTicker='" + (this.configRelativeContext.economicMainTicker ?? string.Empty).Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                                        if (rows.Length > 0)
                                            relativeToNameTextBox.Text = (string)rows[0]["DisplayName"];
                                        break;
                                }
                                this.restoreRelative = false;
                            }
                        }
                        else
                        {
                            // A series with no relative action is shown as having no relative-to
                            // choice, and any leftover relative action is dropped.
                            this.comboBoxRelativeTo.SelectedIndex = 0;
                            this.localRelativeAction = null;
                        }
                    }
					// Update mode is entered whenever the key has a stored action, even if no
					// matching context was found and the controls were left as they were.
					addButton.Text = "Update";
                    this.chartState = ChartState.tsUpdate;
                }
            }
            finally
            {
                this.restoreTime = false;
            }
        }

        /// <summary>
        /// Opens the item picker for the valuation or fundamental category currently chosen. It
        /// does nothing if neither is chosen or if any price mode is on. ShowMore receives
        /// localAction by reference, so it may replace the action the editor works on. Afterwards,
        /// the category button is enabled.
        /// </summary>
        private void choiseTimeSeriesButton_Click(object sender, EventArgs e)
        {
            bool isFundamental = false;
            ActionDescription action = null;
            if (this.valuationRadioButton.Checked)
            {
                action = mainForm.executeManager.GetActionByGUID("Name68be2c24adbf461e81e513f69d93a16a").Clone();
            }
            else if (this.fundamentalRadioButton.Checked)
            {
                action = mainForm.executeManager.GetActionByGUID("Name49506eb2e92341df8b81e9fa7aece9a1").Clone();
                isFundamental = true;
            }
            // The price-mode check matters because the price radio buttons can be checked while
            // valuation or fundamental is also checked. In that case price mode wins and the
            // picker stays closed.
            if (action == null || this.ovrPriceRadioButton.Checked || this.ovrPriceRadioButtonAndVolume.Checked || this.pricePlusDivRadioButton.Checked)
                return;

            CustomChartPriceActionHolder.ShowMore(mainForm, action, isFundamental, ref localAction, comboBoxDisplay, TimeSeriesNameTextBox);
            this.choiseCategoryButton.Enabled = true;
        }
    }
}
