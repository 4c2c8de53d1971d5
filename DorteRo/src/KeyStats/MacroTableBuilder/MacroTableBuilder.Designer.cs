using System.Globalization;

namespace DorteRo.KeyStats.MacroTableBuilder
{
    partial class MacroTableBuilder
    {

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            CultureInfo cultureInfo = new CultureInfo("en-US", false);
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataSet = new System.Data.DataSet();
            this.dataSort = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.TableFilters = new System.Data.DataTable();
            this.dataColumnNameOfFilter = new System.Data.DataColumn();
            this.dataColumnFileOfMembers = new System.Data.DataColumn();
            this.dataColumnCode = new System.Data.DataColumn();
            this.TableFiltersEx = new System.Data.DataTable();
            this.dataColumnNameOfFilterEx = new System.Data.DataColumn();
            this.dataColumnFileOfMembersEx = new System.Data.DataColumn();
            this.dataColumnCodeEx = new System.Data.DataColumn();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialogTL = new System.Windows.Forms.OpenFileDialog();
            this.fpSpread_MacroTable_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread_MacroTable = new FarPoint.Win.Spread.FpSpread();
            this.panelTitlePad = new System.Windows.Forms.Panel();
            this.labelFilter = new System.Windows.Forms.Label();
            this.panelFiltersPad = new System.Windows.Forms.Panel();
            this.comboBoxAggFilter = new System.Windows.Forms.ComboBox();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.panelFloatChart = new System.Windows.Forms.Panel();
            this.richTextBoxDescription = new System.Windows.Forms.RichTextBox();
            this.topChart = new Steema.TeeChart.TChart();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this.bar1 = new Steema.TeeChart.Styles.Bar();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.marksTip1 = new Steema.TeeChart.Tools.MarksTip();
            this.buttonClose = new System.Windows.Forms.Button();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.year1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.scaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.barToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToExelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableFiltersEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_MacroTable_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_MacroTable)).BeginInit();
            this.panelTitlePad.SuspendLayout();
            this.panelFiltersPad.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.panelFloatChart.SuspendLayout();
            this.contextMenuStripChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // frequencyToolStripMenuItem
            // 
            this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monthlyToolStripMenuItem});
            this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.frequencyToolStripMenuItem.Text = "Frequency";
            this.frequencyToolStripMenuItem.Visible = false;
            // 
            // monthlyToolStripMenuItem
            // 
            this.monthlyToolStripMenuItem.Checked = true;
            this.monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
            this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.monthlyToolStripMenuItem.Text = "Monthly";
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataSort,
            this.TableFilters,
            this.TableFiltersEx});
            // 
            // dataSort
            // 
            this.dataSort.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dataSort.TableName = "TableSort";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "SortDouble";
            this.dataColumn1.DataType = typeof(double);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "SortString";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Value";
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
            // 
            // TableFiltersEx
            // 
            this.TableFiltersEx.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnNameOfFilterEx,
            this.dataColumnFileOfMembersEx,
            this.dataColumnCodeEx});
            this.TableFiltersEx.TableName = "TableFiltersEx";
            // 
            // dataColumnNameOfFilterEx
            // 
            this.dataColumnNameOfFilterEx.ColumnName = "NameOfFilter";
            // 
            // dataColumnFileOfMembersEx
            // 
            this.dataColumnFileOfMembersEx.ColumnName = "FileOfMembers";
            // 
            // dataColumnCodeEx
            // 
            this.dataColumnCodeEx.ColumnName = "Code";
            // 
            // imagePanel
            // 
            this.imagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imagePanel.BackColor = System.Drawing.Color.White;
            this.imagePanel.Location = new System.Drawing.Point(0, 0);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(1540, 749);
            this.imagePanel.TabIndex = 25;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 50;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 10;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // openFileDialogTL
            // 
            this.openFileDialogTL.Filter = "Tickers files|*.txt;*.txs;*.txw";
            this.openFileDialogTL.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openFileDialogTL.Title = "Open Ticker List";
            // 
            // fpSpread_MacroTable_Sheet1
            // 
            this.fpSpread_MacroTable_Sheet1.Reset();
            this.fpSpread_MacroTable_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_MacroTable_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_MacroTable_Sheet1.ColumnCount = 17;
            this.fpSpread_MacroTable_Sheet1.RowCount = 20;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(0, 0).ColumnSpan = 17;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(0, 0).Value = "Macro Table ";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 1).RowSpan = 2;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 2).ColumnSpan = 8;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 2).RowSpan = 2;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 2).Value = "Quarters  (Q/Q  % Chg)";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 7).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 8).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 9).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 10).ColumnSpan = 4;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 10).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 10).RowSpan = 2;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 10).Value = "Years (Y/Y % Chg)";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 11).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 12).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 13).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            textCellType1.WordWrap = true;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 14).CellType = textCellType1;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 14).ColumnSpan = 2;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 14).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 14).RowSpan = 3;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 14).Value = "Last Report Date";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 15).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(1, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 2).Value = "Actual";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 6).Value = "Consensus";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 7).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 8).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 8).Value = "Surprise";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 9).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 10).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 11).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 12).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 13).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 14).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 15).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(2, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 1).Value = "Series";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 2).Value = "Q1-2019";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 3).Value = "Q2-2019";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 4).Value = "Q3-2019";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 5).Value = "Q4-2019";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 6).Value = "Q1-2020";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 7).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 7).Value = "Q2-2020";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 8).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 8).Value = "Q1-2020";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 9).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 9).Value = "Q2-2020";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 10).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 10).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 10).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 10).ParseFormatString = "n";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 10).Value = 2016;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 11).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 11).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 11).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 11).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 11).ParseFormatString = "n";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 11).Value = 2017;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 12).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 12).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 12).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 12).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 12).ParseFormatString = "n";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 12).Value = 2018;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 13).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 13).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 13).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 13).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 13).ParseFormatString = "n";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 13).Value = 2019;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 14).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 14).Value = "Last";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 15).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 15).Value = "Next";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(3, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 1).Value = "Consumer Spendings:";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(4, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 1).Value = "Consumer Spending";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 2).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 2).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 2).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 2).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 2).Value = 4.3000000000000003E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 3).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 3).ParseFormatInfo)).PercentDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 3).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 3).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 3).Value = 0.04D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 4).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 4).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 4).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 4).Value = 3.7000000000000005E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 5).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 10).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 10).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 10).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 10).Value = 4.8000000000000001E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 11).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 11).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 11).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 11).Value = 4.7E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 12).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 12).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 12).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 12).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 12).Value = 3.9E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 13).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(5, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 1).Value = "Real Consumer Spending";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 2).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 2).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 2).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 2).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 2).Value = 2.7000000000000003E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 3).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 3).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 3).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 3).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 3).Value = 2.6000000000000002E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 4).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 4).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 4).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 4).Value = 2.3E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 5).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 10).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 10).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 10).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 10).Value = 2.7999999999999997E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 11).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 11).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 11).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 11).Value = 2.8999999999999998E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 12).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 12).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 12).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 12).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 12).Value = 2.4E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 13).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(6, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 1).Value = "Consumer spending: Durables";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 2).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 2).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 2).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 2).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 2).Value = 2.5000000000000001E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 3).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 3).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 3).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 3).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 3).Value = 4.0999999999999995E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 4).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 4).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 4).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 4).Value = 3.6000000000000004E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 5).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 10).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 10).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 10).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 10).Value = 4.8000000000000001E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 11).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 11).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 11).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 11).Value = 5.0999999999999997E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 12).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 12).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 12).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 12).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 12).Value = 1.9E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 13).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(7, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 1).Value = "Real Consumer Spending: Durables";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 2).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 2).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 2).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 2).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 2).Value = 4.0999999999999995E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 3).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 3).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 3).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 3).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 3).Value = 5.4000000000000006E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 4).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 4).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 4).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 4).Value = 4.7E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 5).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 10).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 10).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 10).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 10).Value = 7.400000000000001E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 11).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 11).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 11).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 11).Value = 7.4999999999999997E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 12).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 12).ParseFormatInfo)).PercentDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 12).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 12).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 12).Value = 0.03D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 13).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(8, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 1).Value = "Consumer Spending: Non-Durables";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 2).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 2).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 2).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 2).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 2).Value = 3.9E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 3).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 3).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 3).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 3).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 3).Value = 3.4000000000000002E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 4).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 4).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 4).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 4).Value = 2.6000000000000002E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 5).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 10).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 10).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 10).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 10).Value = 4.0999999999999995E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 11).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 11).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 11).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 11).Value = 4.9000000000000002E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 12).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 12).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 12).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 12).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 12).Value = 2.2000000000000002E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 13).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(9, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 1).Value = "Real Consumer Spending: Non-Durables";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 2).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 2).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 2).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 2).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 2).Value = 3.7000000000000005E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 3).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 3).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 3).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 3).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 3).Value = 3.5000000000000003E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 4).ParseFormatInfo)).PercentDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 4).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 4).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 4).Value = 0.03D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 5).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 10).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 10).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 10).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 10).Value = 1.8000000000000002E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 11).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 11).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 11).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 11).Value = 3.4000000000000002E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 12).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 12).ParseFormatInfo)).PercentDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 12).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 12).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 12).Value = 0.03D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 13).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(10, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 1).Value = "Food";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 2).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 2).ParseFormatInfo)).PercentDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 2).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 2).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 2).Value = 0.03D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 3).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 3).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 3).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 3).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 3).Value = 3.7999999999999999E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 4).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 4).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 4).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 4).Value = 2.7999999999999997E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 5).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 10).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 10).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 10).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 10).Value = 2.4E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 11).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 11).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 11).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 11).Value = 4.4000000000000004E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 12).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 12).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 12).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 12).ParseFormatString = "P";
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 12).Value = 3.2000000000000001E-2D;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 13).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(11, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(12, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(12, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(12, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(12, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(13, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(13, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(13, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(13, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(14, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(14, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(14, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(14, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(15, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(15, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(15, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(15, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(16, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(16, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(16, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(16, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(17, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(17, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(17, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(17, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(18, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(18, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(18, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(18, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(19, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(19, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(19, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Cells.Get(19, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(0).Width = 1F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(1).Width = 381F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(2).Width = 87F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(3).Width = 87F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(4).Width = 87F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(5).Width = 87F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(6).Width = 87F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(7).Width = 87F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(8).Width = 87F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(9).Width = 87F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(10).Width = 65F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(11).Width = 65F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(12).Width = 65F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(13).Width = 65F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(14).Width = 116F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(15).Width = 1F;
            this.fpSpread_MacroTable_Sheet1.Columns.Get(16).Width = 1F;
            this.fpSpread_MacroTable_Sheet1.FrozenColumnCount = 1;
            this.fpSpread_MacroTable_Sheet1.FrozenRowCount = 4;
            this.fpSpread_MacroTable_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpSpread_MacroTable_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 2);
            this.fpSpread_MacroTable_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_MacroTable_Sheet1.RowHeader.Visible = false;
            this.fpSpread_MacroTable_Sheet1.Rows.Get(0).Height = 36F;
            this.fpSpread_MacroTable_Sheet1.Rows.Get(1).Height = 24F;
            this.fpSpread_MacroTable_Sheet1.Rows.Get(2).Height = 24F;
            this.fpSpread_MacroTable_Sheet1.Rows.Get(3).Height = 24F;
            this.fpSpread_MacroTable_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread_MacroTable_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread_MacroTable_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            this.fpSpread_MacroTable_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSpread_MacroTable
            // 
            this.fpSpread_MacroTable.AccessibleDescription = "fpSpread_MacroTable, Sheet1, Row 0, Column 0, Macro Table ";
            this.fpSpread_MacroTable.BackColor = System.Drawing.Color.White;
            this.fpSpread_MacroTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread_MacroTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_MacroTable.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_MacroTable.Location = new System.Drawing.Point(0, 24);
            this.fpSpread_MacroTable.Name = "fpSpread_MacroTable";
            this.fpSpread_MacroTable.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.fpSpread_MacroTable.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_MacroTable_Sheet1});
            this.fpSpread_MacroTable.Size = new System.Drawing.Size(1514, 725);
            this.fpSpread_MacroTable.TabIndex = 20;
            this.fpSpread_MacroTable.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_MacroTable.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellClick);
            this.fpSpread_MacroTable.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellDoubleClick);
            this.fpSpread_MacroTable.MouseLeave += new System.EventHandler(this.spread_MouseLeave);
            this.fpSpread_MacroTable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.spread_MouseMove);
            this.fpSpread_MacroTable.SetViewportLeftColumn(0, 0, 1);
            this.fpSpread_MacroTable.SetViewportTopRow(0, 0, 4);
            this.fpSpread_MacroTable.SetActiveViewport(0, -1, -1);
            // 
            // panelTitlePad
            // 
            this.panelTitlePad.Controls.Add(this.labelFilter);
            this.panelTitlePad.Controls.Add(this.panelFiltersPad);
            this.panelTitlePad.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitlePad.Location = new System.Drawing.Point(0, 0);
            this.panelTitlePad.Name = "panelTitlePad";
            this.panelTitlePad.Size = new System.Drawing.Size(1514, 24);
            this.panelTitlePad.TabIndex = 21;
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFilter.Location = new System.Drawing.Point(4, 4);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(88, 17);
            this.labelFilter.TabIndex = 67;
            this.labelFilter.Text = "Categorie: ";
            this.labelFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelFiltersPad
            // 
            this.panelFiltersPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFiltersPad.Controls.Add(this.comboBoxAggFilter);
            this.panelFiltersPad.Location = new System.Drawing.Point(75, 0);
            this.panelFiltersPad.Name = "panelFiltersPad";
            this.panelFiltersPad.Size = new System.Drawing.Size(250, 24);
            this.panelFiltersPad.TabIndex = 68;
            // 
            // comboBoxAggFilter
            // 
            this.comboBoxAggFilter.BackColor = System.Drawing.Color.White;
            this.comboBoxAggFilter.DisplayMember = "TableFilters.Code";
            this.comboBoxAggFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAggFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAggFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxAggFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAggFilter.ItemHeight = 13;
            this.comboBoxAggFilter.Location = new System.Drawing.Point(2, 0);
            this.comboBoxAggFilter.MaxDropDownItems = 30;
            this.comboBoxAggFilter.Name = "comboBoxAggFilter";
            this.comboBoxAggFilter.Size = new System.Drawing.Size(244, 19);
            this.comboBoxAggFilter.TabIndex = 66;
            this.comboBoxAggFilter.ValueMember = "TableFilters.Code";
            this.comboBoxAggFilter.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxAggFilter_DrawItem);
            this.comboBoxAggFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxAggFilter_SelectedIndexChanged);
            // 
            // rightPanel
            // 
            this.rightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightPanel.BackColor = System.Drawing.Color.White;
            this.rightPanel.Controls.Add(this.fpSpread_MacroTable);
            this.rightPanel.Controls.Add(this.panelTitlePad);
            this.rightPanel.Location = new System.Drawing.Point(25, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(1514, 749);
            this.rightPanel.TabIndex = 25;
            this.rightPanel.SizeChanged += new System.EventHandler(this.rightPanel_SizeChanged);
            // 
            // panelFloatChart
            // 
            this.panelFloatChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(249)))));
            this.panelFloatChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFloatChart.Controls.Add(this.richTextBoxDescription);
            this.panelFloatChart.Controls.Add(this.topChart);
            this.panelFloatChart.Controls.Add(this.buttonClose);
            this.panelFloatChart.Location = new System.Drawing.Point(283, 147);
            this.panelFloatChart.Name = "panelFloatChart";
            this.panelFloatChart.Size = new System.Drawing.Size(800, 481);
            this.panelFloatChart.TabIndex = 26;
            this.panelFloatChart.Visible = false;
            // 
            // richTextBoxDescription
            // 
            this.richTextBoxDescription.BackColor = System.Drawing.Color.Cornsilk;
            this.richTextBoxDescription.Location = new System.Drawing.Point(3, 305);
            this.richTextBoxDescription.Name = "richTextBoxDescription";
            this.richTextBoxDescription.Size = new System.Drawing.Size(782, 171);
            this.richTextBoxDescription.TabIndex = 23;
            this.richTextBoxDescription.Text = "";
            // 
            // topChart
            // 
            this.topChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topChart.Aspect.ColorPaletteIndex = 7;
            this.topChart.Aspect.View3D = false;
            this.topChart.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.topChart.Axes.Bottom.Grid.Visible = false;
            this.topChart.Axes.Bottom.Increment = 365D;
            this.topChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Labels.DateTimeFormat = "yyyy";
            this.topChart.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.topChart.Axes.Bottom.Labels.Font.Name = "Arial";
            this.topChart.Axes.Bottom.MaximumOffset = 10;
            this.topChart.Axes.Bottom.MinimumOffset = 10;
            this.topChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.topChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.topChart.Axes.Bottom.Ticks.Length = 3;
            this.topChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Title.Font.Name = "Arial";
            this.topChart.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Depth.Labels.Font.Brush.Color = System.Drawing.Color.Aqua;
            this.topChart.Axes.Depth.LabelsAsSeriesTitles = true;
            this.topChart.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.topChart.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.topChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.topChart.Axes.Left.Labels.Font.Name = "Arial";
            this.topChart.Axes.Left.Labels.ValueFormat = "##0.0";
            this.topChart.Axes.Left.MaximumOffset = 9;
            this.topChart.Axes.Left.MinimumOffset = 3;
            this.topChart.Axes.Left.MinorTicks.Visible = false;
            this.topChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.topChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Title.Font.Name = "Arial";
            this.topChart.Axes.Right.Grid.Visible = false;
            this.topChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.MaximumOffset = 9;
            this.topChart.Axes.Right.MinimumOffset = 3;
            this.topChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Visible = false;
            this.topChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Visible = false;
            this.topChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(249)))));
            this.topChart.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Footer.Bevel.StringColorTwo = "FF808080";
            this.topChart.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Header.Bevel.StringColorTwo = "FF808080";
            this.topChart.Header.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Header.Font.Bold = true;
            this.topChart.Header.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.topChart.Header.Font.Name = "Arial";
            this.topChart.Header.Font.Size = 7;
            this.topChart.Header.Font.SizeFloat = 7F;
            this.topChart.Header.Lines = new string[] {
        "",
        ""};
            this.topChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.topChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this.topChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(64)))));
            this.topChart.Legend.FontSeriesColor = true;
            this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.topChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Pen.Visible = false;
            this.topChart.Legend.Shadow.Visible = false;
            this.topChart.Legend.Symbol.Width = 5;
            this.topChart.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.RightValue;
            this.topChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Title.Font.Name = "Arial";
            this.topChart.Legend.TopLeftPos = -43;
            this.topChart.Legend.VertMargin = 1;
            this.topChart.Legend.VertSpacing = 3;
            this.topChart.Legend.Visible = false;
            this.topChart.Location = new System.Drawing.Point(1, 1);
            this.topChart.Name = "topChart";
            this.topChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.topChart.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Panel.Bevel.StringColorTwo = "FF808080";
            this.topChart.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(249)))));
            this.topChart.Panel.Brush.Gradient.Visible = false;
            this.topChart.Panel.MarginBottom = 2D;
            this.topChart.Panel.MarginTop = 1D;
            this.topChart.Panel.Pen.Width = 0;
            this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.topChart.Series.Add(this.line1);
            this.topChart.Series.Add(this.bar1);
            this.topChart.Size = new System.Drawing.Size(784, 298);
            this.topChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Font.Bold = true;
            this.topChart.SubHeader.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.topChart.SubHeader.Font.Name = "Arial";
            this.topChart.TabIndex = 22;
            this.topChart.Tools.Add(this.cursorTool1);
            this.topChart.Tools.Add(this.marksTip1);
            this.topChart.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Visible = false;
            this.topChart.Zoom.Allow = false;
            this.topChart.Click += new System.EventHandler(this.topChart_Click_1);
            this.topChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseDown);
            this.topChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseMove);
            this.topChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseUp);
            // 
            // line1
            // 
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.ColorEach = false;
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Bevel.StringColorTwo = "FF808080";
            this.line1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line1.Pointer.Brush.Gradient.Transparency = 100;
            this.line1.Title = "line1";
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.DateTime = true;
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            // 
            // bar1
            // 
            this.bar1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bar1.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.bar1.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bar1.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.bar1.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bar1.Brush.Gradient.UseMiddle = true;
            this.bar1.Brush.Gradient.Visible = true;
            this.bar1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bar1.ColorEach = false;
            this.bar1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.bar1.Title = "bar1";
            this.bar1.XValues.DataMember = "X";
            this.bar1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar1.YValues.DataMember = "Bar";
            // 
            // cursorTool1
            // 
            this.cursorTool1.FollowMouse = true;
            this.cursorTool1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cursorTool1.Series = this.line1;
            // 
            // marksTip1
            // 
            this.marksTip1.Series = this.line1;
            this.marksTip1.Style = Steema.TeeChart.Styles.MarksStyles.Value;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackgroundImage = global::DorteRo.Properties.Resources.delete2;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(785, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(14, 14);
            this.buttonClose.TabIndex = 21;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.DropShadowEnabled = false;
            this.contextMenuStripChart.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyToolStripMenuItem,
            this.toolStripSeparator1,
            this.scaleToolStripMenuItem,
            this.toolStripSeparator2,
            this.barToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem,
            this.exportDataToExelToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(216, 136);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.year1ToolStripMenuItem,
            this.years2ToolStripMenuItem,
            this.years3ToolStripMenuItem,
            this.years5ToolStripMenuItem,
            this.years10ToolStripMenuItem,
            this.years15ToolStripMenuItem,
            this.years20ToolStripMenuItem,
            this.years25ToolStripMenuItem,
            this.maxToolStripMenuItem});
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.historyToolStripMenuItem.Text = "Fiscal History";
            // 
            // year1ToolStripMenuItem
            // 
            this.year1ToolStripMenuItem.Name = "year1ToolStripMenuItem";
            this.year1ToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.year1ToolStripMenuItem.Tag = "year1";
            this.year1ToolStripMenuItem.Text = "1 year";
            // 
            // years2ToolStripMenuItem
            // 
            this.years2ToolStripMenuItem.Name = "years2ToolStripMenuItem";
            this.years2ToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.years2ToolStripMenuItem.Tag = "year2";
            this.years2ToolStripMenuItem.Text = "2 years";
            // 
            // years3ToolStripMenuItem
            // 
            this.years3ToolStripMenuItem.Name = "years3ToolStripMenuItem";
            this.years3ToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.years3ToolStripMenuItem.Tag = "year3";
            this.years3ToolStripMenuItem.Text = "3 years";
            // 
            // years5ToolStripMenuItem
            // 
            this.years5ToolStripMenuItem.Name = "years5ToolStripMenuItem";
            this.years5ToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.years5ToolStripMenuItem.Tag = "year5";
            this.years5ToolStripMenuItem.Text = "5 years";
            // 
            // years10ToolStripMenuItem
            // 
            this.years10ToolStripMenuItem.Name = "years10ToolStripMenuItem";
            this.years10ToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.years10ToolStripMenuItem.Tag = "year10";
            this.years10ToolStripMenuItem.Text = "10 years";
            // 
            // years15ToolStripMenuItem
            // 
            this.years15ToolStripMenuItem.Name = "years15ToolStripMenuItem";
            this.years15ToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.years15ToolStripMenuItem.Tag = "year15";
            this.years15ToolStripMenuItem.Text = "15 years";
            // 
            // years20ToolStripMenuItem
            // 
            this.years20ToolStripMenuItem.Name = "years20ToolStripMenuItem";
            this.years20ToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.years20ToolStripMenuItem.Tag = "year20";
            this.years20ToolStripMenuItem.Text = "20 years";
            // 
            // years25ToolStripMenuItem
            // 
            this.years25ToolStripMenuItem.Name = "years25ToolStripMenuItem";
            this.years25ToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.years25ToolStripMenuItem.Tag = "year25";
            this.years25ToolStripMenuItem.Text = "25 years";
            // 
            // maxToolStripMenuItem
            // 
            this.maxToolStripMenuItem.Name = "maxToolStripMenuItem";
            this.maxToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            this.maxToolStripMenuItem.Tag = "max";
            this.maxToolStripMenuItem.Text = "Max";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(212, 6);
            // 
            // scaleToolStripMenuItem
            // 
            this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
            this.scaleToolStripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.scaleToolStripMenuItem.Text = "Log Scale";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(212, 6);
            // 
            // barToolStripMenuItem
            // 
            this.barToolStripMenuItem.Name = "barToolStripMenuItem";
            this.barToolStripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.barToolStripMenuItem.Text = "As Bar";
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.copyToClipboardToolStripMenuItem.Text = "Copy To Clipboard";
            // 
            // exportDataToExelToolStripMenuItem
            // 
            this.exportDataToExelToolStripMenuItem.Name = "exportDataToExelToolStripMenuItem";
            this.exportDataToExelToolStripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.exportDataToExelToolStripMenuItem.Text = "Export Data To Excel";
            // 
            // MacroTableBuilder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelFloatChart);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.imagePanel);
            this.Name = "MacroTableBuilder";
            this.Size = new System.Drawing.Size(1540, 749);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableFiltersEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_MacroTable_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_MacroTable)).EndInit();
            this.panelTitlePad.ResumeLayout(false);
            this.panelTitlePad.PerformLayout();
            this.panelFiltersPad.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            this.panelFloatChart.ResumeLayout(false);
            this.contextMenuStripChart.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
