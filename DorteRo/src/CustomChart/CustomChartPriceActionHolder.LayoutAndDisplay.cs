/*
 * Lays out and refreshes the price action chart holder: it saves and restores splitter positions,
 * and DoDisplay rebuilds the whole chart. DoDisplay runs one-time setup and prepares colours, axes
 * and scale. It then walks every line's request manager, and that line's benchmark manager if it
 * has one, to queue time-series requests, sends them in one consolidated call, and walks the
 * managers again to fill the series from the responses. After filling, it hides empty series,
 * computes statistics, puts back a log scale, sets up the tracking date controls and, when a base
 * line is set, turns every other line into its difference from that line. InitTrakingTime maps the
 * bottom axis date range onto the track bar and date picker, CheckGridApearence picks which
 * vertical axis shows grid lines, and CorrectSizeOfStatistic sizes the statistics pane.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.Constants;

using TeeNamespace = Steema.TeeChart;
using ChartNamespace = Steema.TeeChart.Styles;
using FarpointSpreadNameSpace = FarPoint.Win.Spread;

using SystemConfigurationNameSpace = System.Configuration;
using WebViewNameSpace = Microsoft.Web.WebView2.WinForms;
using DorteRo.Properties;

namespace DorteRo.CustomChart
{
    /// <summary>
    /// Summary description for CustomChartPriceActionHolder.
    /// </summary>
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        #region UpdateSplitersLayout
        /// <summary>
        /// Records the current splitter positions under parentGUID; the statistics splitter is the
        /// only one passed, and the three other splitter slots get null. The stored layout is
        /// written out only when this holder is the main container.
        /// </summary>
        public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
        {
            UpdateCurrentSplitersLayout(parentGUID, null, null, null, this.splitterStatistic);
            if (holderIsMainContainer)
            {
                SaveCurrentSplitersLayout();
            }
        }
        #endregion

        #region RestoreSplitersLayout
        /// <summary>
        /// Mirror of UpdateSplitersLayout. The saved layout is loaded first, and only when this
        /// holder is the main container, so whatever the load brings in is already in place before
        /// RestoreCurrentSplitersLayout applies positions to the statistics splitter.
        /// commonCollector is not used here.
        /// </summary>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            if (holderIsMainContainer)
            {
                LoadSavedSplitersLayout();
            }

            RestoreCurrentSplitersLayout(parentGUID, null, null, null, this.splitterStatistic);
        }
        #endregion

        #region DisplyChartsData
        /// <summary>
        /// Rebuilds the chart from scratch for the current contexts. It has three phases:
        /// preparation (colours, axes, indicators, linear scale), requests (queue per line, one
        /// consolidated send, fill per line), and finishing (statistics, scale, tracking controls,
        /// base-line rebasing, input box state). Per-line state lives in fields such as
        /// localContext and keyFirstPart, so the two request loops must set them in the same way.
        /// </summary>
        public override void DoDisplay()
        {
            // One-time initialisation: the flag is cleared before the work, so later calls skip
            // this block even when it is entered again during the same display.
            if (itIsFirstTime)
            {
                itIsFirstTime = false;
                if (whoI != whoIam.master)
                {
                    // Only non-master holders (for example a chart inside a report) restore a
                    // stored presentation here; the master keeps its own state.
                    RestorePresentation(string.Empty, true, null, false);
                }

                ClearAll(false);

                SetHistoryInterval(true);
                InitViewByContext(false);
            }
            
            CloseCompareOptions();

            // A holder flagged as add-only returns here, after the compare options are closed but
            // before any colours, axes or requests are touched.
            if (this.onlyAddNoDisplay) return;

            // The response file path is fixed for this chart type, so every display reuses the
            // same file name under the user's Temp folder.
            string tempFileName = ConstantsHolder.userRootDir + "\\Temp\\TS_response_" +
                "PriceActionChart" + "_" + "" + "_" + "" + "_" + "" + "_" + "" + ".rsp";

            // A static consolidated manager is installed for the request phase; the per-line
            // request calls below run while it is set, and it is sent and cleared after the first
            // loop.
            KeyStatsCommonRequest.consolidatedRequestManager = new ConsolidatedRequestManager(tempFileName);
            seriesStatistics.SetThemesAndColorPalette(whoI);
            
            // The vertical and horizontal zero lines are drawn dark blue for reports and the light
            // palette, and white for every other palette.
            if (whoI == whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault")
            {
                this.colorLineVziro.Pen.Color = Color.DarkBlue;
                this.colorLineHziro.Pen.Color = Color.DarkBlue;
            }
            else
            {
                this.colorLineVziro.Pen.Color = Color.White;
                this.colorLineHziro.Pen.Color = Color.White;
            }
            
            InitAxises();

            ClearVolume();

            // A palette handed in from an external request overrides the themed one set above, and
            // the chart is refreshed at once to show it.
            if (paletteForExternalRequest != null)
            {
                SetPaletteToChart(this.topChart, paletteForExternalRequest, true);
                this.topChart.Refresh();
            }

            // Layout stays suspended and the wait cursor stays on until the matching ResumeLayout
            // near the end of the method.
            this.topChart.UseWaitCursor = true;
            this.topChart.SuspendLayout();

            // The interval-change view state is captured before ClearIntervalChange resets it, so
            // the view can be rebuilt after the data is loaded.
            bool intervalChangeShouldBeDisplayed = intervalChangeIsDisplayed;
            ClearIntervalChange();
            
            InitAllTechAndInd();

            ActionDescription relativeActionDescriptionSelected = null;
            ActionDescription mainActionDescriptionSelected = null;

            CorrectButtonsCaptionsOnToolBar();

            this.BringToFront();
            this.Cursor = Cursors.WaitCursor;

            // A natural-log scale is switched to linear while the data is loaded and statistics
            // are computed, and put back afterwards; the same toggle is repeated around the
            // base-line rebasing.
            bool currentScaleIsLogE = (GetScale() == TypeOfScale.isLogarithmicE);

            if (currentScaleIsLogE)
            {
                SetScale(this.topChart, TypeOfScale.isLinear, true, true, false, false, 1);
            }

            CorrectChartPresentation();

            string chartSubkey = "PriceActionChart";
            string relativeChartSubKey = "RelativePriceActionChart";
            // Each request call overwrites resualt, and the consolidated send then overwrites it
            // again, so only the consolidated result decides whether FillDataByKeys runs.
            bool resualt = false;

            KeyStatsCommonRequest keyStatsCommonRequestRelative = null;
            int rowCount;
            int colCount;
            int modelPtr;

            #region Request to Web Server
            try
            {
                // When the display was triggered by a track-bar shift, no new per-line requests
                // are queued, but the consolidated send and the fill loop still run.
                if (!trackBarShiftChange)
                {
                    foreach (KeyValuePair<string, KeyStatsCommonRequest> kvpKeyStatsCommonRequest in dictOfRequestManagers)
                    {
                        keyStatsCommonRequestRelative = null;

                        // A benchmark stands under its own key and the line's group id (InitRelativeRequestManagers).
                        string relativeKey = dictOfMainRelativeActionDescription.TryGetValue("Main" + dictOfMainContextBase[kvpKeyStatsCommonRequest.Key].currentGroupID, out ActionDescription relativeAd)
                            ? relativeAd.initStateKey + dictOfMainContextBase[kvpKeyStatsCommonRequest.Key].currentGroupID : kvpKeyStatsCommonRequest.Key;
                        // When the line's group has no benchmark description, the lookup falls
                        // back to the line's own key, so a benchmark manager is found only if one
                        // is stored under that key.
                        if (dictOfRelativeRequestManagers.ContainsKey(relativeKey))
                        {
                            keyStatsCommonRequestRelative = dictOfRelativeRequestManagers[relativeKey];
                        }

                        // Per-line flags are reset at the start of each pass so a
                        // returns-performance choice made for one fund line does not carry into
                        // the next line.
                        resualt = false;
                        itIsReturnsPerformance = false;

                        // Each line's context takes the chart-wide history frequency and period
                        // before its request is built, so all lines cover the same span.
                        localContext = dictOfMainContextBase[kvpKeyStatsCommonRequest.Key];
                        localContext.HistoryFrequency = context.HistoryFrequency;
                        localContext.HistoryPeriod = context.HistoryPeriod;
                        string mainIndex = "Main" + localContext.currentGroupID;

                        mainActionDescriptionSelected = dictOfMainActionDescription[mainIndex];
                        keyFirstPart = mainActionDescriptionSelected.initStateKey;

                        localRelativeContext = null;

                        relativeActionDescriptionSelected = null;

                        string relativeMainIndex = null;

                        // The benchmark context and its key prefix are set only when a benchmark
                        // manager was found; otherwise both stay null and the benchmark request
                        // block below is skipped.
                        if (keyStatsCommonRequestRelative != null)
                        {
                            localRelativeContext = dictOfMainRelativeContextBase[relativeKey];
                            localRelativeContext.HistoryFrequency = context.HistoryFrequency;
                            localRelativeContext.HistoryPeriod = context.HistoryPeriod;

                            relativeMainIndex = "Main" + localRelativeContext.currentGroupID;

                            relativeActionDescriptionSelected = dictOfMainRelativeActionDescription[mainIndex];
                            keyRelativeFirstPart = relativeActionDescriptionSelected.initStateKey;
                        }

                        // Index and unknown contexts go through the context-based request with the
                        // main-industry performance state; every other state uses the ticker-based
                        // branches below.
                        if (localContext.internalState == ContextBase.InternalState.unknown
                        || localContext.internalState == ContextBase.InternalState.indices)
                        {
                            resualt = kvpKeyStatsCommonRequest.Value.IA_TS_RequestToWebServer(localContext, chartSubkey + mainActionDescriptionSelected.initStateKey,
                                frequency, BaseContextControl.ContextState.csNone, BaseContextControl.ContextState.csPerformanceMainIndustry);
                        }
                        else
                        {
                            var realInternalState = localContext.internalState;

                            // An ETF with a composite name is requested as a stock ticker, so it
                            // also gets the mix helper request and the extra daily and weekly
                            // feeds of that branch.
                            if (realInternalState == ContextBase.InternalState.tickerETF)
                            {
                                var compositeTicker = CommonFunctions.GetCompositeNameByTicker(localContext.ticker);
                                if (compositeTicker.Length > 0)
                                {
                                    realInternalState = ContextBase.InternalState.stockTicker;
                                }
                            }

                            switch (realInternalState)
                            {
                                case ContextBase.InternalState.stockTicker:

                                    // Managers that gather mix requests first get a helper request
                                    // under the same key plus "Help", queued ahead of the main
                                    // time-series request.
                                    if (kvpKeyStatsCommonRequest.Value.itAccomulatedMixRequests)
                                    {
                                        kvpKeyStatsCommonRequest.Value.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, localContext.ticker,
                                        "NONE", string.Empty, chartSubkey + keyFirstPart + mainIndex + "Help", null);
                                    }

                                    resualt = kvpKeyStatsCommonRequest.Value.TS_RequestToWebServer(localContext.ticker, "TKR",
                                    localContext.compareCode, localContext.compareTicker, chartSubkey + keyFirstPart + mainIndex, frequency,
                                    frequency, frequency);

                                    // Lines that also have a daily manager or a weekly manager get
                                    // extra requests for technical indicators, with keys ending in
                                    // "D" or "_PMI_" so their responses stay apart from the main
                                    // series.
                                    if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(kvpKeyStatsCommonRequest.Key))
                                    {
                                        resualt = dictOfRequestManagersDPforTchIndAndOvr[kvpKeyStatsCommonRequest.Key].TS_RequestToWebServer(localContext.ticker,
                                            "TKR", localContext.compareCode, localContext.compareTicker, chartSubkey + keyFirstPart + mainIndex + "D",
                                            KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily);
                                    }

                                    if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(kvpKeyStatsCommonRequest.Key))
                                    {
                                        resualt = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[kvpKeyStatsCommonRequest.Key].TS_RequestToWebServer(localContext.ticker,
                                            "TKR", localContext.compareCode, localContext.compareTicker, chartSubkey + keyFirstPart + mainIndex + "_PMI_",
                                            KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly);
                                    }

                                    break;

                                // Plain ETFs get the same main, daily and weekly requests as
                                // stocks, but no mix helper, and their weekly key ends in "W"
                                // instead of "_PMI_".
                                case ContextBase.InternalState.tickerETF:

                                    resualt = kvpKeyStatsCommonRequest.Value.TS_RequestToWebServer(localContext.ticker, "TKR",
                                        localContext.compareCode, localContext.compareTicker, chartSubkey + keyFirstPart + mainIndex, frequency,
                                        frequency, frequency);

                                    if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(kvpKeyStatsCommonRequest.Key))
                                    {
                                        resualt = dictOfRequestManagersDPforTchIndAndOvr[kvpKeyStatsCommonRequest.Key].TS_RequestToWebServer(localContext.ticker,
                                                "TKR", localContext.compareCode, localContext.compareTicker, chartSubkey + keyFirstPart + mainIndex + "D",
                                                KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily, KeyStatsCommonRequest.Frequency.daily);
                                    }

                                    if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(kvpKeyStatsCommonRequest.Key))
                                    {
                                        resualt = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[kvpKeyStatsCommonRequest.Key].TS_RequestToWebServer(localContext.ticker, 
                                            "TKR", localContext.compareCode, localContext.compareTicker, chartSubkey + keyFirstPart + mainIndex + "W",
                                            KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly);
                                    }

                                    break;
                                case ContextBase.InternalState.tickerMF:

                                    // Mutual funds build raw requests from XML templates; the
                                    // manager is reset first so no earlier template stays in it.
                                    kvpKeyStatsCommonRequest.Value.InitCommonRequest();

                                    string tsRequestFromXML = null;
                                    string impliedID = null;

                                    // The fallback template depends on display mode: "MF5" when
                                    // values are shown, and the monthly price-performance template
                                    // otherwise.
                                    if (localContext.displayAs == ContextBase.DisplayAs.value)
                                    {
                                        impliedID = "MF5";
                                    }
                                    else
                                    {
                                        impliedID = "MFPricePerformanceMonthly";
                                    }

                                    switch (frequency)
                                    {
                                        case KeyStatsCommonRequest.Frequency.daily:

                                            // Daily charts try the daily template first; the
                                            // monthly fallback below runs only if that response
                                            // has no rows under the line's main index.
                                            tsRequestFromXML = FormatLocalRawTSRequest("MFPricePerformanceDaily", localContext, false);

                                            if (tsRequestFromXML != null && tsRequestFromXML.Length > 0)
                                            {
                                                kvpKeyStatsCommonRequest.Value.CollectRawTSRequestFromXML(tsRequestFromXML);
                                                resualt = kvpKeyStatsCommonRequest.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR",
                                                    chartSubkey + keyFirstPart + mainIndex, frequency);

                                                var tsRows = kvpKeyStatsCommonRequest.Value.GetResponseByKey(mainIndex, mainIndex,
                                                    null, "tkrFakeCell", "D");

                                                // An empty daily answer resets the manager and asks
                                                // again with the fallback template at monthly
                                                // frequency. When the chart does not show values,
                                                // the line is marked as returns performance both in
                                                // the field and in the context, and the fill loop
                                                // reads it back from the context.
                                                if (tsRows.Length == 0)
                                                {
                                                    kvpKeyStatsCommonRequest.Value.InitCommonRequest();

                                                    if (localContext.displayAs != ContextBase.DisplayAs.value)
                                                    {
                                                        itIsReturnsPerformance = true;
                                                        localContext.itIsReturnsPerformance = true;
                                                    }

                                                    tsRequestFromXML = FormatLocalRawTSRequest(impliedID, localContext, false);

                                                    if (tsRequestFromXML != null && tsRequestFromXML.Length > 0)
                                                    {
                                                        kvpKeyStatsCommonRequest.Value.CollectRawTSRequestFromXML(tsRequestFromXML);
                                                        resualt = kvpKeyStatsCommonRequest.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR",
                                                            chartSubkey + keyFirstPart + mainIndex, KeyStatsCommonRequest.Frequency.monthly);
                                                    }
                                                }
                                            }

                                            break;
                                        // Weekly fund charts skip the daily attempt and always
                                        // request the fallback template at monthly frequency,
                                        // marking returns performance when values are not shown.
                                        case KeyStatsCommonRequest.Frequency.weekly:

                                            if (localContext.displayAs != ContextBase.DisplayAs.value)
                                            {
                                                itIsReturnsPerformance = true;
                                                localContext.itIsReturnsPerformance = true;
                                            }

                                            tsRequestFromXML = FormatLocalRawTSRequest(impliedID, localContext, false);

                                            if (tsRequestFromXML != null && tsRequestFromXML.Length > 0)
                                            {
                                                kvpKeyStatsCommonRequest.Value.CollectRawTSRequestFromXML(tsRequestFromXML);
                                                resualt = kvpKeyStatsCommonRequest.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR",
                                                    chartSubkey + keyFirstPart + mainIndex, KeyStatsCommonRequest.Frequency.monthly);
                                            }

                                            break;
                                        // Any other frequency uses the fallback template at the
                                        // chart's own frequency rather than forcing monthly.
                                        default:

                                            if (localContext.displayAs != ContextBase.DisplayAs.value)
                                            {
                                                itIsReturnsPerformance = true;
                                                localContext.itIsReturnsPerformance = true;
                                            }

                                            tsRequestFromXML = FormatLocalRawTSRequest(impliedID, localContext, false);

                                            if (tsRequestFromXML != null && tsRequestFromXML.Length > 0)
                                            {
                                                kvpKeyStatsCommonRequest.Value.CollectRawTSRequestFromXML(tsRequestFromXML);
                                                resualt = kvpKeyStatsCommonRequest.Value.TS_RequestToWebServerForSingleGoup(localContext.ticker, "TKR",
                                                    chartSubkey + keyFirstPart + mainIndex, frequency);
                                            }

                                            break;
                                    }
                                    break;

                                // Economic lines request their main economic ticker, and the key
                                // has no main index suffix, unlike the other branches.
                                case ContextBase.InternalState.economic:
                                    resualt = kvpKeyStatsCommonRequest.Value.TS_RequestToWebServerForSingleGoup(localContext.economicMainTicker, "TKR",
                                        chartSubkey + keyFirstPart, frequency);
                                    break;
                            }
                        }

                        // The benchmark request follows the same state-based branching as the main
                        // line, but it uses the relative subkey and key prefixes, the plain
                        // performance-industry state for indices, and no extra daily or weekly
                        // feeds.
                        if (localRelativeContext != null && relativeActionDescriptionSelected != null)
                        {
                            if (localRelativeContext.internalState == ContextBase.InternalState.unknown
                            || localRelativeContext.internalState == ContextBase.InternalState.indices)
                            {
                                resualt = keyStatsCommonRequestRelative.IA_TS_RequestToWebServer(localRelativeContext, relativeChartSubKey
                                    + relativeActionDescriptionSelected.initStateKey, frequency, BaseContextControl.ContextState.csNone,
                                    BaseContextControl.ContextState.csPerformanceIndustry);
                            }
                            else
                            {
                                var realRelativeInternalState = localRelativeContext.internalState;

                                if (realRelativeInternalState == ContextBase.InternalState.tickerETF)
                                {
                                    var compositeTicker = CommonFunctions.GetCompositeNameByTicker(localRelativeContext.ticker);
                                    if (compositeTicker.Length > 0)
                                    {
                                        realRelativeInternalState = ContextBase.InternalState.stockTicker;
                                    }
                                }

                                switch (realRelativeInternalState)
                                {
                                    case ContextBase.InternalState.stockTicker:

                                        if (keyStatsCommonRequestRelative.itAccomulatedMixRequests)
                                        {
                                            keyStatsCommonRequestRelative.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, localRelativeContext.ticker,
                                            "NONE", string.Empty, relativeChartSubKey + keyRelativeFirstPart + relativeMainIndex + "Help", null);
                                        }

                                        resualt = keyStatsCommonRequestRelative.TS_RequestToWebServer(localRelativeContext.ticker, "TKR",
                                        localRelativeContext.compareCode, localRelativeContext.compareTicker, relativeChartSubKey + keyRelativeFirstPart
                                        + relativeMainIndex, frequency, frequency, frequency);
                                        break;

                                    case ContextBase.InternalState.tickerETF:

                                        resualt = keyStatsCommonRequestRelative.TS_RequestToWebServer(localRelativeContext.ticker, "TKR",
                                        localRelativeContext.compareCode, localRelativeContext.compareTicker, relativeChartSubKey + keyRelativeFirstPart
                                        + relativeMainIndex, frequency, frequency, frequency);
                                        break;
                                    
                                    // Fund benchmarks follow the same daily-then-monthly fallback
                                    // as fund lines; a fallback here also sets the shared
                                    // itIsReturnsPerformance field, in addition to the benchmark
                                    // context's own flag.
                                    case ContextBase.InternalState.tickerMF:

                                        keyStatsCommonRequestRelative.InitCommonRequest();

                                        string tsRequestFromXML = null;
                                        string impliedID = null;

                                        if (localRelativeContext.displayAs == ContextBase.DisplayAs.value)
                                        {
                                            impliedID = "MF5";
                                        }
                                        else
                                        {
                                            impliedID = "MFPricePerformanceMonthly";
                                        }

                                        switch (frequency)
                                        {
                                            case KeyStatsCommonRequest.Frequency.daily:

                                                tsRequestFromXML = FormatLocalRawTSRequest("MFPricePerformanceDaily", localRelativeContext, false);

                                                if (tsRequestFromXML != null && tsRequestFromXML.Length > 0)
                                                {
                                                    keyStatsCommonRequestRelative.CollectRawTSRequestFromXML(tsRequestFromXML);
                                                    resualt = keyStatsCommonRequestRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.ticker, "TKR",
                                                    relativeChartSubKey + keyRelativeFirstPart + relativeMainIndex, frequency);

                                                    var tsRows = keyStatsCommonRequestRelative.GetResponseByKey(relativeMainIndex, relativeMainIndex,
                                                        null, "tkrFakeCell", "D");

                                                    if (tsRows.Length == 0)
                                                    {
                                                        keyStatsCommonRequestRelative.InitCommonRequest();

                                                        if (localRelativeContext.displayAs != ContextBase.DisplayAs.value)
                                                        {
                                                            itIsReturnsPerformance = true;
                                                            localRelativeContext.itIsReturnsPerformance = true;
                                                        }

                                                        tsRequestFromXML = FormatLocalRawTSRequest(impliedID, localRelativeContext, false);

                                                        if (tsRequestFromXML != null && tsRequestFromXML.Length > 0)
                                                        {
                                                            keyStatsCommonRequestRelative.CollectRawTSRequestFromXML(tsRequestFromXML);
                                                            resualt = keyStatsCommonRequestRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.ticker, "TKR",
                                                                relativeChartSubKey + keyRelativeFirstPart + relativeMainIndex, KeyStatsCommonRequest.Frequency.monthly);
                                                        }
                                                    }
                                                }

                                                break;
                                            case KeyStatsCommonRequest.Frequency.weekly:

                                                if (localRelativeContext.displayAs != ContextBase.DisplayAs.value)
                                                {
                                                    itIsReturnsPerformance = true;
                                                    localRelativeContext.itIsReturnsPerformance = true;
                                                }

                                                tsRequestFromXML = FormatLocalRawTSRequest(impliedID, localRelativeContext, false);

                                                if (tsRequestFromXML != null && tsRequestFromXML.Length > 0)
                                                {
                                                    keyStatsCommonRequestRelative.CollectRawTSRequestFromXML(tsRequestFromXML);
                                                    resualt = keyStatsCommonRequestRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.ticker, "TKR",
                                                        relativeChartSubKey + keyRelativeFirstPart + relativeMainIndex, KeyStatsCommonRequest.Frequency.monthly);
                                                }

                                                break;
                                            default:

                                                if (localRelativeContext.displayAs != ContextBase.DisplayAs.value)
                                                {
                                                    itIsReturnsPerformance = true;
                                                    localRelativeContext.itIsReturnsPerformance = true;
                                                }

                                                tsRequestFromXML = FormatLocalRawTSRequest(impliedID, localRelativeContext, false);

                                                if (tsRequestFromXML != null && tsRequestFromXML.Length > 0)
                                                {
                                                    keyStatsCommonRequestRelative.CollectRawTSRequestFromXML(tsRequestFromXML);
                                                    resualt = keyStatsCommonRequestRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.ticker, "TKR",
                                                        relativeChartSubKey + keyRelativeFirstPart + relativeMainIndex, frequency);
                                                }

                                                break;
                                        }
                                        break;

                                    case ContextBase.InternalState.economic:
                                        resualt = keyStatsCommonRequestRelative.TS_RequestToWebServerForSingleGoup(localRelativeContext.economicMainTicker,
                                            "TKR", relativeChartSubKey + keyRelativeFirstPart, frequency);
                                        break;
                                }
                            }
                        }
                    }
                }

                // Everything queued above goes out in one consolidated request; its result is the
                // one the fill loop checks.
                resualt = KeyStatsCommonRequest.consolidatedRequestManager.Consolidated_TS_RequestToWebServer();

                // The static slot is cleared right after sending, so the consolidated manager only
                // exists for this request phase.
                KeyStatsCommonRequest.consolidatedRequestManager = null;

                {
                    {
                        // Second pass over the same managers: it rebuilds the per-line field state
                        // the same way as the request loop (context, key prefixes, benchmark
                        // context) and then fills that line's series from the responses.
                        foreach (KeyValuePair<string, KeyStatsCommonRequest> kvpKeyStatsCommonRequest in dictOfRequestManagers)
                        {
                            keyStatsCommonRequestRelative = null;

                            // A benchmark stands under its own key and the line's group id (InitRelativeRequestManagers).
                            string relativeKey = dictOfMainRelativeActionDescription.TryGetValue("Main" + dictOfMainContextBase[kvpKeyStatsCommonRequest.Key].currentGroupID, out ActionDescription relativeAd)
                                ? relativeAd.initStateKey + dictOfMainContextBase[kvpKeyStatsCommonRequest.Key].currentGroupID : kvpKeyStatsCommonRequest.Key;
                            if (dictOfRelativeRequestManagers.ContainsKey(relativeKey))
                            {
                                keyStatsCommonRequestRelative = dictOfRelativeRequestManagers[relativeKey];
                            }

                            itIsReturnsPerformance = false;

                            localContext = dictOfMainContextBase[kvpKeyStatsCommonRequest.Key];

                            // For fund lines, the returns-performance choice recorded on the
                            // context during the request phase is restored, so the fill uses the
                            // same interpretation as the request; other lines keep false.
                            if (localContext.internalState == ContextBase.InternalState.tickerMF)
                            {
                                itIsReturnsPerformance = localContext.itIsReturnsPerformance;
                            }

                            localContext.HistoryFrequency = context.HistoryFrequency;
                            localContext.HistoryPeriod = context.HistoryPeriod;
                            string mainIndex = "Main" + localContext.currentGroupID;

                            mainActionDescriptionSelected = dictOfMainActionDescription[mainIndex];
                            keyFirstPart = mainActionDescriptionSelected.initStateKey;

                            localRelativeContext = null;
                            relativeActionDescriptionSelected = null;
                            string relativeMainIndex = null;

                            if (keyStatsCommonRequestRelative != null)
                            {
                                localRelativeContext = dictOfMainRelativeContextBase[relativeKey];
                                localRelativeContext.HistoryFrequency = context.HistoryFrequency;
                                localRelativeContext.HistoryPeriod = context.HistoryPeriod;

                                relativeMainIndex = "Main" + localRelativeContext.currentGroupID;

                                relativeActionDescriptionSelected = dictOfMainRelativeActionDescription[mainIndex];
                                keyRelativeFirstPart = relativeActionDescriptionSelected.initStateKey;
                            }

                            // FillDataByKeys takes no arguments; the fields set just above are the
                            // per-line state in scope when it runs, and it is skipped for every
                            // line when the consolidated request failed.
                            if (resualt)
                            {
                                FillDataByKeys();
                            }
                        }
                    }
                }
            }
            finally
            {
                // Axis label formats are corrected even when a request or fill throws, before the
                // exception leaves the method.
                CorrectAxesFormat(topChart.Axes.Left);
                CorrectAxesFormat(topChart.Axes.Right);
            }
            #endregion

            InitTitles();

            DisplayCorrectPresentation();

            // CorrectAxisesBySettings receives the fixed values set here and returns a new
            // modelPtr.
            rowCount = 19;
            colCount = 2;
            modelPtr = 100;
            modelPtr = CorrectAxisesBySettings(rowCount, colCount, modelPtr);

            // Series that got no points are deactivated, so lines without data drop out of the
            // chart.
            foreach (ChartNamespace.Series s in topChart.Series)
            {
                if (s.XValues.Count == 0)
                {
                    s.Active = false;
                }
            }

            // Statistics are first computed on the raw lines; the flag is set to true only in the
            // base-line block, which recomputes them on the rebased lines.
            seriesStatistics.itIsPriceActionBase = false;

            FillStatistics();

            // Puts back the natural-log scale that was switched to linear before loading.
            if (currentScaleIsLogE)
            { 
                SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }

            this.Cursor = Cursors.Default;

            // The interval-change view is rebuilt only if it was showing when this display began.
            if (intervalChangeShouldBeDisplayed)
            {
                InitIntervalChangeView(null, null);
            }

            CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(this.topChart, frequency);
            CommonFunctions.SetRecessionShading(this.topChart);

            CommonFunctions.AdjustedTimeIncrement(this.topChart);

            CheckGridApearence();

            this.topChart.ResumeLayout(true);
            this.topChart.UseWaitCursor = false;

            // One-shot auto-save: the flag is cleared first. The master writes to the path chosen
            // by the environment setting, and any other holder passes null.
            if (autoSaveChartDefinitiondAfterCorrectProblem)
            {
                autoSaveChartDefinitiondAfterCorrectProblem = false;

                if (whoI == whoIam.master)
                {
                    if (!Settings.Default.TEnvironment)
                    {
                        SaveCurrentChartsSetings(Settings.Default.LastInteractiveChartSettingsPath);
                    }
                    else
                    {
                        SaveCurrentChartsSetings(Settings.Default.LastInteractiveChartSettingsPathTE);
                    }

                }
                else
                {
                    SaveCurrentChartsSetings(null);
                }
            }

            // indexOfColor is the number of main series, or -1 when there are none.
            indexOfColor = dictOfMainSeries.Count > 0 ? dictOfMainSeries.Count : -1;
            // Both bottom-axis limits must be non-zero, which only happens once data has been
            // plotted; otherwise the tracking controls and zero lines are left as they are.
            if (topChart.Axes.Bottom.MinXValue != 0 && topChart.Axes.Bottom.MaxXValue != 0)
            {
                // A display caused by a track-bar move keeps the current track-bar range and
                // position instead of rebuilding them.
                if (!trackBarShiftChange)
                {
                    InitTrakingTime();
                }

                // The vertical zero line sits at the tracking date. The horizontal one sits at 0
                // on a linear scale, and at commonDeltaPanelOne plus standardDelta on any other
                // scale.
                colorLineVziro.Value = TeeNamespace.Utils.DateTime(ziroPoint);
                colorLineHziro.Value = GetScale() == TypeOfScale.isLinear ? 0 : commonDeltaPanelOne + this.standardDelta;

                // The picker is assigned only when its date differs from the tracking date.
                if (DateTime.Compare(dateTimePickerFree.Value, ziroPoint) != 0)
                {
                    dateTimePickerFree.Value = ziroPoint;
                }
            }
            
            // The base-line block runs only if a base line is flagged and its series still exists
            // among the main series; otherwise all base-line and selection state is cleared in the
            // else branch.
            if (baseLineExist && dictOfMainSeries.ContainsKey(baseLineMainKey))
            {
                ChartNamespace.Series selectedMainLn = null;

                // When several series are selected, the last one enumerated becomes the base for
                // rebasing.
                foreach (KeyValuePair<string, ChartNamespace.Series> kvp in dictOfMainSeriesSelected)
                {
                    selectedMainKey = kvp.Key;
                    selectedMainLine = kvp.Value;
                    selectedMainLn = kvp.Value;
                }

                // With nothing selected, the stored base-line series is selected and becomes the
                // base.
                if (selectedMainLn == null)
                {
                    AddRemoveSeriesAsSelected(dictOfMainSeries[baseLineMainKey], null);
                    selectedMainKey = baseLineMainKey;
                    selectedMainLine = dictOfMainSeries[baseLineMainKey];
                    selectedMainLn = dictOfMainSeries[baseLineMainKey];
                }

                if (selectedMainLn != null)
                {
                    // The scale is read again here because SetScale calls above may have changed
                    // it, and it is forced to linear while values are rebased.
                    currentScaleIsLogE = (GetScale() == TypeOfScale.isLogarithmicE);

                    if (currentScaleIsLogE)
                    {
                        SetScale(this.topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                    }

                    seriesStatistics.itIsPriceActionBase = true;

                    foreach (KeyValuePair<string, ChartNamespace.Series> kvp in dictOfMainSeries)
                    {
                        if (kvp.Key != selectedMainKey)
                        {
                            // Each other series is rebuilt as its difference from the base at the
                            // nearest base point at or to the left of each X. For example, a point
                            // at 105 whose nearest-left base point is 100 becomes 5. Points with
                            // no such base point (index -1) are dropped. The loop walks from the
                            // last point to the first.
                            ChartNamespace.Line line = new ChartNamespace.Line();

                            for (int i = kvp.Value.XValues.Count - 1; i >= 0; i--)
                            {
                                int index = CommonFunctions.NearestPointDoubleFromLeft(selectedMainLn, kvp.Value.XValues[i]);

                                if (index != -1)
                                {
                                    line.Add(kvp.Value.XValues[i], kvp.Value.YValues[i] - selectedMainLn.YValues[index]);
                                }
                            }

                            // The series keeps its object and styling; only its points are
                            // replaced by the differences gathered in the temporary line.
                            kvp.Value.Clear();

                            for (int i = 0; i < line.XValues.Count; i++)
                            {
                                kvp.Value.Add(line.XValues[i], line.YValues[i]);
                            }
                        }
                    }

                    // The base series is set to zero at every point, since its difference from
                    // itself is zero.
                    for (int i = 0; i < selectedMainLn.XValues.Count; i++)
                    {
                        selectedMainLn.YValues[i] = 0;
                    }

                    // Statistics are recomputed on the rebased values with itIsPriceActionBase set
                    // to true.
                    FillStatistics();

                    if (currentScaleIsLogE)
                    {
                        SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                    }
                }
            }
            else
            {
                // Without a usable base line, every base-line and selection field is cleared so
                // later calls do not point to a removed series.
                baseLineExist = false;
                baseLineMainKey = null;
                selectedMainKey = null;
                selectedMainLine = null;
            }

            // Extra tickers can only be typed after a compare ticker is chosen. With compare code
            // "NONE", the box shows a hint in normal casing and is disabled, and the method
            // returns; otherwise it is enabled and forces upper case.
            if (context.compareCode == "NONE")
            {
                textBoxAddTickers.Text = "To enter, first select a Compare Vs ticker";
                textBoxAddTickers.CharacterCasing = CharacterCasing.Normal;
                textBoxAddTickers.Enabled = false;
                return;
            }
            
            textBoxAddTickers.CharacterCasing = CharacterCasing.Upper;
            textBoxAddTickers.Enabled = true;
        }
        #endregion

        #region Init Traking Time
        /// <summary>
        /// Maps the bottom axis range onto the track bar and the free date picker and picks the
        /// tracking date. Axis values are TeeChart date numbers in days, so track-bar units are
        /// whole days from the axis minimum.
        /// </summary>
        private void InitTrakingTime()
        {
            try
            {
                // fromInitBarShiftChange marks this setup window while picker and track-bar values
                // are assigned; the finally resets it even when a conversion throws.
                fromInitBarShiftChange = true;
                this.dateTimePickerFree.MinDate = Convert.ToDateTime(TeeNamespace.Utils.DateTimeToStr(topChart.Axes.Bottom.MinXValue));
                this.dateTimePickerFree.MaxDate = Convert.ToDateTime(TeeNamespace.Utils.DateTimeToStr(topChart.Axes.Bottom.MaxXValue));

                // The range is truncated to whole days. For example, a minimum of 45000.0 and a
                // maximum of 45365.0 give a track bar of 0..365, with start at 45000.
                int countOrRange = (int)(topChart.Axes.Bottom.MaxXValue - topChart.Axes.Bottom.MinXValue);
                this.start = (int)topChart.Axes.Bottom.MinXValue;
                
                trackBarShift.MaxValue = countOrRange;
                trackBarShift.MinValue = 0;
                // A startPoint inside the picker range becomes the tracking date, and the bar sits
                // at its day offset from start. A startPoint outside that range falls back to the
                // first date on the axis with the bar at 0.
                if (dateTimePickerFree.MinDate <= startPoint && startPoint <= dateTimePickerFree.MaxDate)
                {
                    dateTimePickerFree.Value = startPoint;
                    trackBarShift.Value = (int)(TeeNamespace.Utils.DateTime(dateTimePickerFree.Value) - start);
                }
                else
                {
                    dateTimePickerFree.Value = Convert.ToDateTime(TeeNamespace.Utils.DateTimeToStr(topChart.Axes.Bottom.MinXValue));
                    trackBarShift.Value = 0;
                    ziroPoint = dateTimePickerFree.Value;
                }

                dateTimePickerFree.Enabled = true;
                ziroPoint = dateTimePickerFree.Value;

                // Step sizes for the track bar follow the scaling code for the visible range: 10
                // days for D, W and M2, 30 for M, 30 and 90 for Q, and 90 for Y. Any other code
                // leaves the previous steps unchanged.
                switch (BaseHolderControl.GetTypeOfBottomScaling(TeeNamespace.Utils.DateTime(topChart.Axes.Bottom.MinXValue),
                    TeeNamespace.Utils.DateTime(topChart.Axes.Bottom.MaxXValue)))
                {
                    case "D":
                        trackBarShift.SmallChange = 10;
                        trackBarShift.LargeChange = 10;
                        break;
                    case "W":
                        trackBarShift.SmallChange = 10;
                        trackBarShift.LargeChange = 10;
                        break;
                    case "M2":
                        trackBarShift.SmallChange = 10;
                        trackBarShift.LargeChange = 10;
                        break;
                    case "M":
                        trackBarShift.SmallChange = 30;
                        trackBarShift.LargeChange = 30;
                        break;
                    case "Q":
                        trackBarShift.SmallChange = 30;
                        trackBarShift.LargeChange = 90;
                        break;
                    case "Y":
                        trackBarShift.SmallChange = 90;
                        trackBarShift.LargeChange = 90;
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                fromInitBarShiftChange = false;
            }
        }
        #endregion

        #region Correct Size Of Statistic
        /// <summary>
        /// Sizes the statistics pane to fit its rows. This only happens when the sheet has more
        /// than two rows and the call did not come from the add/update time button, and the pane
        /// never grows past the space left under the chart's relative splitter position.
        /// </summary>
        private void CorrectSizeOfStatistic()
        {
            seriesStatistics.fpSpreadStatistics.SuspendLayout();

            if (seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount > 2 && !itIsFromButtonAddUpdateTime)
            {
                // For example, a relative position of 0.7 with a 600-pixel pad leaves 180 pixels.
                // A 20-pixel zoomed row height with 6 rows needs 20 + 4 × 20 + 5 = 105 pixels, so
                // the splitter is set to 105; a need above 180 is capped at 180.
                int freeSpace = (int)((1.0 - spliter1RelativePosition) * panelChartPad.Height);
                splitterStatistic.SplitPosition = freeSpace;

                int defoultRowsHeight = (int)seriesStatistics.fpSpreadStatistics.Sheets[0].ColumnHeader.Rows[0].Height;
                defoultRowsHeight = (int)(defoultRowsHeight * this.seriesStatistics.fpSpreadStatistics.Sheets[0].ZoomFactor);
                int hight = defoultRowsHeight + (seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount - 2) * defoultRowsHeight + 5;

                if (hight < freeSpace)
                {
                    splitterStatistic.SplitPosition = hight;
                }
                else
                {
                    splitterStatistic.SplitPosition = freeSpace;
                }
            }

            seriesStatistics.fpSpreadStatistics.ResumeLayout(true);
        }
        #endregion
        
        #region CheckGridApearence()
        /// <summary>
        /// Shows horizontal grid lines from one vertical axis only, chosen from the axes the main
        /// series use. The left grid wins whenever any series uses the left axis or both axes, and
        /// the right grid is shown only when every series uses the right axis.
        /// </summary>
        private void CheckGridApearence()
        {
            bool leftVert = false;
            bool rigthVert = false;
            foreach (KeyValuePair<string, ChartNamespace.Series> kvp in dictOfMainSeries)
            {
                switch (kvp.Value.VertAxis)
                {
                    case ChartNamespace.VerticalAxis.Left:
                        leftVert = true;
                        break;
                    case ChartNamespace.VerticalAxis.Right:
                        rigthVert = true;
                        break;
                    case ChartNamespace.VerticalAxis.Both:
                        leftVert = true;
                        rigthVert = true;
                        break;
                    default:
                        break;
                }
            }

            // When no main series uses either axis, neither branch sets anything and both grid
            // settings stay as they were.
            if (leftVert)
            {
                if (rigthVert)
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
            else
            {
                if (!leftVert)
                {
                    if (rigthVert)
                    {
                        this.topChart.Axes.Right.Grid.Visible = true;
                        this.topChart.Axes.Left.Grid.Visible = false;
                    }
                }
            }
        }
        #endregion
    }
}
