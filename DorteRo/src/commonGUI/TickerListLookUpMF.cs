/*
 * Builds the dialog's controls, binds the grid to the SearchTickerList table and wires their event
 * handlers; Dispose releases the component container.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZBaseWrapper.CommonParts.ZRSTextBox;

namespace DorteRo.commonGUI {
	partial class TickerListLookUpMF {
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TickerListLookUpMF));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ManageToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool Apply_controlContainerTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool Close_controlContainerTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool Open_controlContainerTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
			Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool SaveChartSettingsAs_controlContainerTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveChartSettingsAs");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool New_controlContainerTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool Clear_controlContainerTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool Apply_controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
			Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool Close_controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
			Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
			this.OKbutton = new Button();
			this.imageListToolBar = new ImageList(this.components);
			this.cancelButton = new Button();
			this.groupBox1 = new GroupBox();
			this.panel1 = new Panel();
			this.radioButtonCompany = new RadioButton();
			this.radioButtonTicker = new RadioButton();
			this.clearFilterButton = new Button();
			this.SearchTextBox = new UserBox();
			this.dataSetTickerList = new DataSet();
			this.dataTableFull = new DataTable();
			this.dataColumn1 = new DataColumn();
			this.dataColumn2 = new DataColumn();
			this.dataColumn7 = new DataColumn();
			this.dataColumn8 = new DataColumn();
			this.dataColumn9 = new DataColumn();
			this.dataColumn10 = new DataColumn();
			this.dataColumnGSector = new DataColumn();
			this.dataTableNew = new DataTable();
			this.columnTicker = new DataColumn();
			this.columnCompany = new DataColumn();
			this.columnTickerType = new DataColumn();
			this.columnShares = new DataColumn();
			this.columnWeight = new DataColumn();
			this.SearchTickerList = new DataTable();
			this.dataColumn5 = new DataColumn();
			this.dataColumn6 = new DataColumn();
			this.dataTableETF = new DataTable();
			this.EtfTicker = new DataColumn();
			this.EtfCompany = new DataColumn();
			this.dataTableMF = new DataTable();
			this.MfTicker = new DataColumn();
			this.MfCompany = new DataColumn();
			this.dataColumnStrategyRepresent = new DataColumn();
			this.dataColumn4 = new DataColumn();
			this.saveFileDialog = new SaveFileDialog();
			this.openFileDialog = new OpenFileDialog();
            this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.TickerListManager_Fill_Panel = new System.Windows.Forms.Panel();
            this.lokupButton = new System.Windows.Forms.Button();
            this.typesComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.saveAsButton = new System.Windows.Forms.Button();
            this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.OKbutton.Location = new System.Drawing.Point(12, -2);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 25);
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
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "Open.ico");
            this.imageListToolBar.Images.SetKeyName(1, "Save.ico");
            this.imageListToolBar.Images.SetKeyName(2, "New.ico");
            this.imageListToolBar.Images.SetKeyName(3, "Clear.ico");
            this.imageListToolBar.Images.SetKeyName(4, "Ok - Green.ico");
            this.imageListToolBar.Images.SetKeyName(5, "Close.ico");
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 5;
            this.cancelButton.ImageList = this.imageListToolBar;
            this.cancelButton.Location = new System.Drawing.Point(93, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Close";
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cancelButton, "Close Lookup");
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.clearFilterButton);
            this.groupBox1.Controls.Add(this.SearchTextBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(18, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 74);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search by...";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonCompany);
            this.panel1.Controls.Add(this.radioButtonTicker);
            this.panel1.Location = new System.Drawing.Point(10, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(193, 20);
            this.panel1.TabIndex = 23;
            // 
            // radioButtonCompany
            // 
            this.radioButtonCompany.AutoSize = true;
            this.radioButtonCompany.Location = new System.Drawing.Point(58, 1);
            this.radioButtonCompany.Name = "radioButtonCompany";
            this.radioButtonCompany.Size = new System.Drawing.Size(69, 17);
            this.radioButtonCompany.TabIndex = 2;
            this.radioButtonCompany.TabStop = true;
            this.radioButtonCompany.Text = "Company";
            this.radioButtonCompany.UseVisualStyleBackColor = true;
            // 
            // radioButtonTicker
            // 
            this.radioButtonTicker.AutoSize = true;
            this.radioButtonTicker.Location = new System.Drawing.Point(6, 2);
            this.radioButtonTicker.Name = "radioButtonTicker";
            this.radioButtonTicker.Size = new System.Drawing.Size(55, 17);
            this.radioButtonTicker.TabIndex = 1;
            this.radioButtonTicker.TabStop = true;
            this.radioButtonTicker.Text = "Ticker";
            this.radioButtonTicker.UseVisualStyleBackColor = true;
            this.radioButtonTicker.CheckedChanged += new System.EventHandler(this.radioButtonTicker_CheckedChanged);
            // 
            // clearFilterButton
            // 
            this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.clearFilterButton.Location = new System.Drawing.Point(247, 42);
            this.clearFilterButton.Name = "clearFilterButton";
            this.clearFilterButton.Size = new System.Drawing.Size(79, 21);
            this.clearFilterButton.TabIndex = 7;
            this.clearFilterButton.Text = "Clear Search";
            this.clearFilterButton.UseVisualStyleBackColor = false;
            this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SearchTextBox.Location = new System.Drawing.Point(11, 43);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(234, 20);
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
            this.EtfCompany});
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
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Tickers files|*.txt;*.txs";
            this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.saveFileDialog.Title = "Save Ticker List As...";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Tickers files|*.txt;*.txs";
            this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openFileDialog.Title = "Load Ticker List...";
            // 
            // ultraGridFull
            // 
            this.ultraGridFull.DataMember = "SearchTickerList";
            this.ultraGridFull.DataSource = this.dataSetTickerList;
            this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 88;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 223;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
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
            this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridFull.Location = new System.Drawing.Point(18, 129);
            this.ultraGridFull.Name = "ultraGridFull";
            this.ultraGridFull.Size = new System.Drawing.Size(332, 479);
            this.ultraGridFull.TabIndex = 14;
            this.ultraGridFull.Text = "Universe List";
            this.ultraGridFull.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridFull_AfterSelectChange);
            this.ultraGridFull.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ultraGridFull_MouseDoubleClick);
            this.ultraGridFull.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridFull_DoubleClickRow);
            // 
            // TickerListManager_Fill_Panel
            // 
            this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.TickerListManager_Fill_Panel.Controls.Add(this.lokupButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.cancelButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.OKbutton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.typesComboBox);
            this.TickerListManager_Fill_Panel.Controls.Add(this.label2);
            this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridFull);
            this.TickerListManager_Fill_Panel.Controls.Add(this.saveAsButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox1);
            this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
            this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(362, 625);
            this.TickerListManager_Fill_Panel.TabIndex = 0;
            // 
            // lokupButton
            // 
            this.lokupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.lokupButton.Enabled = false;
            this.lokupButton.Location = new System.Drawing.Point(294, 22);
            this.lokupButton.Name = "lokupButton";
            this.lokupButton.Size = new System.Drawing.Size(25, 21);
            this.lokupButton.TabIndex = 19;
            this.lokupButton.Text = "...";
            this.lokupButton.UseVisualStyleBackColor = false;
            this.lokupButton.Visible = false;
            this.lokupButton.Click += new System.EventHandler(this.lokupButton_Click);
            // 
            // typesComboBox
            // 
            this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typesComboBox.DropDownWidth = 220;
            this.typesComboBox.FormattingEnabled = true;
            this.typesComboBox.Items.AddRange(new object[] {
            "Mutual Funds ( All )",
            "Mutual Funds ( Strategy Representation )"});
            this.typesComboBox.Location = new System.Drawing.Point(107, 22);
            this.typesComboBox.Name = "typesComboBox";
            this.typesComboBox.Size = new System.Drawing.Size(218, 21);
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
            // ultraToolbarsManager1
            // 
            appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraToolbarsManager1.Appearance = appearance31;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            ManageToolbar.DockedColumn = 0;
            ManageToolbar.DockedRow = 0;
            Apply_controlContainerTool.CanSetWidth = true;
            Apply_controlContainerTool.ControlName = "OKbutton";
            Close_controlContainerTool.CanSetWidth = true;
            Close_controlContainerTool.ControlName = "cancelButton";
            ManageToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Apply_controlContainerTool,
            Close_controlContainerTool});
            ManageToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ManageToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ManageToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ManageToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ManageToolbar.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ManageToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ManageToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ManageToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ManageToolbar.Text = "ManageToolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ManageToolbar});
            appearance68.Image = 0;
            Open_controlContainerTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance68;
            Open_controlContainerTool.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance37.Image = 1;
            SaveChartSettingsAs_controlContainerTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
            appearance70.Image = 1;
            SaveChartSettingsAs_controlContainerTool.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance70;
            SaveChartSettingsAs_controlContainerTool.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance38.Image = 2;
            New_controlContainerTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            New_controlContainerTool.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance71.Image = 3;
            Clear_controlContainerTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance71;
            Clear_controlContainerTool.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            Apply_controlContainerTool3.CanSetWidth = true;
            Apply_controlContainerTool3.ControlName = "OKbutton";
            appearance77.Image = 4;
            Apply_controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance77;
            Apply_controlContainerTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Close_controlContainerTool3.CanSetWidth = true;
            Close_controlContainerTool3.ControlName = "cancelButton";
            appearance100.Image = 5;
            Close_controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance100;
            Close_controlContainerTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Open_controlContainerTool,
            SaveChartSettingsAs_controlContainerTool,
            New_controlContainerTool,
            Clear_controlContainerTool,
            Apply_controlContainerTool3,
            Close_controlContainerTool3});
            // 
            // _TickerListManager_Toolbars_Dock_Area_Right
            // 
            this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(362, 26);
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
            this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(362, 26);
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
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(362, 0);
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
            // TickerListLookUpMF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(362, 651);
            this.Controls.Add(this.TickerListManager_Fill_Panel);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TickerListLookUpMF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MF Ticker LookUp...";
            this.Load += new System.EventHandler(this.TickerListManager_Load);
            this.Shown += new System.EventHandler(this.TickerListLookUpMF_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListLookUpMF_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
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
	}
}
