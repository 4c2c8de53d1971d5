/*
 * Sets up and redraws an interactive fundamental-history chart: it seeds the option controls with
 * defaults, saves and restores the statistics splitter, and rebuilds every series from web
 * time-series data. DoDisplay installs one consolidated request manager in a static field of
 * KeyStatsCommonRequest. A first pass over dictOfRequestManagers queues requests for each main
 * group and its optional relative group, picking the request form from each context's internal
 * state. One batched send follows, then a second pass rebuilds the same per-key state and calls
 * FillDataByKeys. After that, the sub-axes are stacked, empty series are hidden, a logarithmic
 * scale is restored and the statistics pane, grid and autosave are handled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;

namespace DorteRo.CustomChart
{
    /// <summary>
    /// Summary description for CustomChartIAFundamentalHistoryHolder.
    /// </summary>
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        #region Private Methods

        /// <summary>
        /// Impliments InitInteractiveChoises method
        /// </summary>
        public new void InitInteractiveChoises()
        {
            // context.CopyTo is called with saveLastUsedTickers before any control below changes,
            // so it works on the context as it was when this method was entered.
            context.CopyTo(saveLastUsedTickers);

            // With auto-scale on, all three axis-choice radio buttons are cleared so that only
            // auto-scale stays selected. The checkbox is set again at the end of the block, so it
            // ends up checked.
            if (this.checkBoxAutoScale.Checked)
            {
                this.radioButtonBothAxis.Checked = false;
                this.radioButtonLeftAxis.Checked = false;
                this.radioButtonRightAxis.Checked = false;
                this.checkBoxAutoScale.Checked = true;
            }

            // Navigation mode picks the starting instrument. ETF mode shows context.mainETFTicker
            // and sets internalState to tickerETF. Any other mode shows context.ticker and sets
            // stockTicker. In both branches CorrectActionInitKeyForPerformance runs after the name
            // box is filled and before internalState is assigned.
            if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
            {
                this.EtfTickerRadioButton.Checked = true;
                this.nameOfDisplayTextBox.Text = context.mainETFTicker;
                CorrectActionInitKeyForPerformance();
                this.internalState = ContextBase.InternalState.tickerETF;
            }
            else
            {
                this.nameOfDisplayTextBox.Text = context.ticker;
                CorrectActionInitKeyForPerformance();
                this.internalState = ContextBase.InternalState.stockTicker;
                tickerRadioButton.Checked = true;
            }

            // OverlayPrice group initializtion
            this.ovrPriceRadioButton.Checked = true;
            // The handler is called directly with the overlay-price button as sender. This matters
            // because setting Checked to true on an already checked WinForms radio button raises
            // no CheckedChanged event, so its side effects would otherwise not run.
            this.TSRadioButtonsChanged(this.ovrPriceRadioButton);

            // Display group initialization
            this.displayAsPerformanceRadioButton.Checked = true;

            // Combo index 1 is paired with DisplayAs.value on the next line. If the display combo
            // items are reordered, this index and that value must be changed together.
            this.comboBoxDisplay.SelectedIndex = 1;
            this.displayLineAs = ContextBase.DisplayAs.value;
            // end  Display  group initialization

            // Price As group initialization
            this.comboBoxPriceAs.SelectedIndex = 2;
            // The Price As group is enabled and combo index 2 is paired with
            // PricePresentAs.prcLine. The index and the enum value must stay in step with the
            // combo's item order.
            this.groupBoxPriceAs.Enabled = true;
            this.priceTypeState = ContextBase.PricePresentAs.prcLine;
            // end of Price As group initialization

            // Relative To group initialization
            this.localRelativeAction = null;
            // Relative-to is fully reset: both the relative action and the relative context are
            // cleared, the combo goes to its first item and the name is emptied.
            this.localRelativeContext = null;
            this.comboBoxRelativeTo.SelectedIndex = 0;
            this.relativeToNameTextBox.Text = string.Empty;

            // The relative name box is made read-only and tinted LemonChiffon, so the user sees a
            // field that cannot be typed into.
            this.relativeToNameTextBox.ReadOnly = true;
            this.relativeToNameTextBox.BackColor = Color.LemonChiffon;
            // end Relative To group initialization
        }

        /// <summary>
        /// Impliments UpdateSplitersLayout method
        /// </summary>
        /// <param name="parentGUID"></param>
        /// <param name="holderIsMainContainer"></param>
        public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
        {
            // Only splitterStatistic is passed; the three other splitter arguments are null. The
            // layout is written to saved storage only when this holder is the main container.
            UpdateCurrentSplitersLayout(parentGUID, null, null, null, this.splitterStatistic);

            if (holderIsMainContainer)
            {
                SaveCurrentSplitersLayout();
            }
        }

        /// <summary>
        /// Impliments RestoreSplitersLayout method
        /// </summary>
        /// <param name="parentGUID"></param>
        /// <param name="holderIsMainContainer"></param>
        /// <param name="commonCollector"></param>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            // Restore runs in the reverse order of Update. As main container, the saved layout is
            // loaded first, so the RestoreCurrentSplitersLayout call that follows applies those
            // just-loaded values to splitterStatistic.
            if (holderIsMainContainer)
            {
                LoadSavedSplitersLayout();
            }

            RestoreCurrentSplitersLayout(parentGUID, null, null, null, this.splitterStatistic);
        }

        /// <summary>
        /// Rebuilds the whole chart from web data in three stages: queue requests per group, send
        /// them as one batch, then fill series and lay out axes and panes. The outer finally always
        /// invalidates the chart and resets the cursor, even when a step throws.
        /// </summary>
        public override void DoDisplay()
        {
            bool tmpIntervalChangeIsDisplayed;
            ActionDescription localMainActionDescription = null;
            ActionDescription localRelativeActionDescription = null;

            // strIAFrag only takes part in the temp response file name built on the next line,
            // which sits under ConstantsHolder.userRootDir\Temp with an .rsp extension.
            string strIAFrag = @"InteractiveChart";

            bool result = false;

            try
            {
                //---------Init TS manager   --Start-------
                string consolidatedFileName = ConstantsHolder.userRootDir + "\\Temp\\" + "TS_response_" + strIAFrag + "_" + "" + "_" + "" + "_" + "" + "_" + "" + ".rsp";
                // This is a static field, so every KeyStatsCommonRequest shares this manager while
                // requests are queued. The mutual-fund daily branch takes it away briefly for one
                // request, and it is set to null after the consolidated send.
                KeyStatsCommonRequest.consolidatedRequestManager = new ConsolidatedRequestManager(consolidatedFileName);
                //---------Init TS manager   --End-------

                // Actual ticker request placement begin
                seriesStatistics.SetThemesAndColorPalette(whoI);
                InitAxises();
                this.ClearVolume();

                // An externally supplied palette overrides the chart colors before filling, and
                // the chart is refreshed so the new colors take effect.
                if (this.paletteForExternalRequest != null)
                {
                    this.SetPaletteToChart(topChart, this.paletteForExternalRequest, true);
                    topChart.Refresh();
                }
                // The wait cursor and suspended layout stay in place until near the end of the
                // method, where layout is resumed and UseWaitCursor is turned off.
                topChart.UseWaitCursor = true;
                topChart.SuspendLayout();
                SetParamsAndUpdateTech();
                // Whether the interval-change view was showing is saved before ClearIntervalChange
                // hides it. It is shown again after the chart is rebuilt.
                tmpIntervalChangeIsDisplayed = intervalChangeIsDisplayed;
                ClearIntervalChange();
                InitAllTechAndInd();

                CorrectButtonsCaptionsOnToolBar();
                //---------------Supporting alive UI---------------
                this.BringToFront();
                this.Cursor = Cursors.WaitCursor;

                // A logarithmic scale is switched to linear while data is loaded and laid out. It
                // is set back to logarithmic after FillStatistics, using the same remaining
                // arguments.
                bool tmpScaleIsLogatithmic = GetScale() == TypeOfScale.isLogarithmicE;
                if (tmpScaleIsLogatithmic)
                {
                    SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                }

                CorrectChartPresentation();

                string strIA = "IntChart";
                string strIARelative = "RelativeIntChart";

                // For each key, this holds the relative request manager from
                // dictOfRelativeRequestManagers, or null when the key has none. When it is null,
                // no relative request is made for that group.
                KeyStatsCommonRequest requestManagerActualForRelative = null;
                #region Adding TS requests to Web-Service
                try
                {
                    // First pass: queue requests. Every key in dictOfRequestManagers must also
                    // exist in dictOfMainContextBase, or the indexer throws KeyNotFoundException.
                    // The holder's history frequency and period are copied into each group's
                    // context, so all groups request the same time range.
                    foreach (KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
                    {
                        requestManagerActualForRelative = null;
                        if (dictOfRelativeRequestManagers.ContainsKey(kvp.Key))
                        {
                            requestManagerActualForRelative = dictOfRelativeRequestManagers[kvp.Key];
                        }
                        // itIsReturnsPerformance is reset for each group. Only the mutual-fund
                        // branches set it again, and they also store the decision on the context
                        // so the second pass can read it back.
                        result = false;
                        itIsReturnsPerformance = false;
                        localContext = dictOfMainContextBase[kvp.Key];
                        localContext.HistoryFrequency = this.context.HistoryFrequency;
                        localContext.HistoryPeriod = this.context.HistoryPeriod;
                        // The action key is "Main" plus the group id; for example, group id "3"
                        // gives "Main3". That key must exist in dictOfMainActionDescription. Its
                        // initStateKey becomes keyFirstPart and the middle part of every request
                        // key for this group.
                        string localMainGUID = "Main" + localContext.currentGroupID;
                        localMainActionDescription = this.dictOfMainActionDescription[localMainGUID];
                        this.keyFirstPart = localMainActionDescription.initStateKey;

                        localRelativeContext = null;
                        localRelativeActionDescription = null;
                        string localRelativeGUID = null;
                        // The relative context and its action description are looked up only when
                        // a relative manager exists. They also get the holder's frequency and
                        // period. localRelativeGUID is built the same way as the main one and is
                        // used in the relative request keys.
                        if (requestManagerActualForRelative != null)
                        {
                            localRelativeContext = dictOfMainRelativeContextBase[kvp.Key];
                            localRelativeContext.HistoryFrequency = this.context.HistoryFrequency;
                            localRelativeContext.HistoryPeriod = this.context.HistoryPeriod;
                            localRelativeGUID = "Main" + localRelativeContext.currentGroupID;
                            localRelativeActionDescription = this.dictOfMainRelativeActionDescription[localMainGUID];
                            this.keyRelativeFirstPart = localRelativeActionDescription.initStateKey;
                        }


                        // Indices, or a context with no state, go through IA_TS_RequestToWebServer
                        // with the whole context rather than a single ticker. The main group
                        // passes csPerformanceMainIndustry as the target state.
                        if (localContext.internalState == ContextBase.InternalState.indices || localContext.internalState == ContextBase.InternalState.none)
                        {
                            result = kvp.Value.IA_TS_RequestToWebServer(localContext, strIA + localMainActionDescription.initStateKey, this.frequency, BaseContextControl.ContextState.csNone, BaseContextControl.ContextState.csPerformanceMainIndustry);
                        }
                        else
                        {
                            // An ETF ticker for which GetCompositeNameByTicker returns a non-empty
                            // name is handled as a stock ticker. It then gets the optional mix
                            // request and the "_PMI_" weekly suffix instead of "W".
                            ContextBase.InternalState internalStateTemp = localContext.internalState;
                            if (ContextBase.InternalState.tickerETF == internalStateTemp)
                            {
                                string compositeName = CommonFunctions.GetCompositeNameByTicker(localContext.ticker);
                                if (compositeName.Length > 0)
                                {
                                    internalStateTemp = ContextBase.InternalState.stockTicker;
                                }
                            }

                            switch (internalStateTemp)
                            {
                                case ContextBase.InternalState.stockTicker:
                                    // When the manager accumulates mix requests, a zlrMix request
                                    // is queued first under the group key with "Help" appended.
                                    if (kvp.Value.itAccomulatedMixRequests)
                                    {
                                        kvp.Value.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, localContext.ticker, "NONE", "",
                                            strIA + localMainActionDescription.initStateKey + localMainGUID + "Help", null);
                                    }
                                    // The main request key is "IntChart" + initStateKey + GUID;
                                    // for example, initStateKey "K" and "Main3" give
                                    // "IntChartKMain3". Managers registered for the same key in
                                    // the daily and weekly dictionaries get copies of the request
                                    // with suffixes "D" and "_PMI_" at fixed daily and weekly
                                    // frequency. Each call overwrites result.
                                    result = kvp.Value.TS_RequestToWebServer(localContext.ticker, "TKR", localContext.compareCode, localContext.compareTicker, strIA + localMainActionDescription.initStateKey + localMainGUID, this.frequency, this.frequency, this.frequency);
                                    if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(kvp.Key))
                                    {
                                        result = dictOfRequestManagersDPforTchIndAndOvr[kvp.Key].TS_RequestToWebServer(localContext.ticker, "TKR", localContext.compareCode, localContext.compareTicker, strIA + localMainActionDescription.initStateKey + localMainGUID + "D", KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily);
                                    }
                                    if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(kvp.Key))
                                    {
                                        result = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[kvp.Key].TS_RequestToWebServer(localContext.ticker, "TKR", localContext.compareCode, localContext.compareTicker, strIA + localMainActionDescription.initStateKey + localMainGUID + "_PMI_", KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly);
                                    }
                                    break;
                                case ContextBase.InternalState.tickerETF:
                                    // A plain ETF makes the same three requests as a stock except
                                    // for the mix request. Its weekly copy uses the suffix "W"
                                    // instead of "_PMI_".
                                    result = kvp.Value.TS_RequestToWebServer(localContext.ticker, "TKR", localContext.compareCode, localContext.compareTicker, strIA + localMainActionDescription.initStateKey + localMainGUID, this.frequency, this.frequency, this.frequency);
                                    if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(kvp.Key))
                                    {
                                        result = dictOfRequestManagersDPforTchIndAndOvr[kvp.Key].TS_RequestToWebServer(localContext.ticker, "TKR", localContext.compareCode, localContext.compareTicker, strIA + localMainActionDescription.initStateKey + localMainGUID + "D", KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily);
                                    }
                                    if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(kvp.Key))
                                    {
                                        result = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[kvp.Key].TS_RequestToWebServer(localContext.ticker, "TKR", localContext.compareCode, localContext.compareTicker, strIA + localMainActionDescription.initStateKey + localMainGUID + "W", KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly);
                                    }
                                    break;
                                // Mutual funds use named raw request templates.
                                // FormatLocalRawTSRequest builds the text for this context,
                                // CollectRawTSRequestFromXML loads it into the manager and
                                // TS_RequestToWebServerForSingleGoup places it. An empty or null
                                // formatted text means nothing is requested. The default template
                                // is "MF5" for value display and "MFPricePerformanceMonthly"
                                // otherwise.
                                case ContextBase.InternalState.tickerMF:
                                    kvp.Value.InitCommonRequest();
                                    DataRow[] rows;
                                    string sqlSelectMFPerformanceRequest = null;
                                    string sqlSelectMFReturnsPerformanceRequest = null;
                                    if (localContext.displayAs == ContextBase.DisplayAs.value)
                                    {
                                        sqlSelectMFReturnsPerformanceRequest = "MF5";
                                    }
                                    else
                                    {
                                        sqlSelectMFReturnsPerformanceRequest = "MFPricePerformanceMonthly";
                                    }
                                    // The holder's frequency selects the template and the
                                    // frequency sent. Daily tries a daily template with a
                                    // fallback, weekly always sends at monthly frequency, and
                                    // every other frequency uses the default template chosen above
                                    // at the holder's own frequency.
                                    switch (frequency)
                                    {
                                        case KeyStatsCommonRequest.Frequency.daily:
                                            // In daily mode, value display first tries the daily
                                            // price-performance template. Any other display uses
                                            // the monthly one.
                                            if (localContext.displayAs == ContextBase.DisplayAs.value)
                                            {
                                                sqlSelectMFReturnsPerformanceRequest = "MFPricePerformanceDaily";
                                            }
                                            else
                                            {
                                                sqlSelectMFReturnsPerformanceRequest = "MFPricePerformanceMonthly";
                                            }
                                            sqlSelectMFPerformanceRequest = FormatLocalRawTSRequest(sqlSelectMFReturnsPerformanceRequest, localContext, false);
                                            if (null != sqlSelectMFPerformanceRequest && 0 < sqlSelectMFPerformanceRequest.Length)
                                            {
                                                ConsolidatedRequestManager tmpConsolidatedManager = KeyStatsCommonRequest.consolidatedRequestManager;
                                                // The shared consolidated manager is taken out
                                                // before this request and kept in
                                                // tmpConsolidatedManager. GetResponseByKey then
                                                // looks for rows under the group GUID with
                                                // "tkrFakeCell" and "D". Both outcomes below put the
                                                // manager back, so it is never left null for later
                                                // groups.
                                                KeyStatsCommonRequest.consolidatedRequestManager = null;

                                                kvp.Value.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                result = kvp.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR", strIA + localMainActionDescription.initStateKey + localMainGUID, frequency);
                                                rows = kvp.Value.GetResponseByKey(localMainGUID, localMainGUID, null, "tkrFakeCell", "D");
                                                // Rows found: the flag is set when the display is
                                                // not value, the manager is restored and reset, and
                                                // the same template is collected and queued again.
                                                // The data for this group therefore arrives with the
                                                // consolidated batch.
                                                if (rows.Length != 0)
                                                {
                                                    if (localContext.displayAs != ContextBase.DisplayAs.value)
                                                    {
                                                        itIsReturnsPerformance = true;
                                                        localContext.itIsReturnsPerformance = true;
                                                    }
                                                    KeyStatsCommonRequest.consolidatedRequestManager = tmpConsolidatedManager;
                                                    kvp.Value.InitCommonRequest();
                                                    kvp.Value.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                    result = kvp.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR", strIA + localMainActionDescription.initStateKey + localMainGUID, frequency);
                                                }
                                                else
                                                {
                                                    // No rows: after restoring the manager, it falls
                                                    // back to "MF5" for value display or the monthly
                                                    // template otherwise. That request is sent at
                                                    // monthly frequency instead of daily.
                                                    KeyStatsCommonRequest.consolidatedRequestManager = tmpConsolidatedManager;
                                                    kvp.Value.InitCommonRequest();
                                                    if (localContext.displayAs != ContextBase.DisplayAs.value)
                                                    {
                                                        itIsReturnsPerformance = true;
                                                        localContext.itIsReturnsPerformance = true;
                                                    }
                                                    if (localContext.displayAs == ContextBase.DisplayAs.value)
                                                    {
                                                        sqlSelectMFReturnsPerformanceRequest = "MF5";
                                                    }
                                                    else
                                                    {
                                                        sqlSelectMFReturnsPerformanceRequest = "MFPricePerformanceMonthly";
                                                    }
                                                    sqlSelectMFPerformanceRequest = FormatLocalRawTSRequest(sqlSelectMFReturnsPerformanceRequest, localContext, false);
                                                    if (null != sqlSelectMFPerformanceRequest && 0 < sqlSelectMFPerformanceRequest.Length)
                                                    {
                                                        kvp.Value.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                        result = kvp.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR", strIA + localMainActionDescription.initStateKey + localMainGUID, KeyStatsCommonRequest.Frequency.monthly);
                                                    }
                                                }
                                            }
                                            break;
                                        case KeyStatsCommonRequest.Frequency.weekly:
                                            // Weekly mutual-fund data is always requested at
                                            // monthly frequency. Value display uses the daily
                                            // template and other displays use the monthly one. For
                                            // non-value display, returns performance is marked on
                                            // both the field and the context.
                                            if (localContext.displayAs != ContextBase.DisplayAs.value)
                                            {
                                                itIsReturnsPerformance = true;
                                                localContext.itIsReturnsPerformance = true;
                                            }
                                            if (localContext.displayAs == ContextBase.DisplayAs.value)
                                            {
                                                sqlSelectMFReturnsPerformanceRequest = "MFPricePerformanceDaily";
                                            }
                                            else
                                            {
                                                sqlSelectMFReturnsPerformanceRequest = "MFPricePerformanceMonthly";
                                            }
                                            sqlSelectMFPerformanceRequest = FormatLocalRawTSRequest(sqlSelectMFReturnsPerformanceRequest, localContext, false);
                                            if (null != sqlSelectMFPerformanceRequest && 0 < sqlSelectMFPerformanceRequest.Length)
                                            {
                                                kvp.Value.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                result = kvp.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR", strIA + localMainActionDescription.initStateKey + localMainGUID, KeyStatsCommonRequest.Frequency.monthly);
                                            }
                                            break;
                                        default:
                                            // For other frequencies, the template chosen before
                                            // the switch is used at the holder's frequency.
                                            // Returns performance is flagged whenever the display
                                            // is not value.
                                            if (localContext.displayAs != ContextBase.DisplayAs.value)
                                            {
                                                itIsReturnsPerformance = true;
                                                localContext.itIsReturnsPerformance = true;
                                            }
                                            sqlSelectMFPerformanceRequest = FormatLocalRawTSRequest(sqlSelectMFReturnsPerformanceRequest, localContext, false);
                                            if (null != sqlSelectMFPerformanceRequest && 0 < sqlSelectMFPerformanceRequest.Length)
                                            {
                                                kvp.Value.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                result = kvp.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR", strIA + localMainActionDescription.initStateKey + localMainGUID, frequency);
                                            }
                                            break;
                                    }
                                    break;
                                case ContextBase.InternalState.economic:
                                    // Economic series are requested by economicMainTicker. The key
                                    // is only "IntChart" plus initStateKey, with no group GUID,
                                    // unlike the ticker cases.
                                    result = kvp.Value.TS_RequestToWebServerForSingleGoup(localContext.economicMainTicker, "TKR", strIA + localMainActionDescription.initStateKey, frequency);
                                    break;
                            }
                        }
                        // Relative requests follow the main ones with the prefix
                        // "RelativeIntChart" and the target state csPerformanceIndustry. Only the
                        // stock case queues a mix request; unlike the main group, ETFs and stocks
                        // get no daily or weekly companion requests.
                        if (null != localRelativeContext && null != localRelativeActionDescription)
                        {
                            if (localRelativeContext.internalState == ContextBase.InternalState.indices || localRelativeContext.internalState == ContextBase.InternalState.none)
                            {
                                result = requestManagerActualForRelative.IA_TS_RequestToWebServer(localRelativeContext, strIARelative + localRelativeActionDescription.initStateKey, this.frequency, BaseContextControl.ContextState.csNone, BaseContextControl.ContextState.csPerformanceIndustry);
                            }
                            else
                            {
                                ContextBase.InternalState internalStateTemp = localRelativeContext.internalState;
                                if (ContextBase.InternalState.tickerETF == internalStateTemp)
                                {
                                    string compositeName = CommonFunctions.GetCompositeNameByTicker(localRelativeContext.ticker);
                                    if (compositeName.Length > 0)
                                    {
                                        internalStateTemp = ContextBase.InternalState.stockTicker;
                                    }
                                }

                                switch (internalStateTemp)
                                {
                                    case ContextBase.InternalState.stockTicker:
                                        if (requestManagerActualForRelative.itAccomulatedMixRequests)
                                        {
                                            requestManagerActualForRelative.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, localRelativeContext.ticker, "NONE", "",
                                                strIARelative + localRelativeActionDescription.initStateKey + localRelativeGUID + "Help", null);
                                        }
                                        result = requestManagerActualForRelative.TS_RequestToWebServer(localRelativeContext.ticker, "TKR", localRelativeContext.compareCode, localRelativeContext.compareTicker, strIARelative + localRelativeActionDescription.initStateKey + localRelativeGUID, this.frequency, this.frequency, this.frequency);
                                        break;
                                    case ContextBase.InternalState.tickerETF:
                                        result = requestManagerActualForRelative.TS_RequestToWebServer(localRelativeContext.ticker, "TKR", localRelativeContext.compareCode, localRelativeContext.compareTicker, strIARelative + localRelativeActionDescription.initStateKey + localRelativeGUID, this.frequency, this.frequency, this.frequency);
                                        break;
                                    case ContextBase.InternalState.tickerMF:
                                        requestManagerActualForRelative.InitCommonRequest();
                                        DataRow[] rows;
                                        string sqlSelectMFPerformanceRequest = null;
                                        string sqlSelectMFReturnsPerformanceRequest = null;
                                        if (localRelativeContext.displayAs == ContextBase.DisplayAs.value)
                                        {
                                            sqlSelectMFReturnsPerformanceRequest = "MF5";
                                        }
                                        else
                                        {
                                            sqlSelectMFReturnsPerformanceRequest = "MFPricePerformanceMonthly";
                                        }
                                        switch (frequency)
                                        {
                                            // The relative daily case always tries
                                            // "MFPricePerformanceDaily" first, whatever the
                                            // display, and leaves the consolidated manager in
                                            // place. If GetResponseByKey then returns no rows
                                            // under the relative GUID, the manager is reset and
                                            // the default template is queued at monthly frequency.
                                            case KeyStatsCommonRequest.Frequency.daily:
                                                sqlSelectMFPerformanceRequest = FormatLocalRawTSRequest("MFPricePerformanceDaily", localRelativeContext, false);
                                                if (null != sqlSelectMFPerformanceRequest && 0 < sqlSelectMFPerformanceRequest.Length)
                                                {
                                                    requestManagerActualForRelative.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                    result = requestManagerActualForRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.ticker, "TKR", strIARelative + localRelativeActionDescription.initStateKey + localRelativeGUID, frequency);
                                                    rows = requestManagerActualForRelative.GetResponseByKey(localRelativeGUID, localRelativeGUID, null, "tkrFakeCell", "D");
                                                    if (rows.Length == 0)
                                                    {
                                                        requestManagerActualForRelative.InitCommonRequest();
                                                        if (localRelativeContext.displayAs != ContextBase.DisplayAs.value)
                                                        {
                                                            itIsReturnsPerformance = true;
                                                            localRelativeContext.itIsReturnsPerformance = true;
                                                        }
                                                        sqlSelectMFPerformanceRequest = FormatLocalRawTSRequest(sqlSelectMFReturnsPerformanceRequest, localRelativeContext, false);
                                                        if (null != sqlSelectMFPerformanceRequest && 0 < sqlSelectMFPerformanceRequest.Length)
                                                        {
                                                            requestManagerActualForRelative.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                            result = requestManagerActualForRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.ticker, "TKR", strIARelative + localRelativeActionDescription.initStateKey + localRelativeGUID, KeyStatsCommonRequest.Frequency.monthly);
                                                        }
                                                    }
                                                }
                                                break;
                                            case KeyStatsCommonRequest.Frequency.weekly:
                                                // As in the main group, weekly relative fund data
                                                // uses the default template at monthly frequency,
                                                // and non-value display marks returns performance.
                                                if (localRelativeContext.displayAs != ContextBase.DisplayAs.value)
                                                {
                                                    itIsReturnsPerformance = true;
                                                    localRelativeContext.itIsReturnsPerformance = true;
                                                }
                                                sqlSelectMFPerformanceRequest = FormatLocalRawTSRequest(sqlSelectMFReturnsPerformanceRequest, localRelativeContext, false);
                                                if (null != sqlSelectMFPerformanceRequest && 0 < sqlSelectMFPerformanceRequest.Length)
                                                {
                                                    requestManagerActualForRelative.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                    result = requestManagerActualForRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.ticker, "TKR", strIARelative + localRelativeActionDescription.initStateKey + localRelativeGUID, KeyStatsCommonRequest.Frequency.monthly);
                                                }
                                                break;
                                            default:
                                                if (localRelativeContext.displayAs != ContextBase.DisplayAs.value)
                                                {
                                                    itIsReturnsPerformance = true;
                                                    localRelativeContext.itIsReturnsPerformance = true;
                                                }
                                                sqlSelectMFPerformanceRequest = FormatLocalRawTSRequest(sqlSelectMFReturnsPerformanceRequest, localRelativeContext, false);
                                                if (null != sqlSelectMFPerformanceRequest && 0 < sqlSelectMFPerformanceRequest.Length)
                                                {
                                                    requestManagerActualForRelative.CollectRawTSRequestFromXML(sqlSelectMFPerformanceRequest);
                                                    result = requestManagerActualForRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.ticker, "TKR", strIARelative + localRelativeActionDescription.initStateKey + localRelativeGUID, frequency);
                                                }
                                                break;
                                        }
                                        break;
                                    case ContextBase.InternalState.economic:
                                        result = requestManagerActualForRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.economicMainTicker, "TKR", strIARelative + localRelativeActionDescription.initStateKey, frequency);
                                        break;
                                }
                            }
                        }
                    }
                    // All queued requests go out in one consolidated call. Its result replaces
                    // whatever the per-request calls returned and decides whether any group is
                    // filled. The static manager is cleared afterwards.
                    this.Cursor = Cursors.WaitCursor;
                    result = KeyStatsCommonRequest.consolidatedRequestManager.Consolidated_TS_RequestToWebServer();
                    KeyStatsCommonRequest.consolidatedRequestManager = null;

                    // Second pass: the same per-key state as the first pass is set again
                    // (localContext, action descriptions, keyFirstPart, keyRelativeFirstPart,
                    // localRelativeContext) before each FillDataByKeys call. The lookups must
                    // match the first pass key for key.
                    foreach (KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
                    {
                        requestManagerActualForRelative = null;
                        if (dictOfRelativeRequestManagers.ContainsKey(kvp.Key))
                        {
                            requestManagerActualForRelative = dictOfRelativeRequestManagers[kvp.Key];
                        }
                        itIsReturnsPerformance = false;
                        localContext = dictOfMainContextBase[kvp.Key];
                        // Only mutual-fund groups read the returns-performance decision back from
                        // their context. Every other group fills with the flag false.
                        if (localContext.internalState == ContextBase.InternalState.tickerMF)
                        {
                            itIsReturnsPerformance = localContext.itIsReturnsPerformance;
                        }

                        localContext.HistoryFrequency = this.context.HistoryFrequency;
                        localContext.HistoryPeriod = this.context.HistoryPeriod;
                        string localMainGUID = "Main" + localContext.currentGroupID;
                        localMainActionDescription = this.dictOfMainActionDescription[localMainGUID];
                        this.keyFirstPart = localMainActionDescription.initStateKey;

                        localRelativeContext = null;
                        localRelativeActionDescription = null;
                        string localRelativeGUID = null;
                        if (requestManagerActualForRelative != null)
                        {
                            localRelativeContext = dictOfMainRelativeContextBase[kvp.Key];
                            localRelativeContext.HistoryFrequency = this.context.HistoryFrequency;
                            localRelativeContext.HistoryPeriod = this.context.HistoryPeriod;
                            localRelativeGUID = "Main" + localRelativeContext.currentGroupID;
                            localRelativeActionDescription = this.dictOfMainRelativeActionDescription[localMainGUID];
                            this.keyRelativeFirstPart = localRelativeActionDescription.initStateKey;
                        }
                        // A failed consolidated send leaves every group unfilled, but the loop
                        // still visits every key.
                        if (result)
                        {
                            FillDataByKeys();
                        }
                    }
                }
                finally
                {
                    // The left and right axis formats are corrected even if queueing or filling
                    // throws.
                    CorrectAxesFormat(topChart.Axes.Left);
                    CorrectAxesFormat(topChart.Axes.Right);
                }
                #endregion

                // Sub-axes are stacked upward from the bottom in percent of chart height, 19 high
                // with gaps of 2. With all three visible, the main axes end at 37. With none
                // visible, they end at 100.
                int hightOfAxis = 19;
                int deltaBetweenAxises = 2;
                int end = 100;
                end = CorrectAxisesBySettings(hightOfAxis, deltaBetweenAxises, end);
                this.InitTitles();
                this.DisplayCorrectPresentation();

                // Series left with no X values are deactivated, so they take no part in drawing,
                // grid choice or statistics.
                foreach (Steema.TeeChart.Styles.Series serieNow in topChart.Series)
                {
                    // Some series may end up with empty XValues while still active.
                    if (0 == serieNow.XValues.Count)
                    {
                        serieNow.Active = false;
                    }
                }

                // Statistics are computed while the scale is still linear. The logarithmic scale,
                // if it was active at the start, is restored only afterwards.
                this.FillStatistics();
                if (tmpScaleIsLogatithmic)
                {
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                }

                //---------------Supporting alive UI---------------
                this.Cursor = Cursors.Default;

                // The interval-change view is shown again only if it was visible before this
                // redraw.
                if (tmpIntervalChangeIsDisplayed)
                {
                    this.InitIntervalChangeView(null, null);
                }

                // Scaling and resize/paint handlers follow the holder's frequency. Recession
                // shading and time increment are applied before the chart is made visible.
                CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, this.frequency);

                CommonFunctions.SetRecessionShading(topChart);
                CommonFunctions.AdjustedTimeIncrement(topChart);
                topChart.Visible = true;

                // Grid visibility is chosen from the axes the main series use. Layout is then
                // resumed and the wait cursor turned off, matching the suspend done before
                // filling.
                CheckGridApearence();
                topChart.ResumeLayout(true);
                topChart.UseWaitCursor = false;

                #region Show Statistic
                // The statistics splitter and pane are shown only when the statistics sheet has
                // more than two rows and the custom holder's action mainGUID equals this fixed
                // identifier. In every other case their visibility is left unchanged.
                if (this.seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount > 2 && this.customHolder != null && this.customHolder.action != null && this.customHolder.action.mainGUID == "Name69292ab58b2943c68179ce384116fb74")
                {
                    this.splitterStatistic.Enabled = true;
                    this.splitterStatistic.Visible = true;
                    this.seriesStatistics.Visible = true;
                }

                #endregion // Show Statistic

                // The autosave flag is cleared before saving, so it fires once per request. Holder
                // 0 saves to the last-interactive-chart path from settings, with TEnvironment
                // selecting the TE path. Any other holder passes a null path.
                if (autoSaveChartDefinitiondAfterCorrectProblem)
                {
                    autoSaveChartDefinitiondAfterCorrectProblem = false;
                    if (whoI == 0)
                    {
                        if (!Properties.Settings.Default.TEnvironment)
                        {
                            SaveCurrentChartsSetings(Properties.Settings.Default.LastInteractiveChartSettingsPath, null);
                        }
                        else
                        {
                            SaveCurrentChartsSetings(Properties.Settings.Default.LastInteractiveChartSettingsPathTE, null);
                        }
                    }
                    else
                    {
                        SaveCurrentChartsSetings(null, null);
                    }
                }

                // indexOfColor becomes the number of main series, or -1 when there are none; for
                // example, three series give 3.
                this.indexOfColor = this.dictOfMainSeries.Count > 0 ? this.dictOfMainSeries.Count : -1;
                // Without a custom holder, this control acts as its own main container and reloads
                // its saved splitter layout with an empty parent GUID.
                if (null == this.customHolder)
                {
                    this.RestoreSplitersLayout(string.Empty, true, null);
                }
            }
            finally
            {
                topChart.Invalidate();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                //---------------Supporting alive UI---------------
            }
        }
        /// <summary>
        /// Sizes the statistics pane, unless the sheet has two rows or fewer or the call comes from
        /// the add/update-time button. The pane gets the smaller of two sizes: the share left over
        /// by spliter1RelativePosition, or the height its rows need.
        /// </summary>
        private void CorrectSizeOfStatistic()
        {
            if (this.seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount > 2 && !this.itIsFromButtonAddUpdateTime)
            {
                // For example, spliter1RelativePosition 0.75 on a 400-pixel panel gives (1 - 0.75)
                // * 400 = 100 pixels. The cast truncates any fraction.
                int computedSize = (int)((1 - this.spliter1RelativePosition) * this.panelChartPad.Height);
                this.splitterStatistic.SplitPosition = computedSize;

                // Row height is the first column-header row height scaled by the sheet zoom. The
                // needed size counts one header row plus RowCount - 2 rows plus 5. With height 20,
                // zoom 1 and five rows: 20 + 3 * 20 + 5 = 85, which is below 100, so 85 is used.
                int sheetRowHeight = (int)this.seriesStatistics.fpSpreadStatistics.Sheets[0].ColumnHeader.Rows[0].Height;
                sheetRowHeight = (int)(sheetRowHeight * this.seriesStatistics.fpSpreadStatistics.Sheets[0].ZoomFactor);
                int neededSize = sheetRowHeight + (this.seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount - 2) * sheetRowHeight + 5;
                if (neededSize < computedSize)
                {
                    this.splitterStatistic.SplitPosition = neededSize;
                    return;
                }
                this.splitterStatistic.SplitPosition = computedSize;
            }
        }

        /// <summary>
        /// Shows one horizontal grid. The left grid is used whenever any main series is on the left
        /// axis or on both axes. The right grid is used only when series are on the right alone.
        /// With no main series, both grids keep their current state.
        /// </summary>
        private void CheckGridApearence()
        {
            bool leftAxisIsPresent = false;
            bool rightAxisIsPresent = false;

            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> kvp in dictOfMainSeries)
            {
                switch (kvp.Value.VertAxis)
                {
                    case Steema.TeeChart.Styles.VerticalAxis.Left:
                        leftAxisIsPresent = true;
                        break;
                    case Steema.TeeChart.Styles.VerticalAxis.Right:
                        rightAxisIsPresent = true;
                        break;
                    case Steema.TeeChart.Styles.VerticalAxis.Both:
                        leftAxisIsPresent = true;
                        rightAxisIsPresent = true;
                        break;
                }
            }

            if (leftAxisIsPresent)
            {
                if (rightAxisIsPresent)
                {
                    this.topChart.Axes.Right.Grid.Visible = false;
                    this.topChart.Axes.Left.Grid.Visible = true;
                }
                else
                {
                    this.topChart.Axes.Right.Grid.Visible = false;
                    this.topChart.Axes.Left.Grid.Visible = true;
                }
            }
            else if (!leftAxisIsPresent)
            {
                if (rightAxisIsPresent)
                {
                    this.topChart.Axes.Right.Grid.Visible = true;
                    this.topChart.Axes.Left.Grid.Visible = false;
                }
            }
        }
        /// <summary>
        /// Places the indicator and volume sub-axes bottom-up, starting from end. Each visible
        /// sub-axis takes h percent and leaves a delta gap above it. Returns where the main left
        /// and right axes must end. Order matters: axis3 sits lowest, then axis2, then axis1.
        /// </summary>
        int CorrectAxisesBySettings(int h, int delta, int end)
        {
            #region third axis
            // The second indicator's axis is shown only when its state is not none and line12 is
            // active. With end 100 and h 19, it spans 81 to 100 and end becomes 79.
            if (secondIndState != ContextBase.SecondIndState.none && line12.Active == true)
            {
                axis3.Visible = true;
                axis3.StartPosition = end - h;
                axis3.EndPosition = end;
                end = end - h - delta;
            }
            else
            {
                axis3.Visible = false;
            }
            #endregion third axis
            #region second axis
            // The first indicator's axis is stacked next, for example 60 to 79, leaving end at 58.
            // CalcMinMax is called on it with two local temporaries.
            if (firstIndState != ContextBase.FirstIndState.none && line9.Active == true)
            {
                axis2.StartPosition = end - h;
                axis2.EndPosition = end;
                axis2.Visible = true;
                double criticalMinTmp = 0;
                double criticalMaxTmp = 0;
                axis2.CalcMinMax(ref criticalMinTmp, ref criticalMaxTmp);
                end = end - h - delta;
            }
            else
            {
                axis2.Visible = false;
            }
            #endregion second axis
            // The volume axis is stacked above the indicators, for example 39 to 58 with end 37.
            // The main left and right axes then end at that point.
            if (volume1.Active == true)
            {
                axis1.Visible = true;
                axis1.StartPosition = end - h;
                axis1.EndPosition = end;
                end = end - h - delta;
            }
            else
            {
                axis1.Visible = false;
            }

            topChart.Axes.Right.EndPosition = end;
            topChart.Axes.Left.EndPosition = end;

            // When either indicator is configured, axis4 starts at the higher of the visible
            // indicator axes, which is the smaller start position. For example, axis2 at 60 and
            // axis3 at 81 give 60. When axis2 is not visible, axis3's start is used.
            if (secondIndState != ContextBase.SecondIndState.none || firstIndState != ContextBase.FirstIndState.none)
            {
                if (axis2.Visible && axis3.Visible)
                {
                    if (axis2.StartPosition <= axis3.StartPosition)
                    {
                        axis4.StartPosition = axis2.StartPosition;
                    }
                    else
                    {
                        axis4.StartPosition = axis3.StartPosition;
                    }
                }
                else if (axis2.Visible)
                {
                    axis4.StartPosition = axis2.StartPosition;
                }
                else
                {
                    axis4.StartPosition = axis3.StartPosition;
                }
                // The title removes "Price" from currentTechnicalTitle; for example, "PriceRSI"
                // becomes "Indicators (RSI)".
                axis4.Title.Text = "Indicators (" + this.currentTechnicalTitle.Replace("Price","") + ")";
                // points3 and points4 each get a zero value at the bottom axis minimum and
                // maximum, so both span the full date range at level 0.
                points3.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0);
                points4.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0);
                points3.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0);
                points4.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0);
                axis4.Visible = true;
            }
            else
            {
                // With neither indicator configured, line15 is deactivated and axis4 hidden.
                line15.Active = false;
                axis4.Visible = false;
            }

            // The chart is refreshed before returning, so the new axis positions are applied. The
            // returned end is what DoDisplay received as the main axes' end position.
            topChart.Refresh();
            return end;
        }
        #endregion Private Methods
    }
}
