namespace PrisaDex.Controls
{
    partial class FormNew
    {
        #region Component Designer generated code

        /// <summary>
        /// The monitor surface: the toolbar on top, the status bar at the bottom, the lists,
        /// columns and start day pad on the left and, on the right, the views (ticker lists,
        /// aggregates, list and custom report, snap quote) over the news panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zrs5ToTop");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadCustomReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Load From Axys");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Load From Axys");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PortfolioA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GroupA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GroupAsList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CompositeA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CompositeAsList");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AsList", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AsAggregates", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AsListAndCustomReport", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StockSnapQuote", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Organize");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("News", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("DefaultAppearence", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Organize");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("OrgBy");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ContentsAndIndex");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._MainFormNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainFormNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainFormNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainFormNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mainUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this.mainUltraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.timerServerType = new System.Timers.Timer();
            this.toolTipEdit = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipListUp = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipDeleteAll = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipDeleteList = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipListDown = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipSortItemUp = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipSortItemDown = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipLoadList = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.portfolioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compositeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compositeAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainFormNew_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelLeftSep = new System.Windows.Forms.Panel();
            this.groupBoxTickersLists = new System.Windows.Forms.GroupBox();
            this.watchListsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.buttonLoadList = new System.Windows.Forms.Button();
            this.buttonLoadAxysList = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.deleteAllButton = new System.Windows.Forms.Button();
            this.listUpButton = new System.Windows.Forms.Button();
            this.listDownButton = new System.Windows.Forms.Button();
            this.groupBoxAggViews = new System.Windows.Forms.GroupBox();
            this.aggregateViewOptionSector = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.aggregateViewOptionSectorG = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.aggregateViewOptionRussellSector = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.aggregateViewOptionMInd = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.aggregateViewOptionXInd = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxAggFilter = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.aggChainRadioButton = new System.Windows.Forms.RadioButton();
            this.aggGroupRradioButton = new System.Windows.Forms.RadioButton();
            this.groupBoxStandardColumns = new System.Windows.Forms.GroupBox();
            this.panelColumnsPad = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.activeColumnsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sortCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonAscending = new System.Windows.Forms.RadioButton();
            this.radioButtonDescending = new System.Windows.Forms.RadioButton();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.chainRadioButton = new System.Windows.Forms.RadioButton();
            this.separateRadioButton = new System.Windows.Forms.RadioButton();
            this.buttonLoadCustomReport = new System.Windows.Forms.Button();
            this.groupBoxStartDay = new System.Windows.Forms.GroupBox();
            this.dateTimePickerStartDay = new System.Windows.Forms.DateTimePicker();
            this.buttonReset = new System.Windows.Forms.Button();
            this.splitContainerMonitorNews = new System.Windows.Forms.SplitContainer();
            this.panelTopFill = new System.Windows.Forms.Panel();
            this.panelViewsPad = new System.Windows.Forms.Panel();
            this.panelAsTickerListViewsPad = new System.Windows.Forms.Panel();
            this.monitorWindowChain = new PrisaDex.Controls.MonitorWindow();
            this.monitorWindowGroup = new PrisaDex.Controls.MonitorWindow();
            this.panelAsAggregatesViewsPad = new System.Windows.Forms.Panel();
            this.sectorAggregateView = new PrisaDex.Controls.SingleTypeAggregateView();
            this.sectorAggregateViewG = new PrisaDex.Controls.SingleTypeAggregateView();
            this.sectorAggregateViewRussell = new PrisaDex.Controls.SingleTypeAggregateView();
            this.mindustryAggregateView = new PrisaDex.Controls.SingleTypeAggregateView();
            this.xindustryAggregateView = new PrisaDex.Controls.SingleTypeAggregateView();
            this.panelAsListAndCustomPad = new System.Windows.Forms.Panel();
            this.listAndCustomReport = new PrisaDex.Controls.ListAndCustomReport();
            this.panelAsSnapQuoteViewPad = new System.Windows.Forms.Panel();
            this.stockSnapQuote = new PrisaDex.Controls.StockSnapQuote();
            this.panelTopPad = new System.Windows.Forms.Panel();
            this.groupBoxTopWatch = new System.Windows.Forms.GroupBox();
            this.topWatchSecurityView = new PrisaDex.Controls.TopWatchSecurityView();
            this.buttonSnapQuote = new System.Windows.Forms.Button();
            this.groupBoxSnapQuote = new System.Windows.Forms.GroupBox();
            this.topSnapQuoteTicker1 = new PrisaDex.Controls.TopSnapQuoteTicker();
            this.panelButtomInfoPad = new System.Windows.Forms.Panel();
            this.panelInfoPad = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.labelUpdated = new System.Windows.Forms.Label();
            this.panelInfoSnapQuote = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.labelTimeStamp = new System.Windows.Forms.Label();
            this.labelUpdateSnapQuote = new System.Windows.Forms.Label();
            this.panelButtomFill = new System.Windows.Forms.Panel();
            this.separatorPanel = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.marketMonitorDataSet = new System.Data.DataSet();
            this.dataSetTickersInfo = new System.Data.DataSet();
            this.TablePatternTickersGroup = new System.Data.DataTable();
            this.TickerDataColumn = new System.Data.DataColumn();
            this.VolumeDataColumn = new System.Data.DataColumn();
            this.WeightDataColumn = new System.Data.DataColumn();
            this.TypeDataColumn = new System.Data.DataColumn();
            this.TimeShotDataColumn = new System.Data.DataColumn();
            this.StatusOfWatchLists = new System.Data.DataTable();
            this.WatchListName = new System.Data.DataColumn();
            this.Status = new System.Data.DataColumn();
            this.collumnFullPath = new System.Data.DataColumn();
            this.dataColumnTypeOfList = new System.Data.DataColumn();
            this.dataColumnCountOfTotalLines = new System.Data.DataColumn();
            this.dataColumnOrder = new System.Data.DataColumn();
            this.dataColumnLevelOneIsExpanded = new System.Data.DataColumn();
            this.dataColumnLevelTwoIsExpanded = new System.Data.DataColumn();
            this.dataColumnInternalSubGroup = new System.Data.DataColumn();
            this.LastSortState = new System.Data.DataTable();
            this.SortColumnName = new System.Data.DataColumn();
            this.SortOrder = new System.Data.DataColumn();
            this.OrderInList = new System.Data.DataColumn();
            this.ListOfActiveColumns = new System.Data.DataTable();
            this.ActiveColumnName = new System.Data.DataColumn();
            this.ActiveStatus = new System.Data.DataColumn();
            this.OrderInView = new System.Data.DataColumn();
            this.TypeOfSort = new System.Data.DataTable();
            this.colunnTypeOfSort = new System.Data.DataColumn();
            this.StartDayInformation = new System.Data.DataTable();
            this.StartDay = new System.Data.DataColumn();
            this.TypeOfView = new System.Data.DataTable();
            this.columnTypeOfView = new System.Data.DataColumn();
            this.dataColumnOrganizeBy = new System.Data.DataColumn();
            this.dataColumnViewAs = new System.Data.DataColumn();
            this.dataColumnFilter = new System.Data.DataColumn();
            this.dataColumnAggregateViewOption = new System.Data.DataColumn();
            this.dataTableFull = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumnGSector = new System.Data.DataColumn();
            this.dataColumnCompanyL = new System.Data.DataColumn();
            this.dataColumnRussellSector = new System.Data.DataColumn();
            this.IndexesDescription = new System.Data.DataTable();
            this.dataColumnID = new System.Data.DataColumn();
            this.dataColumnLevel = new System.Data.DataColumn();
            this.dataColumnDB = new System.Data.DataColumn();
            this.dataColumnItem = new System.Data.DataColumn();
            this.dataColumnTicker = new System.Data.DataColumn();
            this.dataColumnName = new System.Data.DataColumn();
            this.dataColumnDescription = new System.Data.DataColumn();
            this.EconomicOvl = new System.Data.DataTable();
            this.dataColumnCategory = new System.Data.DataColumn();
            this.dataColumnDorveraTicker = new System.Data.DataColumn();
            this.dataColumnFrequency = new System.Data.DataColumn();
            this.dataColumnDisplayName = new System.Data.DataColumn();
            this.dataColumnToolTip = new System.Data.DataColumn();
            this.dataTableMF = new System.Data.DataTable();
            this.dataColumnMFTicker = new System.Data.DataColumn();
            this.dataColumnMFCompany = new System.Data.DataColumn();
            this.dataColumnMFStrategyRepresent = new System.Data.DataColumn();
            this.dataTableETF = new System.Data.DataTable();
            this.dataColumnETFTicker = new System.Data.DataColumn();
            this.dataColumnETFCompany = new System.Data.DataColumn();
            this.dataColumnETFCategory = new System.Data.DataColumn();
            this.dataTablePeer = new System.Data.DataTable();
            this.dataColumnPeerCode = new System.Data.DataColumn();
            this.dataColumnPeerDescription = new System.Data.DataColumn();
            this.dataTableComposites = new System.Data.DataTable();
            this.dataColumnCompositesName = new System.Data.DataColumn();
            this.dataColumnCompositesID = new System.Data.DataColumn();
            this.dataColumnTickersList = new System.Data.DataColumn();
            this.dataColumnMethod = new System.Data.DataColumn();
            this.dataTableExpandedMF = new System.Data.DataTable();
            this.dataColumnExpandedTicker = new System.Data.DataColumn();
            this.dataColumnExpandedCompany = new System.Data.DataColumn();
            this.dataColumnObjective = new System.Data.DataColumn();
            this.dataColumnExpandedPeerCode = new System.Data.DataColumn();
            this.dataColumnYTD = new System.Data.DataColumn();
            this.dataColumnRank = new System.Data.DataColumn();
            this.dataColumnStrategyRepresent = new System.Data.DataColumn();
            this.dataColumnPortfolioID = new System.Data.DataColumn();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumnTickerFromPrice = new System.Data.DataColumn();
            this.TableSectors = new System.Data.DataTable();
            this.dataColumnSectorName = new System.Data.DataColumn();
            this.dataColumnSectorCode = new System.Data.DataColumn();
            this.TableMIndustry = new System.Data.DataTable();
            this.dataColumnMIndustryName = new System.Data.DataColumn();
            this.dataColumnMIndustryCode = new System.Data.DataColumn();
            this.TableXIndustry = new System.Data.DataTable();
            this.dataColumnXIndustryName = new System.Data.DataColumn();
            this.dataColumnXIndustryCode = new System.Data.DataColumn();
            this.TableGSectors = new System.Data.DataTable();
            this.dataColumnGSectorName = new System.Data.DataColumn();
            this.dataColumnGSectorCode = new System.Data.DataColumn();
            this.TableRusselSectors = new System.Data.DataTable();
            this.dataColumnRusselSectorName = new System.Data.DataColumn();
            this.dataColumnRusselSectorCode = new System.Data.DataColumn();
            this.TableFilters = new System.Data.DataTable();
            this.dataColumnNameOfFilter = new System.Data.DataColumn();
            this.dataColumnFileOfMembers = new System.Data.DataColumn();
            this.dataColumnCode = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.marketMonitorDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickersInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TablePatternTickersGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOfWatchLists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastSortState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListOfActiveColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeOfSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDayInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeOfView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexesDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EconomicOvl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePeer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableComposites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableExpandedMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableSectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableMIndustry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableXIndustry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableGSectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableRusselSectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableFilters)).BeginInit();
            // 
            // marketMonitorDataSet
            // 
            this.marketMonitorDataSet.DataSetName = "MarketMonitorDataSet";
            this.marketMonitorDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.TablePatternTickersGroup,
            this.StatusOfWatchLists,
            this.LastSortState,
            this.ListOfActiveColumns,
            this.TypeOfSort,
            this.StartDayInformation,
            this.TypeOfView});
            // 
            // dataSetTickersInfo
            // 
            this.dataSetTickersInfo.DataSetName = "MainDataSet";
            this.dataSetTickersInfo.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableFull,
            this.IndexesDescription,
            this.EconomicOvl,
            this.dataTableMF,
            this.dataTableETF,
            this.dataTablePeer,
            this.dataTableComposites,
            this.dataTableExpandedMF,
            this.dataTable1,
            this.TableSectors,
            this.TableMIndustry,
            this.TableXIndustry,
            this.TableGSectors,
            this.TableRusselSectors,
            this.TableFilters});
            // 
            // TablePatternTickersGroup
            // 
            this.TablePatternTickersGroup.Columns.AddRange(new System.Data.DataColumn[] {
            this.TickerDataColumn,
            this.VolumeDataColumn,
            this.WeightDataColumn,
            this.TypeDataColumn,
            this.TimeShotDataColumn});
            this.TablePatternTickersGroup.TableName = "TablePatternTickersGroup";
            // 
            // TickerDataColumn
            // 
            this.TickerDataColumn.AllowDBNull = false;
            this.TickerDataColumn.ColumnName = "Ticker";
            // 
            // VolumeDataColumn
            // 
            this.VolumeDataColumn.ColumnName = "Volume";
            this.VolumeDataColumn.DataType = typeof(int);
            this.VolumeDataColumn.DefaultValue = 0;
            // 
            // WeightDataColumn
            // 
            this.WeightDataColumn.ColumnName = "Weight";
            this.WeightDataColumn.DataType = typeof(double);
            this.WeightDataColumn.DefaultValue = 0D;
            // 
            // TypeDataColumn
            // 
            this.TypeDataColumn.ColumnName = "Type";
            this.TypeDataColumn.DefaultValue = "TKR";
            // 
            // TimeShotDataColumn
            // 
            this.TimeShotDataColumn.ColumnName = "TimeShot";
            this.TimeShotDataColumn.DataType = typeof(System.DateTime);
            // 
            // StatusOfWatchLists
            // 
            this.StatusOfWatchLists.Columns.AddRange(new System.Data.DataColumn[] {
            this.WatchListName,
            this.Status,
            this.collumnFullPath,
            this.dataColumnTypeOfList,
            this.dataColumnCountOfTotalLines,
            this.dataColumnOrder,
            this.dataColumnLevelOneIsExpanded,
            this.dataColumnLevelTwoIsExpanded,
            this.dataColumnInternalSubGroup});
            this.StatusOfWatchLists.TableName = "StatusOfWatchLists";
            // 
            // WatchListName
            // 
            this.WatchListName.AllowDBNull = false;
            this.WatchListName.ColumnName = "WatchListName";
            // 
            // Status
            // 
            this.Status.ColumnName = "Status";
            this.Status.DataType = typeof(bool);
            this.Status.DefaultValue = true;
            // 
            // collumnFullPath
            // 
            this.collumnFullPath.ColumnName = "FullPath";
            this.collumnFullPath.DefaultValue = "";
            // 
            // dataColumnTypeOfList
            // 
            this.dataColumnTypeOfList.ColumnName = "TypeOfList";
            this.dataColumnTypeOfList.DefaultValue = "";
            // 
            // dataColumnCountOfTotalLines
            // 
            this.dataColumnCountOfTotalLines.ColumnName = "CountOfTotalLines";
            this.dataColumnCountOfTotalLines.DataType = typeof(int);
            this.dataColumnCountOfTotalLines.DefaultValue = 0;
            // 
            // dataColumnOrder
            // 
            this.dataColumnOrder.ColumnName = "Order";
            this.dataColumnOrder.DataType = typeof(int);
            this.dataColumnOrder.DefaultValue = 0;
            // 
            // dataColumnLevelOneIsExpanded
            // 
            this.dataColumnLevelOneIsExpanded.ColumnName = "levelOneIsExpanded";
            this.dataColumnLevelOneIsExpanded.DataType = typeof(bool);
            this.dataColumnLevelOneIsExpanded.DefaultValue = true;
            // 
            // dataColumnLevelTwoIsExpanded
            // 
            this.dataColumnLevelTwoIsExpanded.ColumnName = "levelTwoIsExpanded";
            this.dataColumnLevelTwoIsExpanded.DataType = typeof(bool);
            this.dataColumnLevelTwoIsExpanded.DefaultValue = true;
            // 
            // dataColumnInternalSubGroup
            // 
            this.dataColumnInternalSubGroup.ColumnName = "InternalSubGroup";
            this.dataColumnInternalSubGroup.DataType = typeof(bool);
            this.dataColumnInternalSubGroup.DefaultValue = false;
            // 
            // LastSortState
            // 
            this.LastSortState.Columns.AddRange(new System.Data.DataColumn[] {
            this.SortColumnName,
            this.SortOrder,
            this.OrderInList});
            this.LastSortState.TableName = "LastSortState";
            // 
            // SortColumnName
            // 
            this.SortColumnName.ColumnName = "SortColumnName";
            // 
            // SortOrder
            // 
            this.SortOrder.ColumnName = "SortOrder";
            this.SortOrder.DataType = typeof(int);
            this.SortOrder.DefaultValue = 1000;
            // 
            // OrderInList
            // 
            this.OrderInList.ColumnName = "OrderInList";
            this.OrderInList.DataType = typeof(int);
            this.OrderInList.DefaultValue = 0;
            // 
            // ListOfActiveColumns
            // 
            this.ListOfActiveColumns.Columns.AddRange(new System.Data.DataColumn[] {
            this.ActiveColumnName,
            this.ActiveStatus,
            this.OrderInView});
            this.ListOfActiveColumns.TableName = "ListOfActiveColumns";
            // 
            // ActiveColumnName
            // 
            this.ActiveColumnName.ColumnName = "ActiveColumnName";
            // 
            // ActiveStatus
            // 
            this.ActiveStatus.ColumnName = "ActiveStatus";
            this.ActiveStatus.DataType = typeof(int);
            this.ActiveStatus.DefaultValue = 1;
            // 
            // OrderInView
            // 
            this.OrderInView.ColumnName = "OrderInView";
            this.OrderInView.DataType = typeof(int);
            this.OrderInView.DefaultValue = 0;
            // 
            // TypeOfSort
            // 
            this.TypeOfSort.Columns.AddRange(new System.Data.DataColumn[] {
            this.colunnTypeOfSort});
            this.TypeOfSort.TableName = "TypeOfSort";
            // 
            // colunnTypeOfSort
            // 
            this.colunnTypeOfSort.ColumnName = "TypeOfSort";
            this.colunnTypeOfSort.DefaultValue = "ASC";
            // 
            // StartDayInformation
            // 
            this.StartDayInformation.Columns.AddRange(new System.Data.DataColumn[] {
            this.StartDay});
            this.StartDayInformation.TableName = "StartDayInformation";
            // 
            // StartDay
            // 
            this.StartDay.ColumnName = "StartDay";
            this.StartDay.DataType = typeof(System.DateTime);
            // 
            // TypeOfView
            // 
            this.TypeOfView.Columns.AddRange(new System.Data.DataColumn[] {
            this.columnTypeOfView,
            this.dataColumnOrganizeBy,
            this.dataColumnViewAs,
            this.dataColumnFilter,
            this.dataColumnAggregateViewOption});
            this.TypeOfView.TableName = "TypeOfView";
            // 
            // columnTypeOfView
            // 
            this.columnTypeOfView.ColumnName = "TypeOfView";
            this.columnTypeOfView.DefaultValue = "Chain";
            // 
            // dataColumnOrganizeBy
            // 
            this.dataColumnOrganizeBy.ColumnName = "OrganizeBy";
            this.dataColumnOrganizeBy.DefaultValue = "None";
            // 
            // dataColumnViewAs
            // 
            this.dataColumnViewAs.ColumnName = "ColumnViewAs";
            this.dataColumnViewAs.DefaultValue = "List";
            // 
            // dataColumnFilter
            // 
            this.dataColumnFilter.ColumnName = "Filter";
            this.dataColumnFilter.DefaultValue = "universe";
            // 
            // dataColumnAggregateViewOption
            // 
            this.dataColumnAggregateViewOption.ColumnName = "AggregateViewOption";
            this.dataColumnAggregateViewOption.DefaultValue = "MInd";
            // 
            // dataTableFull
            // 
            this.dataTableFull.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumnGSector,
            this.dataColumnCompanyL,
            this.dataColumnRussellSector});
            this.dataTableFull.TableName = "FullTickerList";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Ticker";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Company";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Sector";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "SubInd";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "MInd";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "SP500";
            // 
            // dataColumnGSector
            // 
            this.dataColumnGSector.ColumnName = "GSector";
            // 
            // dataColumnCompanyL
            // 
            this.dataColumnCompanyL.ColumnName = "CompanyL";
            // 
            // dataColumnRussellSector
            // 
            this.dataColumnRussellSector.ColumnName = "RussellSector";
            // 
            // IndexesDescription
            // 
            this.IndexesDescription.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnID,
            this.dataColumnLevel,
            this.dataColumnDB,
            this.dataColumnItem,
            this.dataColumnTicker,
            this.dataColumnName,
            this.dataColumnDescription});
            this.IndexesDescription.TableName = "IndexesDescription";
            // 
            // dataColumnID
            // 
            this.dataColumnID.AllowDBNull = false;
            this.dataColumnID.ColumnName = "ID";
            this.dataColumnID.DataType = typeof(int);
            // 
            // dataColumnLevel
            // 
            this.dataColumnLevel.ColumnName = "Level";
            this.dataColumnLevel.DefaultValue = "1";
            // 
            // dataColumnDB
            // 
            this.dataColumnDB.ColumnName = "DB";
            this.dataColumnDB.DefaultValue = "";
            // 
            // dataColumnItem
            // 
            this.dataColumnItem.ColumnName = "Item";
            this.dataColumnItem.DefaultValue = "0";
            // 
            // dataColumnTicker
            // 
            this.dataColumnTicker.ColumnName = "Ticker";
            this.dataColumnTicker.DefaultValue = "";
            // 
            // dataColumnName
            // 
            this.dataColumnName.ColumnName = "Name";
            this.dataColumnName.DefaultValue = "";
            // 
            // dataColumnDescription
            // 
            this.dataColumnDescription.ColumnName = "Description";
            this.dataColumnDescription.DefaultValue = "";
            // 
            // EconomicOvl
            // 
            this.EconomicOvl.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnCategory,
            this.dataColumnDorveraTicker,
            this.dataColumnFrequency,
            this.dataColumnDisplayName,
            this.dataColumnToolTip});
            this.EconomicOvl.TableName = "EconomicOvl";
            // 
            // dataColumnCategory
            // 
            this.dataColumnCategory.AllowDBNull = false;
            this.dataColumnCategory.ColumnName = "Category";
            // 
            // dataColumnDorveraTicker
            // 
            this.dataColumnDorveraTicker.AllowDBNull = false;
            this.dataColumnDorveraTicker.ColumnName = "DorveraTicker";
            // 
            // dataColumnFrequency
            // 
            this.dataColumnFrequency.ColumnName = "Frequency";
            // 
            // dataColumnDisplayName
            // 
            this.dataColumnDisplayName.AllowDBNull = false;
            this.dataColumnDisplayName.ColumnName = "DisplayName";
            // 
            // dataColumnToolTip
            // 
            this.dataColumnToolTip.ColumnName = "ToolTip";
            // 
            // dataTableMF
            // 
            this.dataTableMF.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnMFTicker,
            this.dataColumnMFCompany,
            this.dataColumnMFStrategyRepresent});
            this.dataTableMF.TableName = "dataTableMF";
            // 
            // dataColumnMFTicker
            // 
            this.dataColumnMFTicker.ColumnName = "Ticker";
            // 
            // dataColumnMFCompany
            // 
            this.dataColumnMFCompany.ColumnName = "Company";
            // 
            // dataColumnMFStrategyRepresent
            // 
            this.dataColumnMFStrategyRepresent.ColumnName = "StrategyRepresent";
            this.dataColumnMFStrategyRepresent.DataType = typeof(int);
            this.dataColumnMFStrategyRepresent.DefaultValue = 0;
            // 
            // dataTableETF
            // 
            this.dataTableETF.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnETFTicker,
            this.dataColumnETFCompany,
            this.dataColumnETFCategory});
            this.dataTableETF.TableName = "dataTableETF";
            // 
            // dataColumnETFTicker
            // 
            this.dataColumnETFTicker.ColumnName = "Ticker";
            // 
            // dataColumnETFCompany
            // 
            this.dataColumnETFCompany.ColumnName = "Company";
            // 
            // dataColumnETFCategory
            // 
            this.dataColumnETFCategory.ColumnName = "ETFCategory";
            // 
            // dataTablePeer
            // 
            this.dataTablePeer.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnPeerCode,
            this.dataColumnPeerDescription});
            this.dataTablePeer.TableName = "Peer";
            // 
            // dataColumnPeerCode
            // 
            this.dataColumnPeerCode.ColumnName = "PeerCode";
            // 
            // dataColumnPeerDescription
            // 
            this.dataColumnPeerDescription.ColumnName = "PeerDescription";
            // 
            // dataTableComposites
            // 
            this.dataTableComposites.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnCompositesName,
            this.dataColumnCompositesID,
            this.dataColumnTickersList,
            this.dataColumnMethod});
            this.dataTableComposites.TableName = "Composites";
            // 
            // dataColumnCompositesName
            // 
            this.dataColumnCompositesName.ColumnName = "CompositesName";
            // 
            // dataColumnCompositesID
            // 
            this.dataColumnCompositesID.ColumnName = "CompositesID";
            // 
            // dataColumnTickersList
            // 
            this.dataColumnTickersList.ColumnName = "TickersList";
            this.dataColumnTickersList.DefaultValue = "";
            // 
            // dataColumnMethod
            // 
            this.dataColumnMethod.ColumnName = "Method";
            this.dataColumnMethod.DefaultValue = "W";
            // 
            // dataTableExpandedMF
            // 
            this.dataTableExpandedMF.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnExpandedTicker,
            this.dataColumnExpandedCompany,
            this.dataColumnObjective,
            this.dataColumnExpandedPeerCode,
            this.dataColumnYTD,
            this.dataColumnRank,
            this.dataColumnStrategyRepresent,
            this.dataColumnPortfolioID});
            this.dataTableExpandedMF.TableName = "dataTableExpandedMF";
            // 
            // dataColumnExpandedTicker
            // 
            this.dataColumnExpandedTicker.ColumnName = "Ticker";
            // 
            // dataColumnExpandedCompany
            // 
            this.dataColumnExpandedCompany.ColumnName = "Company";
            // 
            // dataColumnObjective
            // 
            this.dataColumnObjective.ColumnName = "Objective";
            // 
            // dataColumnExpandedPeerCode
            // 
            this.dataColumnExpandedPeerCode.ColumnName = "PeerCode";
            // 
            // dataColumnYTD
            // 
            this.dataColumnYTD.ColumnName = "YTD";
            // 
            // dataColumnRank
            // 
            this.dataColumnRank.ColumnName = "Rank";
            // 
            // dataColumnStrategyRepresent
            // 
            this.dataColumnStrategyRepresent.ColumnName = "StrategyRepresent";
            this.dataColumnStrategyRepresent.DataType = typeof(int);
            this.dataColumnStrategyRepresent.DefaultValue = 0;
            // 
            // dataColumnPortfolioID
            // 
            this.dataColumnPortfolioID.ColumnName = "PortfolioID";
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnTickerFromPrice});
            this.dataTable1.TableName = "TickersFromPrices";
            // 
            // dataColumnTickerFromPrice
            // 
            this.dataColumnTickerFromPrice.ColumnName = "Ticker";
            // 
            // TableSectors
            // 
            this.TableSectors.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnSectorName,
            this.dataColumnSectorCode});
            this.TableSectors.TableName = "TableSectors";
            // 
            // dataColumnSectorName
            // 
            this.dataColumnSectorName.ColumnName = "SectorName";
            // 
            // dataColumnSectorCode
            // 
            this.dataColumnSectorCode.ColumnName = "SectorCode";
            // 
            // TableMIndustry
            // 
            this.TableMIndustry.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnMIndustryName,
            this.dataColumnMIndustryCode});
            this.TableMIndustry.TableName = "TableMIndustry";
            // 
            // dataColumnMIndustryName
            // 
            this.dataColumnMIndustryName.ColumnName = "MIndustryName";
            // 
            // dataColumnMIndustryCode
            // 
            this.dataColumnMIndustryCode.ColumnName = "MIndustryCode";
            // 
            // TableXIndustry
            // 
            this.TableXIndustry.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnXIndustryName,
            this.dataColumnXIndustryCode});
            this.TableXIndustry.TableName = "TableXIndustry";
            // 
            // dataColumnXIndustryName
            // 
            this.dataColumnXIndustryName.ColumnName = "XIndustryName";
            // 
            // dataColumnXIndustryCode
            // 
            this.dataColumnXIndustryCode.ColumnName = "XIndustryCode";
            // 
            // TableGSectors
            // 
            this.TableGSectors.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnGSectorName,
            this.dataColumnGSectorCode});
            this.TableGSectors.TableName = "TableGSectors";
            // 
            // dataColumnGSectorName
            // 
            this.dataColumnGSectorName.ColumnName = "GSectorName";
            // 
            // dataColumnGSectorCode
            // 
            this.dataColumnGSectorCode.ColumnName = "GSectorCode";
            // 
            // TableRusselSectors
            // 
            this.TableRusselSectors.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnRusselSectorName,
            this.dataColumnRusselSectorCode});
            this.TableRusselSectors.TableName = "TableRusselSectors";
            // 
            // dataColumnRusselSectorName
            // 
            this.dataColumnRusselSectorName.ColumnName = "RussellSectorName";
            // 
            // dataColumnRusselSectorCode
            // 
            this.dataColumnRusselSectorCode.ColumnName = "RussellSectorCode";
            // 
            // TableFilters
            // 
            this.TableFilters.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnNameOfFilter,
            this.dataColumnFileOfMembers,
            this.dataColumnCode});
            this.TableFilters.TableName = "TableFilters";
            // 
            // dataColumnNameOfFilter
            // 
            this.dataColumnNameOfFilter.ColumnName = "NameOfFilter";
            // 
            // dataColumnFileOfMembers
            // 
            this.dataColumnFileOfMembers.ColumnName = "FileOfMembers";
            // 
            // dataColumnCode
            // 
            this.dataColumnCode.ColumnName = "Code";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraDockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerServerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionSector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionSectorG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionRussellSector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionMInd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionXInd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMonitorNews)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.MainFormNew_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxTickersLists.SuspendLayout();
            this.groupBoxAggViews.SuspendLayout();
            this.groupBoxStandardColumns.SuspendLayout();
            this.panelColumnsPad.SuspendLayout();
            this.groupBoxStartDay.SuspendLayout();
            this.splitContainerMonitorNews.Panel1.SuspendLayout();
            this.splitContainerMonitorNews.Panel2.SuspendLayout();
            this.splitContainerMonitorNews.SuspendLayout();
            this.panelTopFill.SuspendLayout();
            this.panelViewsPad.SuspendLayout();
            this.panelTopPad.SuspendLayout();
            this.panelButtomInfoPad.SuspendLayout();
            this.panelButtomFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageListSmall = this.imageListMain;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            buttonTool1,
            buttonTool2});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "MainToolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            popupMenuTool6.SharedPropsInternal.Caption = "&File";
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Load"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Import"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadCustomReport"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit")});
            buttonTool3.SharedPropsInternal.Caption = "Load Ticker List...";
            buttonTool4.SharedPropsInternal.Caption = "Import Ticker List...";
            buttonTool5.SharedPropsInternal.Caption = "Load Custom Report...";
            buttonTool6.SharedPropsInternal.Caption = "Exit";
            popupMenuTool7.SharedPropsInternal.Caption = "&Edit";
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool8});
            popupMenuTool9.SharedPropsInternal.Caption = "Load From Axys";
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.ButtonTool("PortfolioA"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("GroupA"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("GroupAsList"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("CompositeA"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("CompositeAsList")});
            buttonTool7.SharedPropsInternal.Caption = "Portfolio";
            buttonTool8.SharedPropsInternal.Caption = "Group";
            buttonTool9.SharedPropsInternal.Caption = "Group As List";
            buttonTool10.SharedPropsInternal.Caption = "Composite";
            buttonTool11.SharedPropsInternal.Caption = "Composite As List";
            popupMenuTool10.SharedPropsInternal.Caption = "&View";
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.StateButtonTool("AsList", ""),
            new Infragistics.Win.UltraWinToolbars.StateButtonTool("AsAggregates", ""),
            new Infragistics.Win.UltraWinToolbars.StateButtonTool("AsListAndCustomReport", ""),
            new Infragistics.Win.UltraWinToolbars.StateButtonTool("StockSnapQuote", ""),
            popupMenuTool11,
            new Infragistics.Win.UltraWinToolbars.StateButtonTool("News", ""),
            new Infragistics.Win.UltraWinToolbars.StateButtonTool("DefaultAppearence", "")});
            stateButtonTool1.SharedPropsInternal.Caption = "As Ticker Lists";
            stateButtonTool2.SharedPropsInternal.Caption = "As Aggregates";
            stateButtonTool3.SharedPropsInternal.Caption = "As List And Custom Report";
            stateButtonTool4.SharedPropsInternal.Caption = "Stock Snap Quote";
            stateButtonTool5.SharedPropsInternal.Caption = "News";
            stateButtonTool6.SharedPropsInternal.Caption = "Default Appearance";
            popupMenuTool12.SharedPropsInternal.Caption = "Organize By";
            popupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.ComboBoxTool("OrgBy")});
            valueListItem1.DataValue = "None";
            valueListItem1.DisplayText = "None";
            valueListItem2.DataValue = "Sector";
            valueListItem2.DisplayText = "Economic Sector";
            valueListItem3.DataValue = "Industry";
            valueListItem3.DisplayText = "Industry";
            valueListItem4.DataValue = "SubIndustry";
            valueListItem4.DisplayText = "SubIndustry";
            valueListItem5.DataValue = "GlobalSectors";
            valueListItem5.DisplayText = "Global Sectors";
            valueListItem6.DataValue = "RussellSectors";
            valueListItem6.DisplayText = "Russell Sectors";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            comboBoxTool1.ValueList = valueList1;
            comboBoxTool1.SharedPropsInternal.Caption = "Organize By";
            popupMenuTool13.SharedPropsInternal.Caption = "&Tools";
            popupMenuTool13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Options")});
            buttonTool12.SharedPropsInternal.Caption = "Options...";
            popupMenuTool14.SharedPropsInternal.Caption = "&Help";
            popupMenuTool14.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.ButtonTool("ContentsAndIndex"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("About")});
            buttonTool13.SharedPropsInternal.Caption = "User Manual";
            buttonTool14.SharedPropsInternal.Caption = "About...";
            buttonTool1.SharedPropsInternal.Caption = "Refresh";
            buttonTool2.SharedPropsInternal.Caption = "Research";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool6,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            popupMenuTool7,
            popupMenuTool9,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            popupMenuTool10,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            popupMenuTool12,
            comboBoxTool1,
            popupMenuTool13,
            buttonTool12,
            popupMenuTool14,
            buttonTool13,
            buttonTool14,
            buttonTool1,
            buttonTool2});
            // 
            // _MainFormNew_Toolbars_Dock_Area_Left
            // 
            this._MainFormNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainFormNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MainFormNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._MainFormNew_Toolbars_Dock_Area_Left.Name = "_MainFormNew_Toolbars_Dock_Area_Left";
            this._MainFormNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 653);
            this._MainFormNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _MainFormNew_Toolbars_Dock_Area_Right
            // 
            this._MainFormNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainFormNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MainFormNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1000, 25);
            this._MainFormNew_Toolbars_Dock_Area_Right.Name = "_MainFormNew_Toolbars_Dock_Area_Right";
            this._MainFormNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 653);
            this._MainFormNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _MainFormNew_Toolbars_Dock_Area_Top
            // 
            this._MainFormNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainFormNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MainFormNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MainFormNew_Toolbars_Dock_Area_Top.Name = "_MainFormNew_Toolbars_Dock_Area_Top";
            this._MainFormNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1000, 25);
            this._MainFormNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _MainFormNew_Toolbars_Dock_Area_Bottom
            // 
            this._MainFormNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainFormNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MainFormNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 678);
            this._MainFormNew_Toolbars_Dock_Area_Bottom.Name = "_MainFormNew_Toolbars_Dock_Area_Bottom";
            this._MainFormNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1000, 0);
            this._MainFormNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // mainUltraDockManager
            // 
            // The left pad stands in a plain panel (panel1), so the dock manager holds no pane and
            // its pane handlers (mainUltraDockManager_AfterPaneButtonClick, _PaneDeactivate) are
            // not wired.
            this.mainUltraDockManager.HostControl = this;
            // 
            // mainUltraStatusBar
            // 
            this.mainUltraStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mainUltraStatusBar.Location = new System.Drawing.Point(0, 678);
            this.mainUltraStatusBar.Name = "mainUltraStatusBar";
            ultraStatusPanel1.Key = "Desc";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel2.Key = "Progress";
            ultraStatusPanel2.Width = 150;
            this.mainUltraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
            this.mainUltraStatusBar.Size = new System.Drawing.Size(1000, 22);
            this.mainUltraStatusBar.TabIndex = 5;
            // 
            // imageListMain
            // 
            this.imageListMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // openFileDialog
            // 
            this.openFileDialog.RestoreDirectory = true;
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 5000;
            // 
            // timerServerType
            // 
            this.timerServerType.Interval = 5000D;
            this.timerServerType.SynchronizingObject = this;
            // 
            // toolTipEdit
            // 
            this.toolTipEdit.OwnerDraw = true;
            this.toolTipEdit.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipEdit_Draw);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portfolioToolStripMenuItem,
            this.groupToolStripMenuItem,
            this.groupAsToolStripMenuItem,
            this.compositeToolStripMenuItem,
            this.compositeAsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(170, 114);
            // 
            // portfolioToolStripMenuItem
            // 
            this.portfolioToolStripMenuItem.Name = "portfolioToolStripMenuItem";
            this.portfolioToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.portfolioToolStripMenuItem.Text = "Portfolio";
            this.portfolioToolStripMenuItem.Click += new System.EventHandler(this.portfolioToolStripMenuItem_Click);
            // 
            // groupToolStripMenuItem
            // 
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            this.groupToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.groupToolStripMenuItem.Text = "Group";
            this.groupToolStripMenuItem.Click += new System.EventHandler(this.groupToolStripMenuItem_Click);
            // 
            // groupAsToolStripMenuItem
            // 
            this.groupAsToolStripMenuItem.Name = "groupAsToolStripMenuItem";
            this.groupAsToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.groupAsToolStripMenuItem.Text = "Group As List";
            this.groupAsToolStripMenuItem.Click += new System.EventHandler(this.groupAsToolStripMenuItem_Click);
            // 
            // compositeToolStripMenuItem
            // 
            this.compositeToolStripMenuItem.Name = "compositeToolStripMenuItem";
            this.compositeToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.compositeToolStripMenuItem.Text = "Composite";
            this.compositeToolStripMenuItem.Click += new System.EventHandler(this.compositeToolStripMenuItem_Click);
            // 
            // compositeAsToolStripMenuItem
            // 
            this.compositeAsToolStripMenuItem.Name = "compositeAsToolStripMenuItem";
            this.compositeAsToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.compositeAsToolStripMenuItem.Text = "Composite As List";
            this.compositeAsToolStripMenuItem.Click += new System.EventHandler(this.compositeAsToolStripMenuItem_Click);
            // 
            // MainFormNew_Fill_Panel
            // 
            this.MainFormNew_Fill_Panel.Controls.Add(this.splitContainerMonitorNews);
            this.MainFormNew_Fill_Panel.Controls.Add(this.panelLeftSep);
            this.MainFormNew_Fill_Panel.Controls.Add(this.panel1);
            this.MainFormNew_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainFormNew_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.MainFormNew_Fill_Panel.Name = "MainFormNew_Fill_Panel";
            this.MainFormNew_Fill_Panel.Size = new System.Drawing.Size(1000, 653);
            this.MainFormNew_Fill_Panel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.groupBoxTickersLists);
            this.panel1.Controls.Add(this.groupBoxAggViews);
            this.panel1.Controls.Add(this.groupBoxStandardColumns);
            this.panel1.Controls.Add(this.buttonLoadCustomReport);
            this.panel1.Controls.Add(this.groupBoxStartDay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(222, 653);
            this.panel1.TabIndex = 0;
            // 
            // panelLeftSep
            // 
            this.panelLeftSep.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelLeftSep.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftSep.Location = new System.Drawing.Point(222, 0);
            this.panelLeftSep.Name = "panelLeftSep";
            this.panelLeftSep.Size = new System.Drawing.Size(3, 653);
            this.panelLeftSep.TabIndex = 1;
            // 
            // groupBoxTickersLists
            // 
            this.groupBoxTickersLists.Controls.Add(this.watchListsCheckedListBox);
            this.groupBoxTickersLists.Controls.Add(this.buttonLoadList);
            this.groupBoxTickersLists.Controls.Add(this.buttonLoadAxysList);
            this.groupBoxTickersLists.Controls.Add(this.editButton);
            this.groupBoxTickersLists.Controls.Add(this.deleteButton);
            this.groupBoxTickersLists.Controls.Add(this.deleteAllButton);
            this.groupBoxTickersLists.Controls.Add(this.listUpButton);
            this.groupBoxTickersLists.Controls.Add(this.listDownButton);
            this.groupBoxTickersLists.Location = new System.Drawing.Point(10, 4);
            this.groupBoxTickersLists.Name = "groupBoxTickersLists";
            this.groupBoxTickersLists.Size = new System.Drawing.Size(200, 236);
            this.groupBoxTickersLists.TabIndex = 0;
            this.groupBoxTickersLists.TabStop = false;
            this.groupBoxTickersLists.Text = "Watch Lists";
            // 
            // watchListsCheckedListBox
            // 
            this.watchListsCheckedListBox.CheckOnClick = true;
            this.watchListsCheckedListBox.IntegralHeight = false;
            this.watchListsCheckedListBox.Location = new System.Drawing.Point(6, 19);
            this.watchListsCheckedListBox.Name = "watchListsCheckedListBox";
            this.watchListsCheckedListBox.Size = new System.Drawing.Size(160, 180);
            this.watchListsCheckedListBox.TabIndex = 0;
            // 
            // listUpButton
            // 
            this.listUpButton.Location = new System.Drawing.Point(170, 19);
            this.listUpButton.Name = "listUpButton";
            this.listUpButton.Size = new System.Drawing.Size(24, 23);
            this.listUpButton.TabIndex = 1;
            this.listUpButton.Text = "^";
            this.toolTipListUp.SetToolTip(this.listUpButton, "Move the list up");
            // 
            // listDownButton
            // 
            this.listDownButton.Location = new System.Drawing.Point(170, 46);
            this.listDownButton.Name = "listDownButton";
            this.listDownButton.Size = new System.Drawing.Size(24, 23);
            this.listDownButton.TabIndex = 2;
            this.listDownButton.Text = "v";
            this.toolTipListDown.SetToolTip(this.listDownButton, "Move the list down");
            // 
            // buttonLoadList
            // 
            this.buttonLoadList.Location = new System.Drawing.Point(6, 205);
            this.buttonLoadList.Name = "buttonLoadList";
            this.buttonLoadList.Size = new System.Drawing.Size(38, 23);
            this.buttonLoadList.TabIndex = 3;
            this.buttonLoadList.Text = "Load";
            this.toolTipLoadList.SetToolTip(this.buttonLoadList, "Load a ticker list");
            // 
            // buttonLoadAxysList
            // 
            this.buttonLoadAxysList.Location = new System.Drawing.Point(44, 205);
            this.buttonLoadAxysList.Name = "buttonLoadAxysList";
            this.buttonLoadAxysList.Size = new System.Drawing.Size(38, 23);
            this.buttonLoadAxysList.TabIndex = 4;
            this.buttonLoadAxysList.Text = "Axys";
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(82, 205);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(36, 23);
            this.editButton.TabIndex = 5;
            this.editButton.Text = "Edit";
            this.toolTipEdit.SetToolTip(this.editButton, "View, edit or create a ticker list");
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(118, 205);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(34, 23);
            this.deleteButton.TabIndex = 6;
            this.deleteButton.Text = "Del";
            this.toolTipDeleteList.SetToolTip(this.deleteButton, "Delete the list from the monitor");
            // 
            // deleteAllButton
            // 
            this.deleteAllButton.Location = new System.Drawing.Point(152, 205);
            this.deleteAllButton.Name = "deleteAllButton";
            this.deleteAllButton.Size = new System.Drawing.Size(42, 23);
            this.deleteAllButton.TabIndex = 7;
            this.deleteAllButton.Text = "Clear";
            this.toolTipDeleteAll.SetToolTip(this.deleteAllButton, "Delete all lists from the monitor");
            // 
            // groupBoxAggViews
            // 
            this.groupBoxAggViews.Controls.Add(this.aggregateViewOptionSector);
            this.groupBoxAggViews.Controls.Add(this.aggregateViewOptionSectorG);
            this.groupBoxAggViews.Controls.Add(this.aggregateViewOptionRussellSector);
            this.groupBoxAggViews.Controls.Add(this.aggregateViewOptionMInd);
            this.groupBoxAggViews.Controls.Add(this.aggregateViewOptionXInd);
            this.groupBoxAggViews.Controls.Add(this.panel4);
            this.groupBoxAggViews.Controls.Add(this.panel2);
            this.groupBoxAggViews.Location = new System.Drawing.Point(10, 4);
            this.groupBoxAggViews.Name = "groupBoxAggViews";
            this.groupBoxAggViews.Size = new System.Drawing.Size(200, 236);
            this.groupBoxAggViews.TabIndex = 1;
            this.groupBoxAggViews.TabStop = false;
            this.groupBoxAggViews.Text = "Aggregates";
            this.groupBoxAggViews.Visible = false;
            // 
            // aggregateViewOptionSector
            // 
            valueListItem7.DataValue = "Sector";
            valueListItem7.DisplayText = "Dorvera Econ Sector";
            this.aggregateViewOptionSector.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7});
            this.aggregateViewOptionSector.Location = new System.Drawing.Point(8, 20);
            this.aggregateViewOptionSector.Name = "aggregateViewOptionSector";
            this.aggregateViewOptionSector.Size = new System.Drawing.Size(186, 20);
            this.aggregateViewOptionSector.TabIndex = 0;
            // 
            // aggregateViewOptionMInd
            // 
            valueListItem8.DataValue = "MInd";
            valueListItem8.DisplayText = "Dorvera Industry";
            this.aggregateViewOptionMInd.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8});
            this.aggregateViewOptionMInd.Location = new System.Drawing.Point(8, 42);
            this.aggregateViewOptionMInd.Name = "aggregateViewOptionMInd";
            this.aggregateViewOptionMInd.Size = new System.Drawing.Size(186, 20);
            this.aggregateViewOptionMInd.TabIndex = 1;
            // 
            // aggregateViewOptionXInd
            // 
            valueListItem9.DataValue = "XInd";
            valueListItem9.DisplayText = "Dorvera SubIndustry";
            this.aggregateViewOptionXInd.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9});
            this.aggregateViewOptionXInd.Location = new System.Drawing.Point(8, 64);
            this.aggregateViewOptionXInd.Name = "aggregateViewOptionXInd";
            this.aggregateViewOptionXInd.Size = new System.Drawing.Size(186, 20);
            this.aggregateViewOptionXInd.TabIndex = 2;
            // 
            // aggregateViewOptionSectorG
            // 
            valueListItem10.DataValue = "SectorG";
            valueListItem10.DisplayText = "Global Sector";
            this.aggregateViewOptionSectorG.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10});
            this.aggregateViewOptionSectorG.Location = new System.Drawing.Point(8, 86);
            this.aggregateViewOptionSectorG.Name = "aggregateViewOptionSectorG";
            this.aggregateViewOptionSectorG.Size = new System.Drawing.Size(186, 20);
            this.aggregateViewOptionSectorG.TabIndex = 3;
            // 
            // aggregateViewOptionRussellSector
            // 
            valueListItem11.DataValue = "RussellSector";
            valueListItem11.DisplayText = "Russell Sector";
            this.aggregateViewOptionRussellSector.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11});
            this.aggregateViewOptionRussellSector.Location = new System.Drawing.Point(8, 108);
            this.aggregateViewOptionRussellSector.Name = "aggregateViewOptionRussellSector";
            this.aggregateViewOptionRussellSector.Size = new System.Drawing.Size(186, 20);
            this.aggregateViewOptionRussellSector.TabIndex = 4;
            this.aggregateViewOptionRussellSector.ValueChanged += new System.EventHandler(this.aggregateViewOptionRussellSector_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.comboBoxAggFilter);
            this.panel4.Location = new System.Drawing.Point(6, 134);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(188, 48);
            this.panel4.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(2, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 16);
            this.label7.Text = "Filter:";
            // 
            // comboBoxAggFilter
            // 
            this.comboBoxAggFilter.DataSource = this.TableFilters;
            this.comboBoxAggFilter.DisplayMember = "NameOfFilter";
            this.comboBoxAggFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAggFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAggFilter.Location = new System.Drawing.Point(2, 20);
            this.comboBoxAggFilter.Name = "comboBoxAggFilter";
            this.comboBoxAggFilter.Size = new System.Drawing.Size(184, 21);
            this.comboBoxAggFilter.TabIndex = 0;
            this.comboBoxAggFilter.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxAggFilter_DrawItem);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.aggChainRadioButton);
            this.panel2.Controls.Add(this.aggGroupRradioButton);
            this.panel2.Location = new System.Drawing.Point(6, 186);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(188, 44);
            this.panel2.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(2, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(180, 16);
            this.label8.Text = "Style:";
            // 
            // aggChainRadioButton
            // 
            this.aggChainRadioButton.Checked = true;
            this.aggChainRadioButton.Location = new System.Drawing.Point(4, 20);
            this.aggChainRadioButton.Name = "aggChainRadioButton";
            this.aggChainRadioButton.Size = new System.Drawing.Size(80, 20);
            this.aggChainRadioButton.TabIndex = 0;
            this.aggChainRadioButton.TabStop = true;
            this.aggChainRadioButton.Text = "Chain";
            this.aggChainRadioButton.Click += new System.EventHandler(this.aggChainRadioButton_Click);
            // 
            // aggGroupRradioButton
            // 
            this.aggGroupRradioButton.Location = new System.Drawing.Point(92, 20);
            this.aggGroupRradioButton.Name = "aggGroupRradioButton";
            this.aggGroupRradioButton.Size = new System.Drawing.Size(90, 20);
            this.aggGroupRradioButton.TabIndex = 1;
            this.aggGroupRradioButton.Text = "Separate";
            this.aggGroupRradioButton.Click += new System.EventHandler(this.aggGroupRradioButton_Click);
            // 
            // groupBoxStandardColumns
            // 
            this.groupBoxStandardColumns.Controls.Add(this.panelColumnsPad);
            this.groupBoxStandardColumns.Location = new System.Drawing.Point(10, 246);
            this.groupBoxStandardColumns.Name = "groupBoxStandardColumns";
            this.groupBoxStandardColumns.Size = new System.Drawing.Size(200, 186);
            this.groupBoxStandardColumns.TabIndex = 2;
            this.groupBoxStandardColumns.TabStop = false;
            this.groupBoxStandardColumns.Text = "Columns";
            // 
            // panelColumnsPad
            // 
            this.panelColumnsPad.Controls.Add(this.label1);
            this.panelColumnsPad.Controls.Add(this.activeColumnsCheckedListBox);
            this.panelColumnsPad.Controls.Add(this.label2);
            this.panelColumnsPad.Controls.Add(this.sortCheckedListBox);
            this.panelColumnsPad.Controls.Add(this.buttonUp);
            this.panelColumnsPad.Controls.Add(this.buttonDown);
            this.panelColumnsPad.Controls.Add(this.panel3);
            this.panelColumnsPad.Controls.Add(this.panelSeparator);
            this.panelColumnsPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelColumnsPad.Location = new System.Drawing.Point(3, 16);
            this.panelColumnsPad.Name = "panelColumnsPad";
            this.panelColumnsPad.Size = new System.Drawing.Size(194, 167);
            this.panelColumnsPad.TabIndex = 0;
            this.panelColumnsPad.Paint += new System.Windows.Forms.PaintEventHandler(this.panelColumnsPad_Paint);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.Text = "Show";
            // 
            // activeColumnsCheckedListBox
            // 
            this.activeColumnsCheckedListBox.CheckOnClick = true;
            this.activeColumnsCheckedListBox.IntegralHeight = false;
            this.activeColumnsCheckedListBox.Location = new System.Drawing.Point(2, 15);
            this.activeColumnsCheckedListBox.Name = "activeColumnsCheckedListBox";
            this.activeColumnsCheckedListBox.Size = new System.Drawing.Size(86, 104);
            this.activeColumnsCheckedListBox.TabIndex = 0;
            this.activeColumnsCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.activeColumnsCheckedListBox_ItemCheck);
            this.activeColumnsCheckedListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.activeColumnsCheckedListBox_MouseUp);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(92, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 14);
            this.label2.Text = "Sort By";
            // 
            // sortCheckedListBox
            // 
            this.sortCheckedListBox.CheckOnClick = true;
            this.sortCheckedListBox.IntegralHeight = false;
            this.sortCheckedListBox.Location = new System.Drawing.Point(92, 15);
            this.sortCheckedListBox.Name = "sortCheckedListBox";
            this.sortCheckedListBox.Size = new System.Drawing.Size(76, 104);
            this.sortCheckedListBox.TabIndex = 1;
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(170, 15);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(22, 23);
            this.buttonUp.TabIndex = 2;
            this.buttonUp.Text = "^";
            this.toolTipSortItemUp.SetToolTip(this.buttonUp, "Move the sort column up");
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(170, 42);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(22, 23);
            this.buttonDown.TabIndex = 3;
            this.buttonDown.Text = "v";
            this.toolTipSortItemDown.SetToolTip(this.buttonDown, "Move the sort column down");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.radioButtonAscending);
            this.panel3.Controls.Add(this.radioButtonDescending);
            this.panel3.Location = new System.Drawing.Point(0, 122);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(194, 22);
            this.panel3.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(2, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 14);
            this.label3.Text = "Order";
            // 
            // radioButtonAscending
            // 
            this.radioButtonAscending.Checked = true;
            this.radioButtonAscending.Location = new System.Drawing.Point(44, 2);
            this.radioButtonAscending.Name = "radioButtonAscending";
            this.radioButtonAscending.Size = new System.Drawing.Size(70, 18);
            this.radioButtonAscending.TabIndex = 0;
            this.radioButtonAscending.TabStop = true;
            this.radioButtonAscending.Text = "Ascend.";
            // 
            // radioButtonDescending
            // 
            this.radioButtonDescending.Location = new System.Drawing.Point(116, 2);
            this.radioButtonDescending.Name = "radioButtonDescending";
            this.radioButtonDescending.Size = new System.Drawing.Size(76, 18);
            this.radioButtonDescending.TabIndex = 1;
            this.radioButtonDescending.Text = "Descend.";
            // 
            // panelSeparator
            // 
            this.panelSeparator.Controls.Add(this.label4);
            this.panelSeparator.Controls.Add(this.chainRadioButton);
            this.panelSeparator.Controls.Add(this.separateRadioButton);
            this.panelSeparator.Location = new System.Drawing.Point(0, 144);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(194, 22);
            this.panelSeparator.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(2, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 14);
            this.label4.Text = "Style";
            // 
            // chainRadioButton
            // 
            this.chainRadioButton.Checked = true;
            this.chainRadioButton.Location = new System.Drawing.Point(44, 2);
            this.chainRadioButton.Name = "chainRadioButton";
            this.chainRadioButton.Size = new System.Drawing.Size(70, 18);
            this.chainRadioButton.TabIndex = 0;
            this.chainRadioButton.TabStop = true;
            this.chainRadioButton.Text = "Chain";
            this.chainRadioButton.Click += new System.EventHandler(this.chainRadioButton_Click);
            // 
            // separateRadioButton
            // 
            this.separateRadioButton.Location = new System.Drawing.Point(116, 2);
            this.separateRadioButton.Name = "separateRadioButton";
            this.separateRadioButton.Size = new System.Drawing.Size(76, 18);
            this.separateRadioButton.TabIndex = 1;
            this.separateRadioButton.Text = "Separate";
            this.separateRadioButton.Click += new System.EventHandler(this.separateRadioButton_Click);
            // 
            // buttonLoadCustomReport
            // 
            this.buttonLoadCustomReport.Location = new System.Drawing.Point(10, 493);
            this.buttonLoadCustomReport.Name = "buttonLoadCustomReport";
            this.buttonLoadCustomReport.Size = new System.Drawing.Size(200, 23);
            this.buttonLoadCustomReport.TabIndex = 3;
            this.buttonLoadCustomReport.Text = "Load Custom Report...";
            this.buttonLoadCustomReport.Click += new System.EventHandler(this.buttonLoadCustomReport_Click);
            // 
            // groupBoxStartDay
            // 
            this.groupBoxStartDay.Controls.Add(this.dateTimePickerStartDay);
            this.groupBoxStartDay.Controls.Add(this.buttonReset);
            this.groupBoxStartDay.Location = new System.Drawing.Point(10, 438);
            this.groupBoxStartDay.Name = "groupBoxStartDay";
            this.groupBoxStartDay.Size = new System.Drawing.Size(200, 50);
            this.groupBoxStartDay.TabIndex = 4;
            this.groupBoxStartDay.TabStop = false;
            this.groupBoxStartDay.Text = "%Chg Cust. Start Day";
            // 
            // dateTimePickerStartDay
            // 
            this.dateTimePickerStartDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStartDay.Location = new System.Drawing.Point(6, 19);
            this.dateTimePickerStartDay.Name = "dateTimePickerStartDay";
            this.dateTimePickerStartDay.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerStartDay.TabIndex = 0;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(132, 17);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(60, 23);
            this.buttonReset.TabIndex = 1;
            this.buttonReset.Text = "Reset";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // splitContainerMonitorNews
            // 
            this.splitContainerMonitorNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMonitorNews.Location = new System.Drawing.Point(225, 0);
            this.splitContainerMonitorNews.Name = "splitContainerMonitorNews";
            this.splitContainerMonitorNews.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMonitorNews.Panel1
            // 
            this.splitContainerMonitorNews.Panel1.Controls.Add(this.panelTopFill);
            this.splitContainerMonitorNews.Panel1.Controls.Add(this.panelTopPad);
            this.splitContainerMonitorNews.Panel1.Controls.Add(this.panelButtomInfoPad);
            // 
            // splitContainerMonitorNews.Panel2
            // 
            this.splitContainerMonitorNews.Panel2.Controls.Add(this.panelButtomFill);
            this.splitContainerMonitorNews.Panel2Collapsed = true;
            this.splitContainerMonitorNews.Size = new System.Drawing.Size(775, 653);
            this.splitContainerMonitorNews.SplitterDistance = 450;
            this.splitContainerMonitorNews.TabIndex = 2;
            // 
            // panelTopFill
            // 
            this.panelTopFill.Controls.Add(this.panelViewsPad);
            this.panelTopFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopFill.Name = "panelTopFill";
            this.panelTopFill.TabIndex = 1;
            // 
            // panelViewsPad
            // 
            this.panelViewsPad.Controls.Add(this.panelAsTickerListViewsPad);
            this.panelViewsPad.Controls.Add(this.panelAsAggregatesViewsPad);
            this.panelViewsPad.Controls.Add(this.panelAsListAndCustomPad);
            this.panelViewsPad.Controls.Add(this.panelAsSnapQuoteViewPad);
            this.panelViewsPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewsPad.Name = "panelViewsPad";
            this.panelViewsPad.TabIndex = 0;
            // 
            // panelAsTickerListViewsPad
            // 
            this.panelAsTickerListViewsPad.BackColor = System.Drawing.Color.Black;
            this.panelAsTickerListViewsPad.Controls.Add(this.monitorWindowChain);
            this.panelAsTickerListViewsPad.Controls.Add(this.monitorWindowGroup);
            this.panelAsTickerListViewsPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAsTickerListViewsPad.Name = "panelAsTickerListViewsPad";
            this.panelAsTickerListViewsPad.TabIndex = 0;
            // 
            // monitorWindowChain
            // 
            this.monitorWindowChain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorWindowChain.Name = "monitorWindowChain";
            this.monitorWindowChain.TabIndex = 0;
            // 
            // monitorWindowGroup
            // 
            this.monitorWindowGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorWindowGroup.Name = "monitorWindowGroup";
            this.monitorWindowGroup.TabIndex = 1;
            // 
            // panelAsAggregatesViewsPad
            // 
            this.panelAsAggregatesViewsPad.Controls.Add(this.sectorAggregateView);
            this.panelAsAggregatesViewsPad.Controls.Add(this.sectorAggregateViewG);
            this.panelAsAggregatesViewsPad.Controls.Add(this.sectorAggregateViewRussell);
            this.panelAsAggregatesViewsPad.Controls.Add(this.xindustryAggregateView);
            this.panelAsAggregatesViewsPad.Controls.Add(this.mindustryAggregateView);
            this.panelAsAggregatesViewsPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAsAggregatesViewsPad.Name = "panelAsAggregatesViewsPad";
            this.panelAsAggregatesViewsPad.TabIndex = 1;
            // 
            // sectorAggregateView
            // 
            this.sectorAggregateView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectorAggregateView.Name = "sectorAggregateView";
            this.sectorAggregateView.TabIndex = 0;
            // 
            // sectorAggregateViewG
            // 
            this.sectorAggregateViewG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectorAggregateViewG.Name = "sectorAggregateViewG";
            this.sectorAggregateViewG.TabIndex = 1;
            // 
            // sectorAggregateViewRussell
            // 
            this.sectorAggregateViewRussell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectorAggregateViewRussell.Name = "sectorAggregateViewRussell";
            this.sectorAggregateViewRussell.TabIndex = 2;
            // 
            // xindustryAggregateView
            // 
            this.xindustryAggregateView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xindustryAggregateView.Name = "xindustryAggregateView";
            this.xindustryAggregateView.TabIndex = 3;
            // 
            // mindustryAggregateView
            // 
            this.mindustryAggregateView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mindustryAggregateView.Name = "mindustryAggregateView";
            this.mindustryAggregateView.TabIndex = 4;
            // 
            // panelAsListAndCustomPad
            // 
            this.panelAsListAndCustomPad.Controls.Add(this.listAndCustomReport);
            this.panelAsListAndCustomPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAsListAndCustomPad.Name = "panelAsListAndCustomPad";
            this.panelAsListAndCustomPad.TabIndex = 2;
            // 
            // listAndCustomReport
            // 
            this.listAndCustomReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAndCustomReport.Name = "listAndCustomReport";
            this.listAndCustomReport.TabIndex = 0;
            // 
            // panelAsSnapQuoteViewPad
            // 
            this.panelAsSnapQuoteViewPad.Controls.Add(this.stockSnapQuote);
            this.panelAsSnapQuoteViewPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAsSnapQuoteViewPad.Name = "panelAsSnapQuoteViewPad";
            this.panelAsSnapQuoteViewPad.TabIndex = 3;
            // 
            // stockSnapQuote
            // 
            this.stockSnapQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockSnapQuote.Name = "stockSnapQuote";
            this.stockSnapQuote.TabIndex = 0;
            // 
            // panelTopPad
            // 
            this.panelTopPad.Controls.Add(this.groupBoxTopWatch);
            this.panelTopPad.Controls.Add(this.groupBoxSnapQuote);
            this.panelTopPad.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopPad.Name = "panelTopPad";
            this.panelTopPad.Size = new System.Drawing.Size(775, 48);
            this.panelTopPad.TabIndex = 0;
            this.panelTopPad.Resize += new System.EventHandler(this.panelTopPad_Resize);
            // 
            // groupBoxTopWatch
            // 
            this.groupBoxTopWatch.Controls.Add(this.topWatchSecurityView);
            this.groupBoxTopWatch.Controls.Add(this.buttonSnapQuote);
            this.groupBoxTopWatch.Location = new System.Drawing.Point(4, 0);
            this.groupBoxTopWatch.Name = "groupBoxTopWatch";
            this.groupBoxTopWatch.Size = new System.Drawing.Size(340, 46);
            this.groupBoxTopWatch.TabIndex = 0;
            this.groupBoxTopWatch.TabStop = false;
            this.groupBoxTopWatch.Text = "Top Watch";
            // 
            // topWatchSecurityView
            // 
            this.topWatchSecurityView.Location = new System.Drawing.Point(6, 15);
            this.topWatchSecurityView.Name = "topWatchSecurityView";
            this.topWatchSecurityView.Size = new System.Drawing.Size(260, 27);
            this.topWatchSecurityView.TabIndex = 0;
            // 
            // buttonSnapQuote
            // 
            this.buttonSnapQuote.Location = new System.Drawing.Point(270, 16);
            this.buttonSnapQuote.Name = "buttonSnapQuote";
            this.buttonSnapQuote.Size = new System.Drawing.Size(64, 24);
            this.buttonSnapQuote.TabIndex = 1;
            this.buttonSnapQuote.Text = "Quote";
            this.buttonSnapQuote.Click += new System.EventHandler(this.buttonSnapQuote_Click);
            // 
            // groupBoxSnapQuote
            // 
            this.groupBoxSnapQuote.Controls.Add(this.topSnapQuoteTicker1);
            this.groupBoxSnapQuote.Location = new System.Drawing.Point(4, 0);
            this.groupBoxSnapQuote.Name = "groupBoxSnapQuote";
            this.groupBoxSnapQuote.Size = new System.Drawing.Size(340, 46);
            this.groupBoxSnapQuote.TabIndex = 1;
            this.groupBoxSnapQuote.TabStop = false;
            this.groupBoxSnapQuote.Text = "Stock Snap Quote";
            this.groupBoxSnapQuote.Visible = false;
            // 
            // topSnapQuoteTicker1
            // 
            this.topSnapQuoteTicker1.Location = new System.Drawing.Point(6, 15);
            this.topSnapQuoteTicker1.Name = "topSnapQuoteTicker1";
            this.topSnapQuoteTicker1.Size = new System.Drawing.Size(116, 27);
            this.topSnapQuoteTicker1.TabIndex = 0;
            // 
            // panelButtomInfoPad
            // 
            this.panelButtomInfoPad.Controls.Add(this.panelInfoPad);
            this.panelButtomInfoPad.Controls.Add(this.panelInfoSnapQuote);
            this.panelButtomInfoPad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtomInfoPad.Name = "panelButtomInfoPad";
            this.panelButtomInfoPad.Size = new System.Drawing.Size(775, 20);
            this.panelButtomInfoPad.TabIndex = 2;
            // 
            // panelInfoPad
            // 
            this.panelInfoPad.Controls.Add(this.label5);
            this.panelInfoPad.Controls.Add(this.labelUpdated);
            this.panelInfoPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfoPad.Name = "panelInfoPad";
            this.panelInfoPad.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 14);
            this.label5.Text = "Updated:";
            // 
            // labelUpdated
            // 
            this.labelUpdated.Location = new System.Drawing.Point(66, 3);
            this.labelUpdated.Name = "labelUpdated";
            this.labelUpdated.Size = new System.Drawing.Size(200, 14);
            // 
            // panelInfoSnapQuote
            // 
            this.panelInfoSnapQuote.Controls.Add(this.label6);
            this.panelInfoSnapQuote.Controls.Add(this.labelTimeStamp);
            this.panelInfoSnapQuote.Controls.Add(this.labelUpdateSnapQuote);
            this.panelInfoSnapQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfoSnapQuote.Name = "panelInfoSnapQuote";
            this.panelInfoSnapQuote.TabIndex = 1;
            this.panelInfoSnapQuote.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 14);
            this.label6.Text = "Quote:";
            // 
            // labelTimeStamp
            // 
            this.labelTimeStamp.Location = new System.Drawing.Point(66, 3);
            this.labelTimeStamp.Name = "labelTimeStamp";
            this.labelTimeStamp.Size = new System.Drawing.Size(160, 14);
            // 
            // labelUpdateSnapQuote
            // 
            this.labelUpdateSnapQuote.Location = new System.Drawing.Point(230, 3);
            this.labelUpdateSnapQuote.Name = "labelUpdateSnapQuote";
            this.labelUpdateSnapQuote.Size = new System.Drawing.Size(200, 14);
            // 
            // panelButtomFill
            // 
            this.panelButtomFill.Controls.Add(this.webBrowser1);
            this.panelButtomFill.Controls.Add(this.webBrowser2);
            this.panelButtomFill.Controls.Add(this.separatorPanel);
            this.panelButtomFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtomFill.Name = "panelButtomFill";
            this.panelButtomFill.TabIndex = 0;
            // 
            // separatorPanel
            // 
            this.separatorPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.separatorPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorPanel.Name = "separatorPanel";
            this.separatorPanel.Size = new System.Drawing.Size(775, 2);
            this.separatorPanel.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.Visible = false;
            this.webBrowser1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser1_ProgressChanged);
            // 
            // webBrowser2
            // 
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.ScriptErrorsSuppressed = true;
            this.webBrowser2.TabIndex = 2;
            this.webBrowser2.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser2_ProgressChanged);
            // 
            // FormNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.MainFormNew_Fill_Panel);
            this.Controls.Add(this._MainFormNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MainFormNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this.mainUltraStatusBar);
            this.Controls.Add(this._MainFormNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._MainFormNew_Toolbars_Dock_Area_Top);
            this.Name = "FormNew";
            this.Size = new System.Drawing.Size(1000, 700);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraDockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerServerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionSector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionSectorG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionRussellSector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionMInd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aggregateViewOptionXInd)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.MainFormNew_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBoxTickersLists.ResumeLayout(false);
            this.groupBoxAggViews.ResumeLayout(false);
            this.groupBoxStandardColumns.ResumeLayout(false);
            this.panelColumnsPad.ResumeLayout(false);
            this.groupBoxStartDay.ResumeLayout(false);
            this.splitContainerMonitorNews.Panel1.ResumeLayout(false);
            this.splitContainerMonitorNews.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMonitorNews)).EndInit();
            this.splitContainerMonitorNews.ResumeLayout(false);
            this.panelTopFill.ResumeLayout(false);
            this.panelViewsPad.ResumeLayout(false);
            this.panelTopPad.ResumeLayout(false);
            this.panelButtomInfoPad.ResumeLayout(false);
            this.panelButtomFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TablePatternTickersGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOfWatchLists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastSortState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListOfActiveColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeOfSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDayInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeOfView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexesDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EconomicOvl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePeer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableComposites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableExpandedMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableSectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableMIndustry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableXIndustry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableGSectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableRusselSectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marketMonitorDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickersInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
