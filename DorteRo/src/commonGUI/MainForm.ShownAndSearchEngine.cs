/*
 * Runs the main window's one-time startup when it is first shown, builds the navigation search
 * table, and holds helpers for refreshing views and data and for toolbar hover effects.
 * MainForm_Shown restores the layout, loads descriptions, composites and the chart book, then
 * opens a start page picked from the saved navigation mode and ticker. If no page is open after
 * that, it falls back to the stock home page. InitSearchEngine walks a temporary copy of the stock
 * navigation tree through DoInitSearchEngine, adds synonyms from an XML file, and writes one
 * TableSearch row per distinct set of search words. The onFirstInit flag is turned on and off
 * along the way and gates the whole startup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Threading;
// TeeChart usings
using Steema.TeeChart;
// Toolbars
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
// UltraGrid
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
// etc
using System.Xml;
using System.Data.SqlClient;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.InternalTools.Navigation;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.Media;
using System.DirectoryServices;
using DorteRo.BaseControls;
using DorteRo.PriceActions.Technical;
using System.Xml.XPath;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.ComponentModel;
using FarPoint.CalcEngine;

namespace DorteRo.commonGUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Modes the main window can be in; the Description texts give display names for the four
        /// ticker kinds.
        /// </summary>
        public enum NavigationMode
        {
            [Description("Stock Tickers")]
            StockTickers,
            [Description("Mutual Fund Tickers")]
            MFTickers,
            [Description("Composites")]
            Composites,
            [Description("ETF Tickers")]
            ETFTickers,
            // Other names the views use for the stock mode.
            Stocks = StockTickers,
            /// <summary>
            /// Stocks, NMCompany and Company carry StockTickers' value, so a comparison against any
            /// of them is a comparison against StockTickers.
            /// </summary>
            NMCompany = StockTickers,
            Company = StockTickers,
            // Views test for a reports mode; the main window never switches to it.
            [Description("Reports")]
            Reports
        };

        /// <summary>
        /// Does all of its work only while onFirstInit is true; it sets the flag false near the
        /// end, so a later Shown event does nothing.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (onFirstInit)
            {
                // Selects the second explorer-bar group and makes it the active one, so Groups
                // must hold at least two entries here.
                leftNavigatorUltraExplorerBar.Groups[1].Selected = true;
                leftNavigatorUltraExplorerBar.ActiveGroup = leftNavigatorUltraExplorerBar.Groups[1];

                // Shows side navigation only when the saved settings ask to view it and not to
                // hide it on start; otherwise the pane is unpinned and closed.
                if (!global::DorteRo.Properties.Settings.Default.OnStartHideLeftNavigation && global::DorteRo.Properties.Settings.Default.ViewLeftNavigation)
                {
                    // onFirstInit is cleared around the Checked assignment and set back straight
                    // after, so any handler that reads the flag while the View menu's Side
                    // Navigation tool changes state sees it as false.
                    onFirstInit = false;
                    ((Infragistics.Win.UltraWinToolbars.StateButtonTool)
                        (
                            (Infragistics.Win.UltraWinToolbars.PopupMenuTool)((Infragistics.Win.UltraWinToolbars.UltraToolbarBase)this.mainUltraToolbarsManager.Toolbars["menuUltraToolbar"]).Tools["View"]
                        ).Tools["Side Navigation"])
                    .Checked = true;
                    onFirstInit = true;
                    // Once the pane is shown, its pinned state follows the saved
                    // LeftNavigationPinned setting.
                    this.mainUltraDockManager.ControlPanes["SideNavigation"].Pinned = global::DorteRo.Properties.Settings.Default.LeftNavigationPinned;
                }
                else
                {
                    this.mainUltraDockManager.ControlPanes["SideNavigation"].Unpin();
                    this.mainUltraDockManager.ControlPanes["SideNavigation"].Close(true);
                }
                // Elapsed time since program start, logged in seconds with two decimals; for
                // example 3456 ms becomes "3.46".
                TimeSpan paint = DateTime.Now - ConstantsHolder.beginProgram;
                StatisticsManager.SetActionPrformance("Time from start to show(second): " +
                                                      (paint.TotalMilliseconds / 1000).ToString("0.00"));
                // Closes the current statistics action before the Start Show step is added to the
                // action that follows.
                StatisticsManager.currentAction.FinishAction();

                StepPerformance sp = StatisticsManager.currentAction.AddStep("Start Show");

                this.Cursor = Cursors.WaitCursor;

                // Must run before the palette and toolbar steps so the window already has its
                // restored size or maximized state.
                RestoreSizeAndPosition();

                // onFirstInit stays false while the palette and the Navigation Toolbar check are
                // applied, then is set true again before ValidateHomePage.
                onFirstInit = false;

                // Re-initialises a named default palette only when its back color no longer
                // matches that palette: white for lightDefault, black for darkdefault.
                if (CommonFunctions.commonPalete.paletteName == "lightDefault" && CommonFunctions.commonPalete.backColor != Color.White)
                {
                    CommonFunctions.commonPalete.InitPalette("lightDefault", false);
                }
                else if (CommonFunctions.commonPalete.paletteName == "darkdefault" && CommonFunctions.commonPalete.backColor != Color.FromArgb(0, 0, 0))
                {
                    CommonFunctions.commonPalete.InitPalette("darkdefault", false);
                }

                ((Infragistics.Win.UltraWinToolbars.StateButtonTool)
                    (
                        (Infragistics.Win.UltraWinToolbars.PopupMenuTool)((Infragistics.Win.UltraWinToolbars.UltraToolbarBase)this.mainUltraToolbarsManager.Toolbars["menuUltraToolbar"]).Tools["View"]
                    ).Tools["NavigationToolbar"])
                .Checked = global::DorteRo.Properties.Settings.Default.ViewNavigationToolbar;

                onFirstInit = true;

                _MainForm_Toolbars_Dock_Area_Top.Refresh();

                // Runs with onFirstInit set back to true.
                ValidateHomePage(true);

                sp.FinishStep();


                // Loads the index and economic overlay descriptions into the form's collections
                // and loads the chart book before any page is displayed.
                sp = StatisticsManager.currentAction.AddStep("Load indexes and Economics and chartbook"); 
                CommonFunctions.FillIndexesDescriptions(IndexesDescription);
                CommonFunctions.FillEconomicOvlListDescription(EconomicOvl);
                chartBookDBManager.Load();
                sp.FinishStep();

                // Fetched once and reused by every branch below; each use checks it, and its
                // context, for null.
                BaseContextControl bcc = executeManager.GetContextControl();

                try
                {
                    // The wait label is hidden here but still brought to the front. The finally
                    // block sends it back, whether or not loading succeeds.
                    labelWait.Visible = false;
                    labelWait.BringToFront();
                    labelWait.Refresh();
                
                    ///Load Portfolios
                    if (ConstantsHolder.sharedPortfoliosLibrary.Length > 0 && ConstantsHolder.PortfolioMonitorIsOn)
                        CommonFunctions.DatabaseIsLocked(ConstantsHolder.sharedPortfoliosLibrary);
                
                    // Composite tables must be filled before a Composites start page is opened and
                    // before the chart book is initialised.
                    ConstantsHolder.mainForm.RefreshCompositesTable();
                    //initCachBook
                    bcc.InitChartBook();

                    // Only the name for the saved mode is looked up; the others stay empty. An
                    // empty name makes that mode's branch below be skipped.
                    var companyName = String.Empty;
                    var MFName = String.Empty;
                    var ETFName = String.Empty;
                    var CompositeName = String.Empty;
                    StepPerformance spn = StatisticsManager.currentAction.AddStep("Get names");
                    if (global::DorteRo.Properties.Settings.Default.MainFormNavigationMode == "MFTickers")
                    {
                        MFName = CommonFunctions.GetMFName(global::DorteRo.Properties.Settings.Default.MFMainTicker);
                    }
                    if (global::DorteRo.Properties.Settings.Default.MainFormNavigationMode == "ETFTickers")
                    {
                        ETFName = CommonFunctions.GetEtfName(global::DorteRo.Properties.Settings.Default.ETFMainTicker);
                    }
                    if (global::DorteRo.Properties.Settings.Default.MainFormNavigationMode == "Composites")
                    {
                        CompositeName = CommonFunctions.GetCompositeNameByTicker(global::DorteRo.Properties.Settings.Default.Ticker);
                    }
                    spn.FinishStep();

                    // A mutual fund start page needs a non-empty fund name. If the name is empty,
                    // control goes to the ETF test and then to the stock or composites branch.
                    if (global::DorteRo.Properties.Settings.Default.MainFormNavigationMode == "MFTickers" && MFName.Length > 0)
                    {
                        // Fills the mutual fund tables before the page opens; the same fill is
                        // repeated later only if dataTableMF is still empty.
                        if (CommonFunctions.LoadFullUniverseList(CommonFunctions.TypeOfUniverseList.mutualFunds))
                        {
                            CommonFunctions.FillTickerCompanyData(dataTableMF, CommonFunctions.TypeOfUniverseList.mutualFunds, dataTableExpandedMF);
                        }
                        this.navigationMode = NavigationMode.MFTickers;
                        this.executeManager.globalContext.ticker = global::DorteRo.Properties.Settings.Default.MFMainTicker;
                        // Opens the saved mutual fund home page; the context control is then given
                        // the saved fund ticker and its header is refreshed.
                        executeManager.DisplayContextByGuid(global::DorteRo.Properties.Settings.Default.MFHomePageMainGUID, true);
                        if (bcc != null)
                        {
                            if (bcc.context != null)
                            {
                                bcc.context.mainMFTicker = global::DorteRo.Properties.Settings.Default.MFMainTicker;
                                bcc.SetMFTicker(bcc.context.mainMFTicker);
                                bcc.RefreshHeader();
                            }
                        }
                    }
                    else
                        ///ETF Tickers
                        if (global::DorteRo.Properties.Settings.Default.MainFormNavigationMode == "ETFTickers" && ETFName.Length > 0)
                        {
                            // The ETF start page works like the mutual fund one but refreshes the
                            // holder by context instead of the header.
                            this.navigationMode = NavigationMode.ETFTickers;
                            this.executeManager.globalContext.ticker = global::DorteRo.Properties.Settings.Default.ETFMainTicker;
                            executeManager.DisplayContextByGuid(global::DorteRo.Properties.Settings.Default.ETFHomePageMainGUID, true);
                            if (bcc != null)
                            {
                                if (bcc.context != null)
                                {
                                    bcc.context.mainETFTicker = global::DorteRo.Properties.Settings.Default.ETFMainTicker;
                                    bcc.SetETFTicker(bcc.context.mainETFTicker);
                                    if (bcc.holder != null) bcc.holder.RefreshByContext(false);
                                }
                            }
                        }
                        else
                        {

                            // The stock and composites path shares the saved Ticker setting; the
                            // ETF and mutual fund paths use their own ticker settings.
                            this.executeManager.globalContext.ticker = global::DorteRo.Properties.Settings.Default.Ticker;

                            ///последняя сессия?
                            bool lastSession = true;
                            // The first call runs with lastSession true and reports whether a
                            // saved view was found. A home page is opened below only when no saved
                            // view was found.
                            bool foundSavedView = CheckAndRestoreLastSession(lastSession);
                            ///Composites
                            if (global::DorteRo.Properties.Settings.Default.MainFormNavigationMode == "Composites" && CompositeName.Length > 0)
                            {
                                this.navigationMode = NavigationMode.Composites;
                                // With a restored saved view the composites home page is not
                                // opened, but the composites ticker is still pushed into the
                                // context control.
                                if (!foundSavedView)
                                {
                                    executeManager.DisplayContextByGuid(global::DorteRo.Properties.Settings.Default.CompositesHomePageMainGUID, true);
                                }
                                if (bcc != null && bcc.context != null)
                                {
                                    bcc.SetCompositesTicker(global::DorteRo.Properties.Settings.Default.Ticker);
                                    bcc.context.ticker = global::DorteRo.Properties.Settings.Default.Ticker;
                                    if (bcc.holder != null) bcc.holder.RefreshByContext(false);
                                }
                            }
                            else
                            {
                                // Every case that is not a named composite start falls here,
                                // including an MF or ETF mode whose name lookup came back empty.
                                this.navigationMode = NavigationMode.StockTickers;
                                if (!foundSavedView)
                                {
                                    executeManager.DisplayContextByGuid(global::DorteRo.Properties.Settings.Default.HomePageMainGUID, true);
                                }
                            }

                            //Что-то не установленно или выходили с вкладкой последней сессии
                            if (foundSavedView)
                            {
                                // The second CheckAndRestoreLastSession call runs with lastSession
                                // false. Afterwards navigationMode is put back to the value saved
                                // here, so whatever mode that call leaves, the mode chosen above
                                // stands.
                                NavigationMode oldNavigationMode = this.navigationMode;
                                if (this.navigationMode == NavigationMode.Composites)
                                {
                                    if (bcc != null && bcc.context != null)
                                    {
                                        bcc.SetCompositesTicker(global::DorteRo.Properties.Settings.Default.Ticker);
                                        bcc.context.ticker = global::DorteRo.Properties.Settings.Default.Ticker;
                                        if (bcc.holder != null) bcc.holder.RefreshByContext(false);
                                    }
                                }
                                lastSession = false;
                                CheckAndRestoreLastSession(lastSession);
                                this.navigationMode = oldNavigationMode;
                            }

                        }
                    ///Default page
                    if (executeManager.currentExecuteElementInd == null)
                    {
                        // Fallback for when no branch left a current element: forces stock mode
                        // and opens the stock home page with the saved ticker.
                        this.navigationMode = NavigationMode.StockTickers;
                        this.executeManager.globalContext.ticker = global::DorteRo.Properties.Settings.Default.Ticker;
                        executeManager.DisplayContextByGuid(global::DorteRo.Properties.Settings.Default.HomePageMainGUID, true);
                        if (bcc != null && bcc.context != null)
                        {
                            bcc.SetTicker(global::DorteRo.Properties.Settings.Default.Ticker);
                            bcc.context.ticker = global::DorteRo.Properties.Settings.Default.Ticker;
                            if (bcc.holder != null) bcc.holder.RefreshByContext(false);
                        }
                    }

                    labelWait.BringToFront();

                    // Navigation is rebuilt only for non-stock modes. The finally block repeats
                    // this call after showProgress is set back to true, and it also runs there if
                    // the try block threw.
                    if (this.navigationMode != NavigationMode.StockTickers)
                        InitNavigation(null);

                    paint = DateTime.Now - ConstantsHolder.beginProgram;
                    StatisticsManager.SetActionPrformance("Time Of Visual Part of Application Start(second): " +
                                                          (paint.TotalMilliseconds / 1000).ToString("0.00"));
                    StatisticsManager.currentAction.FinishAction();
                    StatisticsManager.SetActionPrformance("Last Part Of Application Start");
                    // showProgress is held false for the remaining loading steps and is set back
                    // to true in the finally block.
                    showProgress = false;
                    // Covers start paths that did not fill the mutual fund table, which is every
                    // path except the mutual fund start page.
                    if (dataTableMF.Rows.Count == 0)
                    {
                        if (CommonFunctions.LoadFullUniverseList(CommonFunctions.TypeOfUniverseList.mutualFunds))
                        {
                            CommonFunctions.FillTickerCompanyData(dataTableMF, CommonFunctions.TypeOfUniverseList.mutualFunds, dataTableExpandedMF);
                        }
                    }
                    StarterHolder.DownloadAndUnZip("AssetsClassLists_zip.txt");
                    // When options were upgraded, flag files are written for the two companion
                    // applications.
                    if (CommonFunctions.optionsNeedUpgrade) ///Если  апгрейдились он программу то проставляем флаги сателитам
                    {
                        WriteFlagsForSatelitesApplicationUpgrate();
                    }
                    StatisticsManager.currentAction.FinishAction();
                }
                finally
                {
                    labelWait.SendToBack();
                    showProgress = true;
                    if (this.navigationMode != NavigationMode.StockTickers)
                        InitNavigation(null);
                }

                // Third timing mark, taken after the finally block, so it covers the whole
                // startup.
                paint = DateTime.Now - ConstantsHolder.beginProgram;
                StatisticsManager.SetActionPrformance("Time Of Full Application Start(second): " +
                                                      (paint.TotalMilliseconds / 1000).ToString("0.00"));
                StatisticsManager.currentAction.FinishAction();

                hideWhenMinimizedToolStripMenuItem.Checked =
                    global::DorteRo.Properties.Settings.Default.HideWhenMinimized;

                notifyIconZRS.Visible = true;

                ClearOldLocalAndSaveSettings();

                // Clearing the flag here is what keeps the startup body from running on later
                // Shown events.
                onFirstInit = false;

                this.Cursor = Cursors.Default;

                // The first element is the program path, so a length of 1 means the program was
                // started with no arguments; only then is the cache refreshed.
                string[] args = System.Environment.GetCommandLineArgs();

                //Если при запуске приложения не передавали параметры, то обновляем кешовые настройки.
                if (args.Length == 1)
                    CommonFunctions.RefreshCache();

                // Statistics are saved locally before they are sent to the web server.
                StatisticsManager.Save();

                executeManager.SendStatisticInformationToWebServer();

            }
        }
       

        //*************************************************************
        private void InitSearchEngine()
        {
            // Reused for each search key's list of words.
            string[] arr = null;

            // Maps a lower-cased search word to a lower-cased string of synonyms, read from the
            // synonyms XML.
            Dictionary<string, string> xmlMap = new Dictionary<string, string>();

            ///Synonyms to control
            XmlDocument XmlDoc = new XmlDocument();
            // localPath and localFullPath below point to the same file; the download writes to one
            // and the read uses the other.
            string localPath = string.Format(@"{0}\SearchSynonyms.xml", ConstantsHolder.commandDir);
           

            ///Удаляем старый файл с синонимами. Так как вся настройка полльзователя к запуску мейн формы уже выполнена. 
            try
            {
                // The old file is deleted first, so if the download fails the file does not exist
                // and the embedded copy is used. Delete errors are swallowed.
                if (File.Exists(localPath))
                {
                    File.Delete(localPath);
                };
            }
            catch { }


            ///Первоначадльно пробуем загнать свежий файл с синонимами с веб вервера
            ///Файл должен подгружаться при запуске программы. Но если не получилось,
            ///то высчитываемый файл остаётся на диске, в противном случае зашитый файл так там
            ///и остаётся.
            ///
            bool downloaded = false;
            string filename = "SearchSynonyms.xml";
            string localFullPath = ConstantsHolder.commandDir + "\\" + filename;
            string downloadLink = SettingsURLs.Default.Downloads + "/downloads";
            // Downloads from the Downloads base URL plus "/downloads" into the command directory.
            // If this succeeds, the fresh file is what the read below picks up.
            CommonFunctions.DownloadFile(downloadLink, filename, localFullPath, 1000, "Init Search Engine", false);

            // A file that is present but fails to read or parse also leaves downloaded false,
            // which sends control to the embedded resource.
            if (System.IO.File.Exists(localPath))
            {
                try
                {
                    ///Пробуем загрузить файл с локального диска
                    string XMLData = File.ReadAllText(localPath);
                    XmlDoc.LoadXml(XMLData);
                    downloaded = true;
                }
                catch (System.Exception e)
                {
                    downloaded = false;
                }
            }
            if (!downloaded)
            {
                ///Если не получилось загрузить файл с диска, то подгружаем его из статического значения.
                System.Reflection.Assembly thisExe;
                thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                // The copy embedded in this assembly is the last fallback, loaded from the
                // manifest resource stream.
                System.IO.Stream file = thisExe.GetManifestResourceStream("DorteRo.InternalTools.Navigation.SearchSynonyms.xml");
                XmlDoc.Load(file);
            }
            

            
            // Each root/element node gives one map entry: its first attribute as the key and its
            // trimmed inner text as the synonyms. Dictionary.Add throws if two elements have the
            // same lower-cased key.
            XmlNodeList elemList = XmlDoc.SelectNodes("root/element");

            foreach (XmlNode xnd in elemList)
            {
                xmlMap.Add(xnd.Attributes[0].Value.ToLower(), xnd.InnerText.Trim().ToLower());
            }

            DateTime beforeSearch = DateTime.Now;
            // A throwaway tree built from the stock navigation document, used only to be walked by
            // DoInitSearchEngine.
            UltraTree tmpTree = new UltraTree();
            int outVal = 0;

            // Rebuilt from scratch on each call, so entries from an earlier run are dropped.
            this.searchEngine = new Dictionary<string, List<string>>();

            this.navigationManagerForStockTickers.CreateCustomNavigationTree(this.navigationManagerForStockTickers.navigationDoc, tmpTree, ref outVal);
            this.DoInitSearchEngine(tmpTree.Nodes, null, this.searchEngine);

            // BeginLoadData turns off notifications, index upkeep and constraints until
            // EndLoadData, which speeds up adding many rows.
            this.TableSearch.BeginLoadData();
            string[] separator = {";"};
            foreach (var pair in searchEngine)
            {
                // Keys are lists of words ended by ";". For example "price;chart;" splits into
                // price and chart, and the empty piece after the last ";" is dropped.
                arr = pair.Key.ToLower().Split(separator, StringSplitOptions.RemoveEmptyEntries);
                string syns = string.Empty;

                // Appends the synonyms for each word that has an entry in the map. For example, if
                // price maps to quote, syns becomes ";quote" and the Key column holds
                // "price;chart;;quote".
                for (int j = 0; j < arr.Length; j++)
                {
                    if (xmlMap.ContainsKey(arr[j]))
                        syns = syns + ";" + xmlMap[arr[j]];
                }

                var row = TableSearch.NewRow();
                row["Key"] = pair.Key.ToLower() + syns.ToLower();
                string[] guidAndTitleSeperator = {"<>"};
                foreach (var c in pair.Value)
                {
                    string highlevel = string.Empty;
                    // Each entry has the form MainGUID<>DisplayName, as built by
                    // DoInitSearchEngine, so part 0 is the GUID and part 1 is the title.
                    var titlePart = c.Split(guidAndTitleSeperator, StringSplitOptions.RemoveEmptyEntries);

                    row["MainGuid"] = titlePart[0];

                    ///Получаем полное название в виде: раздел->раздел->узел
                    var da = this.executeManager.GetActionByGUID(titlePart[0]);
                    // Source stays empty when the GUID matches no action.
                    if (da != null)
                    {
                        highlevel= this.navigationManagerForStockTickers.GetFullReadableTitlePath(da);
                        // Drops the last underscore-separated segment and turns the remaining
                        // separators into arrows; for example "Company_Valuation_PE" becomes
                        // "Company->Valuation".
                        int idx = highlevel.LastIndexOf('_');
                        highlevel = highlevel.Substring(0, idx);
                        highlevel = highlevel.Replace("_", "->");
                    }

                    row["Title"] = titlePart[1];
                    row["Source"] = highlevel;
                }

                TableSearch.Rows.Add(row);

            }
            this.TableSearch.EndLoadData();


            DateTime afterSearch = DateTime.Now;
        }

        //*****************************************************************************************
        private void DoInitSearchEngine(TreeNodesCollection treeNodes, UltraTreeNode root,
            Dictionary<String, List<String>> engine)
        {
            // Walks the navigation tree depth-first. Only leaves add entries, and a branch that is
            // inactive or whose search dictionary contains "Design" is skipped together with all
            // its children.
            NavigationElement ue = null;

            for (int j = 0; j < treeNodes.Count; j++)
            {
                UltraTreeNode currentNode = treeNodes[j];
                // Assumes every node's Tag holds a NavigationElement.
                ue = currentNode.Tag as NavigationElement;

                if (ue.active && !ue.searchDictionary.Contains("Design"))
                {
                    // A node with children is only a container and is searched through
                    // recursively; only leaves become search entries.
                    if (currentNode.Nodes.Count > 0)
                    {
                        DoInitSearchEngine(currentNode.Nodes, currentNode, engine);
                    }
                    else
                    {
                        // The key is built from the leaf's Search words in their given order,
                        // lower-cased, each followed by ";", so the same words in a different
                        // order give a different key.
                        string[] synList = ue.Search;

                        string keyFormSearch = null;

                        for (int i = 0; i < synList.Length; i++)
                        {
                            // keyFormSearch starts as null and concatenation treats null as empty,
                            // so the first word gives "word;". An empty Search array leaves the
                            // key null.
                            keyFormSearch += synList[i].ToLower() + ";";
                        }


                        // Leaves with the same search words share one key, and their GUID<>title
                        // entries collect in one list. A leaf without search words (custom views)
                        // is not searchable.
                        if (keyFormSearch == null)
                        {
                        }
                        else if (!engine.ContainsKey(keyFormSearch))
                        {
                            // New key: a list is created holding this leaf's GUID<>title entry.
                            engine.Add(keyFormSearch, new List<string>());
                            engine[keyFormSearch].Add(ue.MainGUID + "<>" + ue.DisplayName);
                        }
                        else
                        {
                            // Existing key: this leaf's GUID<>title entry is added to that key's
                            // list.
                            engine[keyFormSearch].Add(ue.MainGUID + "<>" + ue.DisplayName);
                        }

                    }
                }
            }

        }

        /// <summary>
        /// If all four saved bounds are zero, treats this as having no saved layout and opens
        /// maximized. Otherwise the saved bounds are restored, but only if they overlap the primary
        /// screen's working area.
        /// </summary>
        private void RestoreSizeAndPosition()
        {
            if (AdditionalServices.Default.MainWindowTop != 0
                || AdditionalServices.Default.MainWindowLeft != 0
                || AdditionalServices.Default.MainWindowWidth != 0
                || AdditionalServices.Default.MainWindowHeight != 0)
            {
                Rectangle intersectionRec = Rectangle.Empty;
                Rectangle workingAreaRec = Rectangle.Empty;

                Rectangle lastFormRect = new Rectangle(
                      AdditionalServices.Default.MainWindowLeft
                    , AdditionalServices.Default.MainWindowTop
                    , AdditionalServices.Default.MainWindowWidth
                    , AdditionalServices.Default.MainWindowHeight);


                workingAreaRec = Screen.PrimaryScreen.WorkingArea;
                // Rectangle.Intersect returns Empty when the two do not overlap. For example, a
                // window saved at left 3000 on a 1920-pixel-wide primary screen is not restored
                // and keeps its current state.
                intersectionRec = Rectangle.Intersect(workingAreaRec, lastFormRect);

                if (intersectionRec != Rectangle.Empty)
                {
                    // The state is made Normal first, so the location and size below act on the
                    // normal window rather than a maximized one.
                    WindowState = FormWindowState.Normal;
                    SetDesktopLocation(AdditionalServices.Default.MainWindowLeft,
                                       AdditionalServices.Default.MainWindowTop);
                    Size = new Size(AdditionalServices.Default.MainWindowWidth,
                                    AdditionalServices.Default.MainWindowHeight);
                }
            }
            else
            {
                // Recorded so that a window restored from minimized comes back maximized.
                lastStateBeforeMinimize = FormWindowState.Maximized;
                WindowState = FormWindowState.Maximized;

            }
        }

      

        /// <summary>
        /// Создание файла с информацией о необходимости апгрейда библиотек для  SolbeTix & ZRS Market
        /// Monitor
        /// </summary>
        private void WriteFlagsForSatelitesApplicationUpgrate()
        {
            // Both flag files hold "Upgrade From:" followed by the old version. StreamWriter
            // overwrites an existing file, so only the latest upgrade is recorded.
            String filename = ConstantsHolder.commandDir + "//SolbeTixUpgrade.txt";

            using (StreamWriter outputFile = new StreamWriter(filename))
            {
                outputFile.WriteLine("Upgrade From:");
                outputFile.WriteLine(CommonFunctions.optionsNeedUpgradeFromVersion);
            }

            filename = ConstantsHolder.commandDir + "//ZRS51MarketMonitorUpgrade.txt";
            using (StreamWriter outputFile = new StreamWriter(filename))
            {
                outputFile.WriteLine("Upgrade From:");
                outputFile.WriteLine(CommonFunctions.optionsNeedUpgradeFromVersion);
            }
        }


        /// <summary>
        /// Reloads the company, CND company, mutual fund and ETF universe tables in turn.
        /// Application.DoEvents between steps lets the UI process pending messages during the long
        /// load.
        /// </summary>
        public void RefreshUniverseData()
        {
            {
                if (CommonFunctions.LoadFullUniverseList(CommonFunctions.TypeOfUniverseList.individualCompanies))
                {
                    CommonFunctions.FillTickerCompanyData(dataTableFull, CommonFunctions.TypeOfUniverseList.individualCompanies, null);
                }
                Application.DoEvents();
                if (CommonFunctions.LoadFullUniverseList(CommonFunctions.TypeOfUniverseList.individualCompaniesCND))
                {
                    CommonFunctions.FillTickerCompanyData(dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND, null);
                }
                Application.DoEvents();

                // The mutual fund tables are not reloaded while the window is in mutual fund mode.
                if (navigationMode != NavigationMode.MFTickers)
                    if (CommonFunctions.LoadFullUniverseList(CommonFunctions.TypeOfUniverseList.mutualFunds))
                    {
                        CommonFunctions.FillTickerCompanyData(dataTableMF, CommonFunctions.TypeOfUniverseList.mutualFunds, dataTableExpandedMF);
                    }
                Application.DoEvents();
                if (CommonFunctions.LoadFullUniverseList(CommonFunctions.TypeOfUniverseList.exchangeTradedFunds))
                {
                    CommonFunctions.FillTickerCompanyData(dataTableETF, CommonFunctions.TypeOfUniverseList.exchangeTradedFunds, null);
                }
                Application.DoEvents();
                // this command should go after loading both ETF and IC, to clear data from IC table
                CommonFunctions.ClearEtfFromListOfIndividualCompanies(dataTableETF, dataTableFull);
                Application.DoEvents();
            }

        }
        /// <summary>
        /// Reloads the composite tables first, so ExpandByComposites works on current data; a null
        /// control only gets the table refresh.
        /// </summary>
        public void RefreshContextControlByComposites(BaseContextControl bcc)
        {
            RefreshCompositesTable();

            if (bcc != null)
                bcc.ExpandByComposites();
        }

        /// <summary>
        /// Loads user and standard composite lists and fills the three composite tables, timed as
        /// one statistics step.
        /// </summary>
        public void RefreshCompositesTable()
        {
            StepPerformance sp = StatisticsManager.currentAction.AddStep("Refresh Composites Tables");
            var CompPortfolios = CommonFunctions.LoadListOfComposites();
            var standardComp = CommonFunctions.LoadListOfStandardComposites(); 
            CommonFunctions.FillCompositesData(dataTableComposites, CompPortfolios, standardComp);
            CommonFunctions.FillPSCompositesData(dataTablePSComposites);
            CommonFunctions.FillAggCompositesData(dataTableAggComposites);
            sp.FinishStep();
        }
        #region Вспомогательные методы для процедур кнопок
        //*****************************************************************************************
        private void refreshButton_Click(object sender, EventArgs e)
        {
            RefreshCurrentView();
        }

        public void RefreshCurrentView()
        {
            try
            {
                // A view held by MainWindow is not refreshed at all.
                var ad = executeManager.GetActionByKey(executeManager.currentExecuteElementInd);
                if (ad!=null && ad.keyOfHolder == "MainWindow")
                    return;

                if (ad != null)
                {
                    // For the two technical holders in intraday frequency, only the intraday data
                    // is refreshed and the method returns before the full redisplay. This assumes
                    // managementPanel's first control is a KeyStatsContextControl.
                    if (ad.keyOfHolder == "TechnicalLevelHolderPricePerformance" ||
                        ad.keyOfHolder == "TechnicalAnalisisHolder")
                    {
                        var ctrl = (KeyStats.KeyStatsCommon.KeyStatsContextControl)managementPanel.Controls[0];
                        if (ad.keyOfHolder == "TechnicalLevelHolderPricePerformance" &&
                            ((TechnicalLevelHolder)ctrl.holder).frequency ==
                            KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay)
                        {
                            ((TechnicalLevelHolder)ctrl.holder).refreshIntraday();
                            return;
                        }
                        if (ad.keyOfHolder == "TechnicalAnalisisHolder" &&
                            ((TechnicalAnalisisHolder) ctrl.holder).frequency ==
                            KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay)
                        {
                            ((TechnicalAnalisisHolder)ctrl.holder).refreshIntraday();
                            return;
                        }
                    }
                 }

                // Both force flags are on only during this one DisplayContext call. The finally
                // block clears them even if the redisplay throws, so later navigation uses the
                // cache again.
                executeManager.ForceRefreshCach = true;
                executeManager.forceClearHolder = true;

                DisplayContext(executeManager.currentExecuteElementInd);
            }
            finally
            {
                executeManager.ForceRefreshCach = false;
                executeManager.forceClearHolder = false;
            }
        }

        private void buttonZrs5Explorer_Click(object sender, EventArgs e)
        {
            // Builds a fresh map dialog filled with side navigation from the stock navigation
            // manager. If the user confirms with OK, the chosen key is displayed, and the dialog
            // is disposed either way.
            icaMap = new ICAmap();
            navigationManagerForStockTickers.CreateSideNavigation(icaMap.leftUltraExplorerBar,
                                                                  icaMap.rightUltraExplorerBar, true, false,
                                                                  false, false, false);

            icaMap.Init();
            if (icaMap.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;

                DisplayContext(icaMap.key);

                this.Cursor = Cursors.Default;
            }
            icaMap.Dispose();
            icaMap = null;
        }

        /// <summary>
        /// Unpins the side navigation pane without closing it, unlike the unpin and close done at
        /// startup.
        /// </summary>
        public void UnPinedNavigation()
        {
            this.mainUltraDockManager.ControlPanes["SideNavigation"].Unpin();
        }

        //*****************************************************************************************
        private void mainUltraStatusBar_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a right-button double-click opens the request and response dialog, passing this
            // form to it.
            if (e.Button == MouseButtons.Right)
            {
                RequestResponce rrForm = new RequestResponce();
                rrForm.mainform = this;
                rrForm.ShowDialog();
            }
        }

        //*********************************************************
        public Boolean CurrentViewEnableToExport()
        {
            // Returns true for every view.
            return true;
        }

       

        //*****************************************************************************************
        private void mainUltraToolbarsManager_BeforeToolActivate(object sender,
            Infragistics.Win.UltraWinToolbars.CancelableToolEventArgs e)
        {
            Rectangle sourceRectangle = Rectangle.Empty;
            if (e.Tool != null)
            {
                // Tool bounds are turned into client coordinates so that labelMagnify and the
                // preview panel can be placed next to the tool.
                sourceRectangle = RectangleToClient(e.Tool.Bounds);
                // On CommonToolbar the built-in tooltips are turned off, and labelMagnify shows
                // the text below the tool instead.
                if (e.Tool.OwningToolbar != null && e.Tool.OwningToolbar.Key == "CommonToolbar")
                {
                    e.Tool.OwningToolbar.ToolbarsManager.ShowToolTips = false;

                    // When this tool's popup menu is already open, the label is hidden and not
                    // moved.
                    if ((e.Tool is PopupMenuTool) && ((PopupMenuTool)e.Tool).IsOpen)
                    {
                        this.labelMagnify.Visible = false;
                        return;
                    }

                    // The short tooltip "Res.Deliv" is shown as "Research Delivery"; any other
                    // tooltip is shown unchanged.
                    labelMagnify.Text = e.Tool.SharedProps.ToolTipText == "Res.Deliv"
                                            ? "Research Delivery"
                                            : e.Tool.SharedProps.ToolTipText;

                    // Places the label half its own height below the tool. For example, a tool at
                    // Y 40 and 24 high with a label 20 high gives a label Top of 74.
                    labelMagnify.Top = sourceRectangle.Y + sourceRectangle.Height + (labelMagnify.Height / 2);
                    labelMagnify.Left = sourceRectangle.X;

                }
                else if (e.Tool.Key.IndexOf("ReportName ") != -1)
                {
                    // Report tools get a 210 by 185 preview panel, level with the tool's top and
                    // 20 pixels to its right, filled by ReportPackageManager.
                    panelReportsPreview.Height = 185;
                    panelReportsPreview.Width = 210;
                    panelReportsPreview.Top = sourceRectangle.Y;
                    panelReportsPreview.Left = sourceRectangle.X + sourceRectangle.Width + 20;
                    ReportPackageManager.DisplayReportPreview(e.Tool.SharedProps.Caption, panelReportsPreview, false, false, true);

                }
                else if (e.Tool.ToolTipTextResolved == "Rank Analysis " || e.Tool.ToolTipTextResolved == "TSE")
                {
                    if (e.Tool.ToolTipTextResolved == "Rank Analysis ")
                    {
                        labelMagnify.Text = "Multi Factor Rank Analysis";
                        labelMagnify.Top = sourceRectangle.Y + (sourceRectangle.Height / 4);
                        labelMagnify.Left = sourceRectangle.X+sourceRectangle.Width+2;
                    }
                    //Trade Strategy
                    if (e.Tool.ToolTipTextResolved == "TSE")
                    {
                        labelMagnify.Text = "Trade Strategy Evaluator";
                        labelMagnify.Top = sourceRectangle.Y + (sourceRectangle.Height/4);
                        labelMagnify.Left = sourceRectangle.X + sourceRectangle.Width + 2;
                    }
                }
            }
        }

        //*****************************************************************************************
        private void mainUltraToolbarsManager_AfterToolDropdown(object sender,
            Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs e)
        {
            {
                // When any tool's dropdown opens, the magnify label is hidden, its timer is
                // stopped and the report preview is cleared, so none of them stay over the open
                // menu.
                labelMagnify.Visible = false;
                this.timerMagnif.Enabled = false;
                ClearPreview();
            }

        }

        //******************************************************************************************/
        #endregion
    }
}
