/*
 * Main-window logic for start-up, shutdown, action enabling and menu commands, with most work
 * passed on to the portfolio library, the report library and the active report pad. On first show
 * the form loads the databases and then either opens a report pad or runs one auto-import task
 * from the launch arguments and closes. In an interactive session it also watches for Excel Link
 * request files and runs each request in the active pad on the UI thread. The enable methods are
 * called by the other windows as reports, pitch books and lock states change. On closing, the
 * watcher is stopped first, then pad settings and printer settings are written.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using SolbeTix.Constants;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.GUI
{
    /// <summary>
    /// FormPlatform members the designer and the other windows call: start-up (databases, report
    /// pad, auto-import), enabling of actions, and the menu and toolbar handlers.
    /// </summary>
    public partial class FormPlatform
    {
        #region start and close

        /// <summary>
        /// Loads the user and shared portfolio databases, opens the report pad with the last
        /// session, starts the Excel Link watcher and runs an auto-import task when the launch
        /// arguments carry one ("whatToDo;typeOfDestDB;file1;file2...").
        /// </summary>
        private void FormPlatform_Shown(object sender, EventArgs e)
        {
            // With immediate shutdown set, the form closes before any database is loaded;
            // FormPlatform_FormClosing then skips its saving step for the same flag.
            if (ConstantsHolder.immediatelyShutDown)
            {
                Close();
                return;
            }
            try
            {
                // The wait cursor covers only the database load and the first pad; the finally
                // block restores it even when loading throws.
                this.Cursor = Cursors.WaitCursor;
                portfoliosLibrary.LoadDataBases();
                // An auto-import task runs without a report pad.
                if (ConstantsHolder.paramsToPortfolioMonitor == String.Empty)
                {
                    // The first pad opens maximized and restores the last session's settings; the
                    // false argument is passed as is to RestoreSettings.
                    ReportPadForm reportPadForm = OpenNewReportContext(FormWindowState.Maximized);
                    reportPadForm.RestoreSettings(false);
                }
            }
            catch (Exception ex)
            {
                // A load failure is reported without ending start-up, so the auto-import task and
                // the watcher set-up below still run.
                CommonFunctions.ExceptionReport(false, false, ex, "FormPlatform Shown, Load Data Bases");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // The task runs after the cursor is reset and after the databases are loaded, then the
            // form closes, so an auto-import session never reaches the watcher set-up below.
            if (ConstantsHolder.paramsToPortfolioMonitor != String.Empty)
            {
                RunExternalTask(ConstantsHolder.paramsToPortfolioMonitor);
                Close();
                return;
            }

            try
            {
                // The watcher is created only for an interactive session; its Created events
                // arrive off the UI thread and are passed through executeZLinkRequest, so that
                // delegate is set before raising is enabled.
                zLinkReportTableReqestWatcherWatcher = new ZLinkReportTableReqestWatcherWatcher();
                executeZLinkRequest = new ExecuteZLinkRequest(ExecuteZLinkRequestByFile);
                zLinkReportTableReqestWatcherWatcher.watcher.Created += new FileSystemEventHandler(ZLinkRequest_Created);
                zLinkReportTableReqestWatcherWatcher.watcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "FormPlatform Shown, Excel Link watcher");
            }
        }

        /// <summary>
        /// Auto-import task from the launch arguments: "whatToDo;typeOfDestinationDatabase;path1;path2..."
        /// A task that names "upload" uploads all accounts; any other task imports the files
        /// (wildcards allowed in the file name) into the shared library, or the user library when
        /// the destination names "user".
        /// </summary>
        public void RunExternalTask(string task)
        {
            // Example: "import;User;C:\in\*.csv" gives whatToDo "import" and typeOfDestDB "user",
            // and the whole array, first two parts included, goes to DoImportByExternalCall.
            string[] paramsParts = task.Split(new char[] { ';' });
            // Missing parts become empty strings, so a task with no ';' still runs, as an import
            // into the first library tab.
            string whatToDo = paramsParts.Length > 0 ? paramsParts[0].Trim().ToLower() : string.Empty;
            string typeOfDestDB = paramsParts.Length > 1 ? paramsParts[1].Trim().ToLower() : string.Empty;
            // The tab is chosen only when both library tabs exist; with one tab the current
            // selection stays. A destination containing "user" anywhere picks tab 1, anything else
            // tab 0.
            if (portfoliosLibrary.tabControlLib.TabPages.Count > 1)
            {
                portfoliosLibrary.tabControlLib.SelectedIndex = typeOfDestDB.IndexOf("user") != -1 ? 1 : 0;
            }
            // Internal states and view are reset after the tab choice so they follow the selected
            // library.
            portfoliosLibrary.InitInternalStatesAndView();
            // Any task whose first part contains "upload" uploads; every other value, the empty
            // one included, takes the import path.
            if (whatToDo.IndexOf("upload") != -1)
            {
                // The auto-import upload passes true for both flags, where the menu upload passes
                // false for both.
                portfoliosLibrary.UploadAccounts(true, Properties.Settings.Default.UploadWeight, true);
            }
            else
            {
                portfoliosLibrary.DoImportByExternalCall(paramsParts);
                // The imported accounts are written to the library file before the program ends.
                portfoliosLibrary.dataManager.Save(portfoliosLibrary.activeDatabaseType == "U" ? "user" : "shared");
            }
        }

        private void FormPlatform_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raising is turned off first so no Excel Link request is posted to a form that is
            // closing; the watcher is null when start-up never reached its creation.
            if (zLinkReportTableReqestWatcherWatcher != null)
            {
                zLinkReportTableReqestWatcherWatcher.watcher.EnableRaisingEvents = false;
            }
            if (ConstantsHolder.immediatelyShutDown)
            {
                return;
            }
            // Every report pad saves its own settings, which the first pad restores on the next
            // start; other MDI children are skipped.
            foreach (Form child in this.MdiChildren)
            {
                ReportPadForm pad = child as ReportPadForm;
                if (pad != null)
                {
                    pad.SaveSettings();
                }
            }
            // Printer settings exist only after the user accepted a printer setup in this session,
            // so without one nothing is written.
            if (printerSettings != null)
            {
                try
                {
                    // FileMode.Create replaces an older file; the Temp folder under userRootDir
                    // must already exist, otherwise the open throws and the error is reported.
                    using (Stream stream = File.Open(ConstantsHolder.userRootDir + @"\Temp\printerSettings.xml", FileMode.Create))
                    {
                        SoapFormatter formatter = new SoapFormatter();
                        // SoapFormatter writes the PrinterSettings object graph as SOAP XML.
                        formatter.Serialize(stream, printerSettings);
                    }
                }
                catch (Exception ex)
                {
                    // A save error is reported only; closing is not cancelled.
                    CommonFunctions.ExceptionReport(false, false, ex, "FormPlatform Closing, save printer settings");
                }
            }
        }

        private void FormPlatform_Activated(object sender, EventArgs e)
        {
            // Export options are refreshed only when a report pad is the active child, so
            // reactivating the window after another program keeps the export buttons current.
            ReportPadForm pad = this.ActiveMdiChild as ReportPadForm;
            if (pad != null)
            {
                EnableExportOptions();
            }
        }

        private void FormPlatform_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #endregion

        #region members used by the other windows

        /// <summary>
        /// Opens a new report pad as MDI child in the given window state.
        /// </summary>
        public ReportPadForm OpenNewReportContext(FormWindowState state)
        {
            ReportPadForm reportPadForm = null;
            // A pad being built asks for the active pad; it gets none instead of a second new pad.
            if (startOpenNewReportContext)
            {
                return null;
            }
            try
            {
                // Both flags are cleared in the finally block, so a failing constructor or Show
                // cannot leave the guard stuck and block every later pad.
                startOpenNewReportContext = true;
                fromOpenNewReportContext = true;
                reportPadForm = new ReportPadForm();
                reportPadForm.MdiParent = this;
                // childFormNumber is pre-incremented, so the first pad is "Report 1" and numbers
                // are never reused after a pad closes.
                reportPadForm.Text = "Report " + (++childFormNumber).ToString();
                // The model month-end list is built once and cached on the portfolio library for
                // all later pads.
                if (portfoliosLibrary.modelListOfDateOfSnapShot == null)
                {
                    // Model and manual snapshots are looked at over the model month ends.
                    portfoliosLibrary.modelListOfDateOfSnapShot = CommonFunctions.GetListOfModelEndOfMonth();
                }
                // The library is pointed at the newest pad's navigation and benchmark controls, so
                // after several pads it works with the last one opened.
                portfoliosLibrary.navigationControl = reportPadForm.portfoliosNavigationControl;
                portfoliosLibrary.benchmarkConstrainControl = reportPadForm.benchmarkConstrainControl;
                reportPadForm.Show();
                // The window state is set after Show, once the pad is an MDI child.
                reportPadForm.WindowState = state;
            }
            finally
            {
                startOpenNewReportContext = false;
                fromOpenNewReportContext = false;
            }
            return reportPadForm;
        }

        public void EnableExportAction(bool value)
        {
            toolStripDropDownButtonExport.Enabled = value;
            exportToolStripMenuItem.Enabled = value;
            // The Excel Link button also needs usedExel97_2003 to be false, so with that flag set
            // it stays off while the export buttons are on.
            toolStripButtonExcelLink.Enabled = value && !ConstantsHolder.usedExel97_2003;
        }

        /// <summary>
        /// Run, print and export of the current report follow whether a report is shown; in edit
        /// mode they are off.
        /// </summary>
        public void EnableActionsForCurrentReport(bool reportIsShown, bool editMode)
        {
            // Example: a shown report in edit mode gives enable false, which turns off print,
            // preview and export but still leaves the edit button off only because editMode is
            // true.
            bool enable = reportIsShown && !editMode;
            PrintCurrentReportToolStripMenuItem.Enabled = enable;
            printCurrentReportToolStripMenuItem1.Enabled = enable;
            printPreviewToolStripMenuItem.Enabled = enable;
            currentReportToolStripMenuItem.Enabled = enable;
            toolStripMenuItem4.Enabled = enable;
            toolStripButtonEditCurrentReport.Enabled = !editMode;
            if (enable)
            {
                // When enabled, EnableExportOptions decides the export buttons; when disabled, all
                // three export controls are switched off at once.
                EnableExportOptions();
            }
            else
            {
                EnableExportAction(false);
            }
        }

        public void EnableActionsForCurrentPitchBook(bool pitchBookIsShown, bool editMode)
        {
            // As for reports, pitch book print and export need a shown pitch book outside edit
            // mode, and the edit button follows only editMode.
            bool enable = pitchBookIsShown && !editMode;
            printCurrentPitchBookToolStripMenuItem.Enabled = enable;
            printCurrentPitchBookToolStripMenuItem1.Enabled = enable;
            currentPitchBookToolStripMenuItem.Enabled = enable;
            toolStripMenuItem1.Enabled = enable;
            toolStripButtonEditPitchBook.Enabled = !editMode;
        }

        /// <summary>
        /// The portfolio library actions need unlocked databases.
        /// </summary>
        public void EnableActionsForCurrentPortfolioLibrary()
        {
            // A lock on either database disables all three actions.
            bool unlocked = !(CheckIfSharedDatabaseIsLocked() || CheckIfUserDatabaseIsLocked());
            newPortfolio.Enabled = unlocked;
            importPortfolio.Enabled = unlocked;
            toolStripButtonPortfoliosLibrary.Enabled = unlocked;
        }

        /// <summary>
        /// Selects the left navigation tab of a report library ("Shared", "Dorvera" or "User").
        /// </summary>
        public void SelectNavigationTab(string libraryName)
        {
            TabPage page = null;
            switch (libraryName)
            {
                case "Shared":
                    page = tabPageShared;
                    break;
                case "Dorvera":
                    page = tabPageDorvera;
                    break;
                case "User":
                    page = tabPageUser;
                    break;
            }
            // Unknown names do nothing, and the Contains check skips a tab page that is not in the
            // control.
            if (page != null && tabControlLeftNavigation.TabPages.Contains(page))
            {
                tabControlLeftNavigation.SelectedTab = page;
            }
        }

        /// <summary>
        /// Brings the main research program (the process whose id came as first launch argument)
        /// to the front.
        /// </summary>
        public void ShowLANSARO51()
        {
            try
            {
                int processId;
                // A null or non-numeric id does nothing; whitespace around the number is allowed.
                if (ConstantsHolder.Zrs51IDS != null && int.TryParse(ConstantsHolder.Zrs51IDS.Trim(), out processId))
                {
                    // GetProcessById throws when no process has that id, and the catch below
                    // reports it.
                    Process process = Process.GetProcessById(processId);
                    // A process with no main window has a zero handle, and nothing is brought to
                    // the front.
                    if (process.MainWindowHandle != IntPtr.Zero)
                    {
                        ZBaseWrapper.PlatformInvokeUSER32.BringWindowToTop(process.MainWindowHandle);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "Show main program");
            }
        }

        private PMReports.Constants.SETTING_RIGHTS GetSettingRights()
        {
            // Without a shared area the dialogs get read-only rights, so the administrator path
            // below needs a shared area.
            if (ConstantsHolder.sharedAreaDir.Length > 0)
            {
                return CommonFunctions.GetSettingsRights();
            }
            return PMReports.Constants.SETTING_RIGHTS.SETTING_READ_ONLY_RIGHTS;
        }

        /// <summary>
        /// Weight, price, cash and returns settings (admin and user set) of the portfolio library.
        /// </summary>
        public void ShowPortfolioPriceReturns()
        {
            PortfolioPriceReturns user = portfoliosLibrary.portfolioPriceReturnsDBManager.GetSetPortfolioPriceReturns(portfoliosLibrary.dataSetUserPortfolioPriceReturns);
            // Without a shared area the admin values come from the user set, so one record serves
            // as both.
            PortfolioPriceReturns admin = ConstantsHolder.sharedAreaDir.Length > 0 ?
                portfoliosLibrary.portfolioPriceReturnsDBManager.GetSetPortfolioPriceReturns(portfoliosLibrary.dataSetAdminPortfolioPriceReturns) : user;
            using (PMReports.WeightPriceCashReturnsDlg dlg = new PMReports.WeightPriceCashReturnsDlg(GetSettingRights()))
            {
                dlg.OpenString(admin.adminPortfolioPriceReturns, user.userPortfolioPriceReturns, Properties.Settings.Default.UsingAdminPriceReturns);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    string adminString, userString;
                    bool useAdmin;
                    // Nothing is stored when the dialog's Save returns false, not even the
                    // admin-or-user choice.
                    if (dlg.Save(out adminString, out userString, out useAdmin))
                    {
                        // The user record keeps the admin string it was loaded with and takes only
                        // the new user string.
                        portfoliosLibrary.portfolioPriceReturnsDBManager.AddUpdatePortfolioPriceReturns(new PortfolioPriceReturns(admin.adminPortfolioPriceReturns, userString), portfoliosLibrary.dataSetUserPortfolioPriceReturns);
                        bool adminSaved = false;
                        // The admin record is written only with a shared area and administrator
                        // rights, and adminSaved tells the manager's Save whether the admin set
                        // has to be written too.
                        if (ConstantsHolder.sharedAreaDir.Length > 0 && GetSettingRights() == PMReports.Constants.SETTING_ADMINISTRATOR)
                        {
                            portfoliosLibrary.portfolioPriceReturnsDBManager.AddUpdatePortfolioPriceReturns(new PortfolioPriceReturns(adminString, admin.userPortfolioPriceReturns), portfoliosLibrary.dataSetAdminPortfolioPriceReturns);
                            adminSaved = true;
                        }
                        portfoliosLibrary.portfolioPriceReturnsDBManager.Save(true, adminSaved);
                        // The choice between admin and user values is kept in the application
                        // settings and saved right away.
                        Properties.Settings.Default.UsingAdminPriceReturns = useAdmin;
                        Properties.Settings.Default.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Report appearance settings (admin and user set) of the report library.
        /// </summary>
        public void ShowReportAppearance()
        {
            // Same flow as ShowPortfolioPriceReturns, applied to report appearance: both sets are
            // read, the user set is always written, the admin set only with administrator rights.
            BELRIVEXReportAppearance user = portfolioReportLibrary.portfolioReportAppearanceDBManager.GetSetReportAppearance(portfolioReportLibrary.dataSetUserReportAppearance);
            BELRIVEXReportAppearance admin = ConstantsHolder.sharedAreaDir.Length > 0 ?
                portfolioReportLibrary.portfolioReportAppearanceDBManager.GetSetReportAppearance(portfolioReportLibrary.dataSetAdminReportAppearance) : user;
            using (PMReports.SettingsDlg dlg = new PMReports.SettingsDlg(GetSettingRights()))
            {
                dlg.OpenString(admin.adminReportAppearance, user.userReportAppearance, Properties.Settings.Default.UsingAdminReportAppearance);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    string adminString, userString;
                    bool useAdmin;
                    if (dlg.Save(out adminString, out userString, out useAdmin))
                    {
                        // The user record keeps the loaded admin string and takes the new user
                        // string.
                        portfolioReportLibrary.portfolioReportAppearanceDBManager.AddUpdateReportAppearance(new BELRIVEXReportAppearance(admin.adminReportAppearance, userString), portfolioReportLibrary.dataSetUserReportAppearance);
                        bool adminSaved = false;
                        if (ConstantsHolder.sharedAreaDir.Length > 0 && GetSettingRights() == PMReports.Constants.SETTING_ADMINISTRATOR)
                        {
                            portfolioReportLibrary.portfolioReportAppearanceDBManager.AddUpdateReportAppearance(new BELRIVEXReportAppearance(adminString, admin.userReportAppearance), portfolioReportLibrary.dataSetAdminReportAppearance);
                            adminSaved = true;
                        }
                        // adminSaved tells the manager whether the admin set is written as well as
                        // the user set.
                        portfolioReportLibrary.portfolioReportAppearanceDBManager.Save(true, adminSaved);
                        Properties.Settings.Default.UsingAdminReportAppearance = useAdmin;
                        Properties.Settings.Default.Save();
                    }
                }
            }
        }

        public void OpenIExplore(string url)
        {
            try
            {
                // Process.Start opens the string with the shell, so the default handler for its
                // scheme or file type is used.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                // A start failure shows the message together with the URL and does not throw.
                MessageBox.Show(ex.Message + "\r\n" + url, "Dorvera Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A click on a report node of the left navigation shows that report in the active pad.
        /// </summary>
        private void AddToNavigatorEvent(UltraExplorerBar navigator)
        {
            // Each group with a container whose first control is an UltraTree gets the handler;
            // empty groups and other controls are skipped.
            for (int i = 0; i < navigator.Groups.Count; i++)
            {
                if (navigator.Groups[i].Container == null || navigator.Groups[i].Container.Controls.Count == 0)
                {
                    continue;
                }
                UltraTree tree = navigator.Groups[i].Container.Controls[0] as UltraTree;
                if (tree != null)
                {
                    tree.AfterSelect += new AfterNodeSelectEventHandler(navigatorTree_AfterSelect);
                }
            }
        }

        private void navigatorTree_AfterSelect(object sender, SelectEventArgs e)
        {
            UltraTree tree = sender as UltraTree;
            // Nothing happens with no sender tree or no selected node; with several selected nodes
            // only the first is used.
            if (tree == null || tree.SelectedNodes.Count == 0)
            {
                return;
            }
            UltraTreeNode node = tree.SelectedNodes[0];
            // A node's Tag holds its library name and its Key the report GUID; nodes without a
            // string Tag are ignored.
            string library = node.Tag as string;
            if (library != null)
            {
                ShowReportFromLibrary(library, node.Key);
            }
        }

        /// <summary>
        /// Shows a stored report ("User", "Shared" or "Dorvera" library, by GUID) in the active pad.
        /// </summary>
        public void ShowReportFromLibrary(string library, string reportGuid)
        {
            System.Data.DataSet set = null;
            // An unknown library name leaves set null, and it is passed on as is.
            switch (library)
            {
                case "User":
                    set = portfolioReportLibrary.dataSetUserPortfolioReportLibrary;
                    break;
                case "Shared":
                    set = portfolioReportLibrary.dataSetSharedPortfolioReportLibrary;
                    break;
                case "Dorvera":
                    set = portfolioReportLibrary.dataSetDorveraPortfolioReportLibrary;
                    break;
            }
            BELRIVEXReportDescription description = ReportLibrary.GetReportDataDescription(reportGuid, set, library);
            ReportPadForm pad = GetActiveReportPad();
            // The report is shown only when the description was found and a report pad is active.
            if (description != null && pad != null)
            {
                pad.DisplayReport(description, false, true, true);
            }
        }

        private void ZLinkRequest_Created(object sender, FileSystemEventArgs e)
        {
            // Without a window handle BeginInvoke cannot post, so a request arriving before the
            // handle exists or after it is gone is dropped.
            if (this.IsHandleCreated)
            {
                // BeginInvoke runs ExecuteZLinkRequestByFile on the UI thread without blocking the
                // watcher thread.
                this.BeginInvoke(executeZLinkRequest, e);
            }
        }

        /// <summary>
        /// Excel Link request: the semaphore file holds the library and report GUID
        /// ("library;guid") on its second line; the report runs in the active pad and the report
        /// unit writes ReportForZLinkReady.belrivexZLink when the result is ready.
        /// </summary>
        public void ExecuteZLinkRequestByFile(FileSystemEventArgs e)
        {
            try
            {
                // Example: a file whose second line is "User; {guid}" gives library "User" and the
                // trimmed GUID; files with fewer than two lines or no ';' are ignored.
                string[] lines = File.ReadAllLines(e.FullPath);
                if (lines.Length < 2)
                {
                    return;
                }
                string[] report = lines[1].Split(';');
                if (report.Length < 2)
                {
                    return;
                }
                // A request with no active report pad is dropped without notice.
                ReportPadForm pad = GetActiveReportPad();
                if (pad == null)
                {
                    return;
                }
                // The flag marks the run as an Excel Link request only for the time of the show
                // and run; the finally block clears it even when the run throws.
                pad.itIsZlinkRequest = true;
                try
                {
                    ShowReportFromLibrary(report[0].Trim(), report[1].Trim());
                    pad.RunCurrentReport();
                }
                finally
                {
                    pad.itIsZlinkRequest = false;
                }
            }
            catch (Exception ex)
            {
                // Read and run errors, a file still locked by its writer included, are reported
                // and do not reach the watcher.
                CommonFunctions.ExceptionReport(false, false, ex, "Excel Link request");
            }
        }

        #endregion

        #region menu and toolbar handlers

        private void newPortfolio_Click(object sender, EventArgs e)
        {
            // Each portfolio menu entry sets exactly one of the four ShowPortfolioLibrary flags;
            // the edit entry sets none.
            ShowPortfolioLibrary(true, false, false, false);
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPortfolioLibrary(false, true, false, false);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPortfolioLibrary(false, false, false, false);
        }

        private void sharedPortfoliosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPortfolioLibrary(false, false, true, false);
        }

        private void userPortfoliosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPortfolioLibrary(false, false, false, true);
        }

        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A lock on either database shows a warning and stops the upload.
            if (CheckIfSharedDatabaseIsLocked() || CheckIfUserDatabaseIsLocked())
            {
                new FormWarning().ShowDialog();
                return;
            }
            // The menu upload passes false for both flags, where the auto-import upload passes
            // true.
            portfoliosLibrary.UploadAccounts(false, Properties.Settings.Default.UploadWeight, false);
        }

        private void portfolioManagement_Click(object sender, EventArgs e)
        {
            // A click opens the drop-down, which runs the lock check in
            // portfolioManagement_DropDownOpening.
            portfolioManagement.ShowDropDown();
        }

        private void portfolioManagement_DropDownOpening(object sender, EventArgs e)
        {
            // The items are re-enabled each time the menu opens, so they follow the lock state at
            // that moment.
            bool unlocked = !(CheckIfSharedDatabaseIsLocked() || CheckIfUserDatabaseIsLocked());
            foreach (ToolStripItem item in portfolioManagement.DropDownItems)
            {
                item.Enabled = unlocked;
            }
            // User rights and roles also need a shared area directory.
            usersRightsRolesToolStripMenuItem.Enabled = unlocked && ConstantsHolder.sharedAreaDir.Length > 0;
        }

        private void toolStripMenuItemCorespondenseList_Click(object sender, EventArgs e)
        {
            TickersCorespondenceListManager manager = new TickersCorespondenceListManager(portfoliosLibrary);
            // The search over the full portfolio list is set up before the dialog is shown.
            manager.InitSearchByFullPortfolioList();
            manager.ShowDialog(this);
        }

        private void usersRightsRolesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BELRIVEXLocationUserAdmin parSet = new BELRIVEXLocationUserAdmin();
            parSet.ShowDialog(this);
        }

        private void toolStripMenuItemPrice_Click(object sender, EventArgs e)
        {
            ShowPortfolioPriceReturns();
        }

        private void reportsSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReportAppearance();
        }

        private void toolStripButtonReportsLibrary_Click(object sender, EventArgs e)
        {
            ShowReportsLibrary();
        }

        private void reportsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReportsLibrary();
        }

        /// <summary>
        /// Reports Library: the report picked with Set is shown in the active pad, as
        /// ShowReportFromLibrary shows one.
        /// </summary>
        private void ShowReportsLibrary()
        {
            // The selection is cleared first, so a cancelled dialog does not show the report
            // picked the last time.
            portfolioReportLibrary.SelectedReportDescription = null;
            portfolioReportLibrary.ShowDialog(this);
            ReportPadForm pad = GetActiveReportPad();
            if (portfolioReportLibrary.SelectedReportDescription != null && pad != null)
            {
                pad.DisplayReport(portfolioReportLibrary.SelectedReportDescription, false, true, true);
            }
        }

        private void pitchBooksLibrary_Click(object sender, EventArgs e)
        {
            reportPitchBooksManagement.ShowDialog(this);
        }

        private void toolStripButtonNewPitchBook_Click(object sender, EventArgs e)
        {
            // After creating a pitch book only the active pad's pitch book navigation is
            // refreshed.
            reportPitchBooksManagement.CreateReportPitchBook();
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                pad.reportPitchBookNavigationControl.Init();
            }
        }

        private void toolStripButtonEditPitchBook_Click(object sender, EventArgs e)
        {
            ReportPadForm pad = GetActiveReportPad();
            // With no active pad or no current pitch book, the management dialog opens instead of
            // the editor.
            ReportPitchBookNavigation current = pad == null ? null : pad.reportPitchBookNavigationControl.currentPitchBook;
            if (current == null)
            {
                reportPitchBooksManagement.ShowDialog(this);
                return;
            }
            // The navigation is refreshed only when the edit reports a change.
            if (reportPitchBooksManagement.EditViewReportPitchBook(current))
            {
                pad.reportPitchBookNavigationControl.Init();
            }
        }

        private void toolStripButtonEditCurrentReport_Click(object sender, EventArgs e)
        {
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                pad.EditCurrentReport();
            }
        }

        private void toolStripButtonNewReportHolder_Click(object sender, EventArgs e)
        {
            // OpenNewReportContext returns null when a pad is already being built, and the result
            // is not used here.
            OpenNewReportContext(FormWindowState.Maximized);
        }

        private void toolStripButtonPerformanceReport_Click(object sender, EventArgs e)
        {
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                pad.PerformanceReport();
            }
        }

        private void toolStripButtonExcelLink_Click(object sender, EventArgs e)
        {
            ZLinkReportTableSupplier supplier = new ZLinkReportTableSupplier();
            // The supplier window is shown modeless with this form as owner.
            supplier.Show(this);
        }

        private void companyAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLANSARO51();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            using (Options options = new Options())
            {
                options.ShowDialog(this);
            }
        }

        private void belriVexDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPortfolioLibrary(false, false, false, false);
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            // The version shown is the version of the running assembly.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            MessageBox.Show(this, "Dorvera Portfolio Monitor\r\nVersion " + version + "\r\n\r\nSupport: support@portfolio-monitor.example",
                "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolStripDropDownTools_DropDownOpening(object sender, EventArgs e)
        {
            // Custom Variables shows when the program is started with custom variables.
            customVariablesToolStripMenuItem.Visible = ConstantsHolder.useCustomVars;
            // Example: custom variables on but the file at pathToCustomVar missing gives a
            // visible, greyed entry.
            customVariablesToolStripMenuItem.Enabled = ConstantsHolder.useCustomVars && File.Exists(ConstantsHolder.pathToCustomVar);
        }

        private void toolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            ReportPadForm pad = GetActiveReportPad();
            // The pitch book export items need an active pad with a current pitch book, checked
            // each time the menu opens.
            bool enable = pad != null && pad.reportPitchBookNavigationControl.currentPitchBook != null;
            foreach (ToolStripItem item in toolStripMenuItem1.DropDownItems)
            {
                item.Enabled = enable;
            }
        }

        private void toolStripMenuItem4_DropDownOpening(object sender, EventArgs e)
        {
            ReportPadForm pad = GetActiveReportPad();
            // The report export items need the active pad's result panel to be visible.
            bool enable = pad != null && pad.reportUnitControl.panelDisplayResultPad.Visible;
            foreach (ToolStripItem item in toolStripMenuItem4.DropDownItems)
            {
                item.Enabled = enable;
            }
        }

        private void tabControlLeftNavigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab is null when no tab is selected, and the stored index is then left
            // unchanged.
            if (tabControlLeftNavigation.SelectedTab != null)
            {
                Properties.Settings.Default.SelectedTabIndex = tabControlLeftNavigation.SelectedIndex;
            }
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void ultraDockManagerPlatform_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
        }

        #endregion

        #region print and export

        private void PrintCurrentReport()
        {
            // Printing goes to the active pad; with none the command does nothing.
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                pad.PrintCurrentReport();
            }
        }

        private void PrintCurrentPitchBook()
        {
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                pad.reportPitchBookNavigationControl.PrintPitchBook();
            }
        }

        private void PrintCurrentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintCurrentReport();
        }

        private void printCurrentReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PrintCurrentReport();
        }

        private void printCurrentPitchBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintCurrentPitchBook();
        }

        private void printCurrentPitchBookToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PrintCurrentPitchBook();
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                // The session printer settings are passed on, and they are null until a printer
                // setup was accepted.
                pad.reportUnitControl.PrintPreview(printerSettings);
            }
        }

        /// <summary>
        /// Printer setup; the settings are kept for the session and saved on exit.
        /// </summary>
        private void PrinterSetup()
        {
            // Earlier accepted settings are put into the dialog so the user edits them instead of
            // the defaults.
            if (printerSettings != null)
            {
                printDialog.PrinterSettings = printerSettings;
            }
            if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Only OK keeps the dialog's settings; FormPlatform_FormClosing writes them on
                // exit.
                printerSettings = printDialog.PrinterSettings;
            }
        }

        private void printerSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrinterSetup();
        }

        private void printSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrinterSetup();
        }

        private void ExportCurrentReportToExcel()
        {
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                pad.reportUnitControl.ExportToExcel();
            }
        }

        /// <summary>
        /// The PDF files of the current report are copied to a folder the user picks.
        /// </summary>
        private void ExportCurrentReportToPDF()
        {
            ReportPadForm pad = GetActiveReportPad();
            if (pad == null)
            {
                return;
            }
            StringCollection files = new StringCollection();
            StringCollection bookmarks = new StringCollection();
            // ToPDF fills the file list, and only the files are then copied.
            pad.reportUnitControl.ToPDF(files, bookmarks);
            SaveExportedFiles(files);
        }

        public void SaveExportedFiles(StringCollection files)
        {
            // An empty list opens no folder dialog.
            if (files.Count == 0)
            {
                return;
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string file in files)
                    {
                        // Only the file name is kept, so files land flat in the chosen folder;
                        // existing files and earlier copies with the same name are overwritten
                        // because of the true flag.
                        File.Copy(file, Path.Combine(dialog.SelectedPath, Path.GetFileName(file.Replace('\\', Path.DirectorySeparatorChar))), true);
                    }
                }
            }
        }

        private void toExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                // Excel export here works on the active pad's pitch book, not its report.
                pad.reportPitchBookNavigationControl.ExportPitchBookToExcel();
            }
        }

        private void toPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportPadForm pad = GetActiveReportPad();
            if (pad != null)
            {
                // The pitch book PDF files go through the same folder pick and copy as report
                // PDFs.
                SaveExportedFiles(pad.reportPitchBookNavigationControl.ExportPitchBookToPDF());
            }
        }

        private void toExcelToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The second pitch book Excel entry runs the same handler.
            toExcelToolStripMenuItem_Click(sender, e);
        }

        private void toPDFToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            toPDFToolStripMenuItem_Click(sender, e);
        }

        private void toExcelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Both report Excel entries call the same export.
            ExportCurrentReportToExcel();
        }

        private void toPDFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportCurrentReportToPDF();
        }

        private void toExcelToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ExportCurrentReportToExcel();
        }

        private void toPDFToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ExportCurrentReportToPDF();
        }

        #endregion

        #region window commands

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void tileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void tileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array, so closing children while looping does not change the
            // loop.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close runs FormPlatform_FormClosing, which saves the pad and printer settings.
            Close();
        }

        #endregion
    }
}
