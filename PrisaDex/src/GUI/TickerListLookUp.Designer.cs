namespace PrisaDex.GUI
{
    partial class TickerListLookUp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox SearchTextBox;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button cancelButton;

        private System.Data.DataSet dataSetTickerList;
        private System.Data.DataTable dataTableFull;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        public System.Data.DataTable dataTableNew;
        private System.Data.DataColumn columnTicker;
        private System.Data.DataColumn dataColumn4;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button clearFilterButton;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet2;
        private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListToolBar;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataTable SearchTickerList;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.Button lokupButton;
        private System.Windows.Forms.ComboBox typesComboBox;
        private System.Windows.Forms.Label label2;
        private System.Data.DataColumn columnCompany;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Data.DataColumn columnTickerType;
        private System.Data.DataColumn columnShares;
        private System.Data.DataColumn columnWeight;
        public System.Data.DataTable dataTableETF;
        private System.Data.DataColumn EtfTicker;
        private System.Data.DataColumn EtfCompany;
        public System.Data.DataTable dataTableMF;
        private System.Data.DataColumn MfTicker;
        private System.Data.DataColumn MfCompany;
        private System.Data.DataColumn dataColumnETFCategory;
        private System.Data.DataColumn dataColumnGSector;
        private System.Data.DataColumn dataColumnCompanyL;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerListLookUp));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveAs");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.OKbutton = new System.Windows.Forms.Button();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraOptionSet2 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.clearFilterButton = new System.Windows.Forms.Button();
            this.SearchTextBox = new System.Windows.Forms.TextBox();
            this.dataSetTickerList = new System.Data.DataSet();
            this.dataTableFull = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumnGSector = new System.Data.DataColumn();
            this.dataColumnCompanyL = new System.Data.DataColumn();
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
            this.dataColumn4 = new System.Data.DataColumn();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.TickerListManager_Fill_Panel = new System.Windows.Forms.Panel();
            this.lokupButton = new System.Windows.Forms.Button();
            this.typesComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.saveAsButton = new System.Windows.Forms.Button();
            this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
            this.TickerListManager_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // OKbutton
            // 
            this.OKbutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.OKbutton.ImageIndex = 4;
            this.OKbutton.ImageList = this.imageListToolBar;
            this.OKbutton.Location = new System.Drawing.Point(29, 1);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(84, 25);
            this.OKbutton.TabIndex = 12;
            this.OKbutton.Text = "Set";
            this.OKbutton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.OKbutton, "Set Ticker");
            this.OKbutton.UseVisualStyleBackColor = false;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.Images.AddRange(new System.Drawing.Image[] {
            ((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images0"))),
            ((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images1"))),
            ((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images2"))),
            ((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images3"))),
            ((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images4"))),
            ((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images5")))});
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "Open.ico");
            this.imageListToolBar.Images.SetKeyName(1, "Save.ico");
            this.imageListToolBar.Images.SetKeyName(2, "New.ico");
            this.imageListToolBar.Images.SetKeyName(3, "Clear.ico");
            this.imageListToolBar.Images.SetKeyName(4, "Apply.ico");
            this.imageListToolBar.Images.SetKeyName(5, "Close.ico");
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 5;
            this.cancelButton.ImageList = this.imageListToolBar;
            this.cancelButton.Location = new System.Drawing.Point(93, 0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(84, 25);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Close";
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cancelButton, "Close Lookup");
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ultraOptionSet2);
            this.groupBox1.Controls.Add(this.clearFilterButton);
            this.groupBox1.Controls.Add(this.SearchTextBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(18, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(393, 74);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search by...";
            // 
            // ultraOptionSet2
            // 
            this.ultraOptionSet2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem5.DataValue = true;
            valueListItem5.DisplayText = "Ticker          ";
            valueListItem6.DataValue = valueListItem5;
            valueListItem6.DisplayText = "Ticker          ";
            valueListItem7.DataValue = valueListItem6;
            valueListItem7.DisplayText = "Ticker          ";
            valueListItem8.DataValue = valueListItem7;
            valueListItem8.DisplayText = "Ticker          ";
            valueListItem9.DataValue = valueListItem8;
            valueListItem9.DisplayText = "Ticker          ";
            valueListItem14.DataValue = valueListItem9;
            valueListItem14.DisplayText = "Ticker          ";
            valueListItem1.DataValue = valueListItem14;
            valueListItem1.DisplayText = "Ticker          ";
            valueListItem10.DataValue = false;
            valueListItem10.DisplayText = "Company";
            valueListItem11.DataValue = valueListItem10;
            valueListItem11.DisplayText = "Company";
            valueListItem12.DataValue = valueListItem11;
            valueListItem12.DisplayText = "Company";
            valueListItem13.DataValue = valueListItem12;
            valueListItem13.DisplayText = "Company";
            valueListItem2.DataValue = valueListItem13;
            valueListItem2.DisplayText = "Company";
            valueListItem3.DataValue = valueListItem2;
            valueListItem3.DisplayText = "Company";
            valueListItem4.DataValue = valueListItem3;
            valueListItem4.DisplayText = "Company";
            this.ultraOptionSet2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem4});
            this.ultraOptionSet2.Location = new System.Drawing.Point(11, 18);
            this.ultraOptionSet2.Name = "ultraOptionSet2";
            this.ultraOptionSet2.Size = new System.Drawing.Size(155, 19);
            this.ultraOptionSet2.TabIndex = 8;
            this.ultraOptionSet2.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // clearFilterButton
            // 
            this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.clearFilterButton.Location = new System.Drawing.Point(304, 42);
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
            this.SearchTextBox.Location = new System.Drawing.Point(11, 43);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(290, 20);
            this.SearchTextBox.TabIndex = 4;
            this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.SearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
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
            this.dataColumnGSector,
            this.dataColumnCompanyL});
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
            // dataColumnCompanyL
            // 
            this.dataColumnCompanyL.Caption = "Company";
            this.dataColumnCompanyL.ColumnName = "CompanyL";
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
            this.MfCompany});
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
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Company";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
            this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.saveFileDialog.Title = "Save Ticker List As...";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
            this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openFileDialog.Title = "Load Ticker List...";
            // 
            // ultraGridFull
            // 
            this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridFull.DataMember = "SearchTickerList";
            this.ultraGridFull.DataSource = this.dataSetTickerList;
            this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Width = 186;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 186;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4});
            this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridFull.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridFull.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridFull.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridFull.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridFull.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGridFull.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridFull.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.VisibleIndex;
            this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridFull.Location = new System.Drawing.Point(18, 129);
            this.ultraGridFull.Name = "ultraGridFull";
            this.ultraGridFull.Size = new System.Drawing.Size(393, 479);
            this.ultraGridFull.TabIndex = 14;
            this.ultraGridFull.Text = "Universe List";
            this.ultraGridFull.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridFull_AfterSelectChange);
            // 
            // TickerListManager_Fill_Panel
            // 
            this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.TickerListManager_Fill_Panel.Controls.Add(this.lokupButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.typesComboBox);
            this.TickerListManager_Fill_Panel.Controls.Add(this.label2);
            this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridFull);
            this.TickerListManager_Fill_Panel.Controls.Add(this.saveAsButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox1);
            this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
            this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(427, 625);
            this.TickerListManager_Fill_Panel.TabIndex = 0;
            // 
            // lokupButton
            // 
            this.lokupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.lokupButton.Location = new System.Drawing.Point(294, 22);
            this.lokupButton.Name = "lokupButton";
            this.lokupButton.Size = new System.Drawing.Size(25, 21);
            this.lokupButton.TabIndex = 19;
            this.lokupButton.Text = "...";
            this.lokupButton.UseVisualStyleBackColor = false;
            this.lokupButton.Click += new System.EventHandler(this.lokupButton_Click);
            // 
            // typesComboBox
            // 
            this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typesComboBox.DropDownWidth = 200;
            this.typesComboBox.FormattingEnabled = true;
            this.typesComboBox.Items.AddRange(new object[] {
            "Dorvera Industry",
            "Dorvera SubIndustry",
            "Dorvera Econ Sector",
            "S&P 500",
            "Mutual Funds",
            "Exchange Traded Funds",
            "Full Universe List Individual Companies",
            "Global Sector"});
            this.typesComboBox.Location = new System.Drawing.Point(107, 22);
            this.typesComboBox.Name = "typesComboBox";
            this.typesComboBox.Size = new System.Drawing.Size(187, 21);
            this.typesComboBox.TabIndex = 17;
            this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(21, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Universe List As:";
            // 
            // saveAsButton
            // 
            this.saveAsButton.ImageKey = "DISK06.ICO";
            this.saveAsButton.ImageList = this.imageListToolBar;
            this.saveAsButton.Location = new System.Drawing.Point(211, 537);
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(75, 23);
            this.saveAsButton.TabIndex = 11;
            this.saveAsButton.Text = "Save As...";
            this.saveAsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.saveAsButton.UseVisualStyleBackColor = true;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Left
            // 
            this._TickerListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TickerListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._TickerListManager_Toolbars_Dock_Area_Left.Name = "_TickerListManager_Toolbars_Dock_Area_Left";
            this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 625);
            this._TickerListManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Right
            // 
            this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(427, 26);
            this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
            this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 625);
            this._TickerListManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Top
            // 
            this._TickerListManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TickerListManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TickerListManager_Toolbars_Dock_Area_Top.Name = "_TickerListManager_Toolbars_Dock_Area_Top";
            this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(427, 26);
            this._TickerListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Bottom
            // 
            this._TickerListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 651);
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Name = "_TickerListManager_Toolbars_Dock_Area_Bottom";
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(427, 0);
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
            // ultraToolbarsManager1
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraToolbarsManager1.Appearance = appearance7;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            controlContainerTool1.CanSetWidth = true;
            controlContainerTool1.ControlName = "OKbutton";
            controlContainerTool1.InstanceProps.Width = 84;
            controlContainerTool2.CanSetWidth = true;
            controlContainerTool2.ControlName = "cancelButton";
            controlContainerTool2.InstanceProps.Width = 84;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool1,
            controlContainerTool2});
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
            appearance.Image = 0;
            controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance;
            controlContainerTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance1.Image = 1;
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            appearance2.Image = 1;
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance2;
            controlContainerTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance3.Image = 2;
            controlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            controlContainerTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance4.Image = 3;
            controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            controlContainerTool7.CanSetWidth = true;
            controlContainerTool7.ControlName = "OKbutton";
            appearance5.Image = 4;
            controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool7.SharedPropsInternal.Width = 84;
            controlContainerTool8.CanSetWidth = true;
            controlContainerTool8.ControlName = "cancelButton";
            appearance6.Image = 5;
            controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool8.SharedPropsInternal.Width = 84;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool3,
            controlContainerTool4,
            controlContainerTool5,
            controlContainerTool6,
            controlContainerTool7,
            controlContainerTool8});
            // 
            // TickerListLookUp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(427, 651);
            this.Controls.Add(this.TickerListManager_Fill_Panel);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TickerListLookUp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LookUp Ticker...";
            this.Load += new System.EventHandler(this.TickerListManager_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListLookUp_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
            this.TickerListManager_Fill_Panel.ResumeLayout(false);
            this.TickerListManager_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
