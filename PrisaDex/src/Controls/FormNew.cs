/*
 * Hosts a market monitor whose child views (two monitor windows, five aggregate views, a top-watch
 * box, snap-quote views and a list-and-custom-report view) are given a back reference to this
 * control in the constructor, which also reloads a cached universes XML into the tickers data set
 * when that file exists. Toolbar clicks arrive at ultraToolbarsManager_ToolClick, which dispatches
 * on the tool key to view switches, refresh, file imports and dialogs. View switches, refresh, the
 * appearance reset and Zrs5ToTop are gated by the static timerRun flag through
 * Interlocked.CompareExchange, so a gated action that finds the flag held is dropped, and each
 * releases the flag in a finally block. Shared flags such as itIsClicked, itIsReady and
 * forceUpdateByTimer are raised and cleared around those switches. User choices go to
 * Properties.Settings.Default and are saved at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using PrisaDex.Management;
using PrisaDex.Constants;
using Infragistics.Win.UltraWinGrid;
using System.Diagnostics;
using System.IO;
using System.Collections.Specialized;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Shared;
using System.Threading;


namespace PrisaDex.Controls
{
    public partial class FormNew : UserControl
    {
        #region Members

        /// <summary>
        /// Owner form that the "Exit" tool closes. It must be assigned before that tool is clicked,
        /// or the Close call throws a NullReferenceException.
        /// </summary>
        public Form mainOwner;
        /// <summary>
        /// Created with the control. The constructor sets its mainform back to this instance, so
        /// the data manager can reach the control's views and tables.
        /// </summary>
        public DataManager dataManager = new DataManager();
        public AlertForPortfolioFiles alertForPortfolioFiles;
        public AlertForAxysPortfolioFiles alertForAxysPortfolioFiles;
        public Dictionary<string, string> listOfUpdatedPortfolios = new Dictionary<string, string>();

        /// <summary>
        /// Lowered while the "DefaultAppearence" reset runs. Raised again in the finally blocks of
        /// that reset, of Refresh and of ShowAsListAndCustomReport, so an exception does not leave
        /// it false.
        /// </summary>
        public bool itIsReady;
        bool onStart = true;
        bool statusOfWatchListItemChanged;
        bool statusOfActiveColumItemChanged;
        bool statusOfSortOrderChanged;
        /// <summary>
        /// Raised only around the UpdateViews call in ShowAsListAndCustomReport and cleared in
        /// finally blocks there and in Refresh, so it is true only while a switch-driven update
        /// runs.
        /// </summary>
        public bool forceUpdateByTimer;
        public OrganizeBy organizeBy;
        public Style style;
        public Filter filter;
        /// <summary>
        /// Keeps the style that was active before the list-and-custom-report view forced
        /// Style.Group. Style.none means no switch has saved a style yet.
        /// </summary>
        public Style saveStyleBeforeCustomReport = Style.none;
        public StringCollection aggFilterList = null;

        /// <summary>
        /// While true, ultraToolbarsManager_ToolClick ignores the four view-switch keys.
        /// ShowAsListAndCustomReport raises it during its switch and clears it in its finally
        /// block.
        /// </summary>
        public bool itIsClicked = false;
        bool needRestoreNews = false;

        DateTime previousRecreateFirstBrowser = DateTime.Now;
        DateTime previousRecreateSecondBrowser = DateTime.Now;

        /// <summary>
        /// Starts one day before the control is constructed.
        /// </summary>
        public DateTime lastStartDay = DateTime.Now.AddDays(-1);
        int saveLeftIndex;
        /// <summary>
        /// Starts as the plain list. ShowAsListAndCustomReport sets it to ViewAs.ListAndCustom.
        /// </summary>
        public ViewAs viewAs = ViewAs.List;


        public bool marketMonitorIsActive = true;

        private bool startAsBackground = false;

        public bool itIsFirstShowTime = true;

        /// <summary>
        /// Gate shared by every instance because it is static: 0 means free and 1 means held. Code
        /// takes it with CompareExchange(ref timerRun, 1, 0) and proceeds only when the returned
        /// old value is 0, and it releases the gate with Exchange(ref timerRun, 0).
        /// </summary>
        public static int timerRun = 0;

        public bool levelOneExpanded = true;
        public bool levelTwoExpanded = true;

        public bool levelOneIsClicked = false;
        public bool levelTwoIsClicked = false;

        public bool topIsBrowserOne = false;

        /// <summary>
        /// Set to true by Refresh just before RefreshViews(true), so that refresh also reloads the
        /// custom report.
        /// </summary>
        public bool foreceReloadCustomReport = false;

        private bool spLicense = false;
        private bool russellLicense = false;
        #endregion

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinDock.UltraDockManager mainUltraDockManager;
        private Infragistics.Win.UltraWinDock.AutoHideControl _MainFormNewAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormNewUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormNewUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormNewUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormNewUnpinnedTabAreaRight;
        private System.Windows.Forms.Panel MainFormNew_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainFormNew_Toolbars_Dock_Area_Left;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainFormNew_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainFormNew_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainFormNew_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.UltraWinStatusBar.UltraStatusBar mainUltraStatusBar;
        private System.Windows.Forms.ImageList imageListMain;
        public System.Data.DataSet marketMonitorDataSet;
        public System.Data.DataTable TablePatternTickersGroup;
        private System.Data.DataColumn TickerDataColumn;
        private System.Data.DataColumn VolumeDataColumn;
        private System.Data.DataColumn WeightDataColumn;
        private System.Data.DataColumn TypeDataColumn;
        private System.Data.DataColumn TimeShotDataColumn;
        private System.Data.DataTable StatusOfWatchLists;
        private System.Data.DataColumn WatchListName;
        private System.Data.DataColumn Status;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        public System.Windows.Forms.Timer UpdateTimer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar managerUltraExplorerBar;
        public System.Windows.Forms.SplitContainer splitContainerMonitorNews;
        private System.Windows.Forms.Panel panelTopFill;
        private System.Windows.Forms.Panel panelViewsPad;
        private System.Windows.Forms.Panel panelAsTickerListViewsPad;
        private System.Windows.Forms.Panel panelAsAggregatesViewsPad;
        private System.Windows.Forms.Panel panelTopPad;
        private System.Windows.Forms.Panel panelButtomFill;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.GroupBox groupBoxTickersLists;
        private System.Windows.Forms.Button listDownButton;
        private System.Windows.Forms.Button listUpButton;
        private System.Windows.Forms.Button deleteAllButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button editButton;
        public System.Windows.Forms.CheckedListBox watchListsCheckedListBox;
        private System.Windows.Forms.GroupBox groupBoxStandardColumns;
        private System.Windows.Forms.Panel panelColumnsPad;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        public System.Windows.Forms.CheckedListBox sortCheckedListBox;
        public System.Windows.Forms.CheckedListBox activeColumnsCheckedListBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonDescending;
        public System.Windows.Forms.RadioButton radioButtonAscending;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.RadioButton separateRadioButton;
        public System.Windows.Forms.RadioButton chainRadioButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTipEdit;
        private System.Windows.Forms.ToolTip toolTipListUp;
        private System.Windows.Forms.ToolTip toolTipDeleteAll;
        private System.Windows.Forms.ToolTip toolTipDeleteList;
        private System.Windows.Forms.ToolTip toolTipListDown;
        private System.Windows.Forms.ToolTip toolTipSortItemUp;
        private System.Windows.Forms.ToolTip toolTipSortItemDown;
        private System.Windows.Forms.Button buttonLoadList;
        private System.Windows.Forms.ToolTip toolTipLoadList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelSeparator;
        private System.Data.DataTable LastSortState;
        private System.Data.DataTable ListOfActiveColumns;
        private System.Data.DataColumn SortOrder;
        private System.Data.DataColumn ActiveColumnName;
        private System.Data.DataColumn SortColumnName;
        private System.Data.DataColumn ActiveStatus;
        private System.Data.DataColumn OrderInView;
        private System.Data.DataColumn OrderInList;
        private System.Data.DataTable TypeOfSort;
        private System.Data.DataColumn colunnTypeOfSort;
        private System.Windows.Forms.GroupBox groupBoxStartDay;
        private System.Data.DataTable StartDayInformation;
        private System.Data.DataColumn StartDay;
        public System.Windows.Forms.DateTimePicker dateTimePickerStartDay;
        private System.Data.DataTable TypeOfView;
        private System.Data.DataColumn columnTypeOfView;
        private System.Windows.Forms.Panel panelButtomInfoPad;
        private System.Windows.Forms.Panel panelLeftSep;
        /// <summary>
        /// Both monitor windows are the same type. The constructor gives this one Style.Chain and
        /// the next one Style.Group.
        /// </summary>
        private MonitorWindow monitorWindowChain;
        private MonitorWindow monitorWindowGroup;
        public System.Windows.Forms.Panel separatorPanel;
        public System.Windows.Forms.Panel panel1;
        private System.Data.DataColumn collumnFullPath;
        public System.Windows.Forms.Label labelUpdated;
        private System.Data.DataColumn dataColumnTypeOfList;
        private System.Data.DataColumn dataColumnCountOfTotalLines;
        /// <summary>
        /// Each of these five views is bound in the constructor to one TypeOfAggregate:
        /// RussellSector, GSector, Sector, XIndustry and MIndustry in the order declared here.
        /// </summary>
        private SingleTypeAggregateView sectorAggregateViewRussell;
        private SingleTypeAggregateView sectorAggregateViewG;
        private SingleTypeAggregateView sectorAggregateView;
        private SingleTypeAggregateView xindustryAggregateView;
        private SingleTypeAggregateView mindustryAggregateView;
        private System.Windows.Forms.GroupBox groupBoxAggViews;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet aggregateViewOptionSector;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet aggregateViewOptionXInd;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet aggregateViewOptionMInd;
        public System.Data.DataTable TableSectors;
        private System.Data.DataColumn dataColumnSectorName;
        private System.Data.DataColumn dataColumnSectorCode;
        public System.Data.DataTable TableMIndustry;
        private System.Data.DataColumn dataColumnMIndustryName;
        private System.Data.DataColumn dataColumnMIndustryCode;
        public System.Data.DataTable TableXIndustry;
        private System.Data.DataColumn dataColumnXIndustryName;
        private System.Data.DataColumn dataColumnXIndustryCode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.RadioButton aggGroupRradioButton;
        public System.Windows.Forms.RadioButton aggChainRadioButton;
        private System.Windows.Forms.Label label8;
        private System.Data.DataColumn dataColumnOrder;
        private System.Windows.Forms.Button buttonLoadAxysList;
        private System.Data.DataColumn dataColumnOrganizeBy;
        private System.Windows.Forms.GroupBox groupBoxTopWatch;
        public TopWatchSecurityView topWatchSecurityView;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Panel panelAsListAndCustomPad;
        private System.Windows.Forms.Panel panelAsSnapQuoteViewPad;
        private System.Windows.Forms.GroupBox groupBoxSnapQuote;
        public TopSnapQuoteTicker topSnapQuoteTicker1;
        public StockSnapQuote stockSnapQuote;
        public ListAndCustomReport listAndCustomReport;
        private System.Windows.Forms.Button buttonSnapQuote;
        private System.Windows.Forms.Panel panelInfoPad;
        private System.Windows.Forms.Panel panelInfoSnapQuote;
        public System.Windows.Forms.Label labelTimeStamp;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label labelUpdateSnapQuote;
        private System.Windows.Forms.Label label5;
        private System.Data.DataColumn dataColumnLevelOneIsExpanded;
        private System.Data.DataColumn dataColumnLevelTwoIsExpanded;
        private System.Windows.Forms.Button buttonLoadCustomReport;
        private System.Data.DataColumn dataColumnViewAs;
        private System.Windows.Forms.WebBrowser webBrowser2;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet aggregateViewOptionSectorG;
        public System.Data.DataTable TableGSectors;
        private System.Data.DataColumn dataColumnGSectorName;
        private System.Data.DataColumn dataColumnGSectorCode;
        /// <summary>
        /// Filled from the cached universes XML in the constructor when that file exists.
        /// </summary>
        private System.Data.DataSet dataSetTickersInfo;
        public System.Data.DataTable dataTableFull;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumnGSector;
        public System.Data.DataTable IndexesDescription;
        private System.Data.DataColumn dataColumnID;
        private System.Data.DataColumn dataColumnLevel;
        private System.Data.DataColumn dataColumnDB;
        private System.Data.DataColumn dataColumnItem;
        private System.Data.DataColumn dataColumnTicker;
        private System.Data.DataColumn dataColumnName;
        private System.Data.DataColumn dataColumnDescription;
        public System.Data.DataTable EconomicOvl;
        private System.Data.DataColumn dataColumnCategory;
        private System.Data.DataColumn dataColumnDorveraTicker;
        private System.Data.DataColumn dataColumnFrequency;
        private System.Data.DataColumn dataColumnDisplayName;
        private System.Data.DataColumn dataColumnToolTip;
        public System.Data.DataTable dataTableMF;
        private System.Data.DataColumn dataColumnMFTicker;
        private System.Data.DataColumn dataColumnMFCompany;
        private System.Data.DataColumn dataColumnMFStrategyRepresent;
        public System.Data.DataTable dataTableETF;
        private System.Data.DataColumn dataColumnETFTicker;
        private System.Data.DataColumn dataColumnETFCompany;
        private System.Data.DataColumn dataColumnETFCategory;
        public System.Data.DataTable dataTablePeer;
        private System.Data.DataColumn dataColumnPeerCode;
        private System.Data.DataColumn dataColumnPeerDescription;
        public System.Data.DataTable dataTableComposites;
        private System.Data.DataColumn dataColumnCompositesName;
        private System.Data.DataColumn dataColumnCompositesID;
        private System.Data.DataColumn dataColumnTickersList;
        private System.Data.DataColumn dataColumnMethod;
        public System.Data.DataTable dataTableExpandedMF;
        private System.Data.DataColumn dataColumnExpandedTicker;
        private System.Data.DataColumn dataColumnExpandedCompany;
        private System.Data.DataColumn dataColumnObjective;
        private System.Data.DataColumn dataColumnExpandedPeerCode;
        private System.Data.DataColumn dataColumnYTD;
        private System.Data.DataColumn dataColumnRank;
        private System.Data.DataColumn dataColumnStrategyRepresent;
        private System.Data.DataColumn dataColumnPortfolioID;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumnTickerFromPrice;
        private System.Data.DataColumn dataColumnCompanyL;
        public System.Timers.Timer timerServerType;
        private System.Data.DataColumn dataColumnInternalSubGroup;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem portfolioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compositeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compositeAsToolStripMenuItem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.ComboBox comboBoxAggFilter;
        private System.Data.DataColumn dataColumnFilter;
        private System.Data.DataColumn dataColumnAggregateViewOption;
        public System.Data.DataTable TableFilters;
        private System.Data.DataColumn dataColumnNameOfFilter;
        private System.Data.DataColumn dataColumnFileOfMembers;
        private System.Data.DataColumn dataColumnCode;
        public System.Data.DataTable TableRusselSectors;
        private System.Data.DataColumn dataColumnRusselSectorName;
        private System.Data.DataColumn dataColumnRusselSectorCode;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet aggregateViewOptionRussellSector;
        private System.Data.DataColumn dataColumnRussellSector;

        public FormNew()
        {
            InitializeComponent();
            // The back references must be set before any child view is used, because the children
            // reach this control through them.
            dataManager.mainform = this;
            monitorWindowChain.mainform = this;
            monitorWindowChain.monitorWindowStyle = Style.Chain;
            monitorWindowGroup.mainform = this;
            monitorWindowGroup.monitorWindowStyle = Style.Group;

            mindustryAggregateView.main = this;
            // Each aggregate view gets its owner before UpdatePresentationByType, so the view can
            // use main while it sets up its presentation.
            mindustryAggregateView.UpdatePresentationByType(SingleTypeAggregateView.TypeOfAggregate.MIndustry);
            sectorAggregateView.main = this;
            sectorAggregateView.UpdatePresentationByType(SingleTypeAggregateView.TypeOfAggregate.Sector);
            xindustryAggregateView.main = this;
            xindustryAggregateView.UpdatePresentationByType(SingleTypeAggregateView.TypeOfAggregate.XIndustry);
            sectorAggregateViewG.main = this;
            sectorAggregateViewG.UpdatePresentationByType(SingleTypeAggregateView.TypeOfAggregate.GSector);
            sectorAggregateViewRussell.main = this;
            sectorAggregateViewRussell.UpdatePresentationByType(SingleTypeAggregateView.TypeOfAggregate.RussellSector);

            topWatchSecurityView.mainform = this;
            // Restores the last top-watch ticker from user settings into the view's text box.
            topWatchSecurityView.textBoxTicker.Text = Properties.Settings.Default.TopWatchTicker;
            topSnapQuoteTicker1.mainform = this;
            stockSnapQuote.mainform = this;
            // Unlike the other children, this view receives its owner through Init instead of a
            // field assignment.
            listAndCustomReport.Init(this);

            // Builds the path as the user root directory followed by the Temp subfolder and the
            // file name, joined with backslashes.
            string universesFile = String.Format(@"{0}\Temp\LANSARO51UniversesMM.xml", ConstantsHolder.userRootDir);
            // When the file is absent, the designer-built tables keep whatever they already hold.
            if (File.Exists(universesFile))
            {
                // The set is cleared before the read, so a reload replaces the rows instead of
                // appending to them. IgnoreSchema loads the data into the designer-built tables
                // and skips the schema stored in the file.
                dataSetTickersInfo.Clear();
                dataSetTickersInfo.ReadXml(universesFile, XmlReadMode.IgnoreSchema);
            }
        }



        #region Events Handlers
        /// <summary>
        /// Dispatches on the clicked tool's Key. A key that matches no case does nothing. Only the
        /// four view keys also check itIsClicked, while "DefaultAppearence" and "Zrs5ToTop" check
        /// the timerRun gate alone.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            string toolKey = e.Tool.Key;
            switch (toolKey)
            {
                case "Refresh":
                    // Inside this class, this call binds to the parameterless private Refresh
                    // declared below, which hides the inherited Control.Refresh. It therefore
                    // refreshes the data views and does not repaint the control.
                    Refresh();
                    break;

                case "AsList":
                    // The click is dropped when a switch is in progress or when another gated
                    // action holds timerRun. CompareExchange returns 0 only to the caller that
                    // moved the gate from 0 to 1.
                    if (!itIsClicked && Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                    {
                        try
                        {
                            ShowAsList(e);
                        }
                        finally
                        {
                            // The gate is released in finally. If ShowAsList threw, this keeps
                            // timerRun from staying at 1 and blocking every later gated action.
                            Interlocked.Exchange(ref timerRun, 0);
                        }
                    }
                    break;

                case "AsAggregates":
                    // Uses the same gate as "AsList", so only one of the view switches can run at
                    // a time.
                    if (!itIsClicked && Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                    {
                        try
                        {
                            ShowAsAggregates(e);
                        }
                        finally
                        {
                            Interlocked.Exchange(ref timerRun, 0);
                        }
                    }
                    break;

                case "StockSnapQuote":
                    // Uses the same gate and itIsClicked check as the other view switches.
                    if (!itIsClicked && Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                    {
                        try
                        {
                            ShowStockSnapQuote(e);
                        }
                        finally
                        {
                            Interlocked.Exchange(ref timerRun, 0);
                        }
                    }
                    break;

                case "AsListAndCustomReport":
                    // Uses the same gate and itIsClicked check. ShowAsListAndCustomReport may fall
                    // back to ShowAsList while the gate is still held here, and that direct call
                    // bypasses the gate.
                    if (!itIsClicked && Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                    {
                        try
                        {
                            ShowAsListAndCustomReport(e);
                        }
                        finally
                        {
                            Interlocked.Exchange(ref timerRun, 0);
                        }
                    }
                    break;
                case "DefaultAppearence":
                    // The reset checks only the gate and not itIsClicked.
                    if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                    {
                        try
                        {
                            // Kept false while the toolbar state and defaults are rewritten. The
                            // finally block raises it again even if SetDefaults throws.
                            itIsReady = false;
                            ((StateButtonTool)ultraToolbarsManager.Tools["DefaultAppearence"]).Checked = false;
                            ((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked = true;
                            // The reset makes "AsList" the single checked view. needList is read back
                            // from the tool and the other three view buttons are set to its
                            // inverse, so only one view button is ever checked.
                            bool needList = ((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked;
                            ((StateButtonTool)ultraToolbarsManager.Tools["AsAggregates"]).Checked = !needList;
                            ((StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"]).Checked = !needList;
                            ((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked = !needList;

                            // Runs after the toolbar already shows the list view as checked.
                            SetDefaults();

                        }
                        finally
                        {
                            itIsReady = true;
                            Interlocked.Exchange(ref timerRun, 0);
                        }
                    }
                    break;

                case "Zrs5ToTop":
                    // Uses the same gate as the view switches, so it cannot overlap a refresh or a
                    // switch.
                    if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                    {
                        try
                        {
                            CommonFunctions.BringZrs5ToTop();
                        }
                        finally
                        {
                            Interlocked.Exchange(ref timerRun, 0);
                        }
                    }
                    break;

                case "About":
                    // About, Options and ContentsAndIndex open dialogs or the manual without
                    // taking the gate.
                    OpenAbout();
                    break;

                case "Options":
                    {
                        OpenOptions();
                        break;
                    }

                case "ContentsAndIndex":
                    {
                        // The manual's URL comes from the URL settings and is opened with the
                        // shell.
                        OpenIExplore(SettingsURLs.Default.UserManual);
                        break;
                    }
                case "Load":
                    // Reuses the load-list button's handler with null sender and event args. The
                    // handler's code must not depend on those arguments.
                    this.buttonLoadList_Click(null, null);
                    // Each load or import key calls InitAggFilterCombo afterwards, so the
                    // aggregate filter combo lists what was just added.
                    this.InitAggFilterCombo();
                    break;

                case "Exit":
                    this.mainOwner.Close();
                    break;

                case "Import":
                    this.ImportList();
                    this.InitAggFilterCombo();
                    break;

                case "GroupAsList":
                    // These five keys share one import routine and differ only in the fileType
                    // value passed: grpList, grp, cpgList, cpg or cli.
                    this.AddAxysPortfolioEx(fileType.grpList);
                    this.InitAggFilterCombo();
                    break;

                case "GroupA":
                    this.AddAxysPortfolioEx(fileType.grp);
                    this.InitAggFilterCombo();
                    break;

                case "CompositeAsList":
                    this.AddAxysPortfolioEx(fileType.cpgList);
                    this.InitAggFilterCombo();
                    break;

                case "CompositeA":
                    this.AddAxysPortfolioEx(fileType.cpg);
                    this.InitAggFilterCombo();
                    break;

                case "PortfolioA":
                    this.AddAxysPortfolioEx(fileType.cli);
                    this.InitAggFilterCombo();
                    break;

                case "LoadCustomReport":
                    this.LoadCustomReport();
                    this.InitAggFilterCombo();
                    break;

                case "News":
                    // Toggles the news panel. When it becomes visible, the splitter-moved handler
                    // is called with null arguments to rerun the layout it performs for a moved
                    // splitter. The new visibility is saved to settings straight away.
                    this.splitContainerMonitorNews.Panel2Collapsed = !this.splitContainerMonitorNews.Panel2Collapsed;
                    if (!splitContainerMonitorNews.Panel2Collapsed)
                    {
                        this.splitContainerMonitorNews_SplitterMoved(null, null);
                        Properties.Settings.Default.DisplayNewsPanel = true;
                    }
                    else
                    {
                        Properties.Settings.Default.DisplayNewsPanel = false;
                    }
                    Properties.Settings.Default.Save();

                    break;

            }
        }
        #endregion

        /// <summary>
        /// Refresh button
        /// </summary>
        private void Refresh()
        {
            // The wait cursor and the statistics action start before the gate is tried.
            // FinishAction and the cursor reset below run whether or not the refresh ran, as long
            // as RefreshViews does not throw.
            this.Cursor = Cursors.WaitCursor;
            StatisticsManager.SetActionPrformance("Refresh Button");

            if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
            {
                try
                {
                    // The custom report is flagged for reload before the views refresh.
                    foreceReloadCustomReport = true;
                    RefreshViews(true);
                }
                finally
                {
                    // The poll interval setting is in seconds and is stored in milliseconds, so a
                    // setting of 5 gives 5000. This runs in finally, so it is reset even when
                    // RefreshViews throws, though the exception still skips the lines after the
                    // try block.
                    ConstantsHolder.commonTimeForAsk = (1000) * Properties.Settings.Default.ActiveMMUpdateEverySecond;
                    forceUpdateByTimer = false;
                    itIsReady = true;
                    Interlocked.Exchange(ref timerRun, 0);
                }
            }
            StatisticsManager.currentAction.FinishAction();
            this.Cursor = Cursors.Default;


        }
        /// <summary>
        /// Opens the given URL with the system's browser (shell "open" verb). The process is
        /// started and not tracked afterwards.
        /// </summary>
        public void OpenIExplore(string url)
        {
            ProcessStartInfo startInfo = null;
            
            // The URL is passed as the file name, so the shell chooses which program opens it.
            startInfo = new ProcessStartInfo(url);
            startInfo.Verb = "open";
            
            Process proc = new Process();
            proc.StartInfo = startInfo;
            proc.Start();
        }

        /// <summary>
        /// Switches to the combined list and custom-report view. A report file is needed, and the
        /// last one chosen is remembered in LastCustomReport. If the user cancels the file dialog,
        /// the list view is shown instead. The finally block runs on every path, including that
        /// fallback and any exception, and it re-enables the update timer.
        /// </summary>
        private void ShowAsListAndCustomReport(ToolClickEventArgs e)
        {
            try
            {
                // A blank remembered path, or one whose file no longer exists, is cleared and
                // saved before the user is asked to choose again.
                if (Properties.Settings.Default.LastCustomReport.Trim().Length == 0 || !System.IO.File.Exists(Properties.Settings.Default.LastCustomReport))
                {
                    Properties.Settings.Default.LastCustomReport = string.Empty;
                    Properties.Settings.Default.Save();

                    openFileDialog.Title = "Load Custom Report...";
                    // The dialog starts in the shared area's Inputs folder when a shared area is
                    // configured, and in the user root's Inputs folder otherwise.
                    if (ConstantsHolder.sharedAreaDir.Length > 0)
                    {
                        openFileDialog.InitialDirectory = String.Format(@"{0}\Inputs", ConstantsHolder.sharedAreaDir);
                    }
                    else
                    {
                        openFileDialog.InitialDirectory = String.Format(@"{0}\Inputs", ConstantsHolder.userRootDir);
                    }

                    openFileDialog.Filter = "Custom Reports|*.RPD";
                    // Clearing FileName keeps an earlier selection from being prefilled in the
                    // dialog.
                    openFileDialog.FileName = string.Empty;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.LastCustomReport = openFileDialog.FileName;
                        Properties.Settings.Default.Save();
                    }
                    else
                    {
                        // Cancel falls back to the list view and returns, but the finally block
                        // still clears the flags and re-enables the timer.
                        this.ShowAsList(e);
                        return;
                    }
                }
                this.viewAs = ViewAs.ListAndCustom;
                this.separateRadioButton.Checked = true;
                // The current style is saved before Style.Group is forced, so the earlier style
                // stays available afterwards.
                saveStyleBeforeCustomReport = style;
                style = Style.Group;
                // Blocks the four view keys in ultraToolbarsManager_ToolClick until the finally
                // block below clears it.
                itIsClicked = true;
                ((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked = true;
                // Read back from the tool and applied inverted to the other three view tools, so
                // this view ends up as the one checked view.
                bool needListAndCustomReport = ((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked;
                ((StateButtonTool)ultraToolbarsManager.Tools["AsAggregates"]).Checked = !needListAndCustomReport;
                ((StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"]).Checked = !needListAndCustomReport;
                ((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked = !needListAndCustomReport;
                if (needListAndCustomReport)
                {
                    // The list info pad is shown and the snap-quote info panel is hidden. The News
                    // tool is also checked, but the collapse state of the news panel is not
                    // changed here.
                    panelButtomInfoPad.Visible = true;
                    panelInfoPad.Visible = true;
                    panelInfoSnapQuote.Visible = false;
                    ((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = true;
                    // The left-panel boxes are stacked with 5-pixel gaps. For example, a tickers
                    // box with Top 10 and Height 200 places the standard-columns box at 215, then
                    // the custom-report button below it, then the start-day box below that.
                    this.groupBoxStandardColumns.Top = groupBoxTickersLists.Top + groupBoxTickersLists.Height + 5;
                    this.buttonLoadCustomReport.Top = groupBoxStandardColumns.Top + groupBoxStandardColumns.Height + 5;
                    this.groupBoxStartDay.Top = buttonLoadCustomReport.Top + buttonLoadCustomReport.Height + 5;
                    this.groupBoxTopWatch.Visible = true;

                    // The report is prepared before its panel is brought to the front, so the
                    // panel is not shown with stale content.
                    this.listAndCustomReport.PrepareReportAndView();
                    this.panelAsListAndCustomPad.BringToFront();
                    this.groupBoxTopWatch.BringToFront();

                    // forceUpdateByTimer is raised for this one update and cleared again in the
                    // finally block.
                    forceUpdateByTimer = true;
                    this.UpdateViews(true, true);
                    // The new style is persisted only after the views have been updated for it.
                    SaveNewStyle();
                    groupBoxTickersLists.Visible = true;
                    groupBoxAggViews.Visible = false;
                }
            }
            finally
            {
                // Runs on every exit path, including the cancel fallback and any exception, so the
                // view keys are unblocked, itIsReady is restored and the update timer runs again.
                forceUpdateByTimer = false;
                itIsClicked = false;
                itIsReady = true;
                UpdateTimerEnable(true);
            }
        }
    }
}
