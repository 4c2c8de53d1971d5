namespace SolbeTix.GUI
{
    partial class TickerListManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerListManager));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("NewTickerList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateOfSnapShot");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateOfUpdate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortfolioCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TickerType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SecurityTypeCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SecurityName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastPurchaseDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Shares");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CostBasisPerShare", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CostBasisTotal");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QuarterlyTimeWeightedReturn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QuarterlyWeights");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyTimeWeightedReturn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyWeights");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DailyTimeWeightedReturn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DailyWeightsPercentAsset");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("YTDTimeWeightedReturns");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("YTDWeights");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QTDTimeWeightedReturns");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QTDWeights");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MTDTimeWeightedReturns");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MTDWeights");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SecurityCUSIP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IRR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AverageCapitalBase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RealizedGainorLoss");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnrealizedGainorLoss");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InterestPlusDividends");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Price");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Split_ExDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Split_Factor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SecurityTypeDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SecurityTypeGroup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IndustryGroup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IndustrySector");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AssetClass");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FirstPurchaseDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DividendRate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BeginningMarketValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EndingMarketValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RealizedGainToLossPerc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnrealizedGainToLossPerc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SumOfAdditionalPurchases");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SumOfWithdrawSales");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TickerOriginal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TickeTypeOriginal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SecurityNameOriginal");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings3 = new Infragistics.Win.UltraWinGrid.SummarySettings("DailyWeightsPercentAsset", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "DailyWeightsPercentAsset", 16, true, "NewTickerList", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "DailyWeightsPercentAsset", 16, true);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Save");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveAs");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("HideShowSnapshots");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Export");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Save");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool9 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool10 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool11 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool12 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("HideShowSnapshots");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool13 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Print");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool14 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveAs");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool15 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Export");
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraOptionSet2 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.clearFilterButton = new System.Windows.Forms.Button();
            this.SearchTextBox = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.dataSetTickerList = new System.Data.DataSet();
            this.dataTableFull = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumnGSector = new System.Data.DataColumn();
            this.dataTableNew = new System.Data.DataTable();
            this.dataColumnDateOfSnapShot = new System.Data.DataColumn();
            this.dataColumnDateOfUpdate = new System.Data.DataColumn();
            this.dataColumnPortfolioCode = new System.Data.DataColumn();
            this.columnTicker = new System.Data.DataColumn();
            this.columnTickerType = new System.Data.DataColumn();
            this.dataColumnSecurityTypeCode = new System.Data.DataColumn();
            this.columnCompany = new System.Data.DataColumn();
            this.dataColumnLastPurchaseDate = new System.Data.DataColumn();
            this.columnShares = new System.Data.DataColumn();
            this.dataColumnCostBasisPerShare = new System.Data.DataColumn();
            this.dataColumnCostBasisTotal = new System.Data.DataColumn();
            this.dataColumnQuarterlyTimeWeightedReturn = new System.Data.DataColumn();
            this.dataColumnQuarterlyWeights = new System.Data.DataColumn();
            this.dataColumnMonthlyTimeWeightedReturn = new System.Data.DataColumn();
            this.dataColumnMonthlyWeights = new System.Data.DataColumn();
            this.dataColumnDailyTimeWeightedReturn = new System.Data.DataColumn();
            this.dataColumnDailyWeightsPercentAsset = new System.Data.DataColumn();
            this.dataColumnYTDTimeWeightedReturns = new System.Data.DataColumn();
            this.dataColumnYTDWeights = new System.Data.DataColumn();
            this.dataColumnQTDTimeWeightedReturns = new System.Data.DataColumn();
            this.dataColumnQTDWeights = new System.Data.DataColumn();
            this.dataColumnMTDTimeWeightedReturns = new System.Data.DataColumn();
            this.dataColumnMTDWeights = new System.Data.DataColumn();
            this.dataColumnCUSIP = new System.Data.DataColumn();
            this.dataColumnIRR = new System.Data.DataColumn();
            this.dataColumnAverageCapitalBase = new System.Data.DataColumn();
            this.dataColumnRealizedGainorLoss = new System.Data.DataColumn();
            this.dataColumnUnrealizedGainorLoss = new System.Data.DataColumn();
            this.dataColumnInterestPlusDividends = new System.Data.DataColumn();
            this.dataColumnPrice = new System.Data.DataColumn();
            this.dataColumnSplit_ExDate = new System.Data.DataColumn();
            this.dataColumnSplit_Factor = new System.Data.DataColumn();
            this.dataColumnSecurityTypeDescription = new System.Data.DataColumn();
            this.dataColumnSecurityTypeGroup = new System.Data.DataColumn();
            this.dataColumnIndustryGroup = new System.Data.DataColumn();
            this.dataColumnIndustrySector = new System.Data.DataColumn();
            this.dataColumnAssetClass = new System.Data.DataColumn();
            this.dataColumnFirstPurchaseDate = new System.Data.DataColumn();
            this.dataColumnDividendRate = new System.Data.DataColumn();
            this.dataColumnBeginningMarketValue = new System.Data.DataColumn();
            this.dataColumnEndingMarketValue = new System.Data.DataColumn();
            this.dataColumnRealizedGainToLossPerc = new System.Data.DataColumn();
            this.dataColumnUnrealizedGainToLossPerc = new System.Data.DataColumn();
            this.dataColumnSumOfAdditionalPurchases = new System.Data.DataColumn();
            this.dataColumnSumOfWithdrawSales = new System.Data.DataColumn();
            this.dataColumnTickerOriginal = new System.Data.DataColumn();
            this.dataColumnTickeTypeOriginal = new System.Data.DataColumn();
            this.dataColumnSecurityNameOriginal = new System.Data.DataColumn();
            this.SearchTickerList = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataTableETF = new System.Data.DataTable();
            this.EtfTicker = new System.Data.DataColumn();
            this.EtfCompany = new System.Data.DataColumn();
            this.dataColumnETFCategory = new System.Data.DataColumn();
            this.dataTableMF = new System.Data.DataTable();
            this.MfTicker = new System.Data.DataColumn();
            this.MfCompany = new System.Data.DataColumn();
            this.dataColumnStrategyRepresent = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.addCurrentToNewListButton = new System.Windows.Forms.Button();
            this.removeCurrentFromNewListButton = new System.Windows.Forms.Button();
            this.clearNewListButton = new System.Windows.Forms.Button();
            this.ultraGridNew = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.TickerListManager_Fill_Panel = new System.Windows.Forms.Panel();
            this.panelPad = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelDate = new System.Windows.Forms.Label();
            this.comboBoxListOfSnapshotDates = new System.Windows.Forms.ComboBox();
            this.comboBoxImportToSubGroup = new System.Windows.Forms.ComboBox();
            this.comboBoxImportToGroup = new System.Windows.Forms.ComboBox();
            this.textBoxDescription = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonRemoveCustom = new System.Windows.Forms.Button();
            this.buttonRemoveMF = new System.Windows.Forms.Button();
            this.buttonRemoveETF = new System.Windows.Forms.Button();
            this.rbTickersWeight = new System.Windows.Forms.RadioButton();
            this.rbTickersShares = new System.Windows.Forms.RadioButton();
            this.rbTickersOnly = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonLoadListFromFile = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.tickerTextBox = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPortfolioName = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.label3 = new System.Windows.Forms.Label();
            this.typesComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelImpToSub = new System.Windows.Forms.Label();
            this.labelImportTo = new System.Windows.Forms.Label();
            this.labelSave = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.tabControlSnapShots = new System.Windows.Forms.TabControl();
            this.tabPagePortfolio = new System.Windows.Forms.TabPage();
            this.panelPortfolioPad = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxExcludeCash_PA = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBoxExcludeCustom_PA = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeETF_PA = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeMF_PA = new System.Windows.Forms.CheckBox();
            this.buttonPrinterSetUpFromPARep = new System.Windows.Forms.Button();
            this.tabPageLANSAROReports = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxExcludeCash_LANSARO = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxExcludeCustom_LANSARO = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeETF_LANSARO = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeMF_LANSARO = new System.Windows.Forms.CheckBox();
            this.buttonPrinterSetupFromLansaroRep = new System.Windows.Forms.Button();
            this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.listOfReports = new SolbeTix.Controls.ListOfCompanyReports();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.buttonHideShowSnaphots = new System.Windows.Forms.Button();
            this.buttonPrintFromPARep = new System.Windows.Forms.Button();
            this.buttonViewPortfolioReport = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.buttonPrintFromLansaroRep = new System.Windows.Forms.Button();
            this.buttonRefreshReports = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
            this.TickerListManager_Fill_Panel.SuspendLayout();
            this.panelPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.tabControlSnapShots.SuspendLayout();
            this.tabPagePortfolio.SuspendLayout();
            this.panelPortfolioPad.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "Open.ico");
            this.imageListToolBar.Images.SetKeyName(1, "Save.ico");
            this.imageListToolBar.Images.SetKeyName(2, "New.ico");
            this.imageListToolBar.Images.SetKeyName(3, "Clear.ico");
            this.imageListToolBar.Images.SetKeyName(4, "Apply.ico");
            this.imageListToolBar.Images.SetKeyName(5, "Close.ico");
            this.imageListToolBar.Images.SetKeyName(6, "Valuation1.bmp");
            this.imageListToolBar.Images.SetKeyName(7, "Print.ico");
            this.imageListToolBar.Images.SetKeyName(8, "Financial Statememnts1.ico");
            this.imageListToolBar.Images.SetKeyName(9, "Connect - Blue.ico");
            this.imageListToolBar.Images.SetKeyName(10, "LansaroData.ico");
            this.imageListToolBar.Images.SetKeyName(11, "SaveAs.ico");
            this.imageListToolBar.Images.SetKeyName(12, "ExportML.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ultraOptionSet2);
            this.groupBox1.Controls.Add(this.clearFilterButton);
            this.groupBox1.Controls.Add(this.SearchTextBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(654, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(359, 59);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search by...";
            // 
            // ultraOptionSet2
            // 
            this.ultraOptionSet2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet2.CheckedIndex = 1;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Ticker          ";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Company";
            this.ultraOptionSet2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet2.Location = new System.Drawing.Point(11, 17);
            this.ultraOptionSet2.Name = "ultraOptionSet2";
            this.ultraOptionSet2.Size = new System.Drawing.Size(155, 14);
            this.ultraOptionSet2.TabIndex = 0;
            this.ultraOptionSet2.Text = "Company";
            this.ultraOptionSet2.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // clearFilterButton
            // 
            this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.clearFilterButton.Location = new System.Drawing.Point(275, 33);
            this.clearFilterButton.Name = "clearFilterButton";
            this.clearFilterButton.Size = new System.Drawing.Size(75, 21);
            this.clearFilterButton.TabIndex = 2;
            this.clearFilterButton.Text = "Clear Filter";
            this.clearFilterButton.UseVisualStyleBackColor = false;
            this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SearchTextBox.Location = new System.Drawing.Point(11, 34);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(262, 20);
            this.SearchTextBox.TabIndex = 1;
            this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            // 
            // dataSetTickerList
            // 
            this.dataSetTickerList.DataSetName = "TickerListDataSet";
            this.dataSetTickerList.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableFull,
            this.dataTableNew,
            this.SearchTickerList,
            this.dataTableETF,
            this.dataTableMF});
            // 
            // dataTableFull
            // 
            this.dataTableFull.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumnGSector});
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
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Sector";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "SubInd";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "MInd";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "SP500";
            // 
            // dataColumnGSector
            // 
            this.dataColumnGSector.ColumnName = "GSector";
            // 
            // dataTableNew
            // 
            this.dataTableNew.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnDateOfSnapShot,
            this.dataColumnDateOfUpdate,
            this.dataColumnPortfolioCode,
            this.columnTicker,
            this.columnTickerType,
            this.dataColumnSecurityTypeCode,
            this.columnCompany,
            this.dataColumnLastPurchaseDate,
            this.columnShares,
            this.dataColumnCostBasisPerShare,
            this.dataColumnCostBasisTotal,
            this.dataColumnQuarterlyTimeWeightedReturn,
            this.dataColumnQuarterlyWeights,
            this.dataColumnMonthlyTimeWeightedReturn,
            this.dataColumnMonthlyWeights,
            this.dataColumnDailyTimeWeightedReturn,
            this.dataColumnDailyWeightsPercentAsset,
            this.dataColumnYTDTimeWeightedReturns,
            this.dataColumnYTDWeights,
            this.dataColumnQTDTimeWeightedReturns,
            this.dataColumnQTDWeights,
            this.dataColumnMTDTimeWeightedReturns,
            this.dataColumnMTDWeights,
            this.dataColumnCUSIP,
            this.dataColumnIRR,
            this.dataColumnAverageCapitalBase,
            this.dataColumnRealizedGainorLoss,
            this.dataColumnUnrealizedGainorLoss,
            this.dataColumnInterestPlusDividends,
            this.dataColumnPrice,
            this.dataColumnSplit_ExDate,
            this.dataColumnSplit_Factor,
            this.dataColumnSecurityTypeDescription,
            this.dataColumnSecurityTypeGroup,
            this.dataColumnIndustryGroup,
            this.dataColumnIndustrySector,
            this.dataColumnAssetClass,
            this.dataColumnFirstPurchaseDate,
            this.dataColumnDividendRate,
            this.dataColumnBeginningMarketValue,
            this.dataColumnEndingMarketValue,
            this.dataColumnRealizedGainToLossPerc,
            this.dataColumnUnrealizedGainToLossPerc,
            this.dataColumnSumOfAdditionalPurchases,
            this.dataColumnSumOfWithdrawSales,
            this.dataColumnTickerOriginal,
            this.dataColumnTickeTypeOriginal,
            this.dataColumnSecurityNameOriginal});
            this.dataTableNew.TableName = "NewTickerList";
            // 
            // dataColumnDateOfSnapShot
            // 
            this.dataColumnDateOfSnapShot.ColumnName = "DateOfSnapShot";
            // 
            // dataColumnDateOfUpdate
            // 
            this.dataColumnDateOfUpdate.ColumnName = "DateOfUpdate";
            // 
            // dataColumnPortfolioCode
            // 
            this.dataColumnPortfolioCode.ColumnName = "PortfolioCode";
            // 
            // columnTicker
            // 
            this.columnTicker.ColumnName = "Ticker";
            // 
            // columnTickerType
            // 
            this.columnTickerType.Caption = "Type";
            this.columnTickerType.ColumnName = "TickerType";
            this.columnTickerType.DefaultValue = "Custom";
            // 
            // dataColumnSecurityTypeCode
            // 
            this.dataColumnSecurityTypeCode.Caption = "SecurityTypeCode";
            this.dataColumnSecurityTypeCode.ColumnName = "SecurityTypeCode";
            // 
            // columnCompany
            // 
            this.columnCompany.Caption = "Company";
            this.columnCompany.ColumnName = "SecurityName";
            this.columnCompany.DefaultValue = "";
            // 
            // dataColumnLastPurchaseDate
            // 
            this.dataColumnLastPurchaseDate.ColumnName = "LastPurchaseDate";
            // 
            // columnShares
            // 
            this.columnShares.ColumnName = "Shares";
            this.columnShares.DataType = typeof(double);
            // 
            // dataColumnCostBasisPerShare
            // 
            this.dataColumnCostBasisPerShare.Caption = "Cost/Share";
            this.dataColumnCostBasisPerShare.ColumnName = "CostBasisPerShare";
            this.dataColumnCostBasisPerShare.DataType = typeof(double);
            // 
            // dataColumnCostBasisTotal
            // 
            this.dataColumnCostBasisTotal.Caption = "Total Cost";
            this.dataColumnCostBasisTotal.ColumnName = "CostBasisTotal";
            this.dataColumnCostBasisTotal.DataType = typeof(double);
            // 
            // dataColumnQuarterlyTimeWeightedReturn
            // 
            this.dataColumnQuarterlyTimeWeightedReturn.ColumnName = "QuarterlyTimeWeightedReturn";
            this.dataColumnQuarterlyTimeWeightedReturn.DataType = typeof(double);
            // 
            // dataColumnQuarterlyWeights
            // 
            this.dataColumnQuarterlyWeights.ColumnName = "QuarterlyWeights";
            this.dataColumnQuarterlyWeights.DataType = typeof(double);
            // 
            // dataColumnMonthlyTimeWeightedReturn
            // 
            this.dataColumnMonthlyTimeWeightedReturn.ColumnName = "MonthlyTimeWeightedReturn";
            this.dataColumnMonthlyTimeWeightedReturn.DataType = typeof(double);
            // 
            // dataColumnMonthlyWeights
            // 
            this.dataColumnMonthlyWeights.ColumnName = "MonthlyWeights";
            this.dataColumnMonthlyWeights.DataType = typeof(double);
            // 
            // dataColumnDailyTimeWeightedReturn
            // 
            this.dataColumnDailyTimeWeightedReturn.ColumnName = "DailyTimeWeightedReturn";
            this.dataColumnDailyTimeWeightedReturn.DataType = typeof(double);
            // 
            // dataColumnDailyWeightsPercentAsset
            // 
            this.dataColumnDailyWeightsPercentAsset.Caption = "Weight";
            this.dataColumnDailyWeightsPercentAsset.ColumnName = "DailyWeightsPercentAsset";
            this.dataColumnDailyWeightsPercentAsset.DataType = typeof(double);
            // 
            // dataColumnYTDTimeWeightedReturns
            // 
            this.dataColumnYTDTimeWeightedReturns.ColumnName = "YTDTimeWeightedReturns";
            this.dataColumnYTDTimeWeightedReturns.DataType = typeof(double);
            // 
            // dataColumnYTDWeights
            // 
            this.dataColumnYTDWeights.ColumnName = "YTDWeights";
            this.dataColumnYTDWeights.DataType = typeof(double);
            // 
            // dataColumnQTDTimeWeightedReturns
            // 
            this.dataColumnQTDTimeWeightedReturns.ColumnName = "QTDTimeWeightedReturns";
            this.dataColumnQTDTimeWeightedReturns.DataType = typeof(double);
            // 
            // dataColumnQTDWeights
            // 
            this.dataColumnQTDWeights.ColumnName = "QTDWeights";
            this.dataColumnQTDWeights.DataType = typeof(double);
            // 
            // dataColumnMTDTimeWeightedReturns
            // 
            this.dataColumnMTDTimeWeightedReturns.ColumnName = "MTDTimeWeightedReturns";
            this.dataColumnMTDTimeWeightedReturns.DataType = typeof(double);
            // 
            // dataColumnMTDWeights
            // 
            this.dataColumnMTDWeights.ColumnName = "MTDWeights";
            this.dataColumnMTDWeights.DataType = typeof(double);
            // 
            // dataColumnCUSIP
            // 
            this.dataColumnCUSIP.Caption = "SecurityCUSIP";
            this.dataColumnCUSIP.ColumnName = "SecurityCUSIP";
            // 
            // dataColumnIRR
            // 
            this.dataColumnIRR.ColumnName = "IRR";
            this.dataColumnIRR.DataType = typeof(double);
            // 
            // dataColumnAverageCapitalBase
            // 
            this.dataColumnAverageCapitalBase.ColumnName = "AverageCapitalBase";
            this.dataColumnAverageCapitalBase.DataType = typeof(double);
            // 
            // dataColumnRealizedGainorLoss
            // 
            this.dataColumnRealizedGainorLoss.ColumnName = "RealizedGainorLoss";
            this.dataColumnRealizedGainorLoss.DataType = typeof(double);
            // 
            // dataColumnUnrealizedGainorLoss
            // 
            this.dataColumnUnrealizedGainorLoss.ColumnName = "UnrealizedGainorLoss";
            this.dataColumnUnrealizedGainorLoss.DataType = typeof(double);
            // 
            // dataColumnInterestPlusDividends
            // 
            this.dataColumnInterestPlusDividends.ColumnName = "InterestPlusDividends";
            this.dataColumnInterestPlusDividends.DataType = typeof(double);
            // 
            // dataColumnPrice
            // 
            this.dataColumnPrice.ColumnName = "Price";
            this.dataColumnPrice.DataType = typeof(double);
            // 
            // dataColumnSplit_ExDate
            // 
            this.dataColumnSplit_ExDate.ColumnName = "Split_ExDate";
            // 
            // dataColumnSplit_Factor
            // 
            this.dataColumnSplit_Factor.ColumnName = "Split_Factor";
            // 
            // dataColumnSecurityTypeDescription
            // 
            this.dataColumnSecurityTypeDescription.ColumnName = "SecurityTypeDescription";
            // 
            // dataColumnSecurityTypeGroup
            // 
            this.dataColumnSecurityTypeGroup.ColumnName = "SecurityTypeGroup";
            // 
            // dataColumnIndustryGroup
            // 
            this.dataColumnIndustryGroup.ColumnName = "IndustryGroup";
            // 
            // dataColumnIndustrySector
            // 
            this.dataColumnIndustrySector.ColumnName = "IndustrySector";
            // 
            // dataColumnAssetClass
            // 
            this.dataColumnAssetClass.ColumnName = "AssetClass";
            // 
            // dataColumnFirstPurchaseDate
            // 
            this.dataColumnFirstPurchaseDate.ColumnName = "FirstPurchaseDate";
            // 
            // dataColumnDividendRate
            // 
            this.dataColumnDividendRate.ColumnName = "DividendRate";
            this.dataColumnDividendRate.DataType = typeof(double);
            // 
            // dataColumnBeginningMarketValue
            // 
            this.dataColumnBeginningMarketValue.ColumnName = "BeginningMarketValue";
            this.dataColumnBeginningMarketValue.DataType = typeof(double);
            // 
            // dataColumnEndingMarketValue
            // 
            this.dataColumnEndingMarketValue.ColumnName = "EndingMarketValue";
            this.dataColumnEndingMarketValue.DataType = typeof(double);
            // 
            // dataColumnRealizedGainToLossPerc
            // 
            this.dataColumnRealizedGainToLossPerc.ColumnName = "RealizedGainToLossPerc";
            this.dataColumnRealizedGainToLossPerc.DataType = typeof(double);
            // 
            // dataColumnUnrealizedGainToLossPerc
            // 
            this.dataColumnUnrealizedGainToLossPerc.ColumnName = "UnrealizedGainToLossPerc";
            this.dataColumnUnrealizedGainToLossPerc.DataType = typeof(double);
            // 
            // dataColumnSumOfAdditionalPurchases
            // 
            this.dataColumnSumOfAdditionalPurchases.ColumnName = "SumOfAdditionalPurchases";
            this.dataColumnSumOfAdditionalPurchases.DataType = typeof(double);
            // 
            // dataColumnSumOfWithdrawSales
            // 
            this.dataColumnSumOfWithdrawSales.ColumnName = "SumOfWithdrawSales";
            this.dataColumnSumOfWithdrawSales.DataType = typeof(double);
            // 
            // dataColumnTickerOriginal
            // 
            this.dataColumnTickerOriginal.Caption = "TickerOriginal";
            this.dataColumnTickerOriginal.ColumnName = "TickerOriginal";
            // 
            // dataColumnTickeTypeOriginal
            // 
            this.dataColumnTickeTypeOriginal.ColumnName = "TickeTypeOriginal";
            // 
            // dataColumnSecurityNameOriginal
            // 
            this.dataColumnSecurityNameOriginal.ColumnName = "SecurityNameOriginal";
            // 
            // SearchTickerList
            // 
            this.SearchTickerList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
            this.SearchTickerList.TableName = "SearchTickerList";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Ticker";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Company";
            // 
            // dataTableETF
            // 
            this.dataTableETF.Columns.AddRange(new System.Data.DataColumn[] {
            this.EtfTicker,
            this.EtfCompany,
            this.dataColumnETFCategory});
            this.dataTableETF.TableName = "ETF";
            // 
            // EtfTicker
            // 
            this.EtfTicker.ColumnName = "EtfTicker";
            // 
            // EtfCompany
            // 
            this.EtfCompany.ColumnName = "EtfCompany";
            // 
            // dataColumnETFCategory
            // 
            this.dataColumnETFCategory.ColumnName = "ETFCategory";
            // 
            // dataTableMF
            // 
            this.dataTableMF.Columns.AddRange(new System.Data.DataColumn[] {
            this.MfTicker,
            this.MfCompany,
            this.dataColumnStrategyRepresent});
            this.dataTableMF.TableName = "MF";
            // 
            // MfTicker
            // 
            this.MfTicker.ColumnName = "MfTicker";
            // 
            // MfCompany
            // 
            this.MfCompany.ColumnName = "MfCompany";
            // 
            // dataColumnStrategyRepresent
            // 
            this.dataColumnStrategyRepresent.ColumnName = "StrategyRepresent";
            this.dataColumnStrategyRepresent.DataType = typeof(int);
            this.dataColumnStrategyRepresent.DefaultValue = 0;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Company";
            // 
            // addCurrentToNewListButton
            // 
            this.addCurrentToNewListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addCurrentToNewListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.addCurrentToNewListButton.Location = new System.Drawing.Point(582, 217);
            this.addCurrentToNewListButton.Name = "addCurrentToNewListButton";
            this.addCurrentToNewListButton.Size = new System.Drawing.Size(66, 23);
            this.addCurrentToNewListButton.TabIndex = 6;
            this.addCurrentToNewListButton.Text = "<";
            this.toolTip1.SetToolTip(this.addCurrentToNewListButton, "Add Selected Ticker");
            this.addCurrentToNewListButton.UseVisualStyleBackColor = false;
            this.addCurrentToNewListButton.Click += new System.EventHandler(this.addCurrentToNewListButton_Click);
            // 
            // removeCurrentFromNewListButton
            // 
            this.removeCurrentFromNewListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeCurrentFromNewListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.removeCurrentFromNewListButton.Location = new System.Drawing.Point(582, 240);
            this.removeCurrentFromNewListButton.Name = "removeCurrentFromNewListButton";
            this.removeCurrentFromNewListButton.Size = new System.Drawing.Size(66, 23);
            this.removeCurrentFromNewListButton.TabIndex = 7;
            this.removeCurrentFromNewListButton.Text = ">";
            this.toolTip1.SetToolTip(this.removeCurrentFromNewListButton, "Remove Selected Ticker");
            this.removeCurrentFromNewListButton.UseVisualStyleBackColor = false;
            this.removeCurrentFromNewListButton.Click += new System.EventHandler(this.removeCurrentFromNewListButton_Click);
            // 
            // clearNewListButton
            // 
            this.clearNewListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearNewListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.clearNewListButton.Location = new System.Drawing.Point(582, 275);
            this.clearNewListButton.Name = "clearNewListButton";
            this.clearNewListButton.Size = new System.Drawing.Size(66, 23);
            this.clearNewListButton.TabIndex = 8;
            this.clearNewListButton.Text = "Clear List";
            this.toolTip1.SetToolTip(this.clearNewListButton, "Remove All Tickers");
            this.clearNewListButton.UseVisualStyleBackColor = false;
            this.clearNewListButton.Click += new System.EventHandler(this.clearNewListButton_Click);
            // 
            // ultraGridNew
            // 
            this.ultraGridNew.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridNew.DataMember = "NewTickerList";
            this.ultraGridNew.DataSource = this.dataSetTickerList;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            this.ultraGridNew.DisplayLayout.Appearance = appearance1;
            this.ultraGridNew.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 69;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 9;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 14;
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.MinWidth = 48;
            ultraGridColumn12.Width = 64;
            ultraGridColumn13.Header.VisiblePosition = 4;
            ultraGridColumn13.Width = 48;
            ultraGridColumn14.Header.VisiblePosition = 5;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 27;
            ultraGridColumn15.ColumnChooserCaption = "Company";
            ultraGridColumn15.Header.VisiblePosition = 6;
            ultraGridColumn15.MinWidth = 100;
            ultraGridColumn15.Width = 100;
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 31;
            appearance7.TextHAlignAsString = "Right";
            ultraGridColumn17.CellAppearance = appearance7;
            ultraGridColumn17.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn17.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            ultraGridColumn17.Format = "#0.0000";
            ultraGridColumn17.Header.VisiblePosition = 8;
            ultraGridColumn17.Width = 68;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn18.CellAppearance = appearance8;
            ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn18.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn18.Format = "#0.00";
            ultraGridColumn18.Header.VisiblePosition = 9;
            ultraGridColumn18.Width = 68;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn19.CellAppearance = appearance9;
            ultraGridColumn19.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn19.Format = "#0.00";
            ultraGridColumn19.Header.VisiblePosition = 10;
            ultraGridColumn19.Width = 68;
            ultraGridColumn20.Header.VisiblePosition = 11;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 32;
            ultraGridColumn21.Header.VisiblePosition = 12;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 21;
            ultraGridColumn22.Header.VisiblePosition = 13;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 42;
            ultraGridColumn23.Header.VisiblePosition = 14;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 27;
            ultraGridColumn24.Header.VisiblePosition = 15;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 38;
            appearance10.TextHAlignAsString = "Right";
            ultraGridColumn25.CellAppearance = appearance10;
            ultraGridColumn25.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn25.Format = "#0.0000";
            ultraGridColumn25.Header.VisiblePosition = 25;
            ultraGridColumn25.Width = 100;
            ultraGridColumn26.Header.VisiblePosition = 16;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 34;
            ultraGridColumn27.Header.VisiblePosition = 17;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 25;
            ultraGridColumn28.Header.VisiblePosition = 18;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 48;
            ultraGridColumn29.Header.VisiblePosition = 19;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 28;
            ultraGridColumn30.Header.VisiblePosition = 20;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 54;
            ultraGridColumn31.Header.VisiblePosition = 21;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 32;
            ultraGridColumn32.Header.VisiblePosition = 22;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 23;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn34.Header.VisiblePosition = 24;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.VisiblePosition = 26;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn36.Header.VisiblePosition = 27;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn37.Header.VisiblePosition = 28;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn38.Header.VisiblePosition = 29;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn39.Header.VisiblePosition = 30;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.VisiblePosition = 31;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn41.Header.VisiblePosition = 32;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.Header.VisiblePosition = 33;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn43.Header.VisiblePosition = 34;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn44.Header.VisiblePosition = 35;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn45.Header.VisiblePosition = 36;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn46.Header.VisiblePosition = 37;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn47.Header.VisiblePosition = 38;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn48.Header.VisiblePosition = 39;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn49.Header.VisiblePosition = 40;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn50.Header.VisiblePosition = 41;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn51.Header.VisiblePosition = 42;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn52.Header.VisiblePosition = 43;
            ultraGridColumn52.Hidden = true;
            ultraGridColumn53.Header.VisiblePosition = 44;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn54.Header.VisiblePosition = 45;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn55.Header.VisiblePosition = 46;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn56.Header.VisiblePosition = 47;
            ultraGridColumn56.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56});
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            ultraGridBand3.Header.Appearance = appearance12;
            ultraGridBand3.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            ultraGridBand3.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            ultraGridBand3.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand3.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridBand3.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridBand3.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridBand3.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            summarySettings3.Appearance = appearance13;
            summarySettings3.GroupBySummaryValueAppearance = appearance4;
            summarySettings3.ShowCalculatingText = Infragistics.Win.DefaultableBoolean.False;
            summarySettings3.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
            ultraGridBand3.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings3});
            this.ultraGridNew.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ultraGridNew.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridNew.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridNew.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridNew.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridNew.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridNew.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGridNew.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            this.ultraGridNew.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.ultraGridNew.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.ultraGridNew.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.ultraGridNew.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.ultraGridNew.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridNew.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ultraGridNew.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.VisibleIndex;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridNew.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.ultraGridNew.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridNew.DisplayLayout.Override.RowSelectorAppearance = appearance3;
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridNew.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance15;
            this.ultraGridNew.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridNew.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridNew.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridNew.ExitEditModeOnLeave = false;
            this.ultraGridNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridNew.Location = new System.Drawing.Point(11, 150);
            this.ultraGridNew.Name = "ultraGridNew";
            this.ultraGridNew.Size = new System.Drawing.Size(565, 327);
            this.ultraGridNew.TabIndex = 16;
            this.ultraGridNew.TabStop = false;
            this.ultraGridNew.Text = "New Ticker List";
            this.ultraGridNew.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.ultraGridNew.AfterCellActivate += new System.EventHandler(this.ultraGridNew_AfterCellActivate);
            this.ultraGridNew.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridNew_InitializeLayout);
            this.ultraGridNew.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridNew_InitializeRow);
            this.ultraGridNew.AfterRowActivate += new System.EventHandler(this.ultraGridNew_AfterRowActivate);
            this.ultraGridNew.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGridNew_BeforeRowActivate);
            this.ultraGridNew.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridNew_CellChange);
            this.ultraGridNew.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGridNew_BeforeCellActivate);
            this.ultraGridNew.BeforeSummaryDialog += new Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventHandler(this.ultraGridNew_BeforeSummaryDialog);
            this.ultraGridNew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGridNew_KeyDown);
            this.ultraGridNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGridNew_MouseDown);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Tickers And Shares|*.txs|Tickers Only|*.txt|Tickers And Weight|*.txw";
            this.saveFileDialog.InitialDirectory = "C:\\Dorvera51\\Ports";
            this.saveFileDialog.Title = "Export Account As Ticker List...";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
            this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openFileDialog.Title = "Load Ticker List...";
            // 
            // ultraGridFull
            // 
            this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridFull.DataMember = "SearchTickerList";
            this.ultraGridFull.DataSource = this.dataSetTickerList;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            appearance17.BorderColor = System.Drawing.Color.LightGray;
            this.ultraGridFull.DisplayLayout.Appearance = appearance17;
            this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand4.CardSettings.CardScrollbars = Infragistics.Win.UltraWinGrid.CardScrollbars.ColumnAndCard;
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            ultraGridColumn57.Header.Appearance = appearance18;
            ultraGridColumn57.Header.VisiblePosition = 0;
            ultraGridColumn57.Width = 67;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            ultraGridColumn58.Header.Appearance = appearance14;
            ultraGridColumn58.Header.VisiblePosition = 1;
            ultraGridColumn58.Width = 271;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn57,
            ultraGridColumn58});
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            ultraGridBand4.Header.Appearance = appearance5;
            this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ultraGridFull.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridFull.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridFull.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridFull.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridFull.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridFull.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGridFull.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridFull.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.VisibleIndex;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance19.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridFull.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridFull.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance20.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridFull.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance20;
            this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridFull.Location = new System.Drawing.Point(654, 166);
            this.ultraGridFull.Name = "ultraGridFull";
            this.ultraGridFull.Size = new System.Drawing.Size(359, 309);
            this.ultraGridFull.TabIndex = 13;
            this.ultraGridFull.TabStop = false;
            this.ultraGridFull.Text = "Universe List";
            this.ultraGridFull.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridFull_DoubleClickRow);
            // 
            // TickerListManager_Fill_Panel
            // 
            this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.TickerListManager_Fill_Panel.Controls.Add(this.panelPad);
            this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
            this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(1027, 638);
            this.TickerListManager_Fill_Panel.TabIndex = 0;
            this.TickerListManager_Fill_Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.TickerListManager_Fill_Panel_Paint);
            // 
            // panelPad
            // 
            this.panelPad.Controls.Add(this.splitContainer1);
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPad.Location = new System.Drawing.Point(0, 0);
            this.panelPad.Name = "panelPad";
            this.panelPad.Size = new System.Drawing.Size(1027, 638);
            this.panelPad.TabIndex = 43;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelTop);
            this.splitContainer1.Panel1MinSize = 335;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelBottom);
            this.splitContainer1.Panel2MinSize = 2;
            this.splitContainer1.Size = new System.Drawing.Size(1027, 638);
            this.splitContainer1.SplitterDistance = 534;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panelTop.Controls.Add(this.labelDate);
            this.panelTop.Controls.Add(this.comboBoxListOfSnapshotDates);
            this.panelTop.Controls.Add(this.comboBoxImportToSubGroup);
            this.panelTop.Controls.Add(this.buttonHideShowSnaphots);
            this.panelTop.Controls.Add(this.comboBoxImportToGroup);
            this.panelTop.Controls.Add(this.textBoxDescription);
            this.panelTop.Controls.Add(this.label5);
            this.panelTop.Controls.Add(this.buttonRemoveCustom);
            this.panelTop.Controls.Add(this.buttonRemoveMF);
            this.panelTop.Controls.Add(this.buttonRemoveETF);
            this.panelTop.Controls.Add(this.rbTickersWeight);
            this.panelTop.Controls.Add(this.rbTickersShares);
            this.panelTop.Controls.Add(this.rbTickersOnly);
            this.panelTop.Controls.Add(this.label4);
            this.panelTop.Controls.Add(this.groupBox2);
            this.panelTop.Controls.Add(this.textBoxPortfolioName);
            this.panelTop.Controls.Add(this.label3);
            this.panelTop.Controls.Add(this.typesComboBox);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.ultraGridFull);
            this.panelTop.Controls.Add(this.ultraGridNew);
            this.panelTop.Controls.Add(this.clearNewListButton);
            this.panelTop.Controls.Add(this.removeCurrentFromNewListButton);
            this.panelTop.Controls.Add(this.addCurrentToNewListButton);
            this.panelTop.Controls.Add(this.groupBox1);
            this.panelTop.Controls.Add(this.labelImpToSub);
            this.panelTop.Controls.Add(this.labelImportTo);
            this.panelTop.Controls.Add(this.labelSave);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1027, 534);
            this.panelTop.TabIndex = 0;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(735, 43);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(93, 13);
            this.labelDate.TabIndex = 46;
            this.labelDate.Text = "Date of Snapshot:";
            // 
            // comboBoxListOfSnapshotDates
            // 
            this.comboBoxListOfSnapshotDates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxListOfSnapshotDates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxListOfSnapshotDates.FormattingEnabled = true;
            this.comboBoxListOfSnapshotDates.Items.AddRange(new object[] {
            "None"});
            this.comboBoxListOfSnapshotDates.Location = new System.Drawing.Point(830, 39);
            this.comboBoxListOfSnapshotDates.MaxDropDownItems = 10;
            this.comboBoxListOfSnapshotDates.Name = "comboBoxListOfSnapshotDates";
            this.comboBoxListOfSnapshotDates.Size = new System.Drawing.Size(141, 21);
            this.comboBoxListOfSnapshotDates.TabIndex = 2;
            this.comboBoxListOfSnapshotDates.TabStop = false;
            // 
            // comboBoxImportToSubGroup
            // 
            this.comboBoxImportToSubGroup.DropDownWidth = 150;
            this.comboBoxImportToSubGroup.FormattingEnabled = true;
            this.comboBoxImportToSubGroup.Location = new System.Drawing.Point(438, 39);
            this.comboBoxImportToSubGroup.Name = "comboBoxImportToSubGroup";
            this.comboBoxImportToSubGroup.Size = new System.Drawing.Size(291, 21);
            this.comboBoxImportToSubGroup.TabIndex = 3;
            // 
            // comboBoxImportToGroup
            // 
            this.comboBoxImportToGroup.DropDownWidth = 150;
            this.comboBoxImportToGroup.FormattingEnabled = true;
            this.comboBoxImportToGroup.Location = new System.Drawing.Point(91, 39);
            this.comboBoxImportToGroup.Name = "comboBoxImportToGroup";
            this.comboBoxImportToGroup.Size = new System.Drawing.Size(265, 21);
            this.comboBoxImportToGroup.TabIndex = 2;
            this.comboBoxImportToGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxImportToGroup_SelectedIndexChanged);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(80, 66);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ShortcutsEnabled = false;
            this.textBoxDescription.Size = new System.Drawing.Size(462, 20);
            this.textBoxDescription.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Description:";
            // 
            // buttonRemoveCustom
            // 
            this.buttonRemoveCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveCustom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonRemoveCustom.Location = new System.Drawing.Point(582, 345);
            this.buttonRemoveCustom.Name = "buttonRemoveCustom";
            this.buttonRemoveCustom.Size = new System.Drawing.Size(66, 23);
            this.buttonRemoveCustom.TabIndex = 11;
            this.buttonRemoveCustom.Text = "Custom >>";
            this.toolTip1.SetToolTip(this.buttonRemoveCustom, "Remove All Custom Tickers");
            this.buttonRemoveCustom.UseVisualStyleBackColor = false;
            this.buttonRemoveCustom.Click += new System.EventHandler(this.buttonRemoveCustom_Click);
            // 
            // buttonRemoveMF
            // 
            this.buttonRemoveMF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveMF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonRemoveMF.Location = new System.Drawing.Point(582, 322);
            this.buttonRemoveMF.Name = "buttonRemoveMF";
            this.buttonRemoveMF.Size = new System.Drawing.Size(66, 23);
            this.buttonRemoveMF.TabIndex = 10;
            this.buttonRemoveMF.Text = "MF >>";
            this.toolTip1.SetToolTip(this.buttonRemoveMF, "Remove All Mutual Funds Tickers");
            this.buttonRemoveMF.UseVisualStyleBackColor = false;
            this.buttonRemoveMF.Click += new System.EventHandler(this.buttonRemoveMF_Click);
            // 
            // buttonRemoveETF
            // 
            this.buttonRemoveETF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveETF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonRemoveETF.Location = new System.Drawing.Point(582, 299);
            this.buttonRemoveETF.Name = "buttonRemoveETF";
            this.buttonRemoveETF.Size = new System.Drawing.Size(66, 23);
            this.buttonRemoveETF.TabIndex = 9;
            this.buttonRemoveETF.Text = "ETF >>";
            this.toolTip1.SetToolTip(this.buttonRemoveETF, "Remove All Exchange Traded Funds Tickers");
            this.buttonRemoveETF.UseVisualStyleBackColor = false;
            this.buttonRemoveETF.Click += new System.EventHandler(this.buttonRemoveETF_Click);
            // 
            // rbTickersWeight
            // 
            this.rbTickersWeight.AutoSize = true;
            this.rbTickersWeight.Location = new System.Drawing.Point(781, 13);
            this.rbTickersWeight.Name = "rbTickersWeight";
            this.rbTickersWeight.Size = new System.Drawing.Size(111, 17);
            this.rbTickersWeight.TabIndex = 8;
            this.rbTickersWeight.Text = "Tickers && Weights";
            this.rbTickersWeight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbTickersWeight.UseVisualStyleBackColor = true;
            this.rbTickersWeight.Visible = false;
            this.rbTickersWeight.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
            // 
            // rbTickersShares
            // 
            this.rbTickersShares.AutoSize = true;
            this.rbTickersShares.Location = new System.Drawing.Point(898, 17);
            this.rbTickersShares.Name = "rbTickersShares";
            this.rbTickersShares.Size = new System.Drawing.Size(105, 17);
            this.rbTickersShares.TabIndex = 23;
            this.rbTickersShares.Text = "Tickers && Shares";
            this.rbTickersShares.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbTickersShares.UseVisualStyleBackColor = true;
            this.rbTickersShares.Visible = false;
            this.rbTickersShares.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
            // 
            // rbTickersOnly
            // 
            this.rbTickersOnly.AutoSize = true;
            this.rbTickersOnly.Location = new System.Drawing.Point(887, 16);
            this.rbTickersOnly.Name = "rbTickersOnly";
            this.rbTickersOnly.Size = new System.Drawing.Size(84, 17);
            this.rbTickersOnly.TabIndex = 22;
            this.rbTickersOnly.Text = "Tickers Only";
            this.rbTickersOnly.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbTickersOnly.UseVisualStyleBackColor = true;
            this.rbTickersOnly.Visible = false;
            this.rbTickersOnly.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(908, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Type Of View:";
            this.label4.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.buttonLoadListFromFile);
            this.groupBox2.Controls.Add(this.addButton);
            this.groupBox2.Controls.Add(this.tickerTextBox);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(11, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(565, 38);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            // 
            // buttonLoadListFromFile
            // 
            this.buttonLoadListFromFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonLoadListFromFile.Location = new System.Drawing.Point(241, 13);
            this.buttonLoadListFromFile.Name = "buttonLoadListFromFile";
            this.buttonLoadListFromFile.Size = new System.Drawing.Size(119, 21);
            this.buttonLoadListFromFile.TabIndex = 2;
            this.buttonLoadListFromFile.Text = "Load List From File...";
            this.toolTip1.SetToolTip(this.buttonLoadListFromFile, "Load List From File...");
            this.buttonLoadListFromFile.UseVisualStyleBackColor = false;
            this.buttonLoadListFromFile.Click += new System.EventHandler(this.buttonLoadListFromFile_Click);
            // 
            // addButton
            // 
            this.addButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.addButton.Location = new System.Drawing.Point(166, 13);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(51, 21);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = false;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // tickerTextBox
            // 
            this.tickerTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tickerTextBox.Location = new System.Drawing.Point(45, 13);
            this.tickerTextBox.Name = "tickerTextBox";
            this.tickerTextBox.Size = new System.Drawing.Size(118, 20);
            this.tickerTextBox.TabIndex = 0;
            this.tickerTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tickerTextBox_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Ticker:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPortfolioName
            // 
            this.textBoxPortfolioName.Location = new System.Drawing.Point(91, 14);
            this.textBoxPortfolioName.MaxLength = 9;
            this.textBoxPortfolioName.Name = "textBoxPortfolioName";
            this.textBoxPortfolioName.ShortcutsEnabled = false;
            this.textBoxPortfolioName.Size = new System.Drawing.Size(110, 20);
            this.textBoxPortfolioName.TabIndex = 0;
            this.textBoxPortfolioName.TextChanged += new System.EventHandler(this.textBoxPortfolioName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Account Code:";
            // 
            // typesComboBox
            // 
            this.typesComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typesComboBox.DropDownWidth = 200;
            this.typesComboBox.FormattingEnabled = true;
            this.typesComboBox.Items.AddRange(new object[] {
            "Individual Companies",
            "Exchange Traded Funds",
            "Mutual Funds",
            "Cash"});
            this.typesComboBox.Location = new System.Drawing.Point(746, 81);
            this.typesComboBox.Name = "typesComboBox";
            this.typesComboBox.Size = new System.Drawing.Size(226, 21);
            this.typesComboBox.TabIndex = 5;
            this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(659, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Universe List Of:";
            // 
            // labelImpToSub
            // 
            this.labelImpToSub.AutoSize = true;
            this.labelImpToSub.Location = new System.Drawing.Point(359, 43);
            this.labelImpToSub.Name = "labelImpToSub";
            this.labelImpToSub.Size = new System.Drawing.Size(67, 13);
            this.labelImpToSub.TabIndex = 0;
            this.labelImpToSub.Text = "Client Name:";
            this.labelImpToSub.Click += new System.EventHandler(this.labelImpToSub_Click);
            // 
            // labelImportTo
            // 
            this.labelImportTo.AutoSize = true;
            this.labelImportTo.Location = new System.Drawing.Point(14, 43);
            this.labelImportTo.Name = "labelImportTo";
            this.labelImportTo.Size = new System.Drawing.Size(76, 13);
            this.labelImportTo.TabIndex = 25;
            this.labelImportTo.Text = "Manager........:";
            // 
            // labelSave
            // 
            this.labelSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSave.ForeColor = System.Drawing.Color.Maroon;
            this.labelSave.Location = new System.Drawing.Point(353, 166);
            this.labelSave.Name = "labelSave";
            this.labelSave.Size = new System.Drawing.Size(320, 59);
            this.labelSave.TabIndex = 60;
            this.labelSave.Text = "Please wait while the data is being saved.";
            this.labelSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSave.UseWaitCursor = true;
            this.labelSave.Visible = false;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.panelBottom.Controls.Add(this.tabControlSnapShots);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1027, 100);
            this.panelBottom.TabIndex = 0;
            // 
            // tabControlSnapShots
            // 
            this.tabControlSnapShots.Controls.Add(this.tabPagePortfolio);
            this.tabControlSnapShots.Controls.Add(this.tabPageLANSAROReports);
            this.tabControlSnapShots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSnapShots.ItemSize = new System.Drawing.Size(56, 18);
            this.tabControlSnapShots.Location = new System.Drawing.Point(0, 0);
            this.tabControlSnapShots.Name = "tabControlSnapShots";
            this.tabControlSnapShots.SelectedIndex = 0;
            this.tabControlSnapShots.Size = new System.Drawing.Size(1027, 100);
            this.tabControlSnapShots.TabIndex = 3;
            this.tabControlSnapShots.TabStop = false;
            this.tabControlSnapShots.SelectedIndexChanged += new System.EventHandler(this.tabControlSnapShots_SelectedIndexChanged);
            // 
            // tabPagePortfolio
            // 
            this.tabPagePortfolio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.tabPagePortfolio.Controls.Add(this.panelPortfolioPad);
            this.tabPagePortfolio.Location = new System.Drawing.Point(4, 22);
            this.tabPagePortfolio.Margin = new System.Windows.Forms.Padding(0);
            this.tabPagePortfolio.Name = "tabPagePortfolio";
            this.tabPagePortfolio.Size = new System.Drawing.Size(1019, 74);
            this.tabPagePortfolio.TabIndex = 1;
            this.tabPagePortfolio.Text = "Portfolio";
            this.tabPagePortfolio.UseVisualStyleBackColor = true;
            // 
            // panelPortfolioPad
            // 
            this.panelPortfolioPad.Controls.Add(this.panel2);
            this.panelPortfolioPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPortfolioPad.Location = new System.Drawing.Point(0, 0);
            this.panelPortfolioPad.Name = "panelPortfolioPad";
            this.panelPortfolioPad.Size = new System.Drawing.Size(1019, 74);
            this.panelPortfolioPad.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.checkBoxExcludeCash_PA);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.checkBoxExcludeCustom_PA);
            this.panel2.Controls.Add(this.checkBoxExcludeETF_PA);
            this.panel2.Controls.Add(this.checkBoxExcludeMF_PA);
            this.panel2.Controls.Add(this.buttonPrinterSetUpFromPARep);
            this.panel2.Controls.Add(this.buttonPrintFromPARep);
            this.panel2.Controls.Add(this.buttonViewPortfolioReport);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1019, 37);
            this.panel2.TabIndex = 2;
            // 
            // checkBoxExcludeCash_PA
            // 
            this.checkBoxExcludeCash_PA.AutoSize = true;
            this.checkBoxExcludeCash_PA.Location = new System.Drawing.Point(529, 9);
            this.checkBoxExcludeCash_PA.Name = "checkBoxExcludeCash_PA";
            this.checkBoxExcludeCash_PA.Size = new System.Drawing.Size(50, 17);
            this.checkBoxExcludeCash_PA.TabIndex = 59;
            this.checkBoxExcludeCash_PA.TabStop = false;
            this.checkBoxExcludeCash_PA.Text = "Cash";
            this.checkBoxExcludeCash_PA.UseVisualStyleBackColor = true;
            this.checkBoxExcludeCash_PA.Click += new System.EventHandler(this.checkBoxExcludeCash_PA_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(327, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 57;
            this.label7.Text = "Exclude Tickers:";
            // 
            // checkBoxExcludeCustom_PA
            // 
            this.checkBoxExcludeCustom_PA.AutoSize = true;
            this.checkBoxExcludeCustom_PA.Checked = true;
            this.checkBoxExcludeCustom_PA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExcludeCustom_PA.Location = new System.Drawing.Point(666, 9);
            this.checkBoxExcludeCustom_PA.Name = "checkBoxExcludeCustom_PA";
            this.checkBoxExcludeCustom_PA.Size = new System.Drawing.Size(61, 17);
            this.checkBoxExcludeCustom_PA.TabIndex = 0;
            this.checkBoxExcludeCustom_PA.TabStop = false;
            this.checkBoxExcludeCustom_PA.Text = "Custom";
            this.checkBoxExcludeCustom_PA.UseVisualStyleBackColor = true;
            this.checkBoxExcludeCustom_PA.Visible = false;
            this.checkBoxExcludeCustom_PA.Click += new System.EventHandler(this.checkBoxExcludeCustom_PA_Click);
            // 
            // checkBoxExcludeETF_PA
            // 
            this.checkBoxExcludeETF_PA.AutoSize = true;
            this.checkBoxExcludeETF_PA.Location = new System.Drawing.Point(457, 9);
            this.checkBoxExcludeETF_PA.Name = "checkBoxExcludeETF_PA";
            this.checkBoxExcludeETF_PA.Size = new System.Drawing.Size(71, 17);
            this.checkBoxExcludeETF_PA.TabIndex = 54;
            this.checkBoxExcludeETF_PA.TabStop = false;
            this.checkBoxExcludeETF_PA.Text = "ETF/CEF";
            this.checkBoxExcludeETF_PA.UseVisualStyleBackColor = true;
            this.checkBoxExcludeETF_PA.Click += new System.EventHandler(this.checkBoxExcludeETF_PA_Click);
            // 
            // checkBoxExcludeMF_PA
            // 
            this.checkBoxExcludeMF_PA.AutoSize = true;
            this.checkBoxExcludeMF_PA.Location = new System.Drawing.Point(414, 9);
            this.checkBoxExcludeMF_PA.Name = "checkBoxExcludeMF_PA";
            this.checkBoxExcludeMF_PA.Size = new System.Drawing.Size(41, 17);
            this.checkBoxExcludeMF_PA.TabIndex = 53;
            this.checkBoxExcludeMF_PA.TabStop = false;
            this.checkBoxExcludeMF_PA.Text = "MF";
            this.checkBoxExcludeMF_PA.UseVisualStyleBackColor = true;
            this.checkBoxExcludeMF_PA.Click += new System.EventHandler(this.checkBoxExcludeMF_PA_Click);
            // 
            // buttonPrinterSetUpFromPARep
            // 
            this.buttonPrinterSetUpFromPARep.ImageList = this.imageListToolBar;
            this.buttonPrinterSetUpFromPARep.Location = new System.Drawing.Point(241, 5);
            this.buttonPrinterSetUpFromPARep.Name = "buttonPrinterSetUpFromPARep";
            this.buttonPrinterSetUpFromPARep.Size = new System.Drawing.Size(80, 23);
            this.buttonPrinterSetUpFromPARep.TabIndex = 51;
            this.buttonPrinterSetUpFromPARep.TabStop = false;
            this.buttonPrinterSetUpFromPARep.Text = "Printer Setup";
            this.buttonPrinterSetUpFromPARep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPrinterSetUpFromPARep.UseVisualStyleBackColor = true;
            this.buttonPrinterSetUpFromPARep.Click += new System.EventHandler(this.buttonPrinterSetUpFromPARep_Click);
            // 
            // tabPageLANSAROReports
            // 
            this.tabPageLANSAROReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.tabPageLANSAROReports.Location = new System.Drawing.Point(4, 22);
            this.tabPageLANSAROReports.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageLANSAROReports.Name = "tabPageLANSAROReports";
            this.tabPageLANSAROReports.Size = new System.Drawing.Size(1019, 74);
            this.tabPageLANSAROReports.TabIndex = 0;
            this.tabPageLANSAROReports.Text = "Company";
            this.tabPageLANSAROReports.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.checkBoxExcludeCash_LANSARO);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.checkBoxExcludeCustom_LANSARO);
            this.panel1.Controls.Add(this.checkBoxExcludeETF_LANSARO);
            this.panel1.Controls.Add(this.checkBoxExcludeMF_LANSARO);
            this.panel1.Controls.Add(this.buttonPrinterSetupFromLansaroRep);
            this.panel1.Controls.Add(this.buttonPrintFromLansaroRep);
            this.panel1.Controls.Add(this.buttonRefreshReports);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(999, 37);
            this.panel1.TabIndex = 2;
            // 
            // checkBoxExcludeCash_LANSARO
            // 
            this.checkBoxExcludeCash_LANSARO.AutoSize = true;
            this.checkBoxExcludeCash_LANSARO.Location = new System.Drawing.Point(529, 9);
            this.checkBoxExcludeCash_LANSARO.Name = "checkBoxExcludeCash_LANSARO";
            this.checkBoxExcludeCash_LANSARO.Size = new System.Drawing.Size(50, 17);
            this.checkBoxExcludeCash_LANSARO.TabIndex = 59;
            this.checkBoxExcludeCash_LANSARO.Text = "Cash";
            this.checkBoxExcludeCash_LANSARO.UseVisualStyleBackColor = true;
            this.checkBoxExcludeCash_LANSARO.Click += new System.EventHandler(this.checkBoxExcludeCash_LANSARO_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(327, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 56;
            this.label6.Text = "Exclude Tickers:";
            // 
            // checkBoxExcludeCustom_LANSARO
            // 
            this.checkBoxExcludeCustom_LANSARO.AutoSize = true;
            this.checkBoxExcludeCustom_LANSARO.Checked = true;
            this.checkBoxExcludeCustom_LANSARO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExcludeCustom_LANSARO.Location = new System.Drawing.Point(588, 9);
            this.checkBoxExcludeCustom_LANSARO.Name = "checkBoxExcludeCustom_LANSARO";
            this.checkBoxExcludeCustom_LANSARO.Size = new System.Drawing.Size(64, 17);
            this.checkBoxExcludeCustom_LANSARO.TabIndex = 55;
            this.checkBoxExcludeCustom_LANSARO.Text = " Custom";
            this.checkBoxExcludeCustom_LANSARO.UseVisualStyleBackColor = true;
            this.checkBoxExcludeCustom_LANSARO.Visible = false;
            this.checkBoxExcludeCustom_LANSARO.Click += new System.EventHandler(this.checkBoxExcludeCustom_LANSARO_Click);
            // 
            // checkBoxExcludeETF_LANSARO
            // 
            this.checkBoxExcludeETF_LANSARO.AutoSize = true;
            this.checkBoxExcludeETF_LANSARO.Location = new System.Drawing.Point(457, 9);
            this.checkBoxExcludeETF_LANSARO.Name = "checkBoxExcludeETF_LANSARO";
            this.checkBoxExcludeETF_LANSARO.Size = new System.Drawing.Size(71, 17);
            this.checkBoxExcludeETF_LANSARO.TabIndex = 54;
            this.checkBoxExcludeETF_LANSARO.Text = "ETF/CEF";
            this.checkBoxExcludeETF_LANSARO.UseVisualStyleBackColor = true;
            this.checkBoxExcludeETF_LANSARO.Click += new System.EventHandler(this.checkBoxExcludeETF_LANSARO_Click);
            // 
            // checkBoxExcludeMF_LANSARO
            // 
            this.checkBoxExcludeMF_LANSARO.AutoSize = true;
            this.checkBoxExcludeMF_LANSARO.Location = new System.Drawing.Point(414, 9);
            this.checkBoxExcludeMF_LANSARO.Name = "checkBoxExcludeMF_LANSARO";
            this.checkBoxExcludeMF_LANSARO.Size = new System.Drawing.Size(41, 17);
            this.checkBoxExcludeMF_LANSARO.TabIndex = 53;
            this.checkBoxExcludeMF_LANSARO.Text = "MF";
            this.checkBoxExcludeMF_LANSARO.UseVisualStyleBackColor = true;
            this.checkBoxExcludeMF_LANSARO.Click += new System.EventHandler(this.checkBoxExcludeMF_LANSARO_Click);
            // 
            // buttonPrinterSetupFromLansaroRep
            // 
            this.buttonPrinterSetupFromLansaroRep.ImageList = this.imageListToolBar;
            this.buttonPrinterSetupFromLansaroRep.Location = new System.Drawing.Point(241, 5);
            this.buttonPrinterSetupFromLansaroRep.Name = "buttonPrinterSetupFromLansaroRep";
            this.buttonPrinterSetupFromLansaroRep.Size = new System.Drawing.Size(80, 23);
            this.buttonPrinterSetupFromLansaroRep.TabIndex = 50;
            this.buttonPrinterSetupFromLansaroRep.Text = "Printer Setup";
            this.buttonPrinterSetupFromLansaroRep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPrinterSetupFromLansaroRep.UseVisualStyleBackColor = true;
            this.buttonPrinterSetupFromLansaroRep.Click += new System.EventHandler(this.buttonPrinterSetupFromLansaroRep_Click);
            // 
            // _TickerListManager_Toolbars_Dock_Area_Left
            // 
            this._TickerListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this._TickerListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TickerListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._TickerListManager_Toolbars_Dock_Area_Left.Name = "_TickerListManager_Toolbars_Dock_Area_Left";
            this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 638);
            this._TickerListManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Right
            // 
            this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1027, 26);
            this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
            this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 638);
            this._TickerListManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Top
            // 
            this._TickerListManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this._TickerListManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TickerListManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TickerListManager_Toolbars_Dock_Area_Top.Name = "_TickerListManager_Toolbars_Dock_Area_Top";
            this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1027, 26);
            this._TickerListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Bottom
            // 
            this._TickerListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this._TickerListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 664);
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Name = "_TickerListManager_Toolbars_Dock_Area_Bottom";
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1027, 0);
            this._TickerListManager_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // listOfReports
            // 
            this.listOfReports.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.listOfReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listOfReports.Location = new System.Drawing.Point(0, 0);
            this.listOfReports.Name = "listOfReports";
            this.listOfReports.Size = new System.Drawing.Size(999, 39);
            this.listOfReports.TabIndex = 3;
            // 
            // ultraToolbarsManager1
            // 
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.ultraToolbarsManager1.Appearance = appearance21;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            controlContainerTool1.ControlName = "saveButton";
            controlContainerTool1.InstanceProps.Width = 90;
            controlContainerTool2.ControlName = "buttonSaveAs";
            controlContainerTool2.InstanceProps.Width = 90;
            controlContainerTool3.ControlName = "buttonHideShowSnaphots";
            controlContainerTool4.ControlName = "buttonExport";
            controlContainerTool4.InstanceProps.Width = 90;
            controlContainerTool5.ControlName = "cancelButton";
            controlContainerTool5.InstanceProps.Width = 90;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool1,
            controlContainerTool2,
            controlContainerTool3,
            controlContainerTool4,
            controlContainerTool5});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "ManageToolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance27.Image = 0;
            controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool7.ControlName = "saveButton";
            appearance28.Image = 1;
            controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            appearance22.Image = 1;
            controlContainerTool7.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance22;
            controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool7.SharedPropsInternal.Width = 90;
            appearance29.Image = 2;
            controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance30.Image = 3;
            controlContainerTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            controlContainerTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance24.Image = 4;
            controlContainerTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            controlContainerTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool11.ControlName = "cancelButton";
            appearance31.Image = 5;
            controlContainerTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            controlContainerTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool11.SharedPropsInternal.Width = 90;
            controlContainerTool12.ControlName = "buttonHideShowSnaphots";
            controlContainerTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool12.SharedPropsInternal.Visible = false;
            controlContainerTool13.SharedPropsInternal.Caption = "Print";
            controlContainerTool14.ControlName = "buttonSaveAs";
            controlContainerTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool14.SharedPropsInternal.Width = 90;
            controlContainerTool15.ControlName = "buttonExport";
            controlContainerTool15.SharedPropsInternal.AllowMultipleInstances = true;
            controlContainerTool15.SharedPropsInternal.Width = 90;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool6,
            controlContainerTool7,
            controlContainerTool8,
            controlContainerTool9,
            controlContainerTool10,
            controlContainerTool11,
            controlContainerTool12,
            controlContainerTool13,
            controlContainerTool14,
            controlContainerTool15});
            // 
            // buttonExport
            // 
            this.buttonExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonExport.ImageIndex = 12;
            this.buttonExport.ImageList = this.imageListToolBar;
            this.buttonExport.Location = new System.Drawing.Point(260, 1);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(90, 25);
            this.buttonExport.TabIndex = 2;
            this.buttonExport.Text = "Export";
            this.buttonExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonExport, "Export Account As Ticker List...");
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonSaveAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveAs.ImageIndex = 11;
            this.buttonSaveAs.ImageList = this.imageListToolBar;
            this.buttonSaveAs.Location = new System.Drawing.Point(135, 0);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(90, 25);
            this.buttonSaveAs.TabIndex = 1;
            this.buttonSaveAs.Text = "Save As...";
            this.buttonSaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonSaveAs, "Save As...");
            this.buttonSaveAs.UseVisualStyleBackColor = false;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.saveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveButton.ImageIndex = 1;
            this.saveButton.ImageList = this.imageListToolBar;
            this.saveButton.Location = new System.Drawing.Point(10, 1);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(90, 25);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Save";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.saveButton, "Save");
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // buttonHideShowSnaphots
            // 
            this.buttonHideShowSnaphots.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonHideShowSnaphots.ImageIndex = 6;
            this.buttonHideShowSnaphots.ImageList = this.imageListToolBar;
            this.buttonHideShowSnaphots.Location = new System.Drawing.Point(274, -26);
            this.buttonHideShowSnaphots.Name = "buttonHideShowSnaphots";
            this.buttonHideShowSnaphots.Size = new System.Drawing.Size(119, 25);
            this.buttonHideShowSnaphots.TabIndex = 43;
            this.buttonHideShowSnaphots.Text = "Show Snapshots";
            this.buttonHideShowSnaphots.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonHideShowSnaphots, "Close Editor");
            this.buttonHideShowSnaphots.UseVisualStyleBackColor = false;
            this.buttonHideShowSnaphots.Click += new System.EventHandler(this.buttonHideShowSnaphots_Click);
            // 
            // buttonPrintFromPARep
            // 
            this.buttonPrintFromPARep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonPrintFromPARep.ImageIndex = 7;
            this.buttonPrintFromPARep.ImageList = this.imageListToolBar;
            this.buttonPrintFromPARep.Location = new System.Drawing.Point(160, 5);
            this.buttonPrintFromPARep.Name = "buttonPrintFromPARep";
            this.buttonPrintFromPARep.Size = new System.Drawing.Size(80, 23);
            this.buttonPrintFromPARep.TabIndex = 46;
            this.buttonPrintFromPARep.TabStop = false;
            this.buttonPrintFromPARep.Text = "Print";
            this.buttonPrintFromPARep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonPrintFromPARep, "Close Editor");
            this.buttonPrintFromPARep.UseVisualStyleBackColor = false;
            // 
            // buttonViewPortfolioReport
            // 
            this.buttonViewPortfolioReport.ImageIndex = 8;
            this.buttonViewPortfolioReport.ImageList = this.imageListToolBar;
            this.buttonViewPortfolioReport.Location = new System.Drawing.Point(8, 5);
            this.buttonViewPortfolioReport.Name = "buttonViewPortfolioReport";
            this.buttonViewPortfolioReport.Size = new System.Drawing.Size(151, 23);
            this.buttonViewPortfolioReport.TabIndex = 0;
            this.buttonViewPortfolioReport.TabStop = false;
            this.buttonViewPortfolioReport.Text = "Print Preview";
            this.buttonViewPortfolioReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonViewPortfolioReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonViewPortfolioReport.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 5;
            this.cancelButton.ImageList = this.imageListToolBar;
            this.cancelButton.Location = new System.Drawing.Point(369, 1);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Close";
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cancelButton, "Close Editor");
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // buttonPrintFromLansaroRep
            // 
            this.buttonPrintFromLansaroRep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonPrintFromLansaroRep.ImageIndex = 7;
            this.buttonPrintFromLansaroRep.ImageList = this.imageListToolBar;
            this.buttonPrintFromLansaroRep.Location = new System.Drawing.Point(160, 5);
            this.buttonPrintFromLansaroRep.Name = "buttonPrintFromLansaroRep";
            this.buttonPrintFromLansaroRep.Size = new System.Drawing.Size(80, 23);
            this.buttonPrintFromLansaroRep.TabIndex = 46;
            this.buttonPrintFromLansaroRep.Text = "Print";
            this.buttonPrintFromLansaroRep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonPrintFromLansaroRep, "Close Editor");
            this.buttonPrintFromLansaroRep.UseVisualStyleBackColor = false;
            // 
            // buttonRefreshReports
            // 
            this.buttonRefreshReports.ImageIndex = 9;
            this.buttonRefreshReports.ImageList = this.imageListToolBar;
            this.buttonRefreshReports.Location = new System.Drawing.Point(9, 5);
            this.buttonRefreshReports.Name = "buttonRefreshReports";
            this.buttonRefreshReports.Size = new System.Drawing.Size(151, 23);
            this.buttonRefreshReports.TabIndex = 1;
            this.buttonRefreshReports.Text = "Refresh Reports Preview";
            this.buttonRefreshReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRefreshReports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRefreshReports.UseVisualStyleBackColor = true;
            // 
            // TickerListManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1027, 664);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.TickerListManager_Fill_Panel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TickerListManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TickerListManager_FormClosing);
            this.Shown += new System.EventHandler(this.TickerListManager_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListManager_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
            this.TickerListManager_Fill_Panel.ResumeLayout(false);
            this.panelPad.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.tabControlSnapShots.ResumeLayout(false);
            this.tabPagePortfolio.ResumeLayout(false);
            this.panelPortfolioPad.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
 
        }

        #endregion
    }
}
