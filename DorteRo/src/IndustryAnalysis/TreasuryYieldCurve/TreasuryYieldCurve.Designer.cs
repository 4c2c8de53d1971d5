namespace DorteRo.IndustryAnalysis.TreasuryYieldCurve
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;

    public partial class TreasuryYieldCurve : DorteRo.BaseControls.BaseHolderControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHistory = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolData = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("2");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHistory1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolData1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolScale = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIn = new Infragistics.Win.UltraWinToolbars.ButtonTool("In");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Out");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDef = new Infragistics.Win.UltraWinToolbars.ButtonTool("Def");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolChartZoom = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartZoom");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreasuryYieldCurve));
            this.topPanel = new System.Windows.Forms.Panel();
            this.topChart = new Steema.TeeChart.TChart();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.year1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomLegend90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.points1 = new Steema.TeeChart.Styles.Points();
            this.line13 = new Steema.TeeChart.Styles.Line();
            this.line12 = new Steema.TeeChart.Styles.Line();
            this.line11 = new Steema.TeeChart.Styles.Line();
            this.line10 = new Steema.TeeChart.Styles.Line();
            this.line9 = new Steema.TeeChart.Styles.Line();
            this.line8 = new Steema.TeeChart.Styles.Line();
            this.line7 = new Steema.TeeChart.Styles.Line();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this.line2 = new Steema.TeeChart.Styles.Line();
            this.line3 = new Steema.TeeChart.Styles.Line();
            this.line4 = new Steema.TeeChart.Styles.Line();
            this.line5 = new Steema.TeeChart.Styles.Line();
            this.line6 = new Steema.TeeChart.Styles.Line();
            this.bottomChart = new Steema.TeeChart.TChart();
            this.splitterStatistic = new System.Windows.Forms.Splitter();
            this.seriesStatistics = new DorteRo.BaseControls.SeriesStatistics();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.BaseHolderControl_Fill_Panel = new System.Windows.Forms.Panel();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListTools = new System.Windows.Forms.ImageList(this.components);
            this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.dataSetCurve = new System.Data.DataSet();
            this.dataTable3Month = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3MOYIELDDATE = new System.Data.DataColumn();
            this.dataTable1Year = new System.Data.DataTable();
            this.dataColumn1YRYIELD = new System.Data.DataColumn();
            this.dataColumn1YRYIELDDATE = new System.Data.DataColumn();
            this.dataTable5Year = new System.Data.DataTable();
            this.dataColumn5YRYIELD = new System.Data.DataColumn();
            this.dataColumn5YRYIELDDATE = new System.Data.DataColumn();
            this.dataTable10Year = new System.Data.DataTable();
            this.dataColumn10YRYIELD = new System.Data.DataColumn();
            this.dataColumn10YRYIELDDATE = new System.Data.DataColumn();
            this.dataTable30Year = new System.Data.DataTable();
            this.dataColumn30YRYIELD = new System.Data.DataColumn();
            this.dataColumn30YRYIELDDATE = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            this.topPanel.SuspendLayout();
            this.contextMenuStripChart.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.BaseHolderControl_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3Month)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1Year)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5Year)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable10Year)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable30Year)).BeginInit();
            this.SuspendLayout();
            //
            //topPanel
            //
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.topPanel.Controls.Add(this.topChart);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(885, 415);
            this.topPanel.TabIndex = 18;
            //
            //topChart
            //
            this.topChart.Aspect.ColorPaletteIndex = 14;
            this.topChart.Aspect.View3D = false;
            this.topChart.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Increment = 365D;
            this.topChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Labels.DateTimeFormat = "yy";
            this.topChart.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Bottom.Labels.Font.Name = "Arial";
            this.topChart.Axes.Bottom.MaximumOffset = 50;
            this.topChart.Axes.Bottom.MinimumOffset = 50;
            this.topChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Ticks.Length = 3;
            this.topChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Depth.Labels.Font.Brush.Color = System.Drawing.Color.Aqua;
            this.topChart.Axes.Depth.LabelsAsSeriesTitles = true;
            this.topChart.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.topChart.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Grid.DrawEvery = 2;
            this.topChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Left.Labels.Font.Name = "Arial";
            this.topChart.Axes.Left.Labels.Separation = 40;
            this.topChart.Axes.Left.Labels.ValueFormat = "0.00%";
            this.topChart.Axes.Left.MaximumOffset = 3;
            this.topChart.Axes.Left.MinimumOffset = 3;
            this.topChart.Axes.Left.MinorTicks.Visible = false;
            this.topChart.Axes.Left.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.topChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Right.Grid.DrawEvery = 2;
            this.topChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Labels.Separation = 40;
            this.topChart.Axes.Right.Labels.ValueFormat = "0.00%";
            this.topChart.Axes.Right.MaximumOffset = 3;
            this.topChart.Axes.Right.MinimumOffset = 3;
            this.topChart.Axes.Right.MinorTicks.Visible = false;
            this.topChart.Axes.Right.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.topChart.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Title.Angle = 90;
            this.topChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Visible = false;
            this.topChart.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.topChart.ContextMenuStrip = this.contextMenuStripChart;
            this.topChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topChart.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Footer.Bevel.StringColorTwo = "FF808080";
            this.topChart.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Header.Bevel.StringColorTwo = "FF808080";
            this.topChart.Header.Brush.Color = System.Drawing.Color.FromArgb(254, 255, 255, 255);
            this.topChart.Header.Font.Bold = true;
            this.topChart.Header.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.topChart.Header.Font.Name = "Arial";
            this.topChart.Header.Font.Size = 11;
            this.topChart.Header.Font.SizeFloat = 11F;
            this.topChart.Header.Lines = new string[] {
        ""};
            this.topChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.topChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(0, 51, 102);
            this.topChart.Legend.CheckBoxes = true;
            this.topChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(217, 217, 0);
            this.topChart.Legend.Font.Name = "Arial";
            this.topChart.Legend.FontSeriesColor = true;
            this.topChart.Legend.Inverted = true;
            this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.topChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Pen.Visible = false;
            this.topChart.Legend.Shadow.Visible = false;
            this.topChart.Legend.Symbol.Width = 45;
            this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Value;
            this.topChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.TopLeftPos = -42;
            this.topChart.Legend.VertMargin = 1;
            this.topChart.Legend.Visible = false;
            this.topChart.Location = new System.Drawing.Point(0, 0);
            this.topChart.Name = "topChart";
            this.topChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.topChart.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Panel.Bevel.StringColorTwo = "FF808080";
            this.topChart.Panel.Brush.Color = System.Drawing.Color.LightSteelBlue;
            this.topChart.Panel.Brush.Gradient.Visible = false;
            this.topChart.Panel.MarginBottom = 2D;
            this.topChart.Panel.MarginTop = 0D;
            this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.topChart.Series.Add(points1);
            this.topChart.Series.Add(line13);
            this.topChart.Series.Add(line12);
            this.topChart.Series.Add(line11);
            this.topChart.Series.Add(line10);
            this.topChart.Series.Add(line9);
            this.topChart.Series.Add(line8);
            this.topChart.Series.Add(line7);
            this.topChart.Size = new System.Drawing.Size(885, 415);
            this.topChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Font.Bold = true;
            this.topChart.SubHeader.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.topChart.SubHeader.Font.Name = "Arial";
            this.topChart.TabIndex = 11;
            this.topChart.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Visible = false;
            this.topChart.Zoom.Allow = false;
            //
            //contextMenuStripChart
            //
            this.contextMenuStripChart.DropShadowEnabled = false;
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyToolStripMenuItem,
            this.toolStripSeparator1,
            this.moreToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(113, 76);
            this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChart_Opening);
            //
            //historyToolStripMenuItem
            //
            this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.year1ToolStripMenuItem,
            this.years2ToolStripMenuItem,
            this.years3ToolStripMenuItem,
            this.years5ToolStripMenuItem,
            this.years10ToolStripMenuItem,
            this.years15ToolStripMenuItem,
            this.years20ToolStripMenuItem,
            this.years25ToolStripMenuItem,
            this.years30ToolStripMenuItem,
            this.maxToolStripMenuItem,
            this.customToolStripMenuItem});
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.historyToolStripMenuItem.Text = "History";
            //
            //defaultToolStripMenuItem
            //
            this.defaultToolStripMenuItem.Checked = true;
            this.defaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.defaultToolStripMenuItem.Tag = "def";
            this.defaultToolStripMenuItem.Text = "Default";
            //
            //year1ToolStripMenuItem
            //
            this.year1ToolStripMenuItem.Name = "year1ToolStripMenuItem";
            this.year1ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.year1ToolStripMenuItem.Tag = "year1";
            this.year1ToolStripMenuItem.Text = "1 year";
            //
            //years2ToolStripMenuItem
            //
            this.years2ToolStripMenuItem.Name = "years2ToolStripMenuItem";
            this.years2ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years2ToolStripMenuItem.Tag = "year2";
            this.years2ToolStripMenuItem.Text = "2 years";
            //
            //years3ToolStripMenuItem
            //
            this.years3ToolStripMenuItem.Name = "years3ToolStripMenuItem";
            this.years3ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years3ToolStripMenuItem.Tag = "year3";
            this.years3ToolStripMenuItem.Text = "3 years";
            //
            //years5ToolStripMenuItem
            //
            this.years5ToolStripMenuItem.Name = "years5ToolStripMenuItem";
            this.years5ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years5ToolStripMenuItem.Tag = "year5";
            this.years5ToolStripMenuItem.Text = "5 years";
            //
            //years10ToolStripMenuItem
            //
            this.years10ToolStripMenuItem.Name = "years10ToolStripMenuItem";
            this.years10ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years10ToolStripMenuItem.Tag = "year10";
            this.years10ToolStripMenuItem.Text = "10 years";
            //
            //years15ToolStripMenuItem
            //
            this.years15ToolStripMenuItem.Name = "years15ToolStripMenuItem";
            this.years15ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years15ToolStripMenuItem.Tag = "year15";
            this.years15ToolStripMenuItem.Text = "15 years";
            //
            //years20ToolStripMenuItem
            //
            this.years20ToolStripMenuItem.Name = "years20ToolStripMenuItem";
            this.years20ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years20ToolStripMenuItem.Tag = "year20";
            this.years20ToolStripMenuItem.Text = "20 years";
            //
            //years25ToolStripMenuItem
            //
            this.years25ToolStripMenuItem.Name = "years25ToolStripMenuItem";
            this.years25ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years25ToolStripMenuItem.Tag = "year25";
            this.years25ToolStripMenuItem.Text = "25 years";
            //
            //years30ToolStripMenuItem
            //
            this.years30ToolStripMenuItem.Name = "years30ToolStripMenuItem";
            this.years30ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years30ToolStripMenuItem.Tag = "year30";
            this.years30ToolStripMenuItem.Text = "30 years";
            this.years30ToolStripMenuItem.Visible = false;
            //
            //maxToolStripMenuItem
            //
            this.maxToolStripMenuItem.Name = "maxToolStripMenuItem";
            this.maxToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.maxToolStripMenuItem.Tag = "max";
            this.maxToolStripMenuItem.Text = "Max";
            //
            //customToolStripMenuItem
            //
            this.customToolStripMenuItem.Name = "customToolStripMenuItem";
            this.customToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.customToolStripMenuItem.Tag = "custom";
            this.customToolStripMenuItem.Text = "Custom...";
            //
            //toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            //
            //moreToolStripMenuItem
            //
            this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
            this.moreToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.moreToolStripMenuItem.Text = "More...";
            this.moreToolStripMenuItem.Click += new System.EventHandler(this.moreToolStripMenuItem_Click);
            //
            //viewToolStripMenuItem
            //
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.bottomLegend90ToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Visible = false;
            //
            //headerToolStripMenuItem
            //
            this.headerToolStripMenuItem.Checked = true;
            this.headerToolStripMenuItem.CheckOnClick = true;
            this.headerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.headerToolStripMenuItem.Name = "headerToolStripMenuItem";
            this.headerToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.headerToolStripMenuItem.Text = "Header";
            this.headerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.headerToolStripMenuItem_CheckedChanged);
            //
            //legendToolStripMenuItem
            //
            this.legendToolStripMenuItem.Checked = true;
            this.legendToolStripMenuItem.CheckOnClick = true;
            this.legendToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.legendToolStripMenuItem.Text = "Legend";
            this.legendToolStripMenuItem.CheckedChanged += new System.EventHandler(this.legendToolStripMenuItem_CheckedChanged);
            //
            //bottomLegend90ToolStripMenuItem
            //
            this.bottomLegend90ToolStripMenuItem.CheckOnClick = true;
            this.bottomLegend90ToolStripMenuItem.Name = "bottomLegend90ToolStripMenuItem";
            this.bottomLegend90ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.bottomLegend90ToolStripMenuItem.Text = "Angle of Bottom Legend 90";
            this.bottomLegend90ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.bottomLegend90ToolStripMenuItem_CheckedChanged);
            //
            //points1
            //
            this.points1.Color = System.Drawing.Color.FromArgb(0, 243, 234, 141);
            this.points1.ColorEach = false;
            this.points1.LinePen.Color = System.Drawing.Color.FromArgb(0, 153, 153, 153);
            this.points1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.points1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.points1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.points1.Marks.Bevel.StringColorTwo = "FF808080";
            this.points1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.points1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.points1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.points1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.points1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(0, 243, 234, 141);
            this.points1.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.points1.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.points1.Pointer.HorizSize = 1;
            this.points1.Pointer.Pen.Color = System.Drawing.Color.FromArgb(0, 153, 153, 153);
            this.points1.Pointer.VertSize = 1;
            this.points1.ShowInLegend = false;
            this.points1.Title = "points1";
            this.points1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.points1.XValues.DataMember = "X";
            this.points1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.points1.YValues.DataMember = "Y";
            //
            //line13
            //
            this.line13.Brush.Color = System.Drawing.Color.FromArgb(223, 223, 0);
            this.line13.Color = System.Drawing.Color.FromArgb(223, 223, 0);
            this.line13.ColorEach = false;
            this.line13.LinePen.Color = System.Drawing.Color.FromArgb(223, 223, 0);
            this.line13.LinePen.Width = 3;
            this.line13.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line13.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line13.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line13.Marks.Bevel.StringColorTwo = "FF808080";
            this.line13.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line13.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line13.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line13.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line13.Pointer.Brush.Color = System.Drawing.Color.FromArgb(223, 223, 0);
            this.line13.Pointer.Pen.Color = System.Drawing.Color.FromArgb(223, 223, 0);
            this.line13.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.RightTriangle;
            this.line13.Pointer.Visible = true;
            this.line13.Title = "line7";
            this.line13.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line13.Visible = false;
            this.line13.XValues.DataMember = "X";
            this.line13.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line13.YValues.DataMember = "Y";
            this.line13.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(this.lineTreasury_AfterDrawValues);
            //
            //line12
            //
            this.line12.Brush.Color = System.Drawing.Color.FromArgb(217, 217, 0);
            this.line12.Color = System.Drawing.Color.FromArgb(217, 217, 0);
            this.line12.ColorEach = false;
            this.line12.LinePen.Color = System.Drawing.Color.FromArgb(217, 217, 0);
            this.line12.LinePen.Width = 3;
            this.line12.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line12.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line12.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line12.Marks.Bevel.StringColorTwo = "FF808080";
            this.line12.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line12.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line12.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line12.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line12.Pointer.Brush.Color = System.Drawing.Color.FromArgb(217, 217, 0);
            this.line12.Pointer.Pen.Color = System.Drawing.Color.FromArgb(217, 217, 0);
            this.line12.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Diamond;
            this.line12.Pointer.Visible = true;
            this.line12.Title = "line1";
            this.line12.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line12.Visible = false;
            this.line12.XValues.DataMember = "X";
            this.line12.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line12.YValues.DataMember = "Y";
            this.line12.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(this.lineTreasury_AfterDrawValues);
            //
            //line11
            //
            this.line11.Brush.Color = System.Drawing.Color.FromArgb(204, 204, 0);
            this.line11.Color = System.Drawing.Color.FromArgb(204, 204, 0);
            this.line11.ColorEach = false;
            this.line11.LinePen.Color = System.Drawing.Color.FromArgb(204, 204, 0);
            this.line11.LinePen.Width = 3;
            this.line11.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line11.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line11.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line11.Marks.Bevel.StringColorTwo = "FF808080";
            this.line11.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line11.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line11.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line11.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line11.Pointer.Brush.Color = System.Drawing.Color.FromArgb(204, 204, 0);
            this.line11.Pointer.Pen.Color = System.Drawing.Color.FromArgb(204, 204, 0);
            this.line11.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Star;
            this.line11.Pointer.Visible = true;
            this.line11.Title = "line2";
            this.line11.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line11.Visible = false;
            this.line11.XValues.DataMember = "X";
            this.line11.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line11.YValues.DataMember = "Y";
            this.line11.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(this.lineTreasury_AfterDrawValues);
            //
            //line10
            //
            this.line10.Brush.Color = System.Drawing.Color.FromArgb(192, 192, 0);
            this.line10.Color = System.Drawing.Color.FromArgb(192, 192, 0);
            this.line10.ColorEach = false;
            this.line10.LinePen.Color = System.Drawing.Color.FromArgb(192, 192, 0);
            this.line10.LinePen.Width = 3;
            this.line10.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line10.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line10.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line10.Marks.Bevel.StringColorTwo = "FF808080";
            this.line10.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line10.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line10.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line10.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line10.Pointer.Brush.Color = System.Drawing.Color.FromArgb(192, 192, 0);
            this.line10.Pointer.HorizSize = 3;
            this.line10.Pointer.Pen.Color = System.Drawing.Color.FromArgb(192, 192, 0);
            this.line10.Pointer.VertSize = 3;
            this.line10.Pointer.Visible = true;
            this.line10.Title = "line3";
            this.line10.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line10.Visible = false;
            this.line10.XValues.DataMember = "X";
            this.line10.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line10.YValues.DataMember = "Y";
            this.line10.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(this.lineTreasury_AfterDrawValues);
            //
            //line9
            //
            this.line9.Brush.Color = System.Drawing.Color.FromArgb(151, 151, 0);
            this.line9.Color = System.Drawing.Color.FromArgb(151, 151, 0);
            this.line9.ColorEach = false;
            this.line9.LinePen.Color = System.Drawing.Color.FromArgb(151, 151, 0);
            this.line9.LinePen.Width = 3;
            this.line9.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line9.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line9.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line9.Marks.Bevel.StringColorTwo = "FF808080";
            this.line9.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line9.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line9.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line9.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line9.Pointer.Brush.Color = System.Drawing.Color.FromArgb(151, 151, 0);
            this.line9.Pointer.Pen.Color = System.Drawing.Color.FromArgb(151, 151, 0);
            this.line9.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.DownTriangle;
            this.line9.Pointer.Visible = true;
            this.line9.Title = "line4";
            this.line9.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line9.Visible = false;
            this.line9.XValues.DataMember = "X";
            this.line9.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line9.YValues.DataMember = "Y";
            this.line9.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(this.lineTreasury_AfterDrawValues);
            //
            //line8
            //
            this.line8.Brush.Color = System.Drawing.Color.FromArgb(128, 128, 0);
            this.line8.Color = System.Drawing.Color.FromArgb(128, 128, 0);
            this.line8.ColorEach = false;
            this.line8.LinePen.Color = System.Drawing.Color.FromArgb(128, 128, 0);
            this.line8.LinePen.Width = 3;
            this.line8.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line8.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line8.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line8.Marks.Bevel.StringColorTwo = "FF808080";
            this.line8.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line8.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line8.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line8.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line8.Pointer.Brush.Color = System.Drawing.Color.FromArgb(128, 128, 0);
            this.line8.Pointer.Pen.Color = System.Drawing.Color.FromArgb(128, 128, 0);
            this.line8.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Triangle;
            this.line8.Pointer.Visible = true;
            this.line8.Title = "line5";
            this.line8.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line8.Visible = false;
            this.line8.XValues.DataMember = "X";
            this.line8.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line8.YValues.DataMember = "Y";
            this.line8.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(this.lineTreasury_AfterDrawValues);
            //
            //line7
            //
            this.line7.Brush.Color = System.Drawing.Color.FromArgb(255, 83, 10);
            this.line7.Color = System.Drawing.Color.FromArgb(255, 83, 10);
            this.line7.ColorEach = false;
            this.line7.LinePen.Color = System.Drawing.Color.FromArgb(255, 83, 0);
            this.line7.LinePen.Width = 3;
            this.line7.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line7.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line7.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line7.Marks.Bevel.StringColorTwo = "FF808080";
            this.line7.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line7.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line7.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line7.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line7.Pointer.Brush.Color = System.Drawing.Color.FromArgb(255, 83, 0);
            this.line7.Pointer.HorizSize = 3;
            this.line7.Pointer.Pen.Color = System.Drawing.Color.FromArgb(255, 83, 0);
            this.line7.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line7.Pointer.VertSize = 3;
            this.line7.Pointer.Visible = true;
            this.line7.Title = "line6";
            this.line7.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line7.Visible = false;
            this.line7.XValues.DataMember = "X";
            this.line7.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line7.YValues.DataMember = "Y";
            this.line7.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(this.lineTreasury_AfterDrawValues);
            //
            //cursorTool1
            //
            this.cursorTool1.Active = false;
            this.cursorTool1.Pen.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            this.cursorTool1.Pen.Width = 2;
            this.cursorTool1.Style = Steema.TeeChart.Tools.CursorToolStyles.Vertical;
            this.cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
            //
            //line1
            //
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(232, 0, 0);
            this.line1.Color = System.Drawing.Color.FromArgb(232, 0, 0);
            this.line1.ColorEach = false;
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(232, 0, 0);
            this.line1.LinePen.Width = 2;
            this.line1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Bevel.StringColorTwo = "FF808080";
            this.line1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(254, 0, 0, 0);
            this.line1.Pointer.HorizSize = 1;
            this.line1.Pointer.Pen.Visible = false;
            this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line1.Pointer.VertSize = 1;
            this.line1.Title = "line1";
            this.line1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line1.Visible = false;
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.DateTime = true;
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            //
            //line2
            //
            this.line2.Brush.Color = System.Drawing.Color.FromArgb(221, 221, 0);
            this.line2.Color = System.Drawing.Color.FromArgb(221, 221, 0);
            this.line2.ColorEach = false;
            this.line2.LinePen.Color = System.Drawing.Color.FromArgb(221, 221, 0);
            this.line2.LinePen.Width = 2;
            this.line2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line2.Marks.Bevel.StringColorTwo = "FF808080";
            this.line2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line2.Pointer.Brush.Color = System.Drawing.Color.FromArgb(254, 0, 0, 0);
            this.line2.Pointer.HorizSize = 1;
            this.line2.Pointer.Pen.Visible = false;
            this.line2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line2.Pointer.VertSize = 1;
            this.line2.Title = "line2";
            this.line2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line2.Visible = false;
            this.line2.XValues.DataMember = "X";
            this.line2.XValues.DateTime = true;
            this.line2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line2.YValues.DataMember = "Y";
            //
            //line3
            //
            this.line3.Brush.Color = System.Drawing.Color.FromArgb(0, 192, 0);
            this.line3.Color = System.Drawing.Color.FromArgb(0, 192, 0);
            this.line3.ColorEach = false;
            this.line3.LinePen.Color = System.Drawing.Color.FromArgb(0, 192, 0);
            this.line3.LinePen.Width = 2;
            this.line3.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line3.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line3.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line3.Marks.Bevel.StringColorTwo = "FF808080";
            this.line3.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line3.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line3.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line3.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line3.Pointer.Draw3D = false;
            this.line3.Pointer.HorizSize = 1;
            this.line3.Pointer.Pen.Visible = false;
            this.line3.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line3.Pointer.VertSize = 1;
            this.line3.Title = "line3";
            this.line3.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line3.Visible = false;
            this.line3.XValues.DataMember = "X";
            this.line3.XValues.DateTime = true;
            this.line3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line3.YValues.DataMember = "Y";
            //
            //line4
            //
            this.line4.Brush.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.line4.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.line4.ColorEach = false;
            this.line4.LinePen.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.line4.LinePen.Width = 2;
            this.line4.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line4.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line4.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line4.Marks.Bevel.StringColorTwo = "FF808080";
            this.line4.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line4.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line4.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line4.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line4.Pointer.HorizSize = 1;
            this.line4.Pointer.Pen.Visible = false;
            this.line4.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line4.Pointer.VertSize = 1;
            this.line4.Title = "line4";
            this.line4.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line4.Visible = false;
            this.line4.XValues.DataMember = "X";
            this.line4.XValues.DateTime = true;
            this.line4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line4.YValues.DataMember = "Y";
            //
            //line5
            //
            this.line5.Brush.Color = System.Drawing.Color.FromArgb(0, 192, 192);
            this.line5.Color = System.Drawing.Color.FromArgb(0, 192, 192);
            this.line5.ColorEach = false;
            this.line5.LinePen.Color = System.Drawing.Color.FromArgb(0, 192, 192);
            this.line5.LinePen.Width = 2;
            this.line5.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line5.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line5.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line5.Marks.Bevel.StringColorTwo = "FF808080";
            this.line5.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line5.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line5.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line5.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line5.Pointer.HorizSize = 1;
            this.line5.Pointer.Pen.Visible = false;
            this.line5.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line5.Pointer.VertSize = 1;
            this.line5.Title = "line5";
            this.line5.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line5.Visible = false;
            this.line5.XValues.DataMember = "X";
            this.line5.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line5.YValues.DataMember = "Y";
            //
            //line6
            //
            this.line6.Brush.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            this.line6.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            this.line6.ColorEach = false;
            this.line6.LinePen.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            this.line6.LinePen.Width = 2;
            this.line6.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line6.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line6.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line6.Marks.Bevel.StringColorTwo = "FF808080";
            this.line6.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line6.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line6.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line6.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line6.Pointer.HorizSize = 1;
            this.line6.Pointer.Pen.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            this.line6.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line6.Pointer.VertSize = 1;
            this.line6.ShowInLegend = false;
            this.line6.Title = "line6";
            this.line6.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line6.Visible = false;
            this.line6.XValues.DataMember = "X";
            this.line6.XValues.DateTime = true;
            this.line6.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line6.YValues.DataMember = "Y";
            //
            //bottomChart
            //
            this.bottomChart.Aspect.ColorPaletteIndex = 14;
            this.bottomChart.Aspect.View3D = false;
            this.bottomChart.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Bottom.Grid.Visible = false;
            this.bottomChart.Axes.Bottom.Increment = 365D;
            this.bottomChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Bottom.Labels.DateTimeFormat = "yy";
            this.bottomChart.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.bottomChart.Axes.Bottom.Labels.Font.Name = "Arial";
            this.bottomChart.Axes.Bottom.MaximumOffset = 50;
            this.bottomChart.Axes.Bottom.MinimumOffset = 3;
            this.bottomChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Bottom.Ticks.Length = 3;
            this.bottomChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Depth.Labels.Font.Brush.Color = System.Drawing.Color.Aqua;
            this.bottomChart.Axes.Depth.LabelsAsSeriesTitles = true;
            this.bottomChart.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.bottomChart.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Left.Grid.DrawEvery = 2;
            this.bottomChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.bottomChart.Axes.Left.Labels.Font.Name = "Arial";
            this.bottomChart.Axes.Left.Labels.Separation = 20;
            this.bottomChart.Axes.Left.Labels.ValueFormat = "#,##0";
            this.bottomChart.Axes.Left.MaximumOffset = 3;
            this.bottomChart.Axes.Left.MinimumOffset = 3;
            this.bottomChart.Axes.Left.MinorTicks.Visible = false;
            this.bottomChart.Axes.Left.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.bottomChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Right.Grid.DrawEvery = 2;
            this.bottomChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Right.Labels.Font.Name = "Arial";
            this.bottomChart.Axes.Right.Labels.Separation = 20;
            this.bottomChart.Axes.Right.Labels.ValueFormat = "#,##0";
            this.bottomChart.Axes.Right.MaximumOffset = 3;
            this.bottomChart.Axes.Right.MinimumOffset = 3;
            this.bottomChart.Axes.Right.MinorTicks.Visible = false;
            this.bottomChart.Axes.Right.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.bottomChart.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Axes.Top.Visible = false;
            this.bottomChart.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.bottomChart.ContextMenuStrip = this.contextMenuStripChart;
            this.bottomChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomChart.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Footer.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Header.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Header.Brush.Color = System.Drawing.Color.FromArgb(254, 255, 255, 255);
            this.bottomChart.Header.Font.Bold = true;
            this.bottomChart.Header.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.bottomChart.Header.Font.Name = "Arial";
            this.bottomChart.Header.Lines = new string[] {
        "",
        ""};
            this.bottomChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.bottomChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Legend.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(0, 51, 102);
            this.bottomChart.Legend.CheckBoxes = true;
            this.bottomChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(0, 192, 192);
            this.bottomChart.Legend.Font.Name = "Arial";
            this.bottomChart.Legend.FontSeriesColor = true;
            this.bottomChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.bottomChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Legend.Pen.Visible = false;
            this.bottomChart.Legend.Shadow.Visible = false;
            this.bottomChart.Legend.Symbol.Width = 5;
            this.bottomChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Value;
            this.bottomChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Legend.TopLeftPos = -42;
            this.bottomChart.Legend.VertMargin = 1;
            this.bottomChart.Legend.VertSpacing = 3;
            this.bottomChart.Legend.Visible = false;
            this.bottomChart.Location = new System.Drawing.Point(0, 0);
            this.bottomChart.Name = "bottomChart";
            this.bottomChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.bottomChart.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Panel.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Panel.Brush.Color = System.Drawing.Color.LightSteelBlue;
            this.bottomChart.Panel.Brush.Gradient.Visible = false;
            this.bottomChart.Panel.MarginBottom = 2D;
            this.bottomChart.Panel.MarginTop = 0D;
            this.bottomChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.bottomChart.Series.Add(line1);
            this.bottomChart.Series.Add(line2);
            this.bottomChart.Series.Add(line3);
            this.bottomChart.Series.Add(line4);
            this.bottomChart.Series.Add(line5);
            this.bottomChart.Series.Add(line6);
            this.bottomChart.Tools.Add(cursorTool1);
            this.bottomChart.Size = new System.Drawing.Size(885, 226);
            this.bottomChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.SubHeader.Font.Bold = true;
            this.bottomChart.SubHeader.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.bottomChart.SubHeader.Font.Name = "Arial";
            this.bottomChart.TabIndex = 10;
            this.bottomChart.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bottomChart.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bottomChart.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.bottomChart.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.bottomChart.Walls.Visible = false;
            this.bottomChart.Zoom.Allow = false;
            this.bottomChart.ClickLegend += new System.Windows.Forms.MouseEventHandler(this.bottomChart_ClickLegend);
            this.bottomChart.Click += new System.EventHandler(this.bottomChart_Click);
            this.bottomChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bottomChart_MouseDown);
            this.bottomChart.MouseHover += new System.EventHandler(this.bottomChart_MouseHover);
            this.bottomChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseMove);
            this.bottomChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bottomChart_MouseUp);
            //
            //splitterStatistic
            //
            this.splitterStatistic.BackColor = System.Drawing.Color.LightSlateGray;
            this.splitterStatistic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterStatistic.Location = new System.Drawing.Point(0, 226);
            this.splitterStatistic.MinSize = 0;
            this.splitterStatistic.Name = "splitterStatistic";
            this.splitterStatistic.Size = new System.Drawing.Size(885, 3);
            this.splitterStatistic.TabIndex = 33;
            this.splitterStatistic.TabStop = false;
            //
            //seriesStatistics
            //
            this.seriesStatistics.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.seriesStatistics.Location = new System.Drawing.Point(0, 229);
            this.seriesStatistics.Name = "seriesStatistics";
            this.seriesStatistics.Size = new System.Drawing.Size(885, 80);
            this.seriesStatistics.TabIndex = 32;
            //
            //frequencyToolStripMenuItem
            //
            this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monthlyToolStripMenuItem});
            this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.frequencyToolStripMenuItem.Text = "Frequency";
            this.frequencyToolStripMenuItem.Visible = false;
            //
            //monthlyToolStripMenuItem
            //
            this.monthlyToolStripMenuItem.Checked = true;
            this.monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
            this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.monthlyToolStripMenuItem.Text = "Monthly";
            //
            //bottomPanel
            //
            this.bottomPanel.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.bottomPanel.Controls.Add(this.bottomChart);
            this.bottomPanel.Controls.Add(this.splitterStatistic);
            this.bottomPanel.Controls.Add(this.seriesStatistics);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(885, 309);
            this.bottomPanel.TabIndex = 19;
            //
            //splitContainer1
            //
            this.splitContainer1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.topPanel);
            //
            //splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.bottomPanel);
            this.splitContainer1.Size = new System.Drawing.Size(885, 728);
            this.splitContainer1.SplitterDistance = 415;
            this.splitContainer1.TabIndex = 20;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            this.splitContainer1.Resize += new System.EventHandler(this.splitContainer1_Resize);
            //
            //BaseHolderControl_Fill_Panel
            //
            this.BaseHolderControl_Fill_Panel.Controls.Add(this.splitContainer1);
            this.BaseHolderControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BaseHolderControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseHolderControl_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.BaseHolderControl_Fill_Panel.Name = "BaseHolderControl_Fill_Panel";
            this.BaseHolderControl_Fill_Panel.Size = new System.Drawing.Size(885, 728);
            this.BaseHolderControl_Fill_Panel.TabIndex = 0;
            //
            //ToolbarsManager
            //
            appearance1.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.ToolbarsManager.Appearance = appearance1;
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this;
            this.ToolbarsManager.ImageListSmall = this.imageListTools;
            this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ToolbarsManager.ShowFullMenusDelay = 5;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.DockedColumn = 0;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.DockedRow = 0;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.IsMainMenuBar = true;
            buttonToolHistory.InstanceProps.IsFirstInGroup = true;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolHistory,
            buttonToolData,
            buttonTool3,
            buttonTool1});
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
            appearance3.ForeColor = System.Drawing.Color.MidnightBlue;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Settings.ToolAppearance = appearance3;
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1.Text = "ToolbarActions";
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _BaseHolderControl_Toolbars_Dock_Area_Top_Toolbar1});
            this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ToolbarsManager.ToolbarSettings.ToolAppearance = appearance5;
            this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance2.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance2.Image = 3;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance6.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance6.Image = 4;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool11.SharedPropsInternal.Caption = "Local Explorer...";
            buttonTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool11.SharedPropsInternal.ToolTipText = "Local Explorer...";
            appearance7.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance7.Image = 1;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance8.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance8.Image = 5;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool17.SharedPropsInternal.Caption = "Frequency";
            appearance9.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance9.Image = 6;
            buttonToolHistory1.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonToolHistory1.SharedPropsInternal.Caption = "History";
            appearance10.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance10.Image = 7;
            buttonToolData1.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonToolData1.SharedPropsInternal.Caption = "Data";
            appearance11.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance11.Image = 8;
            buttonToolScale.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonToolScale.SharedPropsInternal.Caption = "Scale";
            appearance12.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance12.Image = 9;
            buttonToolIn.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonToolIn.SharedPropsInternal.Caption = "Zoom In";
            appearance13.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance13.Image = 10;
            buttonToolOut.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonToolOut.SharedPropsInternal.Caption = "Zoom Out";
            appearance14.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance14.Image = 11;
            buttonToolDef.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonToolDef.SharedPropsInternal.Caption = "Zoom Default";
            appearance15.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            appearance15.Image = 12;
            buttonToolChartZoom.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonToolChartZoom.SharedPropsInternal.ToolTipText = "Zoom In/Out";
            this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool11,
            buttonTool15,
            buttonTool17,
            buttonToolHistory1,
            buttonToolData1,
            buttonToolScale,
            buttonToolIn,
            buttonToolOut,
            buttonToolDef,
            buttonToolChartZoom});
            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            //
            //imageListTools
            //
            this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
            this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "Scale IN-2.bmp");
            this.imageListTools.Images.SetKeyName(1, "Scale out-2.bmp");
            this.imageListTools.Images.SetKeyName(2, "absolute-blue.bmp");
            this.imageListTools.Images.SetKeyName(3, "relative-blue.bmp");
            this.imageListTools.Images.SetKeyName(4, "lookup-blue3b.bmp");
            this.imageListTools.Images.SetKeyName(5, "line-wt.bmp");
            this.imageListTools.Images.SetKeyName(6, "History1.bmp");
            this.imageListTools.Images.SetKeyName(7, "Data3.bmp");
            this.imageListTools.Images.SetKeyName(8, "Scale.bmp");
            this.imageListTools.Images.SetKeyName(9, "Zoom-In.bmp");
            this.imageListTools.Images.SetKeyName(10, "Zoom-Out.bmp");
            this.imageListTools.Images.SetKeyName(11, "Zoom-ReSet1.bmp");
            this.imageListTools.Images.SetKeyName(12, "lookup-blue3.bmp");
            //
            //_BaseHolderControl_Toolbars_Dock_Area_Left
            //
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 728);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            //
            //_BaseHolderControl_Toolbars_Dock_Area_Right
            //
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(885, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 728);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            //
            //_BaseHolderControl_Toolbars_Dock_Area_Top
            //
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(912, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            //
            //_BaseHolderControl_Toolbars_Dock_Area_Bottom
            //
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 728);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(912, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            //
            //dataSetCurve
            //
            this.dataSetCurve.DataSetName = "dataSetCurve";
            this.dataSetCurve.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable3Month,
            this.dataTable1Year,
            this.dataTable5Year,
            this.dataTable10Year,
            this.dataTable30Year});
            //
            //dataTable3Month
            //
            this.dataTable3Month.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn3MOYIELDDATE});
            this.dataTable3Month.TableName = "3MOYIELD";
            //
            //dataColumn1
            //
            this.dataColumn1.ColumnName = "C3MOYIELD";
            this.dataColumn1.DataType = typeof (double);
            //
            //dataColumn3MOYIELDDATE
            //
            this.dataColumn3MOYIELDDATE.ColumnName = "C3MOYIELDDATE";
            this.dataColumn3MOYIELDDATE.DataType = typeof (double);
            //
            //dataTable1Year
            //
            this.dataTable1Year.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1YRYIELD,
            this.dataColumn1YRYIELDDATE});
            this.dataTable1Year.TableName = "1YRYIELD";
            //
            //dataColumn1YRYIELD
            //
            this.dataColumn1YRYIELD.ColumnName = "C1YRYIELD";
            this.dataColumn1YRYIELD.DataType = typeof (double);
            //
            //dataColumn1YRYIELDDATE
            //
            this.dataColumn1YRYIELDDATE.ColumnName = "C1YRYIELDDATE";
            this.dataColumn1YRYIELDDATE.DataType = typeof (double);
            //
            //dataTable5Year
            //
            this.dataTable5Year.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5YRYIELD,
            this.dataColumn5YRYIELDDATE});
            this.dataTable5Year.TableName = "5YRYIELD";
            //
            //dataColumn5YRYIELD
            //
            this.dataColumn5YRYIELD.ColumnName = "C5YRYIELD";
            this.dataColumn5YRYIELD.DataType = typeof (double);
            //
            //dataColumn5YRYIELDDATE
            //
            this.dataColumn5YRYIELDDATE.ColumnName = "C5YRYIELDDATE";
            this.dataColumn5YRYIELDDATE.DataType = typeof (double);
            //
            //dataTable10Year
            //
            this.dataTable10Year.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10YRYIELD,
            this.dataColumn10YRYIELDDATE});
            this.dataTable10Year.TableName = "10YRYIELD";
            //
            //dataColumn10YRYIELD
            //
            this.dataColumn10YRYIELD.ColumnName = "C10YRYIELD";
            this.dataColumn10YRYIELD.DataType = typeof (double);
            //
            //dataColumn10YRYIELDDATE
            //
            this.dataColumn10YRYIELDDATE.ColumnName = "C10YRYIELDDATE";
            this.dataColumn10YRYIELDDATE.DataType = typeof (double);
            //
            //dataTable30Year
            //
            this.dataTable30Year.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn30YRYIELD,
            this.dataColumn30YRYIELDDATE});
            this.dataTable30Year.TableName = "30YRYIELD";
            //
            //dataColumn30YRYIELD
            //
            this.dataColumn30YRYIELD.ColumnName = "C30YRYIELD";
            this.dataColumn30YRYIELD.DataType = typeof (double);
            //
            //dataColumn30YRYIELDDATE
            //
            this.dataColumn30YRYIELDDATE.ColumnName = "C30YRYIELDDATE";
            this.dataColumn30YRYIELDDATE.DataType = typeof (double);
            //
            //TreasuryYieldCurve
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.BaseHolderControl_Fill_Panel);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "TreasuryYieldCurve";
            this.Size = new System.Drawing.Size(912, 728);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.contextMenuStripChart.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3Month)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1Year)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5Year)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable10Year)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable30Year)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
