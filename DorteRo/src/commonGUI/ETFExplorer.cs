/*
 * Lets the user pick one exchange traded fund from category trees in two explorer bars or from a
 * filterable ticker and company grid, and keeps the two views on the same fund. When the form is
 * shown, it fills dataTableETF, copies ticker and company into SearchTickerList (the table the
 * grid displays), and selects the first row. Tree clicks reach GetKey directly. A grid choice goes
 * through GetCurrent, which writes the company name into the hidden textBoxSearch so that its
 * handler can find and select the matching tree node. Both paths write the shared key and etfName
 * fields; OK is enabled only by GetKey and is disabled whenever ClearAllSelectedInUltraExplorers
 * clears the trees. The tree handlers exist only after Init has run on explorer bars whose groups
 * are already built.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.InternalTools.Navigation;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;


namespace DorteRo.commonGUI
{
	/// <summary>
	/// Dialog used to pick an exchange traded fund.
	/// The funds are shown by category in the left and right explorer bars,
	/// and in a searchable ticker / company list on the right side.
	/// The "OK" button accepts the selected fund, the "Close" button closes the form.
	/// </summary>
	public class ETFExplorer : System.Windows.Forms.Form
	{
		#region Global Variable

	
		/// <summary>
		/// Holds every visible control except the docking areas and is anchored on all sides. The
		/// form's equal minimum and maximum widths pin its width at 956, so only the height
		/// changes.
		/// </summary>
		public System.Windows.Forms.Panel topPanel;
		/// <summary>
		/// Its groups are not created in this form, but every lookup here reads the control at
		/// index 0 of a group's container as an UltraTree. Its Equities group is opened at load,
		/// and SelectRow tries category names against this bar before the right one.
		/// </summary>
		public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar leftUltraExplorerBar;
		/// <summary>
		/// Searched after the left bar when SelectRow matches a category name; its Fixed Income
		/// group is opened at load.
		/// </summary>
		public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar rightUltraExplorerBar;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _IndexesMapUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _IndexesMapUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _IndexesMapUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _IndexesMapUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _IndexesMapAutoHideControl;
		/// <summary>
		/// Hosted by the form, it owns the four unpinned tab areas and the auto-hide control, which
		/// InitializeComponent sizes at zero width or height.
		/// </summary>
		public Infragistics.Win.UltraWinDock.UltraDockManager icaMapUltraDockManager;
		private System.Windows.Forms.Button closeButton;
		
		/// <summary>
		/// Set on each mouse move over a wired tree and reset to null after each tree click; only
		/// the mouse-move handler reads it.
		/// </summary>
		public UltraTreeNode nodeUnderMouse = null;
		public UltraTreeNode previousNodeUnderMouse = null;
		public NavigationElement element;
		/// <summary>
		/// Starts disabled. GetKey enables it and ClearAllSelectedInUltraExplorers disables it,
		/// while GetCurrent can set key without enabling it.
		/// </summary>
		private System.Windows.Forms.Button buttonGo;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTipIndexes;

		/// <summary>
		/// Ticker of the chosen fund. It is null until a selection stores one, and buttonGo_Click
		/// keeps the dialog open while it is null.
		/// </summary>
		public string key;

		/// <summary>
		/// Bound to SearchTickerList through dataSetTickerList, with one band, no editing, row
		/// selection on cell click and single-column sorting on header click; the search filters
		/// are added to this band's column filters.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet2;
		private System.Windows.Forms.Button clearFilterButton;
		
		 
		
		/// <summary>
		/// The visible search field: its casing follows the Ticker or Company option, and each
		/// change rebuilds the grid filter.
		/// </summary>
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox SearchTextBox;
		/// <summary>
		/// Holds five tables. Only SearchTickerList is bound to the grid, and only dataTableETF and
		/// SearchTickerList are filled in this form.
		/// </summary>
		private System.Data.DataSet dataSetTickerList;
		private System.Data.DataTable dataTableFull;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumnGSector;
		
		/// <summary>
		/// Its Type, Shares and Weight columns default to "Individual Companies", 0 and 0.0, so new
		/// rows carry those values until set.
		/// </summary>
		public System.Data.DataTable dataTableNew;
		private System.Data.DataColumn columnTicker;
		private System.Data.DataColumn columnCompany;
		private System.Data.DataColumn columnTickerType;
		private System.Data.DataColumn columnShares;
		private System.Data.DataColumn columnWeight;
		
		 
		/// <summary>
		/// Rebuilt from dataTableETF by FillSearchTable; it has only Ticker and Company, so the
		/// grid has no category data.
		/// </summary>
		private System.Data.DataTable SearchTickerList;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		
		 
		
		/// <summary>
		/// Filled by CommonFunctions.FillTickerCompanyData when the form is shown; FillSearchTable
		/// copies its first two columns by position, so EtfTicker and EtfCompany must stay first.
		/// </summary>
		public System.Data.DataTable dataTableETF;
		private System.Data.DataColumn EtfTicker;
		private System.Data.DataColumn EtfCompany;
		private System.Data.DataColumn dataColumnETFCategory;
		public System.Data.DataTable dataTableMF;
		private System.Data.DataColumn MfTicker;
		private System.Data.DataColumn MfCompany;
		private System.Data.DataColumn dataColumnStrategyRepresent;
		/// <summary>
		/// Company name of the chosen fund, written together with key by GetKey and GetCurrent;
		/// GetCurrent also pushes it into textBoxSearch.
		/// </summary>
		public string etfName;
		/// <summary>
		/// Next and Previous start hidden and disabled; textBoxSearch_TextChanged sets their
		/// Enabled state from the number of matches.
		/// </summary>
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonPrev;
        private Label label1;
        /// <summary>
        /// Hidden field that serves as a relay: code writes a company name or search text here, and
        /// its TextChanged handler locates the fund in the trees.
        /// </summary>
        private TextBox textBoxSearch;
		
		/// <summary>
		/// Ticker of the grid row last read by GetCurrent; unlike key, tree clicks do not set it.
		/// </summary>
		public string tickerToSet;
		/// <summary>
		/// Matches from the last textBoxSearch lookup, sorted by category, then company; null after
		/// an empty search.
		/// </summary>
		private DataRow[] rowsFind;

		#endregion
		
		/// <summary>
		/// Builds the controls only. The ETF data is loaded in the Shown handler and the tree
		/// handlers are attached by Init, so neither is in place right after construction.
		/// </summary>
		public ETFExplorer()
		{

			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the components registered in the container, such as the dock manager and
			// tooltip; the base class disposes the child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ETFExplorer));
            this.topPanel = new System.Windows.Forms.Panel();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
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
            this.columnTicker = new System.Data.DataColumn();
            this.columnCompany = new System.Data.DataColumn();
            this.columnTickerType = new System.Data.DataColumn();
            this.columnShares = new System.Data.DataColumn();
            this.columnWeight = new System.Data.DataColumn();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraOptionSet2 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.clearFilterButton = new System.Windows.Forms.Button();
            this.SearchTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.rightUltraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.leftUltraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.icaMapUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._IndexesMapUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._IndexesMapUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._IndexesMapUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._IndexesMapUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._IndexesMapAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.toolTipIndexes = new System.Windows.Forms.ToolTip(this.components);
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightUltraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftUltraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icaMapUltraDockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.topPanel.AutoScroll = true;
            this.topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(235)), ((System.Byte)(241)));
            this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.topPanel.Controls.Add(this.buttonNext);
            this.topPanel.Controls.Add(this.buttonPrev);
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.textBoxSearch);
            this.topPanel.Controls.Add(this.ultraGridFull);
            this.topPanel.Controls.Add(this.groupBox1);
            this.topPanel.Controls.Add(this.buttonGo);
            this.topPanel.Controls.Add(this.rightUltraExplorerBar);
            this.topPanel.Controls.Add(this.closeButton);
            this.topPanel.Controls.Add(this.leftUltraExplorerBar);
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(938, 721);
            this.topPanel.TabIndex = 2;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNext.Enabled = false;
            this.buttonNext.Location = new System.Drawing.Point(403, 688);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 20;
            this.buttonNext.Text = "Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Visible = false;
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev.Enabled = false;
            this.buttonPrev.Location = new System.Drawing.Point(328, 688);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(75, 23);
            this.buttonPrev.TabIndex = 19;
            this.buttonPrev.Text = "Previous";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 691);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Search:";
            this.label1.Visible = false;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxSearch.Location = new System.Drawing.Point(72, 689);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(251, 20);
            this.textBoxSearch.TabIndex = 17;
            this.textBoxSearch.Visible = false;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // ultraGridFull
            // 
            this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridFull.DataMember = "SearchTickerList";
            this.ultraGridFull.DataSource = this.dataSetTickerList;
            this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 55;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 200;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridFull.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridFull.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridFull.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridFull.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridFull.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGridFull.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridFull.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.ScrollingRegionRowIndex;
            this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridFull.Location = new System.Drawing.Point(658, 84);
            this.ultraGridFull.Name = "ultraGridFull";
            this.ultraGridFull.Size = new System.Drawing.Size(276, 594);
            this.ultraGridFull.TabIndex = 16;
            this.ultraGridFull.Text = "Universe List";
            this.ultraGridFull.AfterRowActivate += new System.EventHandler(this.ultraGridFull_AfterRowActivate);
            this.ultraGridFull.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridFull_AfterSelectChange);
            this.ultraGridFull.Click += new System.EventHandler(this.ultraGridFull_Click);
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
            this.columnTicker,
            this.columnCompany,
            this.columnTickerType,
            this.columnShares,
            this.columnWeight});
            this.dataTableNew.TableName = "NewTickerList";
            // 
            // columnTicker
            // 
            this.columnTicker.ColumnName = "Ticker";
            // 
            // columnCompany
            // 
            this.columnCompany.ColumnName = "Company";
            this.columnCompany.DefaultValue = "";
            // 
            // columnTickerType
            // 
            this.columnTickerType.ColumnName = "Type";
            this.columnTickerType.DefaultValue = "Individual Companies";
            // 
            // columnShares
            // 
            this.columnShares.ColumnName = "Shares";
            this.columnShares.DataType = typeof(int);
            this.columnShares.DefaultValue = 0;
            // 
            // columnWeight
            // 
            this.columnWeight.ColumnName = "Weight";
            this.columnWeight.DataType = typeof(double);
            this.columnWeight.DefaultValue = 0D;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraOptionSet2);
            this.groupBox1.Controls.Add(this.clearFilterButton);
            this.groupBox1.Controls.Add(this.SearchTextBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(658, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 70);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search by...";
            // 
            // ultraOptionSet2
            // 
            this.ultraOptionSet2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Ticker          ";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Company";
            this.ultraOptionSet2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet2.Location = new System.Drawing.Point(11, 21);
            this.ultraOptionSet2.Name = "ultraOptionSet2";
            this.ultraOptionSet2.Size = new System.Drawing.Size(120, 19);
            this.ultraOptionSet2.TabIndex = 8;
            this.ultraOptionSet2.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // clearFilterButton
            // 
            this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(235)), ((System.Byte)(241)));
            this.clearFilterButton.Location = new System.Drawing.Point(181, 17);
            this.clearFilterButton.Name = "clearFilterButton";
            this.clearFilterButton.Size = new System.Drawing.Size(75, 21);
            this.clearFilterButton.TabIndex = 7;
            this.clearFilterButton.Text = "Clear Filter";
            this.clearFilterButton.UseVisualStyleBackColor = false;
            this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SearchTextBox.Location = new System.Drawing.Point(11, 42);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(246, 20);
            this.SearchTextBox.TabIndex = 4;
            this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            // 
            // buttonGo
            // 
            this.buttonGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGo.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGo.Enabled = false;
            this.buttonGo.Location = new System.Drawing.Point(772, 688);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 22);
            this.buttonGo.TabIndex = 4;
            this.buttonGo.Text = "OK";
            this.buttonGo.UseVisualStyleBackColor = false;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // rightUltraExplorerBar
            // 
            this.rightUltraExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightUltraExplorerBar.Location = new System.Drawing.Point(332, 10);
            this.rightUltraExplorerBar.Name = "rightUltraExplorerBar";
            this.rightUltraExplorerBar.Size = new System.Drawing.Size(316, 667);
            this.rightUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.rightUltraExplorerBar.TabIndex = 3;
            this.rightUltraExplorerBar.Tag = "ICAMAP";
            this.rightUltraExplorerBar.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.rightUltraExplorerBar_ActiveGroupChanged);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BackColor = System.Drawing.SystemColors.Control;
            this.closeButton.Location = new System.Drawing.Point(848, 688);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 22);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // leftUltraExplorerBar
            // 
            this.leftUltraExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leftUltraExplorerBar.Location = new System.Drawing.Point(7, 10);
            this.leftUltraExplorerBar.Name = "leftUltraExplorerBar";
            this.leftUltraExplorerBar.Size = new System.Drawing.Size(316, 667);
            this.leftUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.leftUltraExplorerBar.TabIndex = 0;
            this.leftUltraExplorerBar.Tag = "ICAMAP";
            this.leftUltraExplorerBar.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.leftUltraExplorerBar_ActiveGroupChanged);
            // 
            // icaMapUltraDockManager
            // 
            this.icaMapUltraDockManager.HostControl = this;
            // 
            // _IndexesMapUnpinnedTabAreaLeft
            // 
            this._IndexesMapUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._IndexesMapUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._IndexesMapUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._IndexesMapUnpinnedTabAreaLeft.Name = "_IndexesMapUnpinnedTabAreaLeft";
            this._IndexesMapUnpinnedTabAreaLeft.Owner = this.icaMapUltraDockManager;
            this._IndexesMapUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 721);
            this._IndexesMapUnpinnedTabAreaLeft.TabIndex = 3;
            // 
            // _IndexesMapUnpinnedTabAreaRight
            // 
            this._IndexesMapUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._IndexesMapUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._IndexesMapUnpinnedTabAreaRight.Location = new System.Drawing.Point(940, 0);
            this._IndexesMapUnpinnedTabAreaRight.Name = "_IndexesMapUnpinnedTabAreaRight";
            this._IndexesMapUnpinnedTabAreaRight.Owner = this.icaMapUltraDockManager;
            this._IndexesMapUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 721);
            this._IndexesMapUnpinnedTabAreaRight.TabIndex = 4;
            // 
            // _IndexesMapUnpinnedTabAreaTop
            // 
            this._IndexesMapUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._IndexesMapUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._IndexesMapUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._IndexesMapUnpinnedTabAreaTop.Name = "_IndexesMapUnpinnedTabAreaTop";
            this._IndexesMapUnpinnedTabAreaTop.Owner = this.icaMapUltraDockManager;
            this._IndexesMapUnpinnedTabAreaTop.Size = new System.Drawing.Size(940, 0);
            this._IndexesMapUnpinnedTabAreaTop.TabIndex = 5;
            // 
            // _IndexesMapUnpinnedTabAreaBottom
            // 
            this._IndexesMapUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._IndexesMapUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._IndexesMapUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 721);
            this._IndexesMapUnpinnedTabAreaBottom.Name = "_IndexesMapUnpinnedTabAreaBottom";
            this._IndexesMapUnpinnedTabAreaBottom.Owner = this.icaMapUltraDockManager;
            this._IndexesMapUnpinnedTabAreaBottom.Size = new System.Drawing.Size(940, 0);
            this._IndexesMapUnpinnedTabAreaBottom.TabIndex = 6;
            // 
            // _IndexesMapAutoHideControl
            // 
            this._IndexesMapAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._IndexesMapAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._IndexesMapAutoHideControl.Name = "_IndexesMapAutoHideControl";
            this._IndexesMapAutoHideControl.Owner = this.icaMapUltraDockManager;
            this._IndexesMapAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._IndexesMapAutoHideControl.TabIndex = 7;
            // 
            // ETFExplorer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(940, 721);
            this.Controls.Add(this._IndexesMapAutoHideControl);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this._IndexesMapUnpinnedTabAreaTop);
            this.Controls.Add(this._IndexesMapUnpinnedTabAreaBottom);
            this.Controls.Add(this._IndexesMapUnpinnedTabAreaLeft);
            this.Controls.Add(this._IndexesMapUnpinnedTabAreaRight);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(956, 850);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(956, 550);
            this.Name = "ETFExplorer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "    ZRS  ETF Explorer";
            this.Load += new System.EventHandler(this.IndexesMap_Load);
            this.Shown += new System.EventHandler(this.ETFExplorer_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IndexesMap_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightUltraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftUltraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icaMapUltraDockManager)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        

        /// <summary>
        /// Attaches the tree handlers to the groups of both explorer bars, left bar first.
        /// </summary>
        public void Init()
        {
            AddToNavigatorEvent(this.leftUltraExplorerBar);
            AddToNavigatorEvent(this.rightUltraExplorerBar);
        }

        /// <summary>
        /// Closes without setting DialogResult, so a modal caller receives Cancel.
        /// </summary>
        public void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AddToNavigatorEvent(UltraExplorerBar navigator)
        {
            // Each group container must hold an UltraTree as its first control, or the direct cast
            // throws. Every call adds the handlers again, so Init belongs after the groups are
            // built and should run once.
            for (int i = 0; i < navigator.Groups.Count; i++)
            {
                ((UltraTree)navigator.Groups[i].Container.Controls[0]).MouseMove += new System.Windows.Forms.MouseEventHandler(this.commonUultraTree_MouseMove);
                ((UltraTree)navigator.Groups[i].Container.Controls[0]).Click += new EventHandler(this.commonUltraTree_Click);
                ((UltraTree)navigator.Groups[i].Container.Controls[0]).DoubleClick += new EventHandler(this.common_DoubleClick);
            }
        }

     
        /// <summary>
        /// GetKey runs before buttonGo_Click, so a category node resolves to its first fund before
        /// key is checked.
        /// </summary>
        private void common_DoubleClick(object sender, EventArgs e)
        {
            UltraTree tree = sender as UltraTree;
            if (tree != null)
            {
                if (tree.SelectedNodes.Count > 0)
                {
                    this.GetKey(tree.SelectedNodes[0]);
                    // Double-clicking a selected node accepts it at once through the OK path. With
                    // nothing selected, the double-click expands the whole tree instead.
                    buttonGo_Click(sender, e);

                }
                else
                {
                    tree.ExpandAll(ExpandAllType.Always);
                }
            }
        }

        /// <summary>
        /// Only tracks hover state; it selects nothing and does not touch key.
        /// </summary>
        private void commonUultraTree_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UltraTree tree = sender as UltraTree;
            // nodeUnderMouse is null whenever the pointer is not over a node;
            // previousNodeUnderMouse keeps the last node hovered.
            this.nodeUnderMouse = null;
            if (tree != null)
            {
                this.nodeUnderMouse = tree.GetNodeFromPoint(e.X, e.Y);
                if (this.nodeUnderMouse != null)
                {
                    if (this.previousNodeUnderMouse == null || !this.previousNodeUnderMouse.Equals(this.nodeUnderMouse))
                    {
                        this.previousNodeUnderMouse = this.nodeUnderMouse;
                    }
                }
            }
        }


        /// <summary>
        /// Clears the other trees first, so only this tree holds a selection, then reads the fund
        /// from its first selected node. A click that leaves nothing selected still resets
        /// nodeUnderMouse.
        /// </summary>
        private void commonUltraTree_Click(object sender, EventArgs e)
        {
            UltraTree tree = sender as UltraTree;
            if (tree != null && tree.SelectedNodes.Count > 0)
            {
                ClearAllSelectedInUltraExplorers(tree);
                GetKey(tree.SelectedNodes[0]);
                // Clearing the grid selection leaves the tree node as the only current choice.
                this.ultraGridFull.Selected.Rows.Clear();
            }
            this.nodeUnderMouse = null;
        }

        /// <summary>
        /// Example: in a tree Equities &gt; Large Cap &gt; Sample Fund, clicking Equities reads the
        /// Tag of Sample Fund, two levels down.
        /// </summary>
        private void GetKey(UltraTreeNode node)
        {
            if (node != null)
            {
                DataRow currentRow = null;
                // A childless node is the fund itself. Otherwise the method descends at most two
                // levels through first children, so clicking a category picks its first fund. Only
                // a DataRow in the Tag sets key; any other Tag leaves key and the OK state
                // unchanged.
                if (node.Nodes.Count == 0)
                {
                    currentRow = node.Tag as DataRow;
                }
                else
                {
                    node = node.Nodes[0];
                    if (node.Nodes.Count == 0)
                    {
                        currentRow = node.Tag as DataRow;
                    }
                    else
                    {
                        node = node.Nodes[0];
                        currentRow = node.Tag as DataRow;
                    }
                }
                if (currentRow != null)
                {

                    // The row must have string Ticker and Company columns; casting DBNull to
                    // string throws.
                    this.key = (string)currentRow["Ticker"];
                    this.etfName = (string)currentRow["Company"];
                    this.buttonGo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Also called directly from a tree double-click, so it does not rely on the button being
        /// enabled.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {
            if (this.key != null)
            {
                // Setting DialogResult on a modal form closes it. key stays null until GetKey or
                // GetCurrent stores a ticker, and only then is the dialog accepted.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Please select an Exchange Traded Fund.", "ETF Explorer", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// Load runs before Shown, so the groups are opened before the grid is filled, and
        /// ETFExplorer_Shown later moves focus from the tree to the grid.
        /// </summary>
        private void IndexesMap_Load(object sender, EventArgs e)
        {
            UltraTree tree = null;

            // The right bar is set up before the left, so when both groups exist the left
            // "Equities" tree ends with focus. tree is not reset between the blocks, so if
            // "Equities" has no control the right tree is focused again.
            if (this.rightUltraExplorerBar.Groups.Exists("Fixed Income"))
            {
                this.rightUltraExplorerBar.Groups["Fixed Income"].Selected = true;
                this.rightUltraExplorerBar.ActiveGroup = this.rightUltraExplorerBar.Groups["Fixed Income"];
                if (this.rightUltraExplorerBar.Groups["Fixed Income"].Container.Controls.Count > 0)
                {
                    tree = this.rightUltraExplorerBar.Groups["Fixed Income"].Container.Controls[0] as UltraTree;
                }
                if (tree != null)
                {
                    tree.Focus();
                }
            }
            if (this.leftUltraExplorerBar.Groups.Exists("Equities"))
            {
                this.leftUltraExplorerBar.Groups["Equities"].Selected = true;
                this.leftUltraExplorerBar.ActiveGroup = this.leftUltraExplorerBar.Groups["Equities"];
                if (this.leftUltraExplorerBar.Groups["Equities"].Container.Controls.Count > 0)
                {
                    tree = this.leftUltraExplorerBar.Groups["Equities"].Container.Controls[0] as UltraTree;
                }
                if (tree != null)
                {
                    tree.Focus();
                }
            }
    
        }

        private void IndexesMap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form from any child control.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private void leftUltraExplorerBar_ActiveGroupChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
        { 
        
        
        }

        private void rightUltraExplorerBar_ActiveGroupChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
        {
        }


       
        #region Search TextBox s
    

        /// <summary>
        /// Example: with Ticker checked and the Ticker column set to Descending by a header click,
        /// Company is cleared and Ticker stays Descending, so the ticker filter becomes
        /// LessThanOrEqualTo.
        /// </summary>
        private void InitIndicators(UltraGridBand band)
        {
            // CheckedIndex 0 is the Ticker option. The other column's indicator is cleared, and
            // this column becomes Ascending only when it has no sort. A Descending order chosen by
            // a header click is kept.
            if (ultraOptionSet2.CheckedIndex == 0)
            {
                band.Columns["Company"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.None)
                {
                    band.Columns["Ticker"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                }

            }
            else
            {
                band.Columns["Ticker"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.None)
                {
                    band.Columns["Company"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                }
            }
        }

        /// <summary>
        /// The casing is set before the text is cleared. With empty text, the cascaded search
        /// builds no filter, so the InitIndicators call at the end only settles the sort indicators
        /// for the new option.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            if (this.ultraOptionSet2.CheckedIndex == 0)
            {
                // Ticker search text is upper-cased as typed; Company search keeps the user's
                // casing.
                this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            }
            else
            {
                this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            }
            UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];
            // Clearing the text raises SearchTextBox_TextChanged, which drops the old filter and
            // selects the first row again.
            this.SearchTextBox.Text = string.Empty;
            this.InitIndicators(band);

        }

        /// <summary>
        /// Trees are cleared and OK is disabled, the grid is filtered, textBoxSearch looks up the
        /// typed text in the trees, and then GetCurrent reads the first grid row and relays its
        /// company to textBoxSearch. key ends as GetCurrent wrote it, or as GetKey wrote it when
        /// that last lookup finds a node.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            ClearAllSelectedInUltraExplorers(null);
            this.SynchronizeToFullList();

            // After filtering, the first row of the scroll region becomes the active and only
            // selected row, so the nearest match is what OK returns.
            this.ultraGridFull.ActiveRow = this.ultraGridFull.ActiveRowScrollRegion.FirstRow;
            if (this.ultraGridFull.ActiveRow != null)
            {
                (this.ultraGridFull.ActiveRow).Selected = true;
                this.ultraGridFull.Selected.Rows.Clear();
                this.ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[1] { this.ultraGridFull.ActiveRow });
                this.GetCurrent();
            }

        }

        /// <summary>
        /// Unlike ClearAllSelected, it disables OK and can spare one tree; it clears the right bar
        /// before the left.
        /// </summary>
        private void ClearAllSelectedInUltraExplorers(UltraTree currentTree)
        {
            // OK stays disabled until GetKey finds a fund again. The tree passed in keeps its
            // selection; passing null clears every tree. Each group container must hold a control
            // at index 0, or Controls[0] throws.
            this.buttonGo.Enabled = false;

            UltraTree tree = null;
            for (int i = 0; i < this.rightUltraExplorerBar.Groups.Count; i++)
            {
                tree = (this.rightUltraExplorerBar.Groups[i].Container.Controls[0] as UltraTree);
                if (tree != null)
                {
                    if (currentTree != tree)
                    {
                        tree.SelectedNodes.Clear();
                    }
                }
            }
            for (int i = 0; i < this.leftUltraExplorerBar.Groups.Count; i++)
            {
                tree = (this.leftUltraExplorerBar.Groups[i].Container.Controls[0] as UltraTree);
                if (tree != null)
                {
                    if (currentTree != tree)
                    {
                        tree.SelectedNodes.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Both filters are cleared first, so each keystroke builds a fresh condition instead of
        /// stacking onto the previous one.
        /// </summary>
        private void SynchronizeToFullList()
        {
            FilterCondition condition = null;
            UltraGridBand band = ClearFilters();
            band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            // The filter keeps every row from the typed value onward in the current sort order,
            // not only prefix matches, so the first visible row is the nearest entry. With Company
            // ascending, typing "Value" keeps "Value Fund" and every later name. Whitespace-only
            // text leaves the band unfiltered.
            if (this.SearchTextBox.Text.Trim().Length != 0)
            {
                if (ultraOptionSet2.CheckedIndex == 0)
                {
                    condition = SysnchronizeByTicker(condition, band, SearchTextBox.Text.Trim().ToLower());
                }
                else
                {
                    condition = SinchronizeByCompany(condition, band, SearchTextBox.Text.Trim());
                }
                // Setting textBoxSearch.Text raises textBoxSearch_TextChanged. That handler also
                // selects the matching node in the trees and, through GetKey, enables OK again.
                this.textBoxSearch.Text = SearchTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// Returns band 0, the grid's only band, with both column filter lists emptied.
        /// </summary>
        private UltraGridBand ClearFilters()
        {
            UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];
            // InitIndicators runs before any condition is built. The searched column therefore
            // always carries Ascending or Descending, and the Sinchronize/Sysnchronize methods
            // always create a condition.
            InitIndicators(band);

            band.ColumnFilters["Company"].FilterConditions.Clear();
            band.ColumnFilters["Ticker"].FilterConditions.Clear();

            return band;
        }

        /// <summary>
        /// The condition follows the sort direction: Ascending keeps values at or after the text
        /// and Descending keeps values at or before it, so in both cases the nearest entry is the
        /// first visible row.
        /// </summary>
        private FilterCondition SinchronizeByCompany(FilterCondition condition, UltraGridBand band, string company)
        {
            if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
            {
                condition = new FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.GreaterThanOrEqualTo, company);
            }
            if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
            {
                condition = new FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.LessThanOrEqualTo, company);

            }
            band.ColumnFilters["Company"].FilterConditions.Add(condition);
            return condition;
        }

        /// <summary>
        /// Same rule as the company filter, applied to the Ticker column; the value arrives from
        /// SynchronizeToFullList already trimmed and lower-cased.
        /// </summary>
        private FilterCondition SysnchronizeByTicker(FilterCondition condition, UltraGridBand band, string ticker)
        {
            if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
            {
                condition = new FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.GreaterThanOrEqualTo, ticker);
            }
            else if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
            {
                condition = new FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.LessThanOrEqualTo, ticker);

            }
            band.ColumnFilters["Ticker"].FilterConditions.Add(condition);
            return condition;
        }

        /// <summary>
        /// Emptying the text raises SearchTextBox_TextChanged, which removes the grid filters and
        /// reselects the first row.
        /// </summary>
        private void clearFilterButton_Click(object sender, EventArgs e)
        {
            this.SearchTextBox.Text = string.Empty;
        }

        #endregion 

        /// <summary>
        /// Fills this form's dataTableETF with the exchange traded fund list; it runs on Shown,
        /// before InitSearch copies the table into the grid.
        /// </summary>
        private void loadUniversLists()
        {
            CommonFunctions.FillTickerCompanyData(this.dataTableETF, CommonFunctions.TypeOfUniverseList.exchangeTradedFunds, null);
        }


        /// <summary>
        /// Does nothing when no grid row is selected, so key and etfName keep their values.
        /// </summary>
        private void GetCurrent()
        {
            if (this.ultraGridFull.Selected.Rows.Count > 0)
            {
                UltraGridRow current = null;
                current = this.ultraGridFull.Selected.Rows[0];

                // Cells are read by position: 0 is Ticker and 1 is Company, in the column order
                // set in InitializeComponent. Writing textBoxSearch.Text starts a company search
                // that selects the same fund in the trees.
                this.tickerToSet = current.Cells[0].Text;
                this.key = current.Cells[0].Text;
                this.etfName = current.Cells[1].Text;
                this.textBoxSearch.Text = this.etfName;
            }
        }

        /// <summary>
        /// Rebuilds the grid list and selects its first row, which sets key through GetCurrent;
        /// with an empty ETF table nothing is selected and key is not set.
        /// </summary>
        public void InitSearch()
        {
            InitTable();
            SelectFirstRow();
        }

        /// <summary>
        /// Uses the same selection steps as SearchTextBox_TextChanged, but on the grid's first row
        /// instead of the first row of the scroll region.
        /// </summary>
        private void SelectFirstRow()
        {
            if (ultraGridFull.Rows.Count > 0)
            {
                ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
                ultraGridFull.ActiveRow.Selected = true;
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { ultraGridFull.ActiveRow });
                GetCurrent();

            }
        }

        /// <summary>
        /// Select() with no filter returns every row of dataTableETF, and the search list is
        /// cleared before they are copied, so repeated calls do not add rows twice.
        /// </summary>
        public void InitTable()
        {
            DataRow[] rows = this.dataTableETF.Select();
            FillSearchTable(rows, true);
        }

        /// <summary>
        /// When clear is false, the rows are appended to those already present; InitTable always
        /// passes true.
        /// </summary>
        private void FillSearchTable(DataRow[] rows, bool clear)
        {
            ultraGridFull.SuspendLayout();
            if (clear)
            {
                this.SearchTickerList.Rows.Clear();
            }
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow row = SearchTickerList.NewRow();
                // Only the first two columns are copied, by position. dataTableETF defines
                // EtfTicker, then EtfCompany, and these land in Ticker and Company.
                row[0] = rows[i][0];
                row[1] = rows[i][1];
                this.SearchTickerList.Rows.Add(row);
            }
            // The caption counts every row in SearchTickerList, not only the rows a filter leaves
            // visible.
            ultraGridFull.Text = string.Format("Universe list: {0} funds.", SearchTickerList.Rows.Count);
            ultraGridFull.ResumeLayout(true);

        }

        private void ETFExplorer_Shown(object sender, EventArgs e)
        {
            // The order matters. The option set is fixed to Ticker first, then the ETF table is
            // filled, then the search list is copied from it and its first row selected.
            ultraOptionSet2.CheckedIndex = 0;
            loadUniversLists();
            InitSearch();
            this.ultraGridFull.Focus();
        }


        private void ultraGridFull_AfterRowActivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads whichever row is selected after the click; with no selected row, nothing changes.
        /// </summary>
        private void ultraGridFull_Click(object sender, EventArgs e)
        {
            this.GetCurrent();
        }

        
        /// <summary>
        /// Clears every tree without disabling OK, then selects the first match through SelectRow,
        /// which enables OK through GetKey if a node is found.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            this.ClearAllSelected();
            // rowsFind is reset so an empty or failed search leaves no stale matches.
            this.rowsFind = null;
            if (this.textBoxSearch.Text.Length == 0)
            { 
                buttonPrev.Enabled = false;
                buttonNext.Enabled = false;
                return;
            }
            // Single quotes become spaces so the text cannot end the quoted LIKE literal early.
            // For example, "O'Shea" is searched as "%O Shea%". The term may match anywhere in
            // Company.
            string query = string.Format("Company LIKE ('%{0}%') ", EscapeLikeValue(this.textBoxSearch.Text.Trim().Replace("'", " ")));

            // The lookup runs on CommonFunctions.main.dataTableETF, not on this form's
            // dataTableETF. Matches are sorted by category, then company, so rowsFind[0] is the
            // first match in category order.
            this.rowsFind = CommonFunctions.main.dataTableETF.Select(query, "ETFCategory ASC, Company ASC");
            if (this.rowsFind.Length > 0)
            {
                buttonPrev.Enabled = false;
                // Next only helps when there is a second match. Previous starts disabled because
                // rowsFind[0] is shown first.
                buttonNext.Enabled = (this.rowsFind.Length > 1);
                this.SelectRow(this.rowsFind[0]);
            }
            else
            {
                buttonPrev.Enabled = false;
                buttonNext.Enabled = false;
            }
        }



        /// <summary>
        /// Wraps each LIKE wildcard or bracket in brackets so DataTable.Select treats it literally.
        /// For example, "50%" becomes "50[%]" and "A*B" becomes "A[*]B"; other characters pass
        /// through unchanged.
        /// </summary>
        private string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Clears node selection in every tree of both bars, left first, and skips empty containers
        /// and controls that are not trees; OK keeps its state.
        /// </summary>
        private void ClearAllSelected()
        {
            UltraTree tree = null;
            foreach (UltraExplorerBarGroup group in this.leftUltraExplorerBar.Groups)
            {
                if (group.Container.Controls.Count > 0)
                {
                    tree = group.Container.Controls[0] as UltraTree;
                    if (tree != null)
                    {
                        tree.SelectedNodes.Clear();
                    }
                }
            }
            foreach (UltraExplorerBarGroup group in this.rightUltraExplorerBar.Groups)
            {
                if (group.Container.Controls.Count > 0)
                {
                    tree = group.Container.Controls[0] as UltraTree;
                    if (tree != null)
                    {
                        tree.SelectedNodes.Clear();
                    }
                }
            }




        }

        /// <summary>
        /// Expects string Ticker, Company and ETFCategory columns; a DBNull in any of them makes
        /// the cast throw. If no group name matches or no node is found, the trees stay cleared and
        /// GetKey is not called.
        /// </summary>
        private void SelectRow(DataRow row)
        {
            ClearAllSelected();
            if (row != null)
            {
                string ticker = (string)row["Ticker"];
                string company = (string)row["Company"];
                string category = (string)row["ETFCategory"];
                string[] mas = category.Split('+');
                UltraTree tree = null;

                // Only the text before the first '+' in ETFCategory picks the group, so "Equities
                // + Large Cap" goes to "Equities". The left bar is tried first, so a group name
                // found in both bars resolves to the left.
                if (this.leftUltraExplorerBar.Groups.Exists(mas[0].Trim()))
                {
                    this.leftUltraExplorerBar.Groups[mas[0].Trim()].Selected = true;
                    this.leftUltraExplorerBar.ActiveGroup = this.leftUltraExplorerBar.Groups[mas[0].Trim()];
                    if (this.leftUltraExplorerBar.Groups[mas[0].Trim()].Container.Controls.Count > 0)
                    {
                        tree = this.leftUltraExplorerBar.Groups[mas[0].Trim()].Container.Controls[0] as UltraTree;
                    }
                }
                else if (this.rightUltraExplorerBar.Groups.Exists(mas[0].Trim()))
                {
                    this.rightUltraExplorerBar.Groups[mas[0].Trim()].Selected = true;
                    this.rightUltraExplorerBar.ActiveGroup = this.rightUltraExplorerBar.Groups[mas[0].Trim()];
                    if (this.rightUltraExplorerBar.Groups[mas[0].Trim()].Container.Controls.Count > 0)
                    {
                        tree = this.rightUltraExplorerBar.Groups[mas[0].Trim()].Container.Controls[0] as UltraTree;
                    }
                }
                if (tree != null)
                {
                    tree.SelectedNodes.Clear();
                    // Nodes are found by the text "Company (Ticker)", for example "Sample Fund
                    // (ABC)".
                    UltraTreeNode node = this.GetNode(tree, (string)row["Company"] + " (" + (string)row["Ticker"] + ")");
                    if (node != null)
                    {
                        UltraTreeNode[] nodes = new UltraTreeNode[] { node };
                        tree.SelectedNodes.AddRange(nodes, true);
                        tree.ActiveNode = node;
                        tree.ActiveNode.BringIntoView();
                        tree.ActiveNode.Selected = true;
                        this.GetKey(tree.SelectedNodes[0]);
                    }
                }
            }
        }


        /// <summary>
        /// Searches from the tree's root nodes and returns null when no node text contains the
        /// value.
        /// </summary>
        private UltraTreeNode GetNode(UltraTree tree, string text)
        {
            UltraTreeNode result = null;
            result = GetNodeByText(tree.Nodes, text);

            return result;
        }

        /// <summary>
        /// Example: a search for "Sample Fund (ABC)" also matches a node reading "Big Sample Fund
        /// (ABC)" if that node comes first. IndexOf with a string argument compares
        /// case-sensitively.
        /// </summary>
        private UltraTreeNode GetNodeByText(TreeNodesCollection nodes, string text)
        {
            UltraTreeNode result = null;
            for (int i = 0; i < nodes.Count; i++)
            {
                // The search is depth-first and matches substrings. The first node in tree order
                // whose text contains the value wins, even if its text is longer.
                if (nodes[i].Text.IndexOf(text) != -1)
                {
                    result = nodes[i];
                    break;
                }

                if (nodes[i].HasNodes)
                {
                    result = this.GetNodeByText(nodes[i].Nodes, text);
                    if (result != null)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A grid selection replaces any tree choice: the trees are cleared and OK is disabled,
        /// then GetCurrent stores the row's fund and relays its company to the hidden search box.
        /// OK is enabled again only if that search finds the fund's node.
        /// </summary>
        private void ultraGridFull_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            this.ClearAllSelectedInUltraExplorers(null);
            GetCurrent();
        }
      
      
	}
}
