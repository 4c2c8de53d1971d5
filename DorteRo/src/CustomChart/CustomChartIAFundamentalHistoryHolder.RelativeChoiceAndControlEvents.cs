/*
 * Switches a chart line's display between absolute and relative modes, lets the user pick the
 * series the chart is compared against, and handles the holder's smaller chart events.
 * ConvertPresentationToRelative rebinds the display combo to the absolute or relative table
 * through AssighntTableToPresentation, maps the previous choice to its counterpart and stores it
 * on the context line. The choose button dispatches on the "relative to" combo index to one of six
 * picker routines. On OK, each picker fills relativeToNameTextBox, sets fields on
 * configRelativeContext and clones an action description from executeManager into
 * localRelativeAction. The axis handlers keep the left and right axis inversion and their menu
 * check marks in step, based on how many request managers are loaded and on the chart
 * presentation, and the splitter handlers save the splitter position as a fraction of the chart
 * pad height.
 */
namespace DorteRo.CustomChart
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTree;
    using Steema.TeeChart;
    using Steema.TeeChart.Styles;
    using ZBaseWrapper.CommonParts.LANSAROTextBox;
    using DorteRo.BaseControls;
    using DorteRo.KeyStats.KeyStatsCommon;
    using DorteRo.commonGUI;
    using DorteRo.commonManagement;

    /// <summary>
    /// Provides a UI and charting view of historical fundamental data for an individually analyzed company,
    /// including support for multiple chart presentations (value, performance, mixed) and relative-to comparisons.
    /// </summary>
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Manages the conversion of the selected 'comparisonMode' from absolute to relative (and vice versa)
        /// </summary>
        /// <param name="relative"> The relative </param>
        /// <param name="contextLine"> The context line </param>
        /// <param name="absTable"> The abs table </param>
        /// <param name="relTable"> The rel table </param>
        private void ConvertPresentationToRelative(ComboBox cbBoxDisplay, bool relative, ContextBase contextLine, DataTable absTable, DataTable relTable)
        {
            // The try/finally re-enables the display combo and refreshes its tooltip even when a
            // cast or a Select below throws, so the combo is never left disabled.
            try
            {
                // Filled by whichever case runs; afterwards it holds the rows whose ID matches the
                // target display.
                DataRow[] rows = null;
                // The current choice is read before the table swap below, so the mapping works
                // from the choice made in the previous mode. The cast expects the selected item to
                // be a DataRowView whose ID column holds an integer DisplayAs value.
                ContextBase.DisplayAs currentDisplay = (ContextBase.DisplayAs)(int)(((DataRowView)comboBoxDisplay.SelectedItem)["ID"]);
                if (relative)
                {
                    // switch to Relative
                    AssighntTableToPresentation(cbBoxDisplay, relative, absTable, relTable);

                    // Maps each absolute display to its relative counterpart: value to
                    // relativeDifference, performance to relativePerformance, prcChangeP2P to
                    // relative3MoPrcChange, changeP2P to relative3MoDiff, the one-year and excess
                    // forms to their relative versions, and anything unmapped to
                    // relativeDifference.
                    switch (currentDisplay)
                    {
                        case ContextBase.DisplayAs.value:
                            // Select builds a filter such as "ID=n" from the target's integer
                            // value. If no row matches, the first row of the relative table is
                            // used instead, so a missing entry gives the table's first display
                            // rather than an error.
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relativeDifference).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            // SelectedIndex comes from the row's Index column, not from its
                            // position in the Select result. This assumes Index matches the row's
                            // position in the combo's list, and this assignment is what decides
                            // the visible selection.
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.performance:
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relativePerformance).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.prcChangeP2P:
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relative3MoPrcChange).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.changeP2P:
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relative3MoDiff).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.prcChangeP2PminYear:
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relative1YrPrcChange).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.absExcess1YrPrcChange:
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relativeExcess1YrPrcChange).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.absExcess3MoPrc:
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relativeExcess3MoPrc).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.changeP2PminYear:
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relative1YrDiff).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                        default:
                            rows = dataTransfRelativeTable.Select("ID=" + ((int)ContextBase.DisplayAs.relativeDifference).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfRelativeTable.Rows[0]["Index"];
                            break;
                    }
                    // Like the selection above, this falls back to the first row of the table when
                    // the target ID is missing.
                    contextLine.displayAs = (ContextBase.DisplayAs)(int)((rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0])["ID"];
                }
                else
                {
                    // switch to Absolute
                    AssighntTableToPresentation(cbBoxDisplay, relative, absTable, relTable);
                    // The reverse mapping folds all three relative value forms (relativeRatio,
                    // relativeDifference, relativePescentDifference) back to ratio. Each relative
                    // change and excess form returns to its absolute twin, and an unmapped display
                    // also falls back to ratio.
                    switch (currentDisplay)
                    {
                        case ContextBase.DisplayAs.relativeRatio:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.ratio).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relativeDifference:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.ratio).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relativePescentDifference:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.ratio).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relativePerformance:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.performance).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relative3MoPrcChange:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.prcChangeP2P).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relative3MoDiff:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.changeP2P).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relativeExcess3MoPrc:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.absExcess3MoPrc).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relative1YrPrcChange:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.prcChangeP2PminYear).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relative1YrDiff:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.changeP2PminYear).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                        case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.absExcess1YrPrcChange).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;

                        default:
                            // Same lookup as above against the absolute table, using the first row
                            // when ratio is not present.
                            rows = dataTransfAbsoluteTable.Select("ID=" + ((int)ContextBase.DisplayAs.ratio).ToString());
                            cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
                            cbBoxDisplay.SelectedIndex = (rows != null && rows.Length > 0) ? (int)rows[0]["Index"] : (int)dataTransfAbsoluteTable.Rows[0]["Index"];
                            break;
                    }

                    // The chosen row's ID is written to the context line so that the line is drawn
                    // in the new mode.
                    contextLine.displayAs = (ContextBase.DisplayAs)(int)rows[0]["ID"];
                }

                // The change flag is raised only when the holder sits inside a custom view, which
                // marks that view as modified.
                if (whoI == whoIam.partOfCustomView)
                {
                    chartWasChanged = true;
                }
            }
            finally
            {
                // Runs on success and on failure. The tooltip copies the combo's text, which after
                // the swap is the newly selected display's name.
                comboBoxDisplay.Enabled = true;
                toolTipDisplay.SetToolTip(comboBoxDisplay, comboBoxDisplay.Text);
            }
        }

        /// <summary>
        /// Clicks the choise relative button
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> The </param>
        private void choiseRelativeButton_Click(object sender, EventArgs e)
        {
            // Indexes 1 to 6 pick ticker, mutual fund, ETF, aggregate, index and economic series.
            // Index 0 has no case, so pressing the button with the first entry selected does
            // nothing.
            switch (comboBoxRelativeTo.SelectedIndex)
            {
                case 1:
                    this.ChoiseRelativeTicker();
                    break;
                case 2:
                    this.ChoiseRelativeMF();
                    break;
                case 3:
                    this.ChoiseRelativeETF();
                    break;
                case 4:
                    this.ChoiseRelativeAgregateTS();
                    break;
                case 5:
                    this.ChoiseRelativeIndicesTS();
                    break;
                case 6:
                    this.ChoiseRelativeEconomicTS();
                    break;
            }
        }

        /// <summary>
        /// Choises the relative M f
        /// </summary>
        private new void ChoiseRelativeMF()
        {

            // The lookup is limited to the mutual fund universe and parented to the main form
            // before it loads.
            TickerListLookUpMF tickerListLookUpMF = new TickerListLookUpMF();
            tickerListLookUpMF.typeOfList = CommonFunctions.TypeOfUniverseList.mutualFunds;
            tickerListLookUpMF.parent = CommonFunctions.main;
            // A wait cursor is shown while the full universe list loads, and the default cursor
            // returns before the modal dialog opens.
            this.Cursor = Cursors.WaitCursor;
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable CS0618 // Type or member is obsolete
            tickerListLookUpMF.InitSearchByFullUniverseList();
#pragma warning restore CS0618 // Type or member is obsolete
#pragma warning restore CS0612 // Type or member is obsolete
            this.Cursor = Cursors.Default;
            // Nothing changes on cancel. On OK the compare code becomes NONE, the chosen fund
            // ticker becomes the displayed name, and localRelativeAction is replaced.
            if (tickerListLookUpMF.ShowDialog() == DialogResult.OK)
            {
                configRelativeContext.compareCode = "NONE";
                relativeToNameTextBox.Text = tickerListLookUpMF.tickerToSet;
                ActionDescription localActionDescription = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                // The action is looked up by a fixed key and cloned, and the clone, not the
                // registered action, receives the mutual fund price-performance initial state key.
                this.localRelativeAction = localActionDescription.Clone();
                this.localRelativeAction.initStateKey = "MFPricePerformanceDailyMFPricePerformanceMonthly";
            }
        }

        /// <summary>
        /// Choises the relative e t f
        /// </summary>
        private new void ChoiseRelativeETF()
        {

            ETFExplorer etfExplorer = new ETFExplorer();
            // The main form's navigation manager builds the explorer's two side bars before Init
            // and the modal dialog.
            CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(etfExplorer.leftUltraExplorerBar, etfExplorer.rightUltraExplorerBar);
            etfExplorer.Init();

            // On OK the explorer's key becomes the displayed name, and compareCode is set to NONE
            // as in the other non-ticker pickers.
            if (etfExplorer.ShowDialog() == DialogResult.OK)
            {
                relativeToNameTextBox.Text = etfExplorer.key;
                configRelativeContext.compareCode = "NONE";

                ActionDescription localActionDescription = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                this.localRelativeAction = localActionDescription.Clone();
                // The cloned action starts in the ETF price-performance state.
                this.localRelativeAction.initStateKey = "EtfPricePerformance";
            }
        }

        /// <summary>
        /// Choises the relative ticker
        /// </summary>
        private void ChoiseRelativeTicker()
        {
            // Same lookup flow as the mutual fund picker, but over the individual companies
            // universe.
            TickerListLookUp tickerListLookUp = new TickerListLookUp();
            tickerListLookUp.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
            tickerListLookUp.parent = CommonFunctions.main;
            this.Cursor = Cursors.WaitCursor;
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable CS0618 // Type or member is obsolete
            tickerListLookUp.InitSearchByFullUniverseList();
#pragma warning restore CS0618 // Type or member is obsolete
#pragma warning restore CS0612 // Type or member is obsolete
            this.Cursor = Cursors.Default;
            if (tickerListLookUp.ShowDialog() == DialogResult.OK)
            {
                // The lookup can hand off to an industry explorer. The aggregate ticker picked
                // there replaces the name, and if that second dialog is cancelled the text box
                // keeps its previous text.
                if (tickerListLookUp.startAggExplorer == true)
                {
                    IndustryExplorer industryExplorer = new IndustryExplorer();

                    industryExplorer.mainForm = CommonFunctions.main;
                    if (industryExplorer.ShowDialog() == DialogResult.OK)
                    {
                        relativeToNameTextBox.Text = industryExplorer.selectedAggTicker;
                    }
                }
                else
                {
                    relativeToNameTextBox.Text = tickerListLookUp.tickerToSet;
                }
                // This picker alone sets compareCode to TKR, and it does so even when the nested
                // industry explorer was cancelled. It sets no initStateKey, so the clone keeps the
                // action's own initial state.
                configRelativeContext.compareCode = "TKR";

                ActionDescription localActionDescription = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                this.localRelativeAction = localActionDescription.Clone();
            }
        }

        /// <summary>
        /// Choises the relative agregate t s
        /// </summary>
        private void ChoiseRelativeAgregateTS()
        {
            // asCompare is set to false before the explorer opens.
            IndustryExplorer industryExplorer = new IndustryExplorer();
            industryExplorer.asCompare = false;
            industryExplorer.mainForm = mainForm;

            if (industryExplorer.ShowDialog() == DialogResult.OK)
            {
                // The valuation/fundamental radio buttons pick the source of localRelativeAction.
                if (valuationRadioButton.Checked || fundamentalRadioButton.Checked)
                {
                    // Reuses a clone of the action already set up for the main line, so the
                    // aggregate is charted through that same action.
                    this.localRelativeAction = this.localAction.Clone();
                }
                else
                {
                    // Otherwise the shared action is looked up by the same fixed key the ticker,
                    // fund, ETF and index pickers use.
                    ActionDescription localActionDescription = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                    this.localRelativeAction = localActionDescription.Clone();
                }

                configRelativeContext.compareCode = "NONE";
                // The aggregate's type and analysis code are kept on the relative context, and
                // SetMainCompareNameAndCode fills the name box with the explorer's display name.
                configRelativeContext.typeOfMainIndustry = industryExplorer.selectedType;
                configRelativeContext.mainIndustryAnalysisCode = industryExplorer.selectedAggTicker;
                SetMainCompareNameAndCode(relativeToNameTextBox, industryExplorer.selectedName);
            }
            // Forms shown with ShowDialog are not disposed when closed, so the explorer is
            // disposed here whether or not the user pressed OK.
            industryExplorer.Dispose();
            industryExplorer = null;
        }

        /// <summary>
        /// Choises the relative economic t s
        /// </summary>
        private void ChoiseRelativeEconomicTS()
        {
            // The economic map gets its side navigation from the main form's navigation manager
            // before Init, as the ETF and index pickers do.
            EconomicOvlMap economicOvlMap = new EconomicOvlMap();
            mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(economicOvlMap.leftUltraExplorerBar, economicOvlMap.rightUltraExplorerBar);
            economicOvlMap.Init();

            if (economicOvlMap.ShowDialog() == DialogResult.OK)
            {
                configRelativeContext.economicMainTicker = economicOvlMap.key;
                configRelativeContext.compareCode = "NONE";
                // The selected node's Tag is expected to be a DataRow with DisplayName and
                // Frequency columns. The as-cast yields null for any other tag.
                DataRow dataRow = economicOvlMap.nodeKey.Tag as DataRow;
                SetMainCompareNameAndCode(relativeToNameTextBox, (string)dataRow["DisplayName"]);
                // Economic series use a different action key from the other pickers, and its clone
                // is then given a frequency-specific state.
                localRelativeAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();

                // Quotes are removed and the text is split on commas, and only the first code
                // picks the state. For example, "Q","M" becomes Q,M, then Q, then the quarterly
                // state.
                string screenerSet = ((string)dataRow["Frequency"]).Replace("\"", "");

                string[] categories = screenerSet.Split(',');

                // W, M, Q and A map to weekly, monthly, quarterly and annual states. Any other
                // code falls back to monthly.
                switch (categories[0].Trim())
                {
                    case "W":
                        localRelativeAction.initStateKey = "economicWeeklyPricePerformance";
                        break;
                    case "M":
                        localRelativeAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                    case "Q":
                        localRelativeAction.initStateKey = "economicQtrPricePerformance";
                        break;
                    case "A":
                        localRelativeAction.initStateKey = "economicAnualPricePerformance";
                        break;
                    default:
                        localRelativeAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                }
            }
            // Disposed on both OK and cancel, like the other explorer dialogs.
            economicOvlMap.Dispose();
            economicOvlMap = null;
        }

        /// <summary>
        /// Choises the relative indices t s
        /// </summary>
        private void ChoiseRelativeIndicesTS()
        {
            // Same navigation setup and Init order as the economic picker.
            IndexesMap indexesMap = new IndexesMap();
            mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(indexesMap.leftUltraExplorerBar, indexesMap.rightUltraExplorerBar);
            indexesMap.Init();

            if (indexesMap.ShowDialog() == DialogResult.OK)
            {
                ActionDescription localActionDescription = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
                this.localRelativeAction = localActionDescription.Clone();
                configRelativeContext.compareCode = "NONE";
                // The index key is stored as both the type and the analysis code, and the shown
                // name is resolved through requestManager.GetIndexName.
                configRelativeContext.typeOfMainIndustry = indexesMap.key;
                configRelativeContext.mainIndustryAnalysisCode = indexesMap.key;
                SetMainCompareNameAndCode(relativeToNameTextBox, requestManager.GetIndexName(indexesMap.key));
            }
            indexesMap.Dispose();
            indexesMap = null;
        }


        private void toolTipRelative_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The owner-drawn tooltip's painting is handled by CommonFunctions.DrawToolTip.
            CommonFunctions.DrawToolTip(e);
        }

        private void relativeToNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The tooltip repeats the full name, so a name too long for the box can still be read
            // on hover.
            toolTipRelative.SetToolTip(relativeToNameTextBox, relativeToNameTextBox.Text);
        }

        private void comboBoxPriceSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indicator options depend on whether the selected price series is an ETF, so they are
            // rechecked on every series change.
            CorrectDisplayAndOverlaysOptions();
        }

        /// <summary>
        /// Display all Indicators are not possible for ETF so taking off from list.
        /// </summary>
        private void CorrectDisplayAndOverlaysOptions()
        {
            // Expects a selection, because an index of -1 would throw here. The item is cast
            // directly to string.
            string ticker = (string)comboBoxPriceSeries.Items[comboBoxPriceSeries.SelectedIndex];
            // A non-empty name from GetEtfName is what marks the ticker as an ETF.
            string etfName = CommonFunctions.GetEtfName(ticker);
            // Each indicator combo holds 12 base entries plus the PMI entry at index 12. For an
            // ETF that entry is removed, and a combo that had it selected first moves to index 0.
            if (etfName.Length > 0)
            {
                // The count checks make repeated calls harmless: a 13-item combo loses PMI once,
                // and a 12-item combo gains it back once, never twice.
                if (firstIndCB.Items.Count == 13)
                {
                    if (firstIndCB.SelectedIndex == 12)
                    {
                        firstIndCB.SelectedIndex = 0;
                    }
                    firstIndCB.Items.RemoveAt(12);
                }
                if (secondIndCB.Items.Count == 13)
                {
                    if (secondIndCB.SelectedIndex == 12)
                    {
                        secondIndCB.SelectedIndex = 0;
                    }
                    secondIndCB.Items.RemoveAt(12);
                }
            }
            else
            {
                // For a non-ETF the PMI entry is appended again at the end, which puts it back at
                // index 12.
                if (firstIndCB.Items.Count == 12)
                {
                    firstIndCB.Items.Add("PMI - Price Momentum Index");
                }
                if (secondIndCB.Items.Count == 12)
                {
                    secondIndCB.Items.Add("PMI - Price Momentum Index");
                }
            }
        }



        private void tickerRadioButton_Click(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
            }
        }

        private void tickerRadioButton_MouseEnter(object sender, EventArgs e)
        {
            // The click handler is attached only while the pointer is over the radio button and
            // detached on leave. The flag stops a second += that would make the handler run twice
            // per click.
            if (!eventIsAdded)
            {
                tickerRadioButton.Click += new EventHandler(tickerRadioButton_Click);
                eventIsAdded = true;
            }
        }

        private void tickerRadioButton_MouseLeave(object sender, EventArgs e)
        {
            if (eventIsAdded)
            {
                // A new delegate for the same method and target still removes the earlier
                // subscription, because delegates compare by method and target.
                tickerRadioButton.Click -= new EventHandler(tickerRadioButton_Click);
                eventIsAdded = false;
            }
        }

        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Forces the chart and its child controls to repaint once the pointer leaves a toolbar
            // element.
            topChart.Invalidate(true);
        }

        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The same full repaint runs when the chart's context menu closes.
            topChart.Invalidate(true);
        }

        private void invertLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With zero or one request manager, both axes follow the left menu item and the right
            // item's check mark is copied. With more managers only the left axis is set, and the
            // right follows only in the value-only or performance-only presentations when the
            // count is not exactly 2.
            if (dictOfRequestManagers.Count <= 1)
            {
                topChart.Axes.Left.Inverted = invertLeftToolStripMenuItem.Checked;
                topChart.Axes.Right.Inverted = invertLeftToolStripMenuItem.Checked;
                invertRightToolStripMenuItem.Checked = invertLeftToolStripMenuItem.Checked;
            }
            else
            {
                topChart.Axes.Left.Inverted = invertLeftToolStripMenuItem.Checked;
                switch (chartPresentation)
                {
                    case ChartPresentation.onlyValue:
                        // With exactly two request managers the two axes invert independently, and
                        // with any other count above one both axes move together.
                        if (this.dictOfRequestManagers.Count != 2)
                        {
                            topChart.Axes.Right.Inverted = invertLeftToolStripMenuItem.Checked;
                            invertRightToolStripMenuItem.Checked = invertLeftToolStripMenuItem.Checked;
                        }
                        break;
                    case ChartPresentation.onlyPerformance:
                        if (this.dictOfRequestManagers.Count != 2)
                        {
                            topChart.Axes.Right.Inverted = invertLeftToolStripMenuItem.Checked;
                            invertRightToolStripMenuItem.Checked = invertLeftToolStripMenuItem.Checked;
                        }
                        break;

                }
            }
        }

        private void invertRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirror of the left-axis handler: the right menu item drives the left axis under the
            // same count and presentation rules.
            if (dictOfRequestManagers.Count <= 1)
            {
                topChart.Axes.Left.Inverted = invertRightToolStripMenuItem.Checked;
                topChart.Axes.Right.Inverted = invertRightToolStripMenuItem.Checked;
                invertLeftToolStripMenuItem.Checked = invertRightToolStripMenuItem.Checked;
            }
            else
            {
                topChart.Axes.Right.Inverted = invertRightToolStripMenuItem.Checked;
                switch (chartPresentation)
                {
                    case ChartPresentation.onlyValue:
                        if (this.dictOfRequestManagers.Count != 2)
                        {
                            topChart.Axes.Left.Inverted = invertRightToolStripMenuItem.Checked;
                            invertLeftToolStripMenuItem.Checked = invertRightToolStripMenuItem.Checked;
                        }
                        break;
                    case ChartPresentation.onlyPerformance:
                        if (this.dictOfRequestManagers.Count != 2)
                        {
                            topChart.Axes.Left.Inverted = invertRightToolStripMenuItem.Checked;
                            invertLeftToolStripMenuItem.Checked = invertRightToolStripMenuItem.Checked;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Corrects the inverted by state
        /// </summary>
        private void CorrectInvertedByState()
        {
            // With no request managers loaded, both axes and both menu items are reset to not
            // inverted.
            if (dictOfRequestManagers.Count == 0)
            {
                topChart.Axes.Left.Inverted = false;
                topChart.Axes.Right.Inverted = false;
                invertLeftToolStripMenuItem.Checked = false;
                invertRightToolStripMenuItem.Checked = false;
            }
            else
            {
                // Reconciliation is skipped when either dictionary holds exactly two entries,
                // which leaves the two axes independent.
                if (this.dictOfRequestManagers.Count != 2 && this.dictOfMainContextBase.Count != 2)
                {
                    Series mainSeries = null;
                    ContextBase localContextBase = null;
                    // The loop leaves localContextBase set to the last entry in enumeration order.
                    // It is read below without a null check, so this branch expects at least one
                    // main context.
                    foreach (var keyValue in this.dictOfMainContextBase)
                    {
                        localContextBase = this.dictOfMainContextBase[keyValue.Key];
                    }

                    // The main series key is "Main" plus the group ID, so group ID 3 gives
                    // "Main3".
                    string nameKey = "Main" + localContextBase.currentGroupID;
                    if (this.dictOfMainSeries.ContainsKey(nameKey))
                    {
                        mainSeries = this.dictOfMainSeries[nameKey];

                        if (mainSeries != null)
                        {
                            // The main series' axis decides which side wins. Left copies the left
                            // axis's inversion to the right, Right copies the right's to the left,
                            // and Both inverts both when either one is inverted. If neither axis
                            // is inverted under Both, nothing changes.
                            switch (mainSeries.VertAxis)
                            {
                                case VerticalAxis.Left:
                                    topChart.Axes.Right.Inverted = topChart.Axes.Left.Inverted;
                                    invertRightToolStripMenuItem.Checked = topChart.Axes.Left.Inverted;
                                    break;
                                case VerticalAxis.Right:
                                    topChart.Axes.Left.Inverted = topChart.Axes.Right.Inverted;
                                    invertLeftToolStripMenuItem.Checked = topChart.Axes.Right.Inverted;
                                    break;
                                case VerticalAxis.Both:
                                    if (topChart.Axes.Left.Inverted == true || topChart.Axes.Right.Inverted == true)
                                    {
                                        topChart.Axes.Left.Inverted = topChart.Axes.Right.Inverted = true;
                                        invertLeftToolStripMenuItem.Checked = true;
                                        invertRightToolStripMenuItem.Checked = true;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        private void checkBoxAutoScale_CheckedChanged(object sender, EventArgs e)
        {
            // Auto-scale and the manual axis choice exclude each other, so the axis radio buttons
            // are disabled while auto-scale is on.
            radioButtonBothAxis.Enabled = !checkBoxAutoScale.Checked;
            radioButtonLeftAxis.Enabled = !checkBoxAutoScale.Checked;
            radioButtonRightAxis.Enabled = !checkBoxAutoScale.Checked;
            // This is false when auto-scale is checked and true when it is unchecked, so turning
            // auto-scale off makes the right axis the default manual choice.
            radioButtonRightAxis.Checked = (radioButtonRightAxis.Enabled == true && !checkBoxAutoScale.Checked);
            // Turning auto-scale on clears the axis choices and redraws the chart through
            // DoDisplay.
            if (checkBoxAutoScale.Checked)
            {
                radioButtonLeftAxis.Checked = false;
                radioButtonRightAxis.Checked = false;
                radioButtonRightAxis.Checked = false;
                DoDisplay();
            }

        }

        private void splitterStatistic_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // mouseSet is raised only by a mouse down on the splitter, so only user drags save a
            // position. A move caused by layout leaves the saved value unchanged.
            if (this.mouseSet == true)
            {
                // The position is kept as a fraction of the pad height so that it can be reused at
                // other sizes. For example, Y 300 in a 600-pixel pad gives 0.5.
                this.spliter1RelativePosition = Convert.ToDouble(this.splitterStatistic.Location.Y) / (double)panelChartPad.Height;

                SaveSettingsAfterAddOrUpdate();
                // The flag is cleared after saving, so the next save needs a new mouse down.
                this.mouseSet = false;
            }
        }

        private void splitterStatistic_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseSet = true;
        }
    }
}
