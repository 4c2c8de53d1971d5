namespace PMReports
{
    partial class CreateEditSnapShotReport
    {
        /// <summary>
        /// Written as the Ver attribute of the SnapShotReport root; the reader knows versions up to 5.
        /// </summary>
        static int CurrentReportVersion = 5;

        #region Component Designer generated code

        /// <summary>
        /// Item list on the left; chart choice, the two chart previews and the layout, group, statistics,
        /// benchmark and sorting options above; the report columns sheet below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolButtons = new System.Windows.Forms.ToolTip(this.components);
            this.imageButtons = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuRptCol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolFormatColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolReplaceItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDeleteColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dbItems1 = new PMReports.DbItems();
            this.pnlPlusExt = new System.Windows.Forms.Panel();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.cmdExpandHideGroup = new System.Windows.Forms.Button();
            this.pnlChartFullType = new System.Windows.Forms.Panel();
            this.ueCharts = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.pnlChartTypes = new System.Windows.Forms.Panel();
            this.lblChartType = new System.Windows.Forms.Label();
            this.rbSector = new System.Windows.Forms.RadioButton();
            this.rbAsset = new System.Windows.Forms.RadioButton();
            this.rbCore = new System.Windows.Forms.RadioButton();
            this.pnlChart1 = new System.Windows.Forms.Panel();
            this.pnlChart1PlusMinus = new System.Windows.Forms.Panel();
            this.cmdPlusChart = new System.Windows.Forms.Button();
            this.cmdMinusChart = new System.Windows.Forms.Button();
            this.lblChart1 = new System.Windows.Forms.Label();
            this.pnlChart1View = new System.Windows.Forms.Panel();
            this.reportChart1 = new PMReports.ReportChartSS();
            this.lblBars = new System.Windows.Forms.Label();
            this.chkHorizontal = new System.Windows.Forms.CheckBox();
            this.chkCylinder = new System.Windows.Forms.CheckBox();
            this.chk3D = new System.Windows.Forms.CheckBox();
            this.chkLegend = new System.Windows.Forms.CheckBox();
            this.pnlChart2 = new System.Windows.Forms.Panel();
            this.pnlChart2PlusMinus = new System.Windows.Forms.Panel();
            this.cmdPlusChart2 = new System.Windows.Forms.Button();
            this.cmdMinusChart2 = new System.Windows.Forms.Button();
            this.lblChart2 = new System.Windows.Forms.Label();
            this.pnlChart2View = new System.Windows.Forms.Panel();
            this.reportChart2 = new PMReports.ReportChartSS();
            this.lblBars2 = new System.Windows.Forms.Label();
            this.chkHorizontal2 = new System.Windows.Forms.CheckBox();
            this.chkCylinder2 = new System.Windows.Forms.CheckBox();
            this.chk3D2 = new System.Windows.Forms.CheckBox();
            this.chkLegend2 = new System.Windows.Forms.CheckBox();
            this.chartOptions = new PMReports.ChartOptions();
            this.pnlReviewTopGroupBy = new System.Windows.Forms.Panel();
            this.lblLayoutOptions = new System.Windows.Forms.Label();
            this.rbOrganize = new System.Windows.Forms.RadioButton();
            this.cmbGroupBy = new System.Windows.Forms.ComboBox();
            this.rbTop = new System.Windows.Forms.RadioButton();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTopBy = new System.Windows.Forms.ComboBox();
            this.rbChartOnly = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAssetType = new System.Windows.Forms.ComboBox();
            this.chkETFMFSectorAlloc = new System.Windows.Forms.CheckBox();
            this.pnlGroupFormatting = new System.Windows.Forms.Panel();
            this.lblGroupFormatting = new System.Windows.Forms.Label();
            this.chkSectorRowSeparation = new System.Windows.Forms.CheckBox();
            this.lblGroupRowSeparation = new System.Windows.Forms.Label();
            this.chkDisplayEmptySectors = new System.Windows.Forms.CheckBox();
            this.lblRemoveEmptyGroups = new System.Windows.Forms.Label();
            this.chkBenchSectorAvg = new System.Windows.Forms.CheckBox();
            this.lblBenchmarkSectorAvg = new System.Windows.Forms.Label();
            this.chkExpCompanies = new System.Windows.Forms.CheckBox();
            this.lblExpandedCompanies = new System.Windows.Forms.Label();
            this.pnlTableStatisticks = new System.Windows.Forms.Panel();
            this.lblTableStatisticks = new System.Windows.Forms.Label();
            this.chkHigh = new System.Windows.Forms.CheckBox();
            this.chkLow = new System.Windows.Forms.CheckBox();
            this.chkMedian = new System.Windows.Forms.CheckBox();
            this.chkStdDev = new System.Windows.Forms.CheckBox();
            this.chkNObserv = new System.Windows.Forms.CheckBox();
            this.chkPortfolioAvg = new System.Windows.Forms.CheckBox();
            this.chkMean = new System.Windows.Forms.CheckBox();
            this.lblMean = new System.Windows.Forms.Label();
            this.pnlTableStat = new System.Windows.Forms.Panel();
            this.lblSpreadFormatting = new System.Windows.Forms.Label();
            this.chkTableGridlines = new System.Windows.Forms.CheckBox();
            this.chkLedgerHighlights = new System.Windows.Forms.CheckBox();
            this.pnlAddBenchmarks = new System.Windows.Forms.Panel();
            this.lblAddBench = new System.Windows.Forms.Label();
            this.chlAddBench = new System.Windows.Forms.CheckedListBox();
            this.pnlSort1 = new System.Windows.Forms.Panel();
            this.lblSortingOptions = new System.Windows.Forms.Label();
            this.lblSortBy1 = new System.Windows.Forms.Label();
            this.cmbSortBy1 = new System.Windows.Forms.ComboBox();
            this.rbAsc1 = new System.Windows.Forms.RadioButton();
            this.rbDesc1 = new System.Windows.Forms.RadioButton();
            this.pnlSort2 = new System.Windows.Forms.Panel();
            this.lblThenSortBy = new System.Windows.Forms.Label();
            this.cmbSortBy2 = new System.Windows.Forms.ComboBox();
            this.rbAsc2 = new System.Windows.Forms.RadioButton();
            this.rbDesc2 = new System.Windows.Forms.RadioButton();
            this.pnlTableButtons = new System.Windows.Forms.Panel();
            this.cmdMinus = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdLeft = new System.Windows.Forms.Button();
            this.cmdRight = new System.Windows.Forms.Button();
            this.cmdFormat = new System.Windows.Forms.Button();
            this.sprReportColumns = new FarPoint.Win.Spread.FpSpread();
            this.shtReportColumns = new FarPoint.Win.Spread.SheetView();
            this.tableLayoutPanel.SuspendLayout();
            this.pnlPlusExt.SuspendLayout();
            this.pnlChartFullType.SuspendLayout();
            this.pnlChartTypes.SuspendLayout();
            this.pnlChart1.SuspendLayout();
            this.pnlChart1PlusMinus.SuspendLayout();
            this.pnlChart1View.SuspendLayout();
            this.pnlChart2.SuspendLayout();
            this.pnlChart2PlusMinus.SuspendLayout();
            this.pnlChart2View.SuspendLayout();
            this.pnlReviewTopGroupBy.SuspendLayout();
            this.pnlGroupFormatting.SuspendLayout();
            this.pnlTableStatisticks.SuspendLayout();
            this.pnlTableStat.SuspendLayout();
            this.pnlAddBenchmarks.SuspendLayout();
            this.pnlSort1.SuspendLayout();
            this.pnlSort2.SuspendLayout();
            this.pnlTableButtons.SuspendLayout();
            this.contextMenuRptCol.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuRptCol
            // 
            this.contextMenuRptCol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFormatColumn,
            this.toolReplaceItem,
            this.toolDeleteColumn,
            this.toolMoveLeft,
            this.toolMoveRight});
            this.contextMenuRptCol.Name = "contextMenuRptCol";
            // 
            // toolFormatColumn
            // 
            this.toolFormatColumn.Name = "toolFormatColumn";
            this.toolFormatColumn.Text = "Format Column";
            this.toolFormatColumn.Click += new System.EventHandler(this.cmdFormat_Click);
            // 
            // toolReplaceItem
            // 
            this.toolReplaceItem.Name = "toolReplaceItem";
            this.toolReplaceItem.Text = "Replace Item";
            this.toolReplaceItem.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // toolDeleteColumn
            // 
            this.toolDeleteColumn.Name = "toolDeleteColumn";
            this.toolDeleteColumn.Text = "Delete Column";
            this.toolDeleteColumn.Click += new System.EventHandler(this.cmdMinus_Click);
            // 
            // toolMoveLeft
            // 
            this.toolMoveLeft.Name = "toolMoveLeft";
            this.toolMoveLeft.Text = "Move Left";
            this.toolMoveLeft.Click += new System.EventHandler(this.cmdLeft_Click);
            // 
            // toolMoveRight
            // 
            this.toolMoveRight.Name = "toolMoveRight";
            this.toolMoveRight.Text = "Move Right";
            this.toolMoveRight.Click += new System.EventHandler(this.cmdRight_Click);
            // 
            // imageButtons
            // 
            this.imageButtons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageButtons.ImageSize = new System.Drawing.Size(16, 16);
            this.imageButtons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel.Controls.Add(this.dbItems1, 0, 0);
            this.tableLayoutPanel.SetRowSpan(this.dbItems1, 5);
            this.tableLayoutPanel.Controls.Add(this.chartOptions, 2, 1);
            this.tableLayoutPanel.SetRowSpan(this.chartOptions, 2);
            this.tableLayoutPanel.Controls.Add(this.sprReportColumns, 1, 4);
            this.tableLayoutPanel.SetColumnSpan(this.sprReportColumns, 6);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Size = new System.Drawing.Size(1100, 720);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dbItems1
            // 
            this.dbItems1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbItems1.Name = "dbItems1";
            // 
            // pnlPlusExt
            // 
            this.pnlPlusExt.Controls.Add(this.cmdPlus);
            this.pnlPlusExt.Controls.Add(this.cmdExpandHideGroup);
            this.pnlPlusExt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlusExt.Name = "pnlPlusExt";
            // 
            // cmdPlus
            // 
            this.cmdPlus.Location = new System.Drawing.Point(3, 80);
            this.cmdPlus.Size = new System.Drawing.Size(32, 32);
            this.cmdPlus.Text = ">";
            this.cmdPlus.ImageList = this.imageButtons;
            this.cmdPlus.UseVisualStyleBackColor = true;
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
            // 
            // cmdExpandHideGroup
            // 
            this.cmdExpandHideGroup.Location = new System.Drawing.Point(3, 120);
            this.cmdExpandHideGroup.Size = new System.Drawing.Size(32, 32);
            this.cmdExpandHideGroup.Text = "+/-";
            this.cmdExpandHideGroup.ImageList = this.imageButtons;
            this.cmdExpandHideGroup.UseVisualStyleBackColor = true;
            this.cmdExpandHideGroup.Name = "cmdExpandHideGroup";
            this.cmdExpandHideGroup.Click += new System.EventHandler(this.cmdExpandHideGroup_Click);
            // 
            // pnlChartFullType
            // 
            this.pnlChartFullType.Controls.Add(this.ueCharts);
            this.pnlChartFullType.Controls.Add(this.pnlChartTypes);
            this.pnlChartFullType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChartFullType.Name = "pnlChartFullType";
            // 
            // ueCharts
            // 
            this.ueCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ueCharts.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.XP;
            this.ueCharts.Name = "ueCharts";
            this.ueCharts.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.ueCharts_ActiveItemChanged);
            this.ueCharts.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ueCharts_GroupCollapsing);
            this.ueCharts.ItemDoubleClick += new Infragistics.Win.UltraWinExplorerBar.ItemDoubleClickEventHandler(this.ueCharts_ItemDoubleClick);
            // 
            // pnlChartTypes
            // 
            this.pnlChartTypes.Controls.Add(this.lblChartType);
            this.pnlChartTypes.Controls.Add(this.rbSector);
            this.pnlChartTypes.Controls.Add(this.rbAsset);
            this.pnlChartTypes.Controls.Add(this.rbCore);
            this.pnlChartTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChartTypes.Size = new System.Drawing.Size(200, 40);
            this.pnlChartTypes.Name = "pnlChartTypes";
            // 
            // lblChartType
            // 
            this.lblChartType.AutoSize = true;
            this.lblChartType.Location = new System.Drawing.Point(2, 2);
            this.lblChartType.Text = "Chart Types";
            this.lblChartType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartType.Name = "lblChartType";
            // 
            // rbSector
            // 
            this.rbSector.Location = new System.Drawing.Point(2, 20);
            this.rbSector.Size = new System.Drawing.Size(62, 17);
            this.rbSector.Text = "Sector";
            this.rbSector.Name = "rbSector";
            this.rbSector.CheckedChanged += new System.EventHandler(this.rbSector_CheckedChanged);
            // 
            // rbAsset
            // 
            this.rbAsset.Location = new System.Drawing.Point(66, 20);
            this.rbAsset.Size = new System.Drawing.Size(58, 17);
            this.rbAsset.Text = "Asset";
            this.rbAsset.Name = "rbAsset";
            this.rbAsset.CheckedChanged += new System.EventHandler(this.rbAsset_CheckedChanged);
            // 
            // rbCore
            // 
            this.rbCore.Location = new System.Drawing.Point(126, 20);
            this.rbCore.Size = new System.Drawing.Size(58, 17);
            this.rbCore.Text = "Core";
            this.rbCore.Name = "rbCore";
            // 
            // pnlChart1
            // 
            this.pnlChart1.Controls.Add(this.pnlChart1PlusMinus);
            this.pnlChart1.Controls.Add(this.pnlChart1View);
            this.pnlChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart1.Name = "pnlChart1";
            // 
            // pnlChart1PlusMinus
            // 
            this.pnlChart1PlusMinus.Controls.Add(this.cmdPlusChart);
            this.pnlChart1PlusMinus.Controls.Add(this.cmdMinusChart);
            this.pnlChart1PlusMinus.Controls.Add(this.lblChart1);
            this.pnlChart1PlusMinus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChart1PlusMinus.Size = new System.Drawing.Size(300, 26);
            this.pnlChart1PlusMinus.Name = "pnlChart1PlusMinus";
            // 
            // cmdPlusChart
            // 
            this.cmdPlusChart.Location = new System.Drawing.Point(2, 2);
            this.cmdPlusChart.Size = new System.Drawing.Size(24, 22);
            this.cmdPlusChart.Text = "+";
            this.cmdPlusChart.ImageList = this.imageButtons;
            this.cmdPlusChart.UseVisualStyleBackColor = true;
            this.cmdPlusChart.Name = "cmdPlusChart";
            this.cmdPlusChart.Click += new System.EventHandler(this.cmdPlusChart_Click);
            // 
            // cmdMinusChart
            // 
            this.cmdMinusChart.Location = new System.Drawing.Point(30, 2);
            this.cmdMinusChart.Size = new System.Drawing.Size(24, 22);
            this.cmdMinusChart.Text = "-";
            this.cmdMinusChart.ImageList = this.imageButtons;
            this.cmdMinusChart.UseVisualStyleBackColor = true;
            this.cmdMinusChart.Name = "cmdMinusChart";
            this.cmdMinusChart.Click += new System.EventHandler(this.cmdMinusChart_Click);
            // 
            // lblChart1
            // 
            this.lblChart1.AutoSize = true;
            this.lblChart1.Location = new System.Drawing.Point(60, 6);
            this.lblChart1.Text = "Chart 1";
            this.lblChart1.Name = "lblChart1";
            // 
            // pnlChart1View
            // 
            this.pnlChart1View.Controls.Add(this.reportChart1);
            this.pnlChart1View.Controls.Add(this.lblBars);
            this.pnlChart1View.Controls.Add(this.chkHorizontal);
            this.pnlChart1View.Controls.Add(this.chkCylinder);
            this.pnlChart1View.Controls.Add(this.chk3D);
            this.pnlChart1View.Controls.Add(this.chkLegend);
            this.pnlChart1View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart1View.Name = "pnlChart1View";
            // 
            // reportChart1
            // 
            this.reportChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.reportChart1.Location = new System.Drawing.Point(0, 0);
            this.reportChart1.Size = new System.Drawing.Size(300, 176);
            this.reportChart1.Name = "reportChart1";
            // 
            // lblBars
            // 
            this.lblBars.AutoSize = true;
            this.lblBars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBars.Location = new System.Drawing.Point(2, 182);
            this.lblBars.Text = "Bars:";
            this.lblBars.Name = "lblBars";
            // 
            // chkHorizontal
            // 
            this.chkHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkHorizontal.Location = new System.Drawing.Point(36, 180);
            this.chkHorizontal.Size = new System.Drawing.Size(78, 17);
            this.chkHorizontal.Text = "Horizontal";
            this.chkHorizontal.Name = "chkHorizontal";
            this.chkHorizontal.CheckedChanged += new System.EventHandler(this.chkHorizontal_CheckedChanged);
            // 
            // chkCylinder
            // 
            this.chkCylinder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCylinder.Location = new System.Drawing.Point(116, 180);
            this.chkCylinder.Size = new System.Drawing.Size(78, 17);
            this.chkCylinder.Text = "Cylinder";
            this.chkCylinder.Name = "chkCylinder";
            this.chkCylinder.CheckedChanged += new System.EventHandler(this.chkCylinder_CheckedChanged);
            // 
            // chk3D
            // 
            this.chk3D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk3D.Location = new System.Drawing.Point(186, 180);
            this.chk3D.Size = new System.Drawing.Size(40, 17);
            this.chk3D.Text = "3D";
            this.chk3D.Name = "chk3D";
            this.chk3D.CheckedChanged += new System.EventHandler(this.chk3D_CheckedChanged);
            // 
            // chkLegend
            // 
            this.chkLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLegend.Location = new System.Drawing.Point(230, 180);
            this.chkLegend.Size = new System.Drawing.Size(78, 17);
            this.chkLegend.Text = "Legend";
            this.chkLegend.Name = "chkLegend";
            this.chkLegend.CheckedChanged += new System.EventHandler(this.chkLegend_CheckedChanged);
            // 
            // pnlChart2
            // 
            this.pnlChart2.Controls.Add(this.pnlChart2PlusMinus);
            this.pnlChart2.Controls.Add(this.pnlChart2View);
            this.pnlChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart2.Name = "pnlChart2";
            // 
            // pnlChart2PlusMinus
            // 
            this.pnlChart2PlusMinus.Controls.Add(this.cmdPlusChart2);
            this.pnlChart2PlusMinus.Controls.Add(this.cmdMinusChart2);
            this.pnlChart2PlusMinus.Controls.Add(this.lblChart2);
            this.pnlChart2PlusMinus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChart2PlusMinus.Size = new System.Drawing.Size(300, 26);
            this.pnlChart2PlusMinus.Name = "pnlChart2PlusMinus";
            // 
            // cmdPlusChart2
            // 
            this.cmdPlusChart2.Location = new System.Drawing.Point(2, 2);
            this.cmdPlusChart2.Size = new System.Drawing.Size(24, 22);
            this.cmdPlusChart2.Text = "+";
            this.cmdPlusChart2.ImageList = this.imageButtons;
            this.cmdPlusChart2.UseVisualStyleBackColor = true;
            this.cmdPlusChart2.Name = "cmdPlusChart2";
            this.cmdPlusChart2.Click += new System.EventHandler(this.cmdPlusChart2_Click);
            // 
            // cmdMinusChart2
            // 
            this.cmdMinusChart2.Location = new System.Drawing.Point(30, 2);
            this.cmdMinusChart2.Size = new System.Drawing.Size(24, 22);
            this.cmdMinusChart2.Text = "-";
            this.cmdMinusChart2.ImageList = this.imageButtons;
            this.cmdMinusChart2.UseVisualStyleBackColor = true;
            this.cmdMinusChart2.Name = "cmdMinusChart2";
            this.cmdMinusChart2.Click += new System.EventHandler(this.cmdMinusChart2_Click);
            // 
            // lblChart2
            // 
            this.lblChart2.AutoSize = true;
            this.lblChart2.Location = new System.Drawing.Point(60, 6);
            this.lblChart2.Text = "Chart 2";
            this.lblChart2.Name = "lblChart2";
            // 
            // pnlChart2View
            // 
            this.pnlChart2View.Controls.Add(this.reportChart2);
            this.pnlChart2View.Controls.Add(this.lblBars2);
            this.pnlChart2View.Controls.Add(this.chkHorizontal2);
            this.pnlChart2View.Controls.Add(this.chkCylinder2);
            this.pnlChart2View.Controls.Add(this.chk3D2);
            this.pnlChart2View.Controls.Add(this.chkLegend2);
            this.pnlChart2View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart2View.Name = "pnlChart2View";
            // 
            // reportChart2
            // 
            this.reportChart2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.reportChart2.Location = new System.Drawing.Point(0, 0);
            this.reportChart2.Size = new System.Drawing.Size(300, 176);
            this.reportChart2.Name = "reportChart2";
            // 
            // lblBars2
            // 
            this.lblBars2.AutoSize = true;
            this.lblBars2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBars2.Location = new System.Drawing.Point(2, 182);
            this.lblBars2.Text = "Bars:";
            this.lblBars2.Name = "lblBars2";
            // 
            // chkHorizontal2
            // 
            this.chkHorizontal2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkHorizontal2.Location = new System.Drawing.Point(36, 180);
            this.chkHorizontal2.Size = new System.Drawing.Size(78, 17);
            this.chkHorizontal2.Text = "Horizontal";
            this.chkHorizontal2.Name = "chkHorizontal2";
            this.chkHorizontal2.CheckedChanged += new System.EventHandler(this.chkHorizontal2_CheckedChanged);
            // 
            // chkCylinder2
            // 
            this.chkCylinder2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCylinder2.Location = new System.Drawing.Point(116, 180);
            this.chkCylinder2.Size = new System.Drawing.Size(78, 17);
            this.chkCylinder2.Text = "Cylinder";
            this.chkCylinder2.Name = "chkCylinder2";
            this.chkCylinder2.CheckedChanged += new System.EventHandler(this.chkCylinder2_CheckedChanged);
            // 
            // chk3D2
            // 
            this.chk3D2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk3D2.Location = new System.Drawing.Point(186, 180);
            this.chk3D2.Size = new System.Drawing.Size(40, 17);
            this.chk3D2.Text = "3D";
            this.chk3D2.Name = "chk3D2";
            this.chk3D2.CheckedChanged += new System.EventHandler(this.chk3D2_CheckedChanged);
            // 
            // chkLegend2
            // 
            this.chkLegend2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLegend2.Location = new System.Drawing.Point(230, 180);
            this.chkLegend2.Size = new System.Drawing.Size(78, 17);
            this.chkLegend2.Text = "Legend";
            this.chkLegend2.Name = "chkLegend2";
            this.chkLegend2.CheckedChanged += new System.EventHandler(this.chkLegend2_CheckedChanged);
            // 
            // chartOptions
            // 
            this.chartOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartOptions.Name = "chartOptions";
            this.chartOptions.PaletteChanged += new PMReports.ChartOptions.PaletteChangedHandler(this.chartOptions_PaletteChanged);
            this.chartOptions.ColorChanged += new PMReports.ChartOptions.ColorChangedHandler(this.chartOptions_ColorChanged);
            // 
            // pnlReviewTopGroupBy
            // 
            this.pnlReviewTopGroupBy.Controls.Add(this.lblLayoutOptions);
            this.pnlReviewTopGroupBy.Controls.Add(this.rbOrganize);
            this.pnlReviewTopGroupBy.Controls.Add(this.cmbGroupBy);
            this.pnlReviewTopGroupBy.Controls.Add(this.rbTop);
            this.pnlReviewTopGroupBy.Controls.Add(this.txtTop);
            this.pnlReviewTopGroupBy.Controls.Add(this.label2);
            this.pnlReviewTopGroupBy.Controls.Add(this.cmbTopBy);
            this.pnlReviewTopGroupBy.Controls.Add(this.rbChartOnly);
            this.pnlReviewTopGroupBy.Controls.Add(this.label1);
            this.pnlReviewTopGroupBy.Controls.Add(this.cmbAssetType);
            this.pnlReviewTopGroupBy.Controls.Add(this.chkETFMFSectorAlloc);
            this.pnlReviewTopGroupBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReviewTopGroupBy.Name = "pnlReviewTopGroupBy";
            // 
            // lblLayoutOptions
            // 
            this.lblLayoutOptions.AutoSize = true;
            this.lblLayoutOptions.Location = new System.Drawing.Point(2, 2);
            this.lblLayoutOptions.Text = "Layout Options";
            this.lblLayoutOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayoutOptions.Name = "lblLayoutOptions";
            // 
            // rbOrganize
            // 
            this.rbOrganize.Location = new System.Drawing.Point(2, 20);
            this.rbOrganize.Size = new System.Drawing.Size(85, 17);
            this.rbOrganize.Text = "Organize by";
            this.rbOrganize.Name = "rbOrganize";
            this.rbOrganize.CheckedChanged += new System.EventHandler(this.rbOrganize_CheckedChanged);
            // 
            // cmbGroupBy
            // 
            this.cmbGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupBy.Location = new System.Drawing.Point(90, 18);
            this.cmbGroupBy.Size = new System.Drawing.Size(120, 21);
            this.cmbGroupBy.Name = "cmbGroupBy";
            this.cmbGroupBy.SelectedIndexChanged += new System.EventHandler(this.cmbGroupBy_SelectedIndexChanged);
            // 
            // rbTop
            // 
            this.rbTop.Location = new System.Drawing.Point(2, 44);
            this.rbTop.Size = new System.Drawing.Size(45, 17);
            this.rbTop.Text = "Top";
            this.rbTop.Name = "rbTop";
            this.rbTop.CheckedChanged += new System.EventHandler(this.rbTop_CheckedChanged);
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(50, 42);
            this.txtTop.Size = new System.Drawing.Size(36, 20);
            this.txtTop.Text = "10";
            this.txtTop.Name = "txtTop";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(90, 45);
            this.label2.Text = "by";
            this.label2.Name = "label2";
            // 
            // cmbTopBy
            // 
            this.cmbTopBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopBy.Location = new System.Drawing.Point(110, 42);
            this.cmbTopBy.Size = new System.Drawing.Size(100, 21);
            this.cmbTopBy.Name = "cmbTopBy";
            this.cmbTopBy.SelectedIndexChanged += new System.EventHandler(this.cmbTopBy_SelectedIndexChanged);
            // 
            // rbChartOnly
            // 
            this.rbChartOnly.Location = new System.Drawing.Point(2, 68);
            this.rbChartOnly.Size = new System.Drawing.Size(85, 17);
            this.rbChartOnly.Text = "Charts Only";
            this.rbChartOnly.Name = "rbChartOnly";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 93);
            this.label1.Text = "Asset Type:";
            this.label1.Name = "label1";
            // 
            // cmbAssetType
            // 
            this.cmbAssetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssetType.Location = new System.Drawing.Point(90, 90);
            this.cmbAssetType.Size = new System.Drawing.Size(120, 21);
            this.cmbAssetType.Name = "cmbAssetType";
            this.cmbAssetType.SelectedIndexChanged += new System.EventHandler(this.cmbAssetType_SelectedIndexChanged);
            // 
            // chkETFMFSectorAlloc
            // 
            this.chkETFMFSectorAlloc.Location = new System.Drawing.Point(2, 114);
            this.chkETFMFSectorAlloc.Size = new System.Drawing.Size(200, 17);
            this.chkETFMFSectorAlloc.Text = "ETF/MF Sector Allocation";
            this.chkETFMFSectorAlloc.Name = "chkETFMFSectorAlloc";
            // 
            // pnlGroupFormatting
            // 
            this.pnlGroupFormatting.Controls.Add(this.lblGroupFormatting);
            this.pnlGroupFormatting.Controls.Add(this.chkSectorRowSeparation);
            this.pnlGroupFormatting.Controls.Add(this.lblGroupRowSeparation);
            this.pnlGroupFormatting.Controls.Add(this.chkDisplayEmptySectors);
            this.pnlGroupFormatting.Controls.Add(this.lblRemoveEmptyGroups);
            this.pnlGroupFormatting.Controls.Add(this.chkBenchSectorAvg);
            this.pnlGroupFormatting.Controls.Add(this.lblBenchmarkSectorAvg);
            this.pnlGroupFormatting.Controls.Add(this.chkExpCompanies);
            this.pnlGroupFormatting.Controls.Add(this.lblExpandedCompanies);
            this.pnlGroupFormatting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupFormatting.Name = "pnlGroupFormatting";
            // 
            // lblGroupFormatting
            // 
            this.lblGroupFormatting.AutoSize = true;
            this.lblGroupFormatting.Location = new System.Drawing.Point(2, 2);
            this.lblGroupFormatting.Text = "Group Formatting";
            this.lblGroupFormatting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupFormatting.Name = "lblGroupFormatting";
            // 
            // chkSectorRowSeparation
            // 
            this.chkSectorRowSeparation.Location = new System.Drawing.Point(2, 20);
            this.chkSectorRowSeparation.Size = new System.Drawing.Size(16, 17);
            this.chkSectorRowSeparation.Name = "chkSectorRowSeparation";
            // 
            // lblGroupRowSeparation
            // 
            this.lblGroupRowSeparation.AutoSize = true;
            this.lblGroupRowSeparation.Location = new System.Drawing.Point(20, 21);
            this.lblGroupRowSeparation.Text = "Group Row Separation";
            this.lblGroupRowSeparation.Name = "lblGroupRowSeparation";
            // 
            // chkDisplayEmptySectors
            // 
            this.chkDisplayEmptySectors.Location = new System.Drawing.Point(2, 42);
            this.chkDisplayEmptySectors.Size = new System.Drawing.Size(16, 17);
            this.chkDisplayEmptySectors.Name = "chkDisplayEmptySectors";
            // 
            // lblRemoveEmptyGroups
            // 
            this.lblRemoveEmptyGroups.AutoSize = true;
            this.lblRemoveEmptyGroups.Location = new System.Drawing.Point(20, 43);
            this.lblRemoveEmptyGroups.Text = "Remove Empty Groups";
            this.lblRemoveEmptyGroups.Name = "lblRemoveEmptyGroups";
            // 
            // chkBenchSectorAvg
            // 
            this.chkBenchSectorAvg.Location = new System.Drawing.Point(2, 64);
            this.chkBenchSectorAvg.Size = new System.Drawing.Size(16, 17);
            this.chkBenchSectorAvg.Name = "chkBenchSectorAvg";
            // 
            // lblBenchmarkSectorAvg
            // 
            this.lblBenchmarkSectorAvg.AutoSize = true;
            this.lblBenchmarkSectorAvg.Location = new System.Drawing.Point(20, 65);
            this.lblBenchmarkSectorAvg.Text = "Benchmark Group Averages";
            this.lblBenchmarkSectorAvg.Name = "lblBenchmarkSectorAvg";
            // 
            // chkExpCompanies
            // 
            this.chkExpCompanies.Location = new System.Drawing.Point(2, 86);
            this.chkExpCompanies.Size = new System.Drawing.Size(16, 17);
            this.chkExpCompanies.Name = "chkExpCompanies";
            // 
            // lblExpandedCompanies
            // 
            this.lblExpandedCompanies.AutoSize = true;
            this.lblExpandedCompanies.Location = new System.Drawing.Point(20, 87);
            this.lblExpandedCompanies.Text = "Expanded Companies";
            this.lblExpandedCompanies.Name = "lblExpandedCompanies";
            // 
            // pnlTableStatisticks
            // 
            this.pnlTableStatisticks.Controls.Add(this.lblTableStatisticks);
            this.pnlTableStatisticks.Controls.Add(this.chkHigh);
            this.pnlTableStatisticks.Controls.Add(this.chkLow);
            this.pnlTableStatisticks.Controls.Add(this.chkMedian);
            this.pnlTableStatisticks.Controls.Add(this.chkStdDev);
            this.pnlTableStatisticks.Controls.Add(this.chkNObserv);
            this.pnlTableStatisticks.Controls.Add(this.chkPortfolioAvg);
            this.pnlTableStatisticks.Controls.Add(this.chkMean);
            this.pnlTableStatisticks.Controls.Add(this.lblMean);
            this.pnlTableStatisticks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTableStatisticks.Name = "pnlTableStatisticks";
            // 
            // lblTableStatisticks
            // 
            this.lblTableStatisticks.AutoSize = true;
            this.lblTableStatisticks.Location = new System.Drawing.Point(2, 2);
            this.lblTableStatisticks.Text = "Table Statistics";
            this.lblTableStatisticks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTableStatisticks.Name = "lblTableStatisticks";
            // 
            // chkHigh
            // 
            this.chkHigh.Location = new System.Drawing.Point(2, 20);
            this.chkHigh.Size = new System.Drawing.Size(80, 17);
            this.chkHigh.Text = "High";
            this.chkHigh.Name = "chkHigh";
            // 
            // chkLow
            // 
            this.chkLow.Location = new System.Drawing.Point(2, 40);
            this.chkLow.Size = new System.Drawing.Size(80, 17);
            this.chkLow.Text = "Low";
            this.chkLow.Name = "chkLow";
            // 
            // chkMedian
            // 
            this.chkMedian.Location = new System.Drawing.Point(2, 60);
            this.chkMedian.Size = new System.Drawing.Size(80, 17);
            this.chkMedian.Text = "Median";
            this.chkMedian.Name = "chkMedian";
            // 
            // chkStdDev
            // 
            this.chkStdDev.Location = new System.Drawing.Point(2, 80);
            this.chkStdDev.Size = new System.Drawing.Size(80, 17);
            this.chkStdDev.Text = "Std Dev";
            this.chkStdDev.Name = "chkStdDev";
            // 
            // chkNObserv
            // 
            this.chkNObserv.Location = new System.Drawing.Point(90, 20);
            this.chkNObserv.Size = new System.Drawing.Size(110, 17);
            this.chkNObserv.Text = "# Observations";
            this.chkNObserv.Name = "chkNObserv";
            // 
            // chkPortfolioAvg
            // 
            this.chkPortfolioAvg.Location = new System.Drawing.Point(90, 40);
            this.chkPortfolioAvg.Size = new System.Drawing.Size(110, 17);
            this.chkPortfolioAvg.Text = "Portfolio Avg";
            this.chkPortfolioAvg.Name = "chkPortfolioAvg";
            // 
            // chkMean
            // 
            this.chkMean.Location = new System.Drawing.Point(90, 60);
            this.chkMean.Size = new System.Drawing.Size(16, 17);
            this.chkMean.Name = "chkMean";
            // 
            // lblMean
            // 
            this.lblMean.AutoSize = true;
            this.lblMean.Location = new System.Drawing.Point(108, 61);
            this.lblMean.Text = "Mean";
            this.lblMean.Name = "lblMean";
            // 
            // pnlTableStat
            // 
            this.pnlTableStat.Controls.Add(this.lblSpreadFormatting);
            this.pnlTableStat.Controls.Add(this.chkTableGridlines);
            this.pnlTableStat.Controls.Add(this.chkLedgerHighlights);
            this.pnlTableStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTableStat.Name = "pnlTableStat";
            // 
            // lblSpreadFormatting
            // 
            this.lblSpreadFormatting.AutoSize = true;
            this.lblSpreadFormatting.Location = new System.Drawing.Point(2, 2);
            this.lblSpreadFormatting.Text = "Table Formatting";
            this.lblSpreadFormatting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpreadFormatting.Name = "lblSpreadFormatting";
            // 
            // chkTableGridlines
            // 
            this.chkTableGridlines.Location = new System.Drawing.Point(2, 20);
            this.chkTableGridlines.Size = new System.Drawing.Size(140, 17);
            this.chkTableGridlines.Text = "Table Gridlines";
            this.chkTableGridlines.Name = "chkTableGridlines";
            // 
            // chkLedgerHighlights
            // 
            this.chkLedgerHighlights.Location = new System.Drawing.Point(2, 42);
            this.chkLedgerHighlights.Size = new System.Drawing.Size(140, 17);
            this.chkLedgerHighlights.Text = "Ledger Highlights";
            this.chkLedgerHighlights.Name = "chkLedgerHighlights";
            // 
            // pnlAddBenchmarks
            // 
            this.pnlAddBenchmarks.Controls.Add(this.lblAddBench);
            this.pnlAddBenchmarks.Controls.Add(this.chlAddBench);
            this.pnlAddBenchmarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddBenchmarks.Name = "pnlAddBenchmarks";
            // 
            // lblAddBench
            // 
            this.lblAddBench.AutoSize = true;
            this.lblAddBench.Location = new System.Drawing.Point(2, 2);
            this.lblAddBench.Text = "Additional Benchmarks";
            this.lblAddBench.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddBench.Name = "lblAddBench";
            // 
            // chlAddBench
            // 
            this.chlAddBench.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chlAddBench.CheckOnClick = true;
            this.chlAddBench.FormattingEnabled = true;
            this.chlAddBench.Location = new System.Drawing.Point(2, 20);
            this.chlAddBench.Size = new System.Drawing.Size(300, 84);
            this.chlAddBench.Name = "chlAddBench";
            this.chlAddBench.Click += new System.EventHandler(this.chlAddBench_Click);
            this.chlAddBench.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chlAddBench_ItemCheck);
            // 
            // pnlSort1
            // 
            this.pnlSort1.Controls.Add(this.lblSortingOptions);
            this.pnlSort1.Controls.Add(this.lblSortBy1);
            this.pnlSort1.Controls.Add(this.cmbSortBy1);
            this.pnlSort1.Controls.Add(this.rbAsc1);
            this.pnlSort1.Controls.Add(this.rbDesc1);
            this.pnlSort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSort1.Name = "pnlSort1";
            // 
            // lblSortingOptions
            // 
            this.lblSortingOptions.AutoSize = true;
            this.lblSortingOptions.Location = new System.Drawing.Point(2, 2);
            this.lblSortingOptions.Text = "Sorting Options";
            this.lblSortingOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSortingOptions.Name = "lblSortingOptions";
            // 
            // lblSortBy1
            // 
            this.lblSortBy1.AutoSize = true;
            this.lblSortBy1.Location = new System.Drawing.Point(2, 22);
            this.lblSortBy1.Text = "Sort by:";
            this.lblSortBy1.Name = "lblSortBy1";
            // 
            // cmbSortBy1
            // 
            this.cmbSortBy1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortBy1.Location = new System.Drawing.Point(2, 40);
            this.cmbSortBy1.Size = new System.Drawing.Size(140, 21);
            this.cmbSortBy1.Name = "cmbSortBy1";
            // 
            // rbAsc1
            // 
            this.rbAsc1.Location = new System.Drawing.Point(2, 66);
            this.rbAsc1.Size = new System.Drawing.Size(80, 17);
            this.rbAsc1.Text = "Ascending";
            this.rbAsc1.Name = "rbAsc1";
            // 
            // rbDesc1
            // 
            this.rbDesc1.Location = new System.Drawing.Point(84, 66);
            this.rbDesc1.Size = new System.Drawing.Size(85, 17);
            this.rbDesc1.Text = "Descending";
            this.rbDesc1.Name = "rbDesc1";
            // 
            // pnlSort2
            // 
            this.pnlSort2.Controls.Add(this.lblThenSortBy);
            this.pnlSort2.Controls.Add(this.cmbSortBy2);
            this.pnlSort2.Controls.Add(this.rbAsc2);
            this.pnlSort2.Controls.Add(this.rbDesc2);
            this.pnlSort2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSort2.Name = "pnlSort2";
            // 
            // lblThenSortBy
            // 
            this.lblThenSortBy.AutoSize = true;
            this.lblThenSortBy.Location = new System.Drawing.Point(2, 22);
            this.lblThenSortBy.Text = "Then sort by:";
            this.lblThenSortBy.Name = "lblThenSortBy";
            // 
            // cmbSortBy2
            // 
            this.cmbSortBy2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortBy2.Location = new System.Drawing.Point(2, 40);
            this.cmbSortBy2.Size = new System.Drawing.Size(140, 21);
            this.cmbSortBy2.Name = "cmbSortBy2";
            // 
            // rbAsc2
            // 
            this.rbAsc2.Location = new System.Drawing.Point(2, 66);
            this.rbAsc2.Size = new System.Drawing.Size(80, 17);
            this.rbAsc2.Text = "Ascending";
            this.rbAsc2.Name = "rbAsc2";
            // 
            // rbDesc2
            // 
            this.rbDesc2.Location = new System.Drawing.Point(84, 66);
            this.rbDesc2.Size = new System.Drawing.Size(85, 17);
            this.rbDesc2.Text = "Descending";
            this.rbDesc2.Name = "rbDesc2";
            // 
            // pnlTableButtons
            // 
            this.pnlTableButtons.Controls.Add(this.cmdMinus);
            this.pnlTableButtons.Controls.Add(this.cmdEdit);
            this.pnlTableButtons.Controls.Add(this.cmdLeft);
            this.pnlTableButtons.Controls.Add(this.cmdRight);
            this.pnlTableButtons.Controls.Add(this.cmdFormat);
            this.pnlTableButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTableButtons.Name = "pnlTableButtons";
            // 
            // cmdMinus
            // 
            this.cmdMinus.Location = new System.Drawing.Point(2, 2);
            this.cmdMinus.Size = new System.Drawing.Size(66, 24);
            this.cmdMinus.Text = "Delete";
            this.cmdMinus.ImageList = this.imageButtons;
            this.cmdMinus.UseVisualStyleBackColor = true;
            this.cmdMinus.Name = "cmdMinus";
            this.cmdMinus.Click += new System.EventHandler(this.cmdMinus_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Location = new System.Drawing.Point(72, 2);
            this.cmdEdit.Size = new System.Drawing.Size(66, 24);
            this.cmdEdit.Text = "Replace";
            this.cmdEdit.ImageList = this.imageButtons;
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdLeft
            // 
            this.cmdLeft.Location = new System.Drawing.Point(142, 2);
            this.cmdLeft.Size = new System.Drawing.Size(66, 24);
            this.cmdLeft.Text = "<";
            this.cmdLeft.ImageList = this.imageButtons;
            this.cmdLeft.UseVisualStyleBackColor = true;
            this.cmdLeft.Name = "cmdLeft";
            this.cmdLeft.Click += new System.EventHandler(this.cmdLeft_Click);
            // 
            // cmdRight
            // 
            this.cmdRight.Location = new System.Drawing.Point(212, 2);
            this.cmdRight.Size = new System.Drawing.Size(66, 24);
            this.cmdRight.Text = ">";
            this.cmdRight.ImageList = this.imageButtons;
            this.cmdRight.UseVisualStyleBackColor = true;
            this.cmdRight.Name = "cmdRight";
            this.cmdRight.Click += new System.EventHandler(this.cmdRight_Click);
            // 
            // cmdFormat
            // 
            this.cmdFormat.Location = new System.Drawing.Point(282, 2);
            this.cmdFormat.Size = new System.Drawing.Size(66, 24);
            this.cmdFormat.Text = "Format";
            this.cmdFormat.ImageList = this.imageButtons;
            this.cmdFormat.UseVisualStyleBackColor = true;
            this.cmdFormat.Name = "cmdFormat";
            this.cmdFormat.Click += new System.EventHandler(this.cmdFormat_Click);
            // 
            // sprReportColumns
            // 
            this.sprReportColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sprReportColumns.ContextMenuStrip = this.contextMenuRptCol;
            this.sprReportColumns.Location = new System.Drawing.Point(0, 0);
            this.sprReportColumns.Size = new System.Drawing.Size(800, 200);
            this.sprReportColumns.Name = "sprReportColumns";
            this.sprReportColumns.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.shtReportColumns});
            this.sprReportColumns.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.sprReportColumns_SelectionChanged);
            this.sprReportColumns.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.sprReportColumns_EnterCell);
            this.sprReportColumns.DragDropBlockCompleted += new FarPoint.Win.Spread.DragDropBlockCompletedEventHandler(this.sprReportColumns_DragDropBlockCompleted);
            this.sprReportColumns.ColumnDragMove += new FarPoint.Win.Spread.DragMoveEventHandler(this.sprReportColumns_ColumnDragMove);
            this.sprReportColumns.ColumnDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.sprReportColumns_ColumnDragMoveCompleted);
            // 
            // shtReportColumns
            // 
            this.shtReportColumns.SheetName = "Sheet1";
            this.shtReportColumns.ColumnChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.shtReportColumns_ColumnChanged);
            // 
            // CreateEditSnapShotReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CreateEditSnapShotReport";
            this.Size = new System.Drawing.Size(1100, 720);
            this.Resize += new System.EventHandler(this.CreateEditSnapShotReport_Resize);
            this.VisibleChanged += new System.EventHandler(this.CreateEditSnapShotReport_VisibleChanged);
            this.contextMenuRptCol.ResumeLayout(false);
            this.pnlTableButtons.ResumeLayout(false);
            this.pnlTableButtons.PerformLayout();
            this.pnlSort2.ResumeLayout(false);
            this.pnlSort2.PerformLayout();
            this.pnlSort1.ResumeLayout(false);
            this.pnlSort1.PerformLayout();
            this.pnlAddBenchmarks.ResumeLayout(false);
            this.pnlAddBenchmarks.PerformLayout();
            this.pnlTableStat.ResumeLayout(false);
            this.pnlTableStat.PerformLayout();
            this.pnlTableStatisticks.ResumeLayout(false);
            this.pnlTableStatisticks.PerformLayout();
            this.pnlGroupFormatting.ResumeLayout(false);
            this.pnlGroupFormatting.PerformLayout();
            this.pnlReviewTopGroupBy.ResumeLayout(false);
            this.pnlReviewTopGroupBy.PerformLayout();
            this.pnlChart2View.ResumeLayout(false);
            this.pnlChart2View.PerformLayout();
            this.pnlChart2PlusMinus.ResumeLayout(false);
            this.pnlChart2PlusMinus.PerformLayout();
            this.pnlChart2.ResumeLayout(false);
            this.pnlChart2.PerformLayout();
            this.pnlChart1View.ResumeLayout(false);
            this.pnlChart1View.PerformLayout();
            this.pnlChart1PlusMinus.ResumeLayout(false);
            this.pnlChart1PlusMinus.PerformLayout();
            this.pnlChart1.ResumeLayout(false);
            this.pnlChart1.PerformLayout();
            this.pnlChartTypes.ResumeLayout(false);
            this.pnlChartTypes.PerformLayout();
            this.pnlChartFullType.ResumeLayout(false);
            this.pnlChartFullType.PerformLayout();
            this.pnlPlusExt.ResumeLayout(false);
            this.pnlPlusExt.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
