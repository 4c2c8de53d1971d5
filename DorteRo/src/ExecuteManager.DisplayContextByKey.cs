/*
 * Shows an action in the main form. Main-window actions start a tool or designer. Otherwise the
 * holder already shown is reused when it fits the new action, or the shared context control is
 * prepared, the navigation mode is chosen from the kind of symbol, and a holder is fetched or
 * created and displayed. Holders sit in parent.holdersPadPanel, keyed by control Name, which is
 * kept equal to the action's mainGUID; lastHolderKey, lastMainGUID and lastHolder record the shown
 * holder so the next navigation can save its layout and release it. The context control's context
 * and globalContext are synchronized with each other, and the holder receives either its own
 * matching context or a clone of the control's. StatisticsManager times the context, holder and
 * display steps of each action.
 */
using System;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.Properties;

namespace DorteRo
{
    public sealed partial class ExecuteManager
    {
        /// <summary>
        ///  Displays the holder and the context control for the given action.
        /// </summary>
        private void DoDisplayContextByKey(ActionDescription ad, bool putInHistory)
        {
            // Main-window actions start a tool or designer through StartByMainWindow and skip all
            // the context, holder and return-back work below.
            if (ad.keyOfHolder == "MainWindow")
            {
                StartByMainWindow(ad);
                return;
            }


            // needReturnBack is cleared before any holder work, so the go-back handling at the end
            // reacts only to a request raised while this action is being shown.
            currentExecuteElementInd = ad.executeElementInd;
            needReturnBack = false;

            // The readable title path names the action in the performance statistics here and in
            // SetActionStatistics after display.
            string fullPath = parent.navigationManagerForStockTickers.GetFullReadableTitlePath(ad);
            DorteRo.commonManagement.StatisticsManager.SetActionPrformance(fullPath);



            parent.Cursor = Cursors.WaitCursor;

            // Synchronize
            string test = ad.groupName;
            // Actions in the "Key Metrics" group are not passed to side-navigation
            // synchronization; every other action sends its path.
            if (string.CompareOrdinal(test, "Key Metrics") != 0)
            {
                parent.DoSynchronizationWithSideNavigation(ad.path);
            }
            parent.Text = string.Format("{0} - {1}"
                  , "Dorvera Research System"
                , ad.title);

            bool nowItIsTheSameType = false;
            BaseHolderControl baseHld = null;

            // Fast path: when no refresh, clear or mode switch is pending and the shown holder is
            // still in the panel, CheckCurrentType decides whether that holder can present the new
            // action without being torn down and recreated.
            if (!ForceRefreshCach && !forceClearHolder && !parent.switchModeMain && parent.holdersPadPanel.Controls.ContainsKey(lastMainGUID))
            {
                baseHld = (BaseHolderControl)parent.holdersPadPanel.Controls[lastMainGUID];
                CheckCurrentType(ad, baseHld, ref nowItIsTheSameType);
                if (nowItIsTheSameType)
                {
                    // The outgoing action's layout and presentation are saved before InitState
                    // switches the holder to the new action, the same order GetHolderControl uses
                    // for a previous holder.
                    baseHld.UpdateSplitersLayout("", true);//save previous layout
                    baseHld.UpdatePresentation("", true);
                    baseHld.CheckIfItWasChanged();
                    currentExecuteElementInd = ad.executeElementInd;
                    lastHolderKey = string.Copy(ad.keyOfHolder);
                    lastMainGUID = string.Copy(ad.mainGUID);
                    lastHolder = baseHld;

                    // Renaming the control keeps its key in holdersPadPanel.Controls equal to
                    // lastMainGUID, so the ContainsKey lookups here, in GetHolderControl and in
                    // CheckIfLastHolderNeedSaveState find it on the next navigation.
                    baseHld.Name = ad.mainGUID;
                    // On this path history gets the holder's own context, not the context
                    // control's.
                    if (putInHistory)
                        this.AddHistory(ad, baseHld.context);

                    // The holder keeps a clone of the action; GetHolderControl later reads
                    // action.keyOfHolder and action.title from it for its reports.
                    baseHld.action = ad.Clone();
                    baseHld.InitState(ad);
                    // RestorePresentation is called with false before Display and with true after
                    // it, the same bracket the full path uses below.
                    baseHld.RestorePresentation("", true, null, false);

                    if (baseHld.lansaroDrawings != null)
                        baseHld.lansaroDrawings.ClearDrawings();

                    baseHld.Display(ad);
                    baseHld.RestorePresentation("", true, null, true);



                    // This path returns without finishing the statistics action and without
                    // touching the context control.
                    parent.Cursor = Cursors.Default;
                    return;
                }
            }

            // Get context control
            BaseHolderControl baseHolderControl = null;


            // "Init Context" ends after RefreshByContext, "Init Holder" once the holder is chosen,
            // and "Display" after the holder has shown its data.
            DorteRo.commonManagement.StepPerformance stepF = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Init Context");

            BaseContextControl baseCC = null;
            baseCC = this.GetContextControl();



            // With no context control present, a key-stats context control is created and added to
            // the management panel; the casts to KeyStatsContextControl below need the control to
            // be of this type.
            if (baseCC == null)
            {
                baseCC = new KeyStats.KeyStatsCommon.KeyStatsContextControl();
                parent.managementPanel.Controls.Add(baseCC);
            }

            // Init context control
            string newSymbol = null;
            // A null context marks first use, so the control is seeded from globalContext;
            // otherwise the flow runs the other way and the control's context is copied into
            // globalContext.
            if (baseCC.context == null)
            {
                // first time context needs to be sync
                if (globalContext.tickersList.Count == 1) // Single Ticker Mode
                {
                    CommonFunctions.AppendPeerGroup(this.globalContext);
                }

                // An old aggregation compare code with a compare ticker becomes "TKR", and "TKR"
                // with an empty compare ticker becomes "NONE", so the clone taken below never
                // holds "TKR" without a compare ticker.
                if (CommonFunctions.ItIsOldAggregationCompareCode(globalContext.compareCode))
                {
                    if (globalContext.compareTicker.Length > 0)
                        globalContext.compareCode = "TKR";
                }
                else if (globalContext.compareCode == "TKR")
                {
                    if (globalContext.compareTicker.Length == 0)
                        globalContext.compareCode = "NONE";
                }


                baseCC.context = globalContext.Clone();
                // In ETF navigation the compare code is forced to "NONE", overriding the
                // normalization above.
                if (parent.navigationMode == MainForm.NavigationMode.ETFTickers)
                    baseCC.context.compareCode = "NONE";
                newSymbol = ((KeyStats.KeyStatsCommon.KeyStatsContextControl)baseCC).tickerCBListControl.Ticker.Trim();
            }
            else
            {
                if (baseCC.context.compareCode == "TKR")
                {
                    if (baseCC.context.compareTicker.Length == 0)
                        baseCC.context.compareCode = "NONE";
                }
                newSymbol = ((KeyStats.KeyStatsCommon.KeyStatsContextControl)baseCC).tickerCBListControl.Ticker.Trim();
                // During the form's first initialization globalContext's ticker wins over the
                // ticker box: with "AAA" in globalContext and "BBB" in the box, "AAA" is used.
                if ((parent.onFirstInit) && (globalContext.ticker != newSymbol))
                {
                    newSymbol = globalContext.ticker;
                }

                // Only symbols with a company name have their compare ticker rebuilt; any other
                // symbol keeps its compare ticker.
                string tickerCompanyName = CommonFunctions.GetCompanyName(newSymbol, false);
                if (tickerCompanyName.Length > 0)
                {
                    // The listed compare tickers stay unchanged. Any other compare ticker
                    // containing one of the prefixes is rebuilt from the new symbol's
                    // classification as prefix, lookup result, then "M".
                    switch (baseCC.context.compareTicker)
                    {
                        case "ZCYCE":
                        case "ZECPE":
                        case "ZGROWE":
                        case "ZSIPE":
                        case "ZBKADRE":
                        case "ZBKADR":
                        case "ZCFCNTX":
                        case "ZCIVV":
                            break;
                        default:
                            {
                                // "ZSI" is tested before "ZS" because every "ZSI…" code also
                                // contains "ZS". Example: "ZS5M" holds neither "GS" nor "ZSI", so
                                // with a sector lookup of "7" it becomes "ZS7M".
                                if (baseCC.context.compareTicker.IndexOf("GS") != -1)
                                {
                                    baseCC.context.compareTicker = "GS" + CommonFunctions.GetGSectorByTicker(newSymbol, parent.dataTableFull) + "M";
                                }
                                else if (baseCC.context.compareTicker.IndexOf("ZSI") != -1)
                                {
                                    baseCC.context.compareTicker = "ZSI" + CommonFunctions.GetSubIndByTicker(newSymbol, parent.dataTableFull) + "M";
                                }
                                else if (baseCC.context.compareTicker.IndexOf("ZS") != -1)
                                {
                                    baseCC.context.compareTicker = "ZS" + CommonFunctions.GetSectorByTicker(newSymbol, parent.dataTableFull) + "M";
                                }
                                else if (baseCC.context.compareTicker.IndexOf("ZI") != -1)
                                {
                                    baseCC.context.compareTicker = "ZI" + CommonFunctions.GetMIndByTicker(newSymbol, parent.dataTableFull) + "M";
                                }

                                break;
                            }
                    }
                }

                // The adjusted context is written back so globalContext follows the control.
                baseCC.context.CopyTo(globalContext);
            }

            DateTime beforTime = DateTime.Now;
            string mutFund = string.Empty;
            string etfFund = string.Empty;
            string compFund = string.Empty;
            string tickerFund = string.Empty;
            // The symbol is classified by the first lookup that returns a name, trying company,
            // then ETF, then composite, then mutual fund; later lookups are skipped, so their
            // strings stay empty.
            tickerFund = CommonFunctions.GetCompanyName(newSymbol, false);
            if (tickerFund == string.Empty)
            {

                etfFund = CommonFunctions.GetEtfName(newSymbol);
                if (etfFund == string.Empty)
                {
                    compFund = CommonFunctions.GetCompositeNameByTicker(newSymbol);
                    if (compFund == string.Empty)
                        mutFund = CommonFunctions.GetMFName(newSymbol);
                }
            }
            TimeSpan diff1 = DateTime.Now - beforTime;


            bool gotToDefaultTicker = false;


            {
                // The navigation mode follows the kind of symbol. A mutual fund switches to fund
                // mode only for the "MFCenter" holder, while a fund opened in fund mode by any
                // other holder drops back to stock mode. Every switch except the one into fund
                // mode sets gotToDefaultTicker, which re-initializes navigation at the very end.
                if ((mutFund != string.Empty) && (ad.keyOfHolder == "MFCenter")
                    && (parent.navigationMode != MainForm.NavigationMode.MFTickers))
                {
                    parent.navigationMode = MainForm.NavigationMode.MFTickers;
                }
                else
                {
                    if ((etfFund != string.Empty) && (parent.navigationMode != MainForm.NavigationMode.ETFTickers))
                    {
                        parent.navigationMode = MainForm.NavigationMode.ETFTickers;
                        gotToDefaultTicker = true;
                    }
                    else
                    {
                        if ((compFund != string.Empty) && (parent.navigationMode != MainForm.NavigationMode.Composites))
                        {
                            parent.navigationMode = MainForm.NavigationMode.Composites;
                            gotToDefaultTicker = true;
                        }
                        else
                        {
                            if ((tickerFund != string.Empty)
                                && (parent.navigationMode != MainForm.NavigationMode.StockTickers))
                            {
                                parent.navigationMode = MainForm.NavigationMode.StockTickers;
                                gotToDefaultTicker = true;
                            }
                            else
                            {
                                if ((mutFund != string.Empty) && (ad.keyOfHolder != "MFCenter")
                                    && (parent.navigationMode == MainForm.NavigationMode.MFTickers))
                                {
                                    parent.navigationMode = MainForm.NavigationMode.StockTickers;
                                    gotToDefaultTicker = true;
                                }
                            }
                        }
                    }
                }
            }
            TimeSpan diff2 = DateTime.Now - beforTime;
            beforTime = DateTime.Now;
            // The context control's state comes from the action's presentation key and the mode
            // just chosen; unknown keys fall back to csNone, like "NONE". Example:
            // "PricePerformance" gives csPricePerformanceETF in ETF mode, csKeyStatsComposites in
            // composite mode and csPricePerformance otherwise.
            switch (ad.keyOfContextPresentation)
            {
                case "KeyStatsCompositesNoHeader":
                    if (parent.navigationMode == MainForm.NavigationMode.Composites)
                        baseCC.SetState(BaseContextControl.ContextState.csKeyStatsCompositesNoHeader, false);
                    else
                    baseCC.SetState(BaseContextControl.ContextState.csKeyStatsNoHeader, false);
                    break;
                case "KeyStatsNoHeader":
                    baseCC.SetState(BaseContextControl.ContextState.csKeyStatsNoHeader, false);
                    break;
                case "KeyStats":
                    if (parent.navigationMode == MainForm.NavigationMode.Composites)
                        baseCC.SetState(BaseContextControl.ContextState.csKeyStatsComposites, false);
                    else
                    baseCC.SetState(BaseContextControl.ContextState.csKeyStats, false);
                    break;
                case "KeyStatsAndChartName":
                    if (parent.navigationMode == MainForm.NavigationMode.Composites)
                        baseCC.SetState(BaseContextControl.ContextState.csKeyStatsComposites, false);
                    else
                    baseCC.SetState(BaseContextControl.ContextState.csKeyStats, false);
                    break;
                case "Ticker":
                    if (parent.navigationMode == MainForm.NavigationMode.ETFTickers)
                        baseCC.SetState(BaseContextControl.ContextState.csPricePerformanceETF, false);
                    else
                    baseCC.SetState(BaseContextControl.ContextState.csTicker, false);
                    break;
                case "TickerAndChartName":
                    if (parent.navigationMode == MainForm.NavigationMode.ETFTickers)
                        baseCC.SetState(BaseContextControl.ContextState.csPricePerformanceETF, false);
                    else
                    baseCC.SetState(BaseContextControl.ContextState.csTicker, false);
                    break;
                case "TickerNoHeader":
                    baseCC.SetState(BaseContextControl.ContextState.csTickerNoHeader, false);
                    break;
                case "PricePerformance":
                    if (parent.navigationMode == MainForm.NavigationMode.ETFTickers)
                        baseCC.SetState(BaseContextControl.ContextState.csPricePerformanceETF, false);
                    else
                        if (parent.navigationMode == MainForm.NavigationMode.Composites)
                            baseCC.SetState(BaseContextControl.ContextState.csKeyStatsComposites, false);
                        else
                            baseCC.SetState(BaseContextControl.ContextState.csPricePerformance, false);
                    break;
                case "NONE":
                    baseCC.SetState(BaseContextControl.ContextState.csNone, false);
                    break;
                case "PerformanceIndustryAnalysis":
                    baseCC.SetState(BaseContextControl.ContextState.csPerformanceIndustry, false);
                    break;
                case "FVRIndustryAnalysis":
                    baseCC.SetState(BaseContextControl.ContextState.csFVRIndustry, false);
                    break;
                case "PitchBookOnly":
                    baseCC.SetState(BaseContextControl.ContextState.csPitchBookOnly, false);
                    break;
                default:
                    baseCC.SetState(BaseContextControl.ContextState.csNone, false);
                    break;
            }
            diff1 = DateTime.Now - beforTime;
            beforTime = DateTime.Now;
            // The refresh applies the new state and context to the control before any holder is
            // fetched.
            baseCC.RefreshByContext();
            diff1 = DateTime.Now - beforTime;
            stepF.FinishStep();


            DorteRo.commonManagement.StepPerformance step = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Init Holder");

            // Until ETFs are available, manual navigation to an ETF page is redirected
            if (baseCC.companyType != 1)
            {
                // ad is replaced here, so the holder lookup, history, statistics and the final
                // title all use the replacement action, and the side navigation and title are
                // updated to match it at once.
                switch (ad.mainGUID)
                {
                    case "Namebf86f0de134d4ae9b8a71f575036bd8b": //ETF Style Box
                        ad = GetActionByGUID("Namecf5bf309c5824db7b1fca5af93a5847f"); // Investment Comparative
                        parent.DoSynchronizationWithSideNavigation(ad.path);
                        parent.Text = string.Format("{0} - {1}"
                              , "Dorvera Research System"
                            , ad.title);
                        break;
                    case "Name58eaa5511d6c4776b99af4a281d49f45": //ETF Summary Report
                        ad = GetActionByGUID("Namea9e464de19504fd4840dd7becb9a961c"); //Overall Recommendation Change
                        parent.DoSynchronizationWithSideNavigation(ad.path);
                        parent.Text = string.Format("{0} - {1}"
                              , "Dorvera Research System"
                            , ad.title);
                        break;
                    case "Name236cc9e9f86a4880bbc196aa1303a2bc": //ETF Detail Report
                        ad = GetActionByGUID("Name2138d19c65c84034ad023774a9033202"); //Interactive Chart
                        parent.DoSynchronizationWithSideNavigation(ad.path);
                        parent.Text = string.Format("{0} - {1}"
                               , "Dorvera Research System"
                            , ad.title);
                        break;
                }
            }


            // GetHolderControl releases or deactivates the previous holder and returns the one for
            // ad, or null when none could be created.
            baseHolderControl = this.GetHolderControl(ad);
            if (baseHolderControl != null)
            {
                if ((baseHolderControl.context != null)
                    && (parent.navigationMode != MainForm.NavigationMode.MFTickers))
                {
                    // The holder keeps its own context when ticker and history period match and
                    // either both use the same non-"TKR" compare code or the holder uses "TKR"
                    // with the same compare ticker. That context then overwrites the control's,
                    // and the refresh only updates the background. Otherwise, and always in fund
                    // mode, the holder gets a clone of the control's context.
                    if (
                        ((baseHolderControl.context.ticker == baseCC.context.ticker) && (baseHolderControl.context.compareCode == baseCC.context.compareCode) && (baseHolderControl.context.compareCode != "TKR") && (baseHolderControl.context.HistoryPeriod == baseCC.context.HistoryPeriod))
                        ||
                        ((baseHolderControl.context.ticker == baseCC.context.ticker) && (baseHolderControl.context.compareCode == "TKR") && (baseHolderControl.context.compareTicker == baseCC.context.compareTicker) && (baseHolderControl.context.HistoryPeriod == baseCC.context.HistoryPeriod))
                    )
                    {
                        baseHolderControl.context.CopyTo(baseCC.context);
                        baseCC.RefreshByContext(); //ONLY FOR UPDATE the background
                    }
                    else
                    {
                        InitHolderContext(baseHolderControl, baseCC);
                    }
                }
                else
                    InitHolderContext(baseHolderControl, baseCC);

                // Export to Excel is enabled only when the action's exportToExcel is exactly "1".
                parent.SetAbillityOfExportToExcel(ad.exportToExcel == "1" ? true : false);

            }
            parent.Cursor = Cursors.WaitCursor;

            if ((baseCC != null) && (baseHolderControl != null))
            {
                // This link is cleared by GetHolderControl when the holder is left on the next
                // navigation.
                baseCC.holder = baseHolderControl;
                if (putInHistory)
                    this.AddHistory(ad, baseCC.context);

                // The standard home page's holder is cast to CustomViewHolderControl to reset its
                // zoom.
                if (ad.mainGUID == ConstantsHolder.standardHomePageGUID)
                {
                    ((CustomViewHolderControl)baseHolderControl).RestoreNormalZoom();
                }
                // All holders are docked to fill the panel, so the one in front is the one
                // visible.
                if (!ItIsLastRequest)
                    baseHolderControl.BringToFront();

                step.FinishStep();

                step = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Display");


                // Order of display: presentation restore (false), InitState with the action,
                // themes and palette, drawings cleared, Display, then presentation restore (true)
                // and the global display data.
                baseHolderControl.RestorePresentation("", true, null, false);

                baseHolderControl.InitState(ad);

                baseHolderControl.SetThemesAndColorPalette();
                if (baseHolderControl.lansaroDrawings != null)
                    baseHolderControl.lansaroDrawings.ClearDrawings();

                baseHolderControl.Display(ad);
                Application.DoEvents();
                // A view chosen meanwhile (its click runs in these DoEvents) has cleared this holder
                // and is shown in its place.
                if (baseHolderControl.IsDisposed)
                    return;

                baseHolderControl.RestorePresentation("", true, null, true);
                baseHolderControl.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, null);



                step.FinishStep();


                {
                    // CorrectUpDown gets the mainGUID of the action actually displayed, which may
                    // be a redirect target.
                    baseCC.CorrectUpDown(ad.mainGUID);


                }
                // Usage statistics record the readable path together with the ticker actually
                // shown.
                DorteRo.commonManagement.StatisticsManager.SetActionStatistics(fullPath, baseCC.context.ticker);




                baseHolderControl.Cursor = Cursors.Default;

            }
            else
            {
                // With no holder only the step is closed; the statistics action is finished below
                // on both outcomes.
                step.FinishStep();
            }

            DorteRo.commonManagement.StatisticsManager.currentAction.FinishAction();

            // The title is set again because the ETF redirect above may have replaced ad after the
            // first title was written.
            parent.Text = string.Format("{0} - {1}"
                    , "Dorvera Research System"
                    , ad.title);
            parent.Cursor = Cursors.Default;

            // When a return was requested during this call and neither peer flag is set, history
            // goes back one step; if GoBack reports nothing to go back to, the home page
            // configured for the current navigation mode is shown.
            if ((needReturnBack) && (!ConstantsHolder.WasPeerHolder) && (!ConstantsHolder.NoReturnToBack))
            {
                bool ret = CommonFunctions.GoBack();
                if (!ret)
                    switch (parent.navigationMode)
                    {
                        case MainForm.NavigationMode.StockTickers:
                            this.DisplayContextByGuid(Settings.Default.HomePageMainGUID, false);
                            break;
                        case MainForm.NavigationMode.MFTickers:
                            this.DisplayContextByGuid(Settings.Default.MFHomePageMainGUID, false);
                            break;
                        case MainForm.NavigationMode.ETFTickers:
                            this.DisplayContextByGuid(Settings.Default.ETFHomePageMainGUID, false);
                            break;
                        case MainForm.NavigationMode.Composites:
                            this.DisplayContextByGuid(Settings.Default.CompositesHomePageMainGUID, false);
                            break;
                    }
            }

            // After leaving a PeerPanel holder (WasPeerHolder is set in GetHolderControl) with
            // NoReturnToBack also set, the mode's home page is shown directly, without consulting
            // history.
            if ((ConstantsHolder.WasPeerHolder) && (ConstantsHolder.NoReturnToBack))
            {
                switch (parent.navigationMode)
                {
                    case MainForm.NavigationMode.StockTickers:
                        this.DisplayContextByGuid(Settings.Default.HomePageMainGUID, false);
                        break;
                    case MainForm.NavigationMode.MFTickers:
                        this.DisplayContextByGuid(Settings.Default.MFHomePageMainGUID, false);
                        break;
                    case MainForm.NavigationMode.ETFTickers:
                        this.DisplayContextByGuid(Settings.Default.ETFHomePageMainGUID, false);
                        break;
                    case MainForm.NavigationMode.Composites:
                        this.DisplayContextByGuid(Settings.Default.CompositesHomePageMainGUID, false);
                        break;
                }
            }
            // This block tests only needReturnBack and ignores both peer flags.
            if (needReturnBack)
            {
                if (!CommonFunctions.GoBack())
                {
                    switch (parent.navigationMode)
                    {
                        case MainForm.NavigationMode.StockTickers:
                            this.DisplayContextByGuid(Settings.Default.HomePageMainGUID, false);
                            break;
                        case MainForm.NavigationMode.MFTickers:
                            this.DisplayContextByGuid(Settings.Default.MFHomePageMainGUID, false);
                            break;
                        case MainForm.NavigationMode.ETFTickers:
                            this.DisplayContextByGuid(Settings.Default.ETFHomePageMainGUID, false);
                            break;
                        case MainForm.NavigationMode.Composites:
                            this.DisplayContextByGuid(Settings.Default.CompositesHomePageMainGUID, false);
                            break;
                    }
                }
            }

            // Navigation is re-initialized last, after display and any return-back navigation, and
            // only after a switch into ETF, composite or stock mode.
            if (gotToDefaultTicker)
                parent.InitNavigation(null);
        }

        /// <summary>
        /// Dispatches a main-window action by its internalParameter to a tool launcher or a custom
        /// view designer; an unlisted parameter does nothing. Only "CustomViewsManager" records
        /// usage statistics, with a fixed ticker string, and the designer cases other than the two
        /// four-panel ones pass a null path.
        /// </summary>
        private void StartByMainWindow(ActionDescription ad)
        {
            string path = null;
            string internalParameter = ad.internalParameter;
            switch (internalParameter)
            {
                case "CustomViewsManager":
                    {
                        DorteRo.commonManagement.StatisticsManager.SetActionStatistics(parent.navigationManagerForStockTickers.GetFullReadableTitlePath(ad), "MRK");
                        this.parent.CustomViewsManager();
                        break;
                    }
                case "SolbeTix.exe":
                    parent.StartSolbeTix(false);
                    break;
                case "MarketMonitor.exe":
                    parent.StartMarketMonitor();
                    break;
                case "NewCustomView":
                    parent.DesignCustomView(path
                        , CustomViewsDesign.OpenAsChart.None);
                    break;
                case "CompositeManager":
                    parent.CreateEditComposite();
                    break;
                case "Custom4Panel":
                    {
                        // With userRootDir "C:\U" the format gives
                        // "C:\U\ZRS51\FourLinesFourLineTemp.part", and the replace turns it into
                        // "C:\U\ZRS51\FourLinesFourLineTemp.vws"; both four-panel cases open this
                        // same file.
                        path = string.Format(@"{0}\ZRS51\FourLines{1}.part", ConstantsHolder.userRootDir, "FourLineTemp");
                        path = path.Replace(".part", ".vws");
                        parent.DesignCustomView(path
                            , CustomViewsDesign.OpenAsChart.FourPanelChart);
                        break;
                    }
                case "Custom4PanelEconomic":
                    {
                        path = string.Format(@"{0}\ZRS51\FourLines{1}.part", ConstantsHolder.userRootDir, "FourLineTemp");
                        path = path.Replace(".part", ".vws");
                        parent.DesignCustomView(path
                            , CustomViewsDesign.OpenAsChart.FourPanelChartEconomic);
                        break;
                    }
                case "CustomInteractive":
                    parent.DesignCustomView(path
                      , CustomViewsDesign.OpenAsChart.InteractiveChart);
                    break;
                case "CustomInteractiveEconomic":
                    parent.DesignCustomView(path
                      , CustomViewsDesign.OpenAsChart.InteractiveEconomicChart);
                    break;
            }
        }



        /// <summary>
        ///   Init holder context by context of the current context control.
        /// </summary>
        private static void InitHolderContext(BaseHolderControl baseHld, BaseContextControl baseCC)
        {
            // The holder gets a clone of the control's context. An old aggregation compare code
            // with a compare ticker becomes "TKR", as for globalContext on first use, but a "TKR"
            // code without a compare ticker is not reset to "NONE" here.
            baseHld.context = baseCC.context.Clone();
            if (CommonFunctions.ItIsOldAggregationCompareCode(baseHld.context.compareCode))
            {
                if (baseHld.context.compareTicker.Length > 0)
                    baseHld.context.compareCode = "TKR";

            }
        }

        /// <summary>
        /// Saves layout, presentation and change state of the holder found under lastMainGUID,
        /// using the three calls made before any holder is left; nothing happens when no such
        /// holder is in the panel.
        /// </summary>
        public void CheckIfLastHolderNeedSaveState()
        {
            BaseHolderControl baseHld = null;
            if (parent.holdersPadPanel.Controls.ContainsKey(lastMainGUID))
            {
                baseHld = (BaseHolderControl)(parent.holdersPadPanel.Controls[lastMainGUID]);
                baseHld.UpdateSplitersLayout("", true); //save presentation
                baseHld.UpdatePresentation("", true);
                baseHld.CheckIfItWasChanged();
            }
        }

        /// <summary>
        /// Returns the holder for ad after handling the previously shown one. Holders are found in
        /// parent.holdersPadPanel by Name, which equals the action's mainGUID; a missing one is
        /// built by CreateHolder and added to the panel, and null is returned when none results.
        /// The last* fields are updated to the returned holder.
        /// </summary>
        private BaseHolderControl GetHolderControl(ActionDescription ad)
        {

            // Both flags are reset on every holder request. WasPeerHolder is set again only when
            // the previous holder was "PeerPanel", and DoDisplayContextByKey reads both flags
            // afterwards to decide whether to show the home page.
            ConstantsHolder.WasPeerHolder = false;
            ConstantsHolder.NoReturnToBack = false;
            bool needResetLastHolder = true;
            BaseHolderControl previousHolder = null;
            switch (lastHolderKey)
            {
                case "Tearsheet":
                    needResetLastHolder = true;
                    break;
                case "EPSSurprise":
                    needResetLastHolder = true;
                    break;
                case "Browser":
                    needResetLastHolder = true;
                    break;
                case "SalesSurprise":
                    needResetLastHolder = true;
                    break;
                case "PricePanel":
                    needResetLastHolder = true;
                    break;
                case "RelativePricePanel":
                    needResetLastHolder = true;
                    break;
                case "StarterScreening":
                    needResetLastHolder = true;
                    break;
                case "PeerPanel":
                    needResetLastHolder = true;
                    ConstantsHolder.WasPeerHolder = true;
                    break;
                case "CustomViewHolder":
                    if (lastMainGUID != ConstantsHolder.standardHomePageGUID)
                    {
                        needResetLastHolder = true;
                    }
                    break;
                default:
                    if (forceClearHolder)
                        needResetLastHolder = true;
                    break;
            }

            // A count above 2000 from GetGuiResourcesUserCount forces release of the previous
            // holder and writes a report.
            if (ZBaseWrapper.PlatformInvokeUSER32.GetGuiResourcesUserCount() > 2000)
            {
                needResetLastHolder = true;
                CommonFunctions.HandleReport("Get Holder Control", "Near maximum number of windows handles");
            }

            if (runAll)
            {
                needResetLastHolder = true;
            }

            // Remove previous holder, if it should not last.
            if (parent.holdersPadPanel.Controls.ContainsKey(lastMainGUID))
            {
                // The outgoing holder always saves its layout, presentation and change state, is
                // deactivated and loses its link from the context control, whether or not it is
                // then disposed.
                previousHolder = (BaseHolderControl)(parent.holdersPadPanel.Controls[lastMainGUID]);
                CommonFunctions.HandleReport(string.Format("Previous Holder Control: {0}  {1}"
                     , previousHolder.action.keyOfHolder
                     , previousHolder.action.title)
                    , "Number of windows handles before: " + ZBaseWrapper.PlatformInvokeUSER32.GetGuiResourcesUserCount().ToString());
                previousHolder.UpdateSplitersLayout("", true); //save previous layout
                previousHolder.UpdatePresentation("", true);
                previousHolder.CheckIfItWasChanged();
                previousHolder.Active = false;
                BaseContextControl previousContext = this.GetContextControl();
                previousContext.holder = null;

                // Teardown order: Clear, remove from the panel, drop references to the form,
                // custom holder, context and drawings, then Dispose; ClearMemory runs afterwards
                // and its duration is reported with the handle count.
                if ((lastHolderKey != null) && (needResetLastHolder))
                {
                    previousHolder.Clear();
                    parent.holdersPadPanel.Controls.Remove(previousHolder);
                    previousHolder.mainForm = null;
                    previousHolder.customHolder = null;
                    previousHolder.context = null;
                    if (previousHolder.lansaroDrawings != null)
                    {
                        previousHolder.lansaroDrawings.ClearDrawings();
                        previousHolder.lansaroDrawings = null;
                    }
                    previousHolder.Dispose();
                    previousHolder = null;

                    DateTime before = DateTime.Now;
                    CommonFunctions.ClearMemory();
                    TimeSpan diff = DateTime.Now - before;

                    CommonFunctions.HandleReport("Clear memory : " + diff.TotalMilliseconds.ToString() + " milisecond", "Number of windows handles: " + ZBaseWrapper.PlatformInvokeUSER32.GetGuiResourcesUserCount().ToString());
                }
            }

            CommonFunctions.HandleReport(string.Format("Get Holder Control: {0}  {1}", ad.keyOfHolder, ad.title), "Number of windows handles before: " + ZBaseWrapper.PlatformInvokeUSER32.GetGuiResourcesUserCount().ToString());

            BaseHolderControl holder = null;
            bool create = false;
            // A holder still in the panel under the action's mainGUID is reused, and create stays
            // false for it.
            if (parent.holdersPadPanel.Controls.ContainsKey(ad.mainGUID))
                holder = (BaseHolderControl)(parent.holdersPadPanel.Controls[ad.mainGUID]);
            else
            {
                DorteRo.commonManagement.StepPerformance stepCreateHolder = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("\tCreate holder");

                CreateHolder(ad, ref holder, ref create);
                stepCreateHolder.FinishStep();
            }

            if (holder == null)
                return null;

            holder.Active = true;
            holder.Visible = true;


            //  Create new, to avoid flickering. Add to holders control

            if (create)
            {
                // Name must equal mainGUID because it is the key for ContainsKey and the Controls
                // indexer. Splitter layout is restored for every new holder except the standard
                // home page.
                holder.Name = ad.mainGUID;
                parent.holdersPadPanel.Controls.Add(holder);
                holder.Dock = DockStyle.Fill;
                holder.SetWhoIState(BaseHolderControl.whoIam.regular);


                if (ad.mainGUID != ConstantsHolder.standardHomePageGUID)
                    holder.RestoreSplitersLayout("", true, null);
            }



            // A holder is given the main form only if it has none.
            if (holder.mainForm == null)
                holder.mainForm = parent;




            // These fields identify the shown holder for the next call: the fast path,
            // CheckIfLastHolderNeedSaveState and the teardown above find it by lastMainGUID, and
            // the switch above tests lastHolderKey.
            lastHolderKey = string.Copy(ad.keyOfHolder);
            lastMainGUID = string.Copy(ad.mainGUID);
            lastHolder = holder;

            CommonFunctions.HandleReport("New Holder Control: " + ad.keyOfHolder + "  " + ad.title, "Number of windows handles after: " + ZBaseWrapper.PlatformInvokeUSER32.GetGuiResourcesUserCount().ToString());
            return holder;
        }
    }
}
