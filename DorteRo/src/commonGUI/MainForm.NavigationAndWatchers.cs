/*
 * Builds the main window's side navigation and toolbars from a navigation definition, and handles
 * file-system watcher events for custom views, external requests and custom variables.
 * InitNavigation clears and refills the explorer bar groups, the "Menu" popup and the
 * "CommonToolbar", then refills executeManager's action tables and starts the search engine. Most
 * watcher handlers set a busy flag on the form and run the real work on the thread that owns
 * keyStatsContextControl1. They do this asynchronously with BeginInvoke when called from another
 * thread, and directly otherwise. The custom-variable path turns its watcher off, builds a
 * database with an external tool under a semaphore file, rewrites an ini entry, runs an upload
 * program, and then turns the watcher back on.
 */
#region using directives

using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;

using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.Properties;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;


#endregion

namespace DorteRo.commonGUI
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Removes every tool under parentTool from the manager's Tools collection, depth first, so
        /// a nested popup loses its children before it is removed itself. parentTool itself is left
        /// for the caller to remove. Counting down from the last index keeps the remaining indices
        /// valid if a removal also shrinks parentTool.Tools.
        /// </summary>
        private void ClearChildrenTools(PopupMenuTool parentTool)
        {
            ToolBase crrTool = null;
            for (int i = parentTool.Tools.Count - 1; i >= 0; i--){
                crrTool = parentTool.Tools[i];
                if (crrTool is PopupMenuTool) {
                    ClearChildrenTools(crrTool as PopupMenuTool);                    
                }
                mainUltraToolbarsManager.Tools.Remove(crrTool);
                crrTool = null;
            }
        }

        /// <summary>
        /// Rebuilds all navigation. progress is non-null when called from the splash screen, which
        /// it advances four times. It is null on a later rebuild. If the build throws, the finally
        /// block still ends update mode, the outer catch takes the exception, and InitSearchEngine
        /// is not called.
        /// </summary>
        public void InitNavigation(Splash progress)
        {
            try
            {
                // BeginUpdate on both controls suspends repainting while groups and tools are
                // removed and re-added. The matching EndUpdate calls are in the finally block.
                this.leftNavigatorUltraExplorerBar.BeginUpdate();
                mainUltraToolbarsManager.BeginUpdate();
                // Set only if this call hides the dock manager, so the finally block shows it
                // again in exactly that case.
                bool isLeftNavigatorUltraExplorerBarEnabled = false;
                try
                {

                // Loads the navigation definition named by this string. The side navigation, the
                // menu and the action tables built below all come from
                // navigationManagerForStockTickers.
                navigationManagerForStockTickers.Init("DorteRo.commonManagement.Navigation.xml");

                navigationManagerForStockTickers.InitLocalDictionaryOfCustomViews();

                // Both action lookup tables are emptied so a repeated call does not keep actions
                // from an earlier build. FillActionsContainers refills them near the end.
                this.executeManager.clickActionsContaner.Clear();
                this.executeManager.ActionsContanerByGuid.Clear();
                this.executeManager.InitByParentMode();

                // Only on a rebuild after start-up with the side navigation pane open is the whole
                // dock manager hidden for the duration of the rebuild.
                if (progress == null && !this.mainUltraDockManager.ControlPanes["SideNavigation"].Closed)
                {
                    this.mainUltraDockManager.Visible = false;
                    isLeftNavigatorUltraExplorerBarEnabled = true;
                }

                if (progress != null)
                {
                    progress.IncriseProgress();
                }

                // The working-universe menu entry is shown only when the portfolio analytics flag
                // is on.
                mainUltraToolbarsManager.Toolbars["menuUltraToolbar"].Tools["WorkingUniverse"].SharedProps.Visible = Constants.ConstantsHolder.portfolioAnaliticIsOn;

                // Each group created here must host an UltraTree as its first control, because the
                // loop below casts Controls[0] to UltraTree and would throw otherwise.
                navigationManagerForStockTickers.CreateSideNavigation(leftNavigatorUltraExplorerBar,null, false, false, false, false, false);                

                // Hides each group whose tree has no nodes and shows the rest. Both branches are
                // set explicitly, so a group that gains nodes on a rebuild becomes visible again.
                for (int ind = leftNavigatorUltraExplorerBar.Groups.Count - 1; ind >= 0; ind--)
                {
                    if (((UltraTree)leftNavigatorUltraExplorerBar.Groups[ind].Container.Controls[0]).Nodes.Count == 0)
                    {
                        leftNavigatorUltraExplorerBar.Groups[ind].Visible = false;
                    }
                    else
                    {
                        leftNavigatorUltraExplorerBar.Groups[ind].Visible = true;
                    }
                }

                if (progress != null)
                {
                    progress.IncriseProgress();

                }

                int counter = 0;
                ToolBase tb = null;
                // Removes every tool under the Menu popup, including nested submenus, so that
                // tools from an earlier build do not remain next to the regenerated ones.
                PopupMenuTool parentTool = (PopupMenuTool)mainUltraToolbarsManager.Tools["Menu"];
                for (int i = parentTool.Tools.Count - 1; i >= 0; i--) {
                    tb = parentTool.Tools[i];
                    if(tb is PopupMenuTool){
                        ClearChildrenTools(tb as PopupMenuTool);                    
                    }
                    mainUltraToolbarsManager.Tools.Remove(tb);
                    tb = null;
                }

                navigationManagerForStockTickers.CreateNavigationToolBarMenu(mainUltraToolbarsManager, (PopupMenuTool)mainUltraToolbarsManager.Tools["Menu"]);


                // One key per top-level menu entry goes to the CommonToolbar. A submenu with
                // exactly one child is replaced by that child, which also takes the parent's large
                // image, so a one-item menu becomes a direct button. The three named captions
                // always stay popups. Example: a menu holding one item keyed X adds X. A menu
                // holding three items adds its own key.
                string[] toolRangeKeys = new string[((PopupMenuTool)mainUltraToolbarsManager.Tools["Menu"]).Tools.Count];
                for (counter = 0; counter < toolRangeKeys.Length; counter++)
                {

                    // Each top-level Menu entry is cast to PopupMenuTool, so a plain button
                    // directly under Menu would make this throw.
                    PopupMenuTool parent = (PopupMenuTool)((PopupMenuTool)mainUltraToolbarsManager.Tools["Menu"]).Tools[counter];
                    if (parent.SharedProps.Caption != "Interactive"
                        && parent.SharedProps.Caption != "1-4 Panel"
                        && parent.SharedProps.Caption != "Custom Views"
                        && parent.Tools.Count == 1)
                    {
                        toolRangeKeys[counter] = parent.Tools[0].Key;
                        parent.Tools[0].SharedProps.AppearancesLarge.Appearance.Image = parent.SharedProps.AppearancesLarge.Appearance.Image;
                    }
                    else
                    {
                        toolRangeKeys[counter] = parent.Key;
                    }



                }
                // Adds toolbar instances of the chosen tools by key, so the same tool appears both
                // in the Menu popup and on this toolbar.
                mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools.AddToolRange(toolRangeKeys);
                mainUltraToolbarsManager.Toolbars["CommonToolbar"].Settings.CaptionPlacement = TextPlacement.BelowImage;


                // The first switch places separators (IsFirstInGroup) and hides Key Metrics. The
                // second shortens labels. InstanceProps change only the instance they are read
                // from, while SharedProps changes apply to every instance of a tool, including the
                // one in the Menu popup.
                for (counter = 0; counter < mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools.Count; counter++)
                {
                    ToolBase tl = mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools[counter];
                    switch (tl.SharedProps.Caption)
                    {
                        case "Custom Views":
                            // Starts at index 2 so the first two entries are skipped whatever they
                            // are. Then it puts a separator before the first later entry that is
                            // not a submenu and stops. If every later entry is a submenu, no
                            // separator is set.
                            for (int i = 2; i < (tl as PopupMenuTool).Tools.Count; i++)
                            {
                                if (!((tl as PopupMenuTool).Tools[i] is PopupMenuTool))
                                {
                                    (tl as PopupMenuTool).Tools[i].InstanceProps.IsFirstInGroup = true;
                                    break;
                                }
                            }
                            break;
                        case "Key Metrics":
                            tl.InstanceProps.IsFirstInGroup = true;
                            // Because this goes through SharedProps, Key Metrics is hidden
                            // wherever it appears, not only on this toolbar.
                            tl.SharedProps.Visible = false;
                            break;
                        case "Charting":
                            tl.InstanceProps.IsFirstInGroup = true;
                            // Inside the Charting popup, separators go before the two captions set
                            // to true, and the caption set to false has its separator removed. A
                            // caption must match exactly, including any trailing space.
                            for (int i = 0; i < (tl as PopupMenuTool).Tools.Count; i++)
                            {
                                ToolBase tlInner = (tl as PopupMenuTool).Tools[i];
                                if (tlInner.SharedProps.Caption == "Fundamental History")
                                {
                                    tlInner.InstanceProps.IsFirstInGroup = true;
                                }
                                if (tlInner.SharedProps.Caption == "Valuation History ")
                                {
                                    tlInner.InstanceProps.IsFirstInGroup = false;
                                }
                                if (tlInner.SharedProps.Caption == "Treasury Yield Curve")
                                {
                                    tlInner.InstanceProps.IsFirstInGroup = true;
                                }
                              
                            }
                            break;
                        case "Estimates":
                        case "Screening":
                        case "Market":    
                            tl.InstanceProps.IsFirstInGroup = true;
                            break;
                        case "Financial Statements":
                            tl.InstanceProps.IsFirstInGroup = true;
                            for (int i = 0; i < (tl as PopupMenuTool).Tools.Count; i++)
                            {
                                ToolBase tlInner = (tl as PopupMenuTool).Tools[i];
                                if (tlInner.SharedProps.Caption == "Quant Monitor")
                                {
                                    tlInner.InstanceProps.IsFirstInGroup = true;
                                }
                                // The doubled ampersand matches a caption that displays a single
                                // ampersand, since a single one marks a mnemonic in tool captions.
                                if (tlInner.SharedProps.Caption == "Quarterly Summary && Estimates")
                                {
                                    tlInner.InstanceProps.IsFirstInGroup = true;
                                }

                            }
                            break;
                        default:
                            // Every caption not listed above gets no separator before it on this
                            // toolbar.
                            tl.InstanceProps.IsFirstInGroup = false;
                            break;

                    }

                    // Matches on the full shared caption and shortens only this toolbar instance's
                    // label. Captions not listed keep their shared caption. Tooltips set here go
                    // through SharedProps and so show on every instance of the tool.
                    switch (tl.SharedProps.Caption)
                    {
                        case "Custom Views":
                            tl.InstanceProps.Caption = "Custom";
                            break;
                        case "Charting":
                            tl.InstanceProps.Caption = "Charts";
                            break;
                        case "Surprises":
                            tl.InstanceProps.Caption = "Surprise";
                            break;
                        case "Res.Deliv":
                            tl.InstanceProps.Caption = "Research Delivery";
                            break;
                        case "Research Delivery":
                            tl.InstanceProps.Caption = "Research Delivery";
                            break;
                        case "Dorvera Independent Research":
                            tl.InstanceProps.Caption = "Dorvera Research";
                            break;
                        case "Financial Statements":
                            tl.InstanceProps.Caption = "Financials";
                            break;
                        case "Peer Comparisons":
                            tl.InstanceProps.Caption = "Peers";
                            break;
                        case "SEC Filings":
                            tl.InstanceProps.Caption = "SEC";
                            break;
                        case "Events/Calendar":
                            tl.InstanceProps.Caption = "Events";
                            break;
                        case "Portfolio Analytics":
                            tl.InstanceProps.Caption = "Attribution";
                            tl.SharedProps.ToolTipText = "Attribution";
                            break;
                        case "BELRIVEX":
                            tl.InstanceProps.Caption = "BELRIVEX";
                            tl.SharedProps.ToolTipText = "Portfolio Reporting && Analytics";
                            break;
                        case "Quote":
                            tl.SharedProps.ToolTipText = "Market Monitor";
                            break;
                        case "Dorvera Link to Excel":
                            tl.InstanceProps.Caption = "Excel Link";
                            break;
                        case "Model Express":
                            tl.InstanceProps.Caption = "Model Exp";
                            break;
                        case "Industry/ETF/Index Analysis ":
                            tl.InstanceProps.Caption = "Aggregate";
                            tl.SharedProps.ToolTipText = "Aggregate";
                            break;
                        case "Targeting":
                            tl.InstanceProps.Caption = "Targeting";
                            break;


                    }
                }

                this.SetToolDisplayStyle();

                // Large images are switched on, so the AppearancesLarge images copied onto
                // single-item tools above are the ones drawn on the toolbar.
                mainUltraToolbarsManager.UseLargeImagesOnToolbar = true;
                mainUltraToolbarsManager.ShowToolTips = true;



                if (progress != null)
                {
                    progress.IncriseProgress();
                }

                AddToNavigatorEvent(leftNavigatorUltraExplorerBar);

                if (progress != null)
                {
                    progress.IncriseProgress();
                }

                // A failure while filling the action tables is shown in a message box but does not
                // end the build, so EndUpdate and InitSearchEngine still run.
                try
                {
                    navigationManagerForStockTickers.FillActionsContainers(this.executeManager.clickActionsContaner
                        , this.executeManager.ActionsContanerByGuid);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                }
                finally
                {
                // EndUpdate is reached even if something above throws, so an exception caught by
                // the outer catch does not leave either control in update mode.
                this.leftNavigatorUltraExplorerBar.EndUpdate();
                mainUltraToolbarsManager.EndUpdate();

                // On the splash path the dock manager was never hidden here, so it is left as it
                // is.
                if (progress == null)
                {
                    if (isLeftNavigatorUltraExplorerBarEnabled)
                    {
                        this.mainUltraDockManager.Visible = true;
                    }
                }
                }

                // Runs after EndUpdate, once the menus and action tables are in place.
                this.InitSearchEngine();
            }
            catch (Exception e_c)
            {

            }

        }

        /// <summary>
        /// The three custom-view handlers only set customViewsWillBeRefreshed, so a burst of events
        /// just sets the same flag again. The refresh itself is left to whatever reads the flag.
        /// </summary>
        private void OnCustomViewsChanged(object source, FileSystemEventArgs e)
        {
            customViewsWillBeRefreshed = true;
        }

        private void OnCustomViewsDeleted(object source, FileSystemEventArgs e)
        {
            customViewsWillBeRefreshed = true;

            // A deletion also drops the custom-view history kept by executeManager, in addition to
            // flagging the refresh.
            this.executeManager.ClearHistoryOfCustomViews();
        }

        private void OnCustomViewsRenamed(object source, RenamedEventArgs e)
        {
            customViewsWillBeRefreshed = true;
        }

        /// <summary>
        /// Queues external alert request files and answers them on the UI thread. While
        /// MainForm.export is set, paths are only queued, and a path already waiting is not added
        /// twice, because a watcher can raise several Changed events for one write. Otherwise the
        /// flag is set and the path is queued before AnswerForExternalRequest starts.
        /// </summary>
        private void OnAlertExternalRequestChanged(object source, FileSystemEventArgs e) {            
            CommonFunctions.TraceReport("OnAlertExternalRequestChanged", e.FullPath);
            if (MainForm.export)
            {
                if (!this.alertForExternalRequestsWatcher.requestQueue.Contains(e.FullPath))
                {
                    this.alertForExternalRequestsWatcher.requestQueue.Enqueue(e.FullPath);
                }
            }
            else
            {
                MainForm.export = true;
                this.alertForExternalRequestsWatcher.requestQueue.Enqueue(e.FullPath);
                // The delegate is created on first use and reused for every later request. The
                // other handlers below cache their delegates the same way.
                if (buildAnswerForExternalRequest == null)
                    buildAnswerForExternalRequest = new BuildAnswerForExternalRequest(AnswerForExternalRequest);
                // InvokeRequired is true when this call runs on a thread other than the one that
                // owns the form's controls.
                if (keyStatsContextControl1.InvokeRequired)
                    keyStatsContextControl1.BeginInvoke(buildAnswerForExternalRequest);
                else
                    AnswerForExternalRequest();
            }
        }

        private void OnRWAlertChanged(object source, FileSystemEventArgs e)
        {
            // redirectStart is set for the time this method runs and cleared at its end. An event
            // raised while it is set returns here at once.
            if (this.redirectStart)
            {
                return;
            }
            this.redirectStart = true;


            if (goToHomePage == null)
                goToHomePage = new GoToHomePage(RedirectToHomePage);
            if (keyStatsContextControl1.InvokeRequired)
                keyStatsContextControl1.BeginInvoke(goToHomePage, e);
            else
                RedirectToHomePage(e);

            this.redirectStart = false;
        }

        /// <summary>
        /// Runs only when the custom-variables service is on. The watcher is turned off so writes
        /// made during the rebuild raise no events, and the calling thread sleeps for
        /// customVariablesWatcher.delay before the rebuild starts. RunScriptOfCustomVariables turns
        /// the watcher back on and clears updateCustVarStart when it finishes.
        /// </summary>
        private void OnCustomVariablesChanged(object source, FileSystemEventArgs e)
        {
            if (AdditionalServices.Default.CustomVariables)
            {
                // An event that arrives while a rebuild is already marked as started returns
                // without touching the watcher.
                if (updateCustVarStart)
                {
                    return;
                }
                customVariablesWatcher.watcher.EnableRaisingEvents = false;
                Thread.Sleep(this.customVariablesWatcher.delay);
                updateCustVarStart = true;

                // runScript is attached only while it is null, so the handler is never added
                // twice.
                if (runScript == null)
                    runScript += new RunScript(this.RunScriptOfCustomVariables);
                if (this.keyStatsContextControl1.InvokeRequired)
                    this.keyStatsContextControl1.BeginInvoke(this.runScript, e);
                else
                    this.RunScriptOfCustomVariables(e);
            }
        }

        /// <summary>
        /// Starts a rebuild when the user's VAR.csv input is newer than the built VAR.dbs, or when
        /// the input exists and no built file does. Example: a csv written after the dbs makes
        /// Compare return a positive value and triggers a rebuild, while equal times do not. The
        /// rebuild runs synchronously on the calling thread.
        /// </summary>
        public void CheckAndUpdateCustomVars()
        {
            if (AdditionalServices.Default.CustomVariables)
            {
                string fullPathUploadFile = null;
                string fullPathDbsFile = null;
                DateTime dateTimeUpload = DateTime.MinValue;
                DateTime dateTimeFile = DateTime.MinValue;

                // Both files live under the shared area when that setting is non-empty and the
                // folder exists, and under rootDir otherwise.
                if (Settings.Default.DirectotyOfSharingArea.Length > 0 
                    && Directory.Exists(Settings.Default.DirectotyOfSharingArea)) { 
                    fullPathUploadFile = Settings.Default.DirectotyOfSharingArea + "\\Inputs\\" + Settings.Default.UserName + "VAR.csv";
                }
                else
                {
                    fullPathUploadFile = Constants.ConstantsHolder.rootDir + "\\Inputs\\" + Settings.Default.UserName + "VAR.csv";
                }
                if (Settings.Default.DirectotyOfSharingArea.Length > 0
                    && Directory.Exists(Settings.Default.DirectotyOfSharingArea))
                {
                    fullPathDbsFile = Settings.Default.DirectotyOfSharingArea + "\\Ports\\" + Settings.Default.UserName + "VAR.dbs";
                }
                else
                {
                    fullPathDbsFile = Constants.ConstantsHolder.rootDir + "\\Ports\\" + Settings.Default.UserName + "VAR.dbs";
                }

                FileInfo fiUpload = null;
                FileInfo fiDbs = null;
                if (File.Exists(fullPathUploadFile))
                    fiUpload = new FileInfo(fullPathUploadFile);
                if (File.Exists(fullPathDbsFile))
                    fiDbs = new FileInfo(fullPathDbsFile);

                if (fiUpload != null && fiDbs != null)
                {
                    if (DateTime.Compare(fiUpload.LastWriteTime, fiDbs.LastWriteTime) > 0)
                    {
                        RunScriptOfCustomVariables(null);
                    }
                }
                else if( fiUpload != null && fiDbs == null)
                {
                    RunScriptOfCustomVariables(null);
                }
                else
                {
                    // Reached whenever the input file is missing, whether or not the built file
                    // exists, so only a trace entry is written.
                    CommonFunctions.TraceReport("Try Check And Update Custom Vars", "Not Exist file: " + fullPathUploadFile);
                }
            }
        }
        /// <summary>
        /// Builds the user's custom-variables database with an external tool and uploads it only if
        /// a write to it was seen. customVariablesDBIsReady is cleared before the tool starts and
        /// set by OnCustomVariablesDBChanged, so only a write during this run counts. Example: the
        /// tool writes the dbs, the handler sets the flag, WaitForExit returns, and the upload
        /// runs. With no write seen, nothing is uploaded. Both WaitForExit calls block the calling
        /// thread.
        /// </summary>
        private void RunScriptOfCustomVariables(FileSystemEventArgs e)
        {
            string nameOfSemafor = null;
            // The semaphore file follows the same shared-area-or-rootDir choice as the input file,
            // so every process using the same shared folder checks the same semaphore.
            if (Settings.Default.DirectotyOfSharingArea.Length > 0 && Directory.Exists(Settings.Default.DirectotyOfSharingArea))
            {
                nameOfSemafor = Settings.Default.DirectotyOfSharingArea + "\\Inputs\\" + Settings.Default.UserName + ".semaphore";
            }
            else
            {
                nameOfSemafor = Constants.ConstantsHolder.rootDir + "\\Inputs\\" + Settings.Default.UserName + ".semaphore";
            }
            // A per-user semaphore file stops a second rebuild from starting while one is running,
            // including one started by another process that uses the same shared folder. If the
            // file already exists the method returns right away, before the finally block. In that
            // case updateCustVarStart is cleared and the watcher is turned back on.
            if (File.Exists(nameOfSemafor))
            {
                updateCustVarStart = false;
                customVariablesWatcher.watcher.EnableRaisingEvents = true;
                return;
            }
            // Creates the empty semaphore file. The finally block deletes it whatever happens in
            // between.
            File.WriteAllText(nameOfSemafor, "");
            try
            {
                this.customVariablesDBIsReady = false;
                
                    // Starts the tool through the shell with the user's VAR.DBM file from
                    // commandDir as its argument and commandDir as the working directory, and
                    // waits for it to exit.
                    string fullPathDBS = Constants.ConstantsHolder.commandDir + "\\ezdbms32.exe";
                    ProcessStartInfo psi = new ProcessStartInfo(fullPathDBS);
                    psi.UseShellExecute = true;
                    psi.WorkingDirectory = Constants.ConstantsHolder.commandDir;
                    Process processDBS = new Process();
                    psi.Arguments = string.Format("{0}\\{1}VAR.DBM"
                        , Constants.ConstantsHolder.commandDir
                        , Settings.Default.UserName);

                    psi.Verb = "open";
                    processDBS.StartInfo = psi;
                    processDBS.Start();
                    processDBS.WaitForExit();

                    if (this.customVariablesDBIsReady)
                    {
                    string pathToDBS = null;
                    // Uses the shared area whenever that setting is non-empty, without checking
                    // that the folder exists, and falls back to userRootDir rather than rootDir.
                    if (Settings.Default.DirectotyOfSharingArea.Length > 0)
                    {
                        pathToDBS = Settings.Default.DirectotyOfSharingArea + "\\Ports\\" + string.Format("{0}VAR.dbs", Settings.Default.UserName);
                    }
                    else
                    {
                        pathToDBS = string.Format("{0}\\Ports", Constants.ConstantsHolder.userRootDir) + string.Format("\\{0}VAR.dbs", Settings.Default.UserName);
                    }
                        // Points the ini file's LocalFile entry at this database before the upload
                        // program starts. The bool result is not checked.
                        UpdateIniFileUploadCustVars("FileSend.ini", pathToDBS);

                        // Runs the upload program with the CustomDb argument and waits for it to
                        // exit.
                        string fullPathFileSend = Constants.ConstantsHolder.commandDir + "\\FileSend.exe";
                        ProcessStartInfo psiFileSend = new ProcessStartInfo(fullPathFileSend);
                        psiFileSend.Arguments = "CustomDb";
                        Process processFileSend = new Process();
                        psiFileSend.Verb = "open";
                        processFileSend.StartInfo = psiFileSend;
                        processFileSend.Start();

                        processFileSend.WaitForExit();
                    }

            }
            finally
            {
                if (File.Exists(nameOfSemafor))
                {
                    try
                    {
                        // A failed delete is ignored, so it cannot replace an exception already
                        // leaving the try block.
                        File.Delete(nameOfSemafor);
                    }
                    catch (Exception) { }
                }
            }

            // These resets run only when the try block completes normally. An exception from it
            // propagates through the finally block before reaching them.
            this.customVariablesDBIsReady = false;
            updateCustVarStart = false;
            customVariablesWatcher.watcher.EnableRaisingEvents = true;
        }

        private void OnCustomVariablesDBChanged(object source, FileSystemEventArgs e)
        {
            // Only marks the custom-variables database as written. RunScriptOfCustomVariables
            // reads the flag after the build tool exits.
            this.customVariablesDBIsReady = true;
        }

        /// <summary>
        /// Rewrites the ini file in commandDir. Every line containing LocalFile= at or after the
        /// first line containing [UploadCustomDb] becomes LocalFile=path, including any in later
        /// sections, and all other lines are kept. Example: [Other], LocalFile=a, [UploadCustomDb],
        /// LocalFile=b ends with LocalFile=path, and LocalFile=a is unchanged. Returns false with a
        /// message when the file is missing, and true after writing it back.
        /// </summary>
        public static bool UpdateIniFileUploadCustVars(string fileName, string path)
        {
            StringCollection scIniFile = new StringCollection();


            string lineTxt = null;

            string fname = Constants.ConstantsHolder.commandDir + "\\" + fileName;

            // The existence check handles the usual missing-file case. The FileNotFoundException
            // handler below covers the file disappearing between this check and the read.
            if (!File.Exists(fname))
            {
                MessageBox.Show("Current installation has been corrupted.\nPlease re-install Dorvera Research System"
                    , "Upload Custom Vars", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return false;
            }


            try
            {
                string pathToZipMetaDB = path;
                string[] lines = File.ReadAllLines(fname);
                try
                {
                    bool isBefor = true;
                    for (int i = 0; i < lines.Length; i++)
                    {
                        lineTxt = (string)lines[i];
                        if (lineTxt.IndexOf("[UploadCustomDb]") != -1)
                        {
                            isBefor = false;
                        }
                        if (!isBefor && lineTxt.IndexOf("LocalFile=") != -1)
                        {
                            lineTxt = "LocalFile=" + pathToZipMetaDB;
                        }
                        scIniFile.Add(lineTxt);
                    }

                }
                catch (Exception e)
                {
                    // After a logged error, execution continues, and the lines collected so far
                    // are written back below.
                    CommonFunctions.ExceptionReport(e, "UpdateIniFile");
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("Current installation has been corrupted.\nPlease re-install Dorvera Research System"
                    , "Upload Custom Vars", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The file is written back even when no line changed, leaving the same content.
            string[] arLines = new string[scIniFile.Count];
            scIniFile.CopyTo(arLines, 0);
            File.WriteAllLines(fname, arLines);

            return true;
        }

        // Handling Portfolio External Document Requests
        private void OnExternalPrintRequestChanged(object source, FileSystemEventArgs e)
        {
            // Events that arrive while externalPrintStart is set are ignored. This method sets the
            // flag but never clears it.
            if (this.externalPrintStart)
            {
                return;
            }

            this.externalPrintStart = true;

            if (doExternalPrintRequest == null)
                doExternalPrintRequest = new ExternalPrintRequest(this.PrintZRSCompanyReportsByExternalRequest);
            if (this.keyStatsContextControl1.InvokeRequired)
                this.keyStatsContextControl1.BeginInvoke(doExternalPrintRequest, e);
            else
                this.PrintZRSCompanyReportsByExternalRequest(e);
        }

        /// <summary>
        /// Follows the same pattern as the print request, with its own flag and cached delegate,
        /// and reuses the ExternalPrintRequest delegate type for the edit-report handler.
        /// </summary>
        private void OnExternalEditReportRequestChanged(object source, FileSystemEventArgs e)
        {
            if (this.externalEditReportStart)
            {
                return;
            }

            this.externalEditReportStart = true;

            if (doExternalEditReportRequest == null)
                doExternalEditReportRequest = new ExternalPrintRequest(this.EditReportZRSCompanyReportsByExternalRequest);
            if (this.keyStatsContextControl1.InvokeRequired)
                this.keyStatsContextControl1.BeginInvoke(doExternalEditReportRequest, e);
            else
                this.EditReportZRSCompanyReportsByExternalRequest(e);
        }

        /// <summary>
        /// Follows the same pattern for portfolio monitor requests. externalBELRIVEXRequestStart is
        /// set here and not cleared by this method.
        /// </summary>
        private void OnExternalPortfolioMonitorRequestChanged(object source, FileSystemEventArgs e)
        {
            if (this.externalBELRIVEXRequestStart)
            {
                return;
            }

            this.externalBELRIVEXRequestStart = true;
            if (doExternalBELRIVEXRequest == null)
                doExternalBELRIVEXRequest = new ExternalPrintRequest(this.HandelBELRIVEXExternalRequest);
            if (this.keyStatsContextControl1.InvokeRequired)
                this.keyStatsContextControl1.BeginInvoke(doExternalBELRIVEXRequest, e);
            else
                this.HandelBELRIVEXExternalRequest(e);
        }

    }
}
