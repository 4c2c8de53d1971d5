/*
 * Hosts the main MDI window: it builds the New Report drop-down and three side navigation bars,
 * and routes menu clicks to the active report pad. It also shows the portfolio library dialog and
 * then syncs the pad's portfolio navigation with whatever changed there. The constructor must
 * create portfolioReportLibrary before the navigation builders run, because both read its
 * mainNavigation. Load must run before ShowPortfolioLibrary, because Load creates
 * portfoliosLibrary, and Load stops early, leaving it null, when a database lock file is found.
 * The static timerRun flag marks the library dialog as open and makes New Report clicks do nothing
 * until it closes.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using SolbeTix.Constants;
using SolbeTix.Management;
using System.Threading;
using Microsoft.VisualBasic.Devices;

#endregion

namespace SolbeTix.GUI
{
    public partial class FormPlatform : Form
    {
        /// <summary>
        /// Stays null unless Load finds printerSettings.xml under the user Temp folder and
        /// deserializes it from SOAP.
        /// </summary>
        public PrinterSettings printerSettings = null;
        /// <summary>
        /// Created once in Load and reused by every ShowPortfolioLibrary call, so flags such as
        /// setIsPressed and the firstImport fields keep their values between calls.
        /// </summary>
        public PortfoliosLibrary portfoliosLibrary = null;
        public ReportPitchBooksManagement reportPitchBooksManagement = null;
        /// <summary>
        /// Both navigation builders read its mainNavigation, which is why the constructor creates
        /// it before they run.
        /// </summary>
        public ReportLibrary portfolioReportLibrary = null;
        public ZRSChartBookDBInformation lansaroChartBookDBInformation = null;

        public ZLinkReportTableReqestWatcherWatcher zLinkReportTableReqestWatcherWatcher = null;

        /// <summary>
        /// Load finds this by scanning Controls for the MdiClient, and uses it only to colour the
        /// MDI background.
        /// </summary>
        private System.Windows.Forms.MdiClient ctlMDI;
        /// <summary>
        /// SetBelrivexMode stores this and also updates the button images; assigning the field
        /// directly changes no images.
        /// </summary>
        public BELRIVEXMode belrivexMode;
        private UltraTreeNode nodeUnderMouse = null;
        /// <summary>
        /// Static, so it is shared by every instance: 0 means idle, and 1 means
        /// ShowPortfolioLibrary holds the portfolio library dialog. It is set with
        /// Interlocked.CompareExchange and reset in a finally block.
        /// </summary>
        public static int timerRun = 0;
        public static int stopRun = 0;
        private bool redirectStart = false;
        public  ExecuteZLinkRequest executeZLinkRequest;

        private string defaultPrinterName = null;

        /// <summary>
        /// When true, GetActiveReportPad returns null at once and does not open a new report
        /// context.
        /// </summary>
        public static bool reportPadFormWasCheckedAndClosed = false;

        private int childFormNumber = 0;


        public bool startOpenNewReportContext = false;
        public bool fromOpenNewReportContext = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newPortfolio;
        private System.Windows.Forms.ToolStripButton pitchBooksLibrary;
        private System.Windows.Forms.ToolStripDropDownButton portfolioManagement;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCorespondenseList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewPitchBook;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonReportsLibrary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.ToolStripButton toolStripButtonPortfoliosLibrary;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem companyAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem customVariablesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWindows;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManagerPlatform;
        private System.Windows.Forms.Panel panelLeftNavigationPad;
        public System.Windows.Forms.TabControl tabControlLeftNavigation;
        private System.Windows.Forms.TabPage tabPageDorvera;
        private System.Windows.Forms.TabPage tabPageUser;
        private System.Windows.Forms.TabPage tabPageShared;
        private Infragistics.Win.UltraWinDock.AutoHideControl _FormPlatformAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormPlatformUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormPlatformUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormPlatformUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormPlatformUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarDorvera;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarUser;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarShared;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
        private System.Windows.Forms.ToolStripMenuItem reportsListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usersRightsRolesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewReportHolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditPitchBook;
        public System.Windows.Forms.ToolStripButton toolStripButtonEditCurrentReport;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrintCurrentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printCurrentPitchBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printerSetupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sharedPortfoliosToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem userPortfoliosToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton importPortfolio;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonExcelLink;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExcelLink;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toPitchBookToPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toExcelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toPDFToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem currentPitchBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toExcelToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toPDFToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem currentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toExcelToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toPDFToolStripMenuItem3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonPrintNew;
        private System.Windows.Forms.ToolStripMenuItem printCurrentPitchBookToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printCurrentReportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem belriVexDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
        public System.Windows.Forms.ToolStripDropDownButton toolStripButtonNewReport;
        private System.Windows.Forms.ToolStripButton toolStripButtonPerformanceReport;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem belriVexHelpToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label labelSupport;
        private System.Windows.Forms.ToolStripMenuItem listOfExcludedTickersToolStripMenuItem;

        public FormPlatform()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The mainWind back-references give the report library and CommonFunctions access to
            // this form.
            portfolioReportLibrary = new ReportLibrary();
            portfolioReportLibrary.mainWind = this;
            CommonFunctions.mainWind = this;

            // New Report menu
            InitNewReportNavigation();
            // Left side navigation
            InitNavigation();

            // For Pitch Books only!
            reportPitchBooksManagement = new ReportPitchBooksManagement();
            lansaroChartBookDBInformation = new ZRSChartBookDBInformation();

            // With ConstantsHolder.usedExel97_2003 set, the Excel link button and its separator
            // stay hidden for the whole session.
            if (ConstantsHolder.usedExel97_2003)
            {
                toolStripButtonExcelLink.Visible = false;
                toolStripSeparatorExcelLink.Visible = false;
            }

        }

        /// <summary>
        /// Builds the items from the class table: each int key goes into Tag and each string title
        /// into Name. Only the five titles in the switch get Text and a tooltip and are kept in a
        /// local, so an entry with any other title is built and wired but never added. If two
        /// entries share a title, the later one replaces the earlier. A fixed Performance
        /// Measurement item with Tag 5 is then appended, and the items are added in a set order:
        /// Characteristic Snapshot, Characteristic Comparison, Style Analysis Report, Performance
        /// Measurement, Performance Attribution, Diversification.
        /// </summary>
        public void InitNewReportNavigation()
        {
            ToolStripMenuItem menuItem = null;
            ToolStripMenuItem Diversificationmenuitem = null;
            ToolStripMenuItem FundamentalHolddownmenuitem = null;
            ToolStripMenuItem ClassificationStylemenuitem = null;
            ToolStripMenuItem RevenueBreakdownAttributionmenuitem = null;
            ToolStripMenuItem FundamentalAttributionmenuitem = null;
            ToolStripMenuItem PerformanceMeasurementmenu = null;

            // Each value's Key is cast to string, so the table must hold string titles; the outer
            // int key becomes the report type passed to the click handler.
            Dictionary<int, DictionaryEntry> navigaion = portfolioReportLibrary.mainNavigation.GetClassTable();

            // Clearing first lets this method be called again without duplicating items.
            toolStripButtonNewReport.DropDownItems.Clear();
                foreach (KeyValuePair<int, DictionaryEntry> item in navigaion)
                {
                    menuItem = new ToolStripMenuItem();
                    menuItem.Name = "menuItem" + (string)item.Value.Key;
                    menuItem.Size = new System.Drawing.Size(257, 38);
                    switch ((string)item.Value.Key)
                    {
                        case "Style Analysis Report":
                            menuItem.Text = "Style Analysis Report";
                            menuItem.ToolTipText = "Style Analysis Report";
                            RevenueBreakdownAttributionmenuitem = menuItem;
                            break;
                        case "Characteristic Snapshot":
                            menuItem.Text = "Characteristic Snapshot";
                            menuItem.ToolTipText = "Characteristic Snapshot";
                            FundamentalHolddownmenuitem = menuItem;
                            break;
                        case "Performance Attribution":
                            menuItem.Text = "Performance Attribution";
                            menuItem.ToolTipText = "Performance Attribution";
                            FundamentalAttributionmenuitem = menuItem;
                            break;
                        case "Diversification":
                            menuItem.Text = "Diversification";
                            menuItem.ToolTipText = "Diversification";
                            Diversificationmenuitem = menuItem;
                            break;
                        case "Characteristic Comparison":
                            menuItem.Text = "Characteristic Comparison";
                            menuItem.ToolTipText = "Characteristic Comparison";
                            ClassificationStylemenuitem = menuItem;
                            break;
                    }
                    menuItem.Click += toolStripMenuItem_Click;
                    menuItem.Tag = item.Key;


                }

            // This item is not in the class table; its Tag of 5 is what the click handler checks
            // to choose PerformanceReport over CreateNewReport.
            menuItem = new ToolStripMenuItem();
            menuItem.Name = "menuItemPerformanceMeasurement";
            menuItem.Size = new System.Drawing.Size(257, 38);
            menuItem.Text = "Performance Measurement";
            menuItem.ToolTipText = "Performance Measurement";
            menuItem.Click += toolStripMenuItem_Click;
            menuItem.Tag = 5;
            PerformanceMeasurementmenu = menuItem;
            toolStripButtonNewReport.DropDownItems.Add(FundamentalHolddownmenuitem);
            toolStripButtonNewReport.DropDownItems.Add(ClassificationStylemenuitem);
            toolStripButtonNewReport.DropDownItems.Add(RevenueBreakdownAttributionmenuitem);
            toolStripButtonNewReport.DropDownItems.Add(PerformanceMeasurementmenu);
            toolStripButtonNewReport.DropDownItems.Add(FundamentalAttributionmenuitem);
            toolStripButtonNewReport.DropDownItems.Add(Diversificationmenuitem);
        }

        /// <summary>
        /// Does nothing while timerRun is nonzero, that is, while the portfolio library dialog is
        /// open. GetActiveReportPad may open a new report context first if no MDI child exists. Tag
        /// 5 runs the performance report, whether the item came from the class table or is the
        /// fixed item. Tag 2 requires the Style Analysis entitlement: when
        /// usersRestrictionStyleAnalysis is false, a message is shown and no report is created. Any
        /// other tag is passed straight to CreateNewReport.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (timerRun == 0)
            {
                ToolStripMenuItem selectedSubmenu = sender as ToolStripMenuItem;
                if (selectedSubmenu != null)
                {
                    ReportPadForm reportPadForm = GetActiveReportPad();
                    if (reportPadForm != null)
                    {
                        // Tag holds a boxed int from InitNewReportNavigation, so this unboxing
                        // cast matches it.
                        int reportType = (int)selectedSubmenu.Tag;

                        if (reportType != 5)
                        {
                            if (reportType == 2)
                            {
                                if (!ConstantsHolder.usersRestrictionStyleAnalysis)
                                {
                                    CommonFunctions.ShowEntitlementMessage("Style Analysis Report");
                                    return;
                                }
                            }

                            reportPadForm.CreateNewReport(reportType);
                        }
                        else
                            reportPadForm.PerformanceReport();
                    }
                }
            }
        }

        private BELRIVEXMode platformMode
        {
            get
            {
                return this.belrivexMode;
            }
        }

        /// <summary>
        /// Stores the mode first, then updates both the toolbar buttons and the active pad's
        /// buttons. Fetching the pad can open a new report context when no MDI child exists. A mode
        /// that is not one of the three cases changes only the stored value.
        /// </summary>
        public void SetBelrivexMode(BELRIVEXMode value)
        {
            this.belrivexMode = value;
            ReportPadForm reportPadForm = GetActiveReportPad();
            switch (this.belrivexMode)
            {
                case (BELRIVEXMode.belrivexExe):
                    this.toolStripButtonEditCurrentReport.Image = Properties.Resources.EditReportNew;
                    this.toolStripButtonEditCurrentReport.Text = "Edit Current Report";
                    this.toolStripButtonNewReport.Image = Properties.Resources.NewReport3;
                    this.toolStripButtonNewReport.Text = "New Report";

                    if (reportPadForm != null)
                    {
                        reportPadForm.buttonEditReportSettings.BackgroundImage = Properties.Resources.EditReportNew;
                        reportPadForm.buttonNewReport.BackgroundImage = Properties.Resources.NewReport3;
                        reportPadForm.toolTip1.SetToolTip(reportPadForm.buttonEditReportSettings, "Edit Current Report");
                        reportPadForm.toolTip1.SetToolTip(reportPadForm.buttonNewReport, "New Report");
                    }
                    break;
                // In edit mode the edit button shows the cancel image, and its toolbar text stays
                // at whatever was last set.
                case (BELRIVEXMode.belrivexEditReport):
                    this.toolStripButtonEditCurrentReport.Image = Properties.Resources.CancelEditReport;
                    this.toolStripButtonNewReport.Image = Properties.Resources.NewReport3;
                    if (reportPadForm != null)
                    {
                        reportPadForm.buttonEditReportSettings.BackgroundImage = Properties.Resources.CancelEditReport;
                        reportPadForm.buttonNewReport.BackgroundImage = Properties.Resources.NewReport3;
                        reportPadForm.toolTip1.SetToolTip(reportPadForm.buttonEditReportSettings, "Cancel Edit Current Report");
                        reportPadForm.toolTip1.SetToolTip(reportPadForm.buttonNewReport, "New Report");
                    }
                    break;
                // The cancel image for a new report is set only on the pad's button; the toolbar
                // New Report image is left as it was.
                case (BELRIVEXMode.belrivexNewReport):
                    this.toolStripButtonEditCurrentReport.Image = Properties.Resources.EditReportNew;
                    if (reportPadForm != null)
                    {
                        reportPadForm.buttonEditReportSettings.BackgroundImage = Properties.Resources.EditReportNew;
                        reportPadForm.buttonNewReport.BackgroundImage = Properties.Resources.CancelNewReport;
                        reportPadForm.toolTip1.SetToolTip(reportPadForm.buttonEditReportSettings, "Edit Current Report");
                        reportPadForm.toolTip1.SetToolTip(reportPadForm.buttonNewReport, "Cancel Create New Report");
                    }
                    break;
             }
        }

        /// <summary>
        /// Opens the library with importByWizard set, so the library starts its import wizard when
        /// shown.
        /// </summary>
        private void importPortfolio_Click(object sender, EventArgs e)
        {

            ShowPortfolioLibrary(false, true, false,false);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Assumes every MDI child is a ReportPadForm, since the cast of ActiveMdiChild is direct
        /// and not an 'as' cast. It returns null when reportPadFormWasCheckedAndClosed is set or
        /// when no child is active.
        /// </summary>
        public ReportPadForm GetActiveReportPad()
        {
            if (reportPadFormWasCheckedAndClosed)
                return null;
            ReportPadForm reportPadForm = null;
            // When no child window exists, a maximized report context is opened first, so callers
            // normally get a pad even at startup.
            if (this.MdiChildren.Length == 0)
                this.OpenNewReportContext(FormWindowState.Maximized);
            reportPadForm = (ReportPadForm)ActiveMdiChild;
            return reportPadForm;
        }

        private void toolStripButtonPortfoliosLibrary_Click(object sender, EventArgs e)
        {
            ShowPortfolioLibrary(false, false, false,false);
        }

        /// <summary>
        /// startNewPortfolio and importByWizard tell the library what to start once shown.
        /// setSharedAndRun and setUserAndRun skip the dialog and only select a library tab, then
        /// refresh the pad as if Set had been pressed. The dialog runs only when timerRun is
        /// claimed from 0 to 1, and timerRun is released in finally even if the dialog throws.
        /// Afterwards the pad's portfolio navigation is synced with the library, and a first-import
        /// snapshot, if one was recorded, is displayed.
        /// </summary>
        private void ShowPortfolioLibrary(bool startNewPortfolio, bool importByWizard,
            bool setSharedAndRun, bool setUserAndRun)
        {
            // Either lock file blocks the library: the warning is shown and nothing else runs.
            if(CheckIfSharedDatabaseIsLocked() || CheckIfUserDatabaseIsLocked())
            {
                FormWarning formWarning = new FormWarning();
                formWarning.ShowDialog();
                return;                
            }
            try
            {
                StringCollection oldConcilidatedPortfolioList = null;
                ReportPadForm reportPadForm = null;
                if (timerRun == 0)
                {
                    // The compare-and-swap claims the flag only if it is still 0, so a second
                    // entry during the dialog skips the library block.
                    if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                    {
                        // This snapshot of consolidated portfolios is compared after the dialog to
                        // detect portfolios that were removed.
                        oldConcilidatedPortfolioList = CommonFunctions.GetListOfConcolidated();
                        try
                        {
                            reportPadForm = GetActiveReportPad();
                            // The pad's settings are saved before the dialog so they can be
                            // restored once the library changes the portfolios.
                            reportPadForm.SaveSettings();

                            portfoliosLibrary.startNewPortfolioOnShowTime = startNewPortfolio;
                            portfoliosLibrary.startImportOnShowTime = importByWizard;
                            if (!setSharedAndRun && !setUserAndRun)
                            {
                                if (!startNewPortfolio && !importByWizard)
                                    portfoliosLibrary.StartPosition = FormStartPosition.CenterParent;
                                else
                                {
                                    portfoliosLibrary.StartPosition = FormStartPosition.Manual;
                                    // A Top of 3000 puts the dialog below the visible area when it
                                    // opens only to start a new portfolio or an import.
                                    portfoliosLibrary.Top = 3000;
                                }
                                portfoliosLibrary.ShowDialog();
                                // If the library asks for a restart, the main form closes and no
                                // post-dialog syncing happens.
                                if (portfoliosLibrary.restartBELRIVEXFromLib)
                                {
                                    Close();
                                    return;
                                }
                            }
                            else
                            {
                                if (setSharedAndRun)
                                    portfoliosLibrary.tabControlLib.SelectedIndex = 0;
                                // The user tab is index 1, or index 0 when the library shows only
                                // one tab.
                                if (setUserAndRun)
                                    portfoliosLibrary.tabControlLib.SelectedIndex = portfoliosLibrary.tabControlLib.TabPages.Count == 1 ? 0 : 1;
                            }
                        }
                        finally
                        {
                            Interlocked.Exchange(ref timerRun, 0);
                        }

                        // A Set press, or either direct-run flag, means the pad must follow the
                        // library's current selection.
                        if (portfoliosLibrary.setIsPressed || setSharedAndRun || setUserAndRun)
                        {
                            StringCollection conslidatedPortfolioList = CommonFunctions.GetListOfConcolidated();
                            // Only with more than one portfolio database does the navigation type
                            // combo follow the library tab: tab 1 selects type 1 and tab 0 selects
                            // type 0.
                            if (!ConstantsHolder.portfolioDatabaseModeIsSingle)
                            {
                                try
                                {
                                    // preparing is on only while the combo index changes, and only
                                    // when the library did not ask to init navigation; finally
                                    // always turns it off again.
                                    reportPadForm.portfoliosNavigationControl.preparing = !portfoliosLibrary.initNavigation;

                                    if (portfoliosLibrary.tabControlLib.SelectedIndex == 1 &&
                                        reportPadForm.portfoliosNavigationControl.comboBoxType.SelectedIndex != 1)
                                        reportPadForm.portfoliosNavigationControl.comboBoxType.SelectedIndex = 1;
                                    else
                                        if (portfoliosLibrary.tabControlLib.SelectedIndex == 0 &&
                                        reportPadForm.portfoliosNavigationControl.comboBoxType.SelectedIndex != 0)
                                            reportPadForm.portfoliosNavigationControl.comboBoxType.SelectedIndex = 0;
                                }
                                finally
                                {
                                    reportPadForm.portfoliosNavigationControl.preparing = false;
                                }
                            }
                            // With 0 portfolios the navigation is initialised with null and false,
                            // with 1 portfolio with the list and true. With 2 or more it is not
                            // re-initialised, and only the selection is set.
                            if (conslidatedPortfolioList.Count < 2)
                                reportPadForm.portfoliosNavigationControl.Init(conslidatedPortfolioList.Count == 0 ? null: conslidatedPortfolioList,
                                    conslidatedPortfolioList.Count == 0 ? false : true);
                            reportPadForm.portfoliosNavigationControl.SetSelectedPortfolio(conslidatedPortfolioList.Count == 0 ? null : conslidatedPortfolioList, true);
                        }
                        else
                        {
                            // Without a Set press, navigation is rebuilt only if a portfolio
                            // vanished. For example, old {A, B} and new {A}: B is missing, so
                            // delete becomes false and navigation and pad settings are restored.
                            // Old {A} and new {A, C}: nothing vanished, so nothing is rebuilt.
                            StringCollection conslidatedPortfolioList = CommonFunctions.GetListOfConcolidated();
                            bool delete = true;
                            foreach (string portfolio in oldConcilidatedPortfolioList)
                            {
                                if (!conslidatedPortfolioList.Contains(portfolio))
                                {
                                    delete = false;
                                    break;
                                }
                            }
                            if (!delete)
                            {
                                portfoliosLibrary.activePortfolioHierarchyPad.InitNavigation(portfoliosLibrary.activeDatabaseType, portfoliosLibrary.activeDataSet, null);
                                BELRIVEXReportDescription belrivexReportDescription = reportPadForm.RestoreSettings(false);
                            }
                        }
                        // Runs on every path that opened the dialog, including one with no Set
                        // press and no removals.
                        reportPadForm.portfoliosNavigationControl.ReflectUponUpload();
                    }

                    // The report is rerun when the pad title does not contain the selected
                    // navigation type text, or when the clear-view panel is showing.
                    if (reportPadForm.labelTitle.Text.IndexOf((string)reportPadForm.portfoliosNavigationControl.comboBoxType.SelectedItem) == -1)
                    {
                        reportPadForm.RunCurrentReport();
                    }
                    else if (reportPadForm.reportUnitControl.panelClearView.Visible)
                    {
                        reportPadForm.RunCurrentReport();
                    }


                    // All four first-import fields must be non-empty for the imported snapshot to
                    // be displayed straight away.
                    if (portfoliosLibrary.firstImportGrName != String.Empty && portfoliosLibrary.firstImportSubGrName != String.Empty &&
                        portfoliosLibrary.firstImportPortfolioCode != String.Empty && portfoliosLibrary.firstImportDateOfSnapShot != String.Empty)
                    {
                        try
                        {
                            BELRIVEXReportDescription belrivexReportDescription = reportPadForm.RestoreSettings(true);
                            // ultimateRunReport is true only during this DisplayReport, and only
                            // for a non-attribution report; finally resets it to false even if
                            // display throws.
                            ConstantsHolder.ultimateRunReport = !reportPadForm.benchmarkConstrainControl.currentReportIsAttribution;
                            reportPadForm.DisplayReport(belrivexReportDescription, false, false, false);
                        }
                        finally
                        {
                            ConstantsHolder.ultimateRunReport = false;                            
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Every exception ends the method. The lock warning is shown only when
                // ConstantsHolder.databaseIsLocked is set; otherwise nothing is shown.
                if(ConstantsHolder.databaseIsLocked)
                {
                    FormWarning formWarning = new FormWarning();
                    formWarning.ShowDialog();
                }
            }
        }

        /// <summary>
        /// An empty shared path means there is no shared database, so the check returns false
        /// without looking for a lock file.
        /// </summary>
        public bool CheckIfSharedDatabaseIsLocked()
        {
            bool retResult = false;
            if (ConstantsHolder.SharedPortfolioLibrary.Length > 0)
            {
                string sharedDBInUseFileName = ConstantsHolder.SharedPortfolioLibrary;
                // A separator is added only if the path does not already end in one: both "D:\Lib"
                // and "D:\Lib\" become "D:\Lib\DatabaseInUse.txt".
                if (sharedDBInUseFileName.LastIndexOf(@"\") == sharedDBInUseFileName.Length - 1)
                    sharedDBInUseFileName += "DatabaseInUse.txt";
                else
                    sharedDBInUseFileName += @"\DatabaseInUse.txt";

                if (CommonFunctions.DatabaseIsLocked(sharedDBInUseFileName))
                {
                    CommonFunctions.TraceReport(false, false, false, "0", "Portfolios Database Is Locked: " + sharedDBInUseFileName);
                    retResult = true;
                }
            }
            return retResult;
        }

        /// <summary>
        /// Unlike the shared check, this has no empty-path test. For an empty setting, LastIndexOf
        /// returns -1, which equals Length - 1, so the result is the bare name "DatabaseInUse.txt"
        /// with no folder.
        /// </summary>
        public bool CheckIfUserDatabaseIsLocked()
        {
            bool retResult = false;            
            string userDBInUseFileName = Properties.Settings.Default.UserPortfolioLibrary;
            if (userDBInUseFileName.LastIndexOf(@"\") == userDBInUseFileName.Length - 1)
                userDBInUseFileName += "DatabaseInUse.txt";
            else
                userDBInUseFileName += @"\DatabaseInUse.txt";

            if (CommonFunctions.DatabaseIsLocked(userDBInUseFileName))
            {
                CommonFunctions.TraceReport(false, false, false, "0", "Portfolios Database Is Locked: " + userDBInUseFileName);
                retResult = true;
            }
            return retResult;
        }
        

        /// <summary>
        /// Lock checks come first: the shared database, then the user database. A lock or a failed
        /// check sets immediatelyShutDown and returns before anything else loads, so
        /// portfoliosLibrary and printerSettings stay unset. The warning dialog appears only when
        /// paramsToPortfolioMonitor is empty. The pitch book consistency check may fail and is only
        /// logged; loading goes on.
        /// </summary>
        private void FormPlatform_Load(object sender, EventArgs e)
        {
            try
            {
                if (CheckIfSharedDatabaseIsLocked())
                {
                    if (ConstantsHolder.paramsToPortfolioMonitor == String.Empty)
                    {
                        FormWarning formWarning = new FormWarning();
                        formWarning.ShowDialog();
                    }

                    // The shutdown itself is left to whatever reads immediatelyShutDown; this
                    // handler only sets the flag, logs and returns.
                    ConstantsHolder.immediatelyShutDown = true;
                    CommonFunctions.TraceReport(false, false, false, "0", " BELRIVEX going to shutdown.");
                    return;
                }
                else
                {
                    if (CheckIfUserDatabaseIsLocked())
                    {
                        if (ConstantsHolder.paramsToPortfolioMonitor == String.Empty)
                        {
                            FormWarning formWarning = new FormWarning();
                            formWarning.ShowDialog();
                        }

                        ConstantsHolder.immediatelyShutDown = true;
                        CommonFunctions.TraceReport(false, false, false, "0", " BELRIVEX going to shutdown.");
                        return;
                    }                    
                }
            }
            catch(Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "Check If Database Is Locked. BELRIVEX going to shutdown");
                ConstantsHolder.immediatelyShutDown = true;
                return;
            }

            try
            {
                Options.DoCheckPitchBooksConsistency();
            }
            catch (Exception e1)
            {
                CommonFunctions.ExceptionReport(false, false, e1, "FormPlatform Load, Do Check Pitch Books Consistency");
            }
            // Rights and restrictions are loaded before SetRightEnvironment applies them to the
            // menu strip.
            CommonFunctions.LoadListOfRightsAndSetRestrictions();
            CommonFunctions.FillExcludeTickerList(true);

            ctlMDI = null;

            CommonFunctions.SetRightEnvironment(menuStrip);
            
            // ShowPortfolioLibrary depends on this instance, so the library cannot open before
            // Load has reached this point.
            portfoliosLibrary = new PortfoliosLibrary();

            // The MDI client area is a child control added by the form, so it is found by type and
            // the search stops at the first match.
            foreach (Control ctrl in this.Controls)
            {
                ctlMDI = ctrl as MdiClient;
                if (ctlMDI != null)
                {
                    ctlMDI.BackColor = Color.FromArgb(204, 218, 234);
                    break;
                }
            }

            // A missing file leaves printerSettings null; an existing file is opened and
            // deserialized as a SOAP PrinterSettings graph.
            string tmpFile = ConstantsHolder.userRootDir + @"\Temp\printerSettings.xml";
            if (File.Exists(tmpFile))
            {
                using (Stream stream = File.Open(tmpFile, FileMode.Open))
                {
                    SoapFormatter formatter = new SoapFormatter();
                    printerSettings = (PrinterSettings)formatter.Deserialize(stream);
                }
            }
        }

        /// <summary>
        /// Redraw on all three bars is suspended while they are prepared, filled and wired. That is
        /// why the refresh call passes false: it must not start or end its own update. After
        /// EndUpdate, each bar's first visible group is made active through
        /// CommonFunctions.mainRepLib. The Shared tab is removed when sharedAreaDir is empty, and
        /// only while it is still present.
        /// </summary>
        public void InitNavigation()
        {
            ultraExplorerBarShared.BeginUpdate();
            ultraExplorerBarDorvera.BeginUpdate();
            ultraExplorerBarUser.BeginUpdate();

            portfolioReportLibrary.mainNavigation.PrepereSideNavigation(ultraExplorerBarShared);
            portfolioReportLibrary.mainNavigation.PrepereSideNavigation(ultraExplorerBarDorvera); 
            portfolioReportLibrary.mainNavigation.PrepereSideNavigation(ultraExplorerBarUser); 

            // Left-side navigation
            RefreshNavigationByReports(false);

            AddToNavigatorEvent(ultraExplorerBarShared);
            AddToNavigatorEvent(ultraExplorerBarDorvera); 
            AddToNavigatorEvent(ultraExplorerBarUser); 

            ultraExplorerBarShared.EndUpdate();
            ultraExplorerBarDorvera.EndUpdate();
            ultraExplorerBarUser.EndUpdate();



            CommonFunctions.mainRepLib.SelectFirstVisible(ultraExplorerBarShared);
            CommonFunctions.mainRepLib.SelectFirstVisible(ultraExplorerBarDorvera);
            CommonFunctions.mainRepLib.SelectFirstVisible(ultraExplorerBarUser);

            if (ConstantsHolder.sharedAreaDir.Length == 0 && 
                tabControlLeftNavigation.TabPages.Contains(tabPageShared))
                tabControlLeftNavigation.TabPages.Remove(tabPageShared);


        }

        /// <summary>
        /// Activates the first visible group; if there are no groups or none is visible,
        /// ActiveGroup is left unchanged.
        /// </summary>
        public void SelectFirstVisible(UltraExplorerBar leftNavigator)
        {
            for (int i = 0; i < leftNavigator.Groups.Count; i++)
            {
                if (leftNavigator.Groups[i].Visible)
                {
                    leftNavigator.ActiveGroup = leftNavigator.Groups[i];
                    break;
                }
            }
        }


        /// <summary>
        /// Pass true only when the caller has not already suspended the bars, as InitNavigation
        /// has. The three bars are filled by scope name: "Shared", "Dorvera" and "User".
        /// </summary>
        public void RefreshNavigationByReports(bool startUpdate)
        {
            if (startUpdate)
            {
                ultraExplorerBarShared.BeginUpdate();
                ultraExplorerBarDorvera.BeginUpdate();
                ultraExplorerBarUser.BeginUpdate();
            }
            int rowAvailable = portfolioReportLibrary.RefreshBySideNavigationEx(ultraExplorerBarShared, "Shared");
            int rowAvailable2 = portfolioReportLibrary.RefreshBySideNavigationEx(ultraExplorerBarDorvera, "Dorvera"); 
            int rowAvailable1 = portfolioReportLibrary.RefreshBySideNavigationEx(ultraExplorerBarUser, "User"); 
            if (startUpdate)
            {
                ultraExplorerBarShared.EndUpdate();
                ultraExplorerBarDorvera.EndUpdate();
                ultraExplorerBarUser.EndUpdate();
            }

        }

    }
}
