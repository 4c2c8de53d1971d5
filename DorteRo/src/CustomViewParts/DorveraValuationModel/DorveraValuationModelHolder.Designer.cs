namespace DorteRo.CustomViewParts.DorveraValuationModel
{
    public partial class DorveraValuationModelHolder
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topPanel = new System.Windows.Forms.Panel();
            this.modelManageUserControl1 = new DorteRo.BaseControls.ModelManageUserControl();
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
            this.displayDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.scaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomLegend90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.line7 = new Steema.TeeChart.Styles.Line();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this.line4 = new Steema.TeeChart.Styles.Line();
            this.line6 = new Steema.TeeChart.Styles.Line();
            this.line5 = new Steema.TeeChart.Styles.Line();
            this.line12 = new Steema.TeeChart.Styles.Line();
            this.points2 = new Steema.TeeChart.Styles.Points();
            this.points1 = new Steema.TeeChart.Styles.Points();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.pageNumber1 = new Steema.TeeChart.Tools.PageNumber();
            this.pageNumber2 = new Steema.TeeChart.Tools.PageNumber();
            this.splitterStatistic = new System.Windows.Forms.Splitter();
            this.seriesStatistics = new DorteRo.BaseControls.SeriesStatistics();
            this.line3 = new Steema.TeeChart.Styles.Line();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BaseHolderControl_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bottomPanelTable = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListTools = new System.Windows.Forms.ImageList(this.components);
            this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageListF12M = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            this.topPanel.SuspendLayout();
            this.contextMenuStripChart.SuspendLayout();
            this.BaseHolderControl_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.bottomPanelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.topPanel.Controls.Add(this.modelManageUserControl1);
            this.topPanel.Controls.Add(this.topChart);
            this.topPanel.Controls.Add(this.splitterStatistic);
            this.topPanel.Controls.Add(this.seriesStatistics);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(913, 505);
            this.topPanel.TabIndex = 18;
            this.topPanel.Resize += new System.EventHandler(this.topPanel_Resize);
            // 
            // modelManageUserControl1
            // 
            this.modelManageUserControl1.Location = new System.Drawing.Point(812, 369);
            this.modelManageUserControl1.Name = "modelManageUserControl1";
            this.modelManageUserControl1.Size = new System.Drawing.Size(42, 42);
            this.modelManageUserControl1.TabIndex = 34;
            this.modelManageUserControl1.ModelMouseClick += new System.Windows.Forms.MouseEventHandler(this.modelManageUserControl1_ModelMouseClick);
            this.modelManageUserControl1.MouseLeave += new System.EventHandler(this.modelManageUserControl1_MouseLeave);
            // 
            // topChart
            // 
            this.topChart.Aspect.View3D = false;
            this.topChart.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Grid.Visible = false;
            this.topChart.Axes.Bottom.Increment = 365D;
            this.topChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Labels.DateTimeFormat = "yy";
            this.topChart.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Bottom.Labels.Font.Name = "Arial";
            this.topChart.Axes.Bottom.MaximumOffset = 50;
            this.topChart.Axes.Bottom.MinimumOffset = 3;
            this.topChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Ticks.Length = 3;
            this.topChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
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
            this.topChart.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Grid.Visible = false;
            this.topChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Left.Labels.Font.Name = "Arial";
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.0";
            this.topChart.Axes.Left.MaximumOffset = 10;
            this.topChart.Axes.Left.MinimumOffset = 3;
            this.topChart.Axes.Left.MinorTicks.Visible = false;
            this.topChart.Axes.Left.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.topChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Title.Angle = 0;
            this.topChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Title.Font.Brush.Color = System.Drawing.Color.Lime;
            this.topChart.Axes.Left.Title.Visible = false;
            this.topChart.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Right.Labels.ValueFormat = "#,##0.0";
            this.topChart.Axes.Right.MaximumOffset = 10;
            this.topChart.Axes.Right.MinimumOffset = 3;
            this.topChart.Axes.Right.MinorTicks.Visible = false;
            this.topChart.Axes.Right.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.topChart.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Title.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Right.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.topChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.topChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Visible = false;
            this.topChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.topChart.ContextMenuStrip = this.contextMenuStripChart;
            this.topChart.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.topChart.Header.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.topChart.Header.Font.Name = "Arial";
            this.topChart.Header.Font.Size = 11;
            this.topChart.Header.Font.SizeFloat = 11F;
            this.topChart.Header.Lines = new string[] {
        "",
        ""};
            this.topChart.Header.TextAlign = System.Drawing.StringAlignment.Center;
            this.topChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.topChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.topChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.topChart.Legend.Font.Name = "Arial";
            this.topChart.Legend.FontSeriesColor = true;
            this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.topChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Pen.Visible = false;
            this.topChart.Legend.Shadow.Visible = false;
            this.topChart.Legend.Symbol.Width = 5;
            this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Value;
            this.topChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.TopLeftPos = -42;
            this.topChart.Legend.VertMargin = 1;
            this.topChart.Legend.VertSpacing = 3;
            this.topChart.Location = new System.Drawing.Point(0, 0);
            this.topChart.Name = "topChart";
            this.topChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.topChart.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Panel.Bevel.StringColorTwo = "FF808080";
            this.topChart.Panel.Brush.Color = System.Drawing.Color.LightSteelBlue;
            this.topChart.Panel.Brush.Gradient.Visible = false;
            this.topChart.Panel.MarginBottom = 3D;
            this.topChart.Panel.MarginTop = 0D;
            this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.topChart.Series.Add(this.line7);
            this.topChart.Series.Add(this.line1);
            this.topChart.Series.Add(this.line4);
            this.topChart.Series.Add(this.line6);
            this.topChart.Series.Add(this.line5);
            this.topChart.Series.Add(this.line12);
            this.topChart.Series.Add(this.points2);
            this.topChart.Series.Add(this.points1);
            this.topChart.Size = new System.Drawing.Size(913, 444);
            this.topChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubFooter.TextAlign = System.Drawing.StringAlignment.Center;
            this.topChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Bottom = 27;
            this.topChart.SubHeader.CustomPosition = true;
            this.topChart.SubHeader.Font.Bold = true;
            this.topChart.SubHeader.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.topChart.SubHeader.Font.Name = "Arial";
            this.topChart.SubHeader.Left = 700;
            this.topChart.SubHeader.Lines = new string[] {
        " ",
        ""};
            this.topChart.SubHeader.Right = 718;
            this.topChart.SubHeader.TextAlign = System.Drawing.StringAlignment.Center;
            this.topChart.SubHeader.Top = 0;
            this.topChart.TabIndex = 10;
            this.topChart.Tools.Add(this.cursorTool1);
            this.topChart.Tools.Add(this.pageNumber1);
            this.topChart.Tools.Add(this.pageNumber2);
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
            this.topChart.SizeChanged += new System.EventHandler(this.topChart_SizeChanged);
            this.topChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseDown);
            this.topChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseMove);
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.DropShadowEnabled = false;
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyToolStripMenuItem,
            this.displayDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.scaleToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(140, 98);
            this.contextMenuStripChart.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripChart_Closed);
            this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChart_Opening);
            // 
            // historyToolStripMenuItem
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
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.historyToolStripMenuItem.Text = "History";
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Checked = true;
            this.defaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.defaultToolStripMenuItem.Tag = "def";
            this.defaultToolStripMenuItem.Text = "Default";
            // 
            // year1ToolStripMenuItem
            // 
            this.year1ToolStripMenuItem.Name = "year1ToolStripMenuItem";
            this.year1ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.year1ToolStripMenuItem.Tag = "year1";
            this.year1ToolStripMenuItem.Text = "1 year";
            // 
            // years2ToolStripMenuItem
            // 
            this.years2ToolStripMenuItem.Name = "years2ToolStripMenuItem";
            this.years2ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years2ToolStripMenuItem.Tag = "year2";
            this.years2ToolStripMenuItem.Text = "2 years";
            // 
            // years3ToolStripMenuItem
            // 
            this.years3ToolStripMenuItem.Name = "years3ToolStripMenuItem";
            this.years3ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years3ToolStripMenuItem.Tag = "year3";
            this.years3ToolStripMenuItem.Text = "3 years";
            // 
            // years5ToolStripMenuItem
            // 
            this.years5ToolStripMenuItem.Name = "years5ToolStripMenuItem";
            this.years5ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years5ToolStripMenuItem.Tag = "year5";
            this.years5ToolStripMenuItem.Text = "5 years";
            // 
            // years10ToolStripMenuItem
            // 
            this.years10ToolStripMenuItem.Name = "years10ToolStripMenuItem";
            this.years10ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years10ToolStripMenuItem.Tag = "year10";
            this.years10ToolStripMenuItem.Text = "10 years";
            // 
            // years15ToolStripMenuItem
            // 
            this.years15ToolStripMenuItem.Name = "years15ToolStripMenuItem";
            this.years15ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years15ToolStripMenuItem.Tag = "year15";
            this.years15ToolStripMenuItem.Text = "15 years";
            // 
            // years20ToolStripMenuItem
            // 
            this.years20ToolStripMenuItem.Name = "years20ToolStripMenuItem";
            this.years20ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years20ToolStripMenuItem.Tag = "year20";
            this.years20ToolStripMenuItem.Text = "20 years";
            // 
            // years25ToolStripMenuItem
            // 
            this.years25ToolStripMenuItem.Name = "years25ToolStripMenuItem";
            this.years25ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years25ToolStripMenuItem.Tag = "year25";
            this.years25ToolStripMenuItem.Text = "25 years";
            // 
            // years30ToolStripMenuItem
            // 
            this.years30ToolStripMenuItem.Name = "years30ToolStripMenuItem";
            this.years30ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.years30ToolStripMenuItem.Tag = "year30";
            this.years30ToolStripMenuItem.Text = "30 years";
            this.years30ToolStripMenuItem.Visible = false;
            // 
            // maxToolStripMenuItem
            // 
            this.maxToolStripMenuItem.Name = "maxToolStripMenuItem";
            this.maxToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.maxToolStripMenuItem.Tag = "max";
            this.maxToolStripMenuItem.Text = "Max";
            // 
            // customToolStripMenuItem
            // 
            this.customToolStripMenuItem.Name = "customToolStripMenuItem";
            this.customToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.customToolStripMenuItem.Tag = "custom";
            this.customToolStripMenuItem.Text = "Custom...";
            this.customToolStripMenuItem.Visible = false;
            // 
            // displayDataToolStripMenuItem
            // 
            this.displayDataToolStripMenuItem.Name = "displayDataToolStripMenuItem";
            this.displayDataToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.displayDataToolStripMenuItem.Text = "Display Data";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(136, 6);
            // 
            // scaleToolStripMenuItem
            // 
            this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
            this.scaleToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.scaleToolStripMenuItem.Text = "Log Scale";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.bottomLegend90ToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Visible = false;
            // 
            // headerToolStripMenuItem
            // 
            this.headerToolStripMenuItem.Checked = true;
            this.headerToolStripMenuItem.CheckOnClick = true;
            this.headerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.headerToolStripMenuItem.Name = "headerToolStripMenuItem";
            this.headerToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.headerToolStripMenuItem.Text = "Header";
            this.headerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.headerToolStripMenuItem_CheckedChanged);
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.Checked = true;
            this.legendToolStripMenuItem.CheckOnClick = true;
            this.legendToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.legendToolStripMenuItem.Text = "Legend";
            this.legendToolStripMenuItem.CheckedChanged += new System.EventHandler(this.legendToolStripMenuItem_CheckedChanged);
            // 
            // bottomLegend90ToolStripMenuItem
            // 
            this.bottomLegend90ToolStripMenuItem.CheckOnClick = true;
            this.bottomLegend90ToolStripMenuItem.Name = "bottomLegend90ToolStripMenuItem";
            this.bottomLegend90ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.bottomLegend90ToolStripMenuItem.Text = "Angle of Bottom Legend 90";
            this.bottomLegend90ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.bottomLegend90ToolStripMenuItem_CheckedChanged);
            // 
            // line7
            // 
            this.line7.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.line7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.line7.ColorEach = false;
            this.line7.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.line7.LinePen.Width = 2;
            this.line7.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line7.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line7.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line7.Marks.Bevel.StringColorTwo = "FF808080";
            this.line7.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line7.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line7.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line7.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line7.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line7.Pointer.HorizSize = 1;
            this.line7.Pointer.Pen.Visible = false;
            this.line7.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line7.Pointer.VertSize = 1;
            this.line7.Title = "line7";
            this.line7.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line7.Visible = false;
            this.line7.XValues.DataMember = "X";
            this.line7.XValues.DateTime = true;
            this.line7.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line7.YValues.DataMember = "Y";
            // 
            // line1
            // 
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line1.Gradient.Transparency = ((byte)(100));
            this.line1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line1.ColorEach = false;
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(94)))), ((int)(((byte)(32)))));
            this.line1.LinePen.Width = 2;
            this.line1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Bevel.StringColorTwo = "FF808080";
            this.line1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line1.Pointer.HorizSize = 1;
            this.line1.Pointer.Pen.Visible = false;
            this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line1.Pointer.VertSize = 1;
            this.line1.Pointer.Visible = true;
            this.line1.ShowInLegend = false;
            this.line1.Title = "line1";
            this.line1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line1.Visible = false;
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.DateTime = true;
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            // 
            // line4
            // 
            this.line4.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(241)))), ((int)(((byte)(76)))), ((int)(((byte)(20)))));
            this.line4.Gradient.Transparency = ((byte)(100));
            this.line4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(241)))), ((int)(((byte)(76)))), ((int)(((byte)(20)))));
            this.line4.ColorEach = false;
            this.line4.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(46)))), ((int)(((byte)(12)))));
            this.line4.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.line4.LinePen.Transparency = ((byte)(100));
            this.line4.LinePen.Width = 2;
            this.line4.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line4.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line4.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line4.Marks.Bevel.StringColorTwo = "FF808080";
            this.line4.Marks.Shadow.Visible = false;
            this.line4.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line4.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line4.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line4.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line4.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line4.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line4.Pointer.HorizSize = 1;
            this.line4.Pointer.Pen.Visible = false;
            this.line4.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line4.Pointer.VertSize = 1;
            this.line4.Pointer.Visible = true;
            this.line4.ShowInLegend = false;
            this.line4.Title = "line4";
            this.line4.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line4.Visible = false;
            this.line4.XValues.DataMember = "X";
            this.line4.XValues.DateTime = true;
            this.line4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line4.YValues.DataMember = "Y";
            // 
            // line6
            // 
            this.line6.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line6.ColorEach = false;
            this.line6.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line6.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.line6.LinePen.Width = 2;
            this.line6.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line6.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line6.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line6.Marks.Bevel.StringColorTwo = "FF808080";
            this.line6.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line6.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line6.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line6.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line6.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line6.Pointer.HorizSize = 3;
            this.line6.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.line6.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.DiagCross;
            this.line6.Pointer.VertSize = 3;
            this.line6.Pointer.Visible = true;
            this.line6.ShowInLegend = false;
            this.line6.Title = "EPS TTM*10 Estimate";
            this.line6.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line6.Visible = false;
            this.line6.XValues.DataMember = "X";
            this.line6.XValues.DateTime = true;
            this.line6.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line6.YValues.DataMember = "Y";
            // 
            // line5
            // 
            this.line5.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line5.ColorEach = false;
            this.line5.ColorEachLine = false;
            this.line5.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line5.LinePen.Width = 2;
            this.line5.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line5.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line5.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line5.Marks.Bevel.StringColorTwo = "FF808080";
            this.line5.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line5.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line5.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line5.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line5.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line5.Pointer.HorizSize = 3;
            this.line5.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.line5.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Diamond;
            this.line5.Pointer.VertSize = 3;
            this.line5.Pointer.Visible = true;
            this.line5.Title = "EPS TTM*10";
            this.line5.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line5.Visible = false;
            this.line5.XValues.DataMember = "X";
            this.line5.XValues.DateTime = true;
            this.line5.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line5.YValues.DataMember = "Y";
            // 
            // line12
            // 
            this.line12.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line12.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line12.ColorEach = false;
            this.line12.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line12.LinePen.Width = 3;
            this.line12.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line12.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line12.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line12.Marks.Bevel.StringColorTwo = "FF808080";
            this.line12.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line12.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line12.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line12.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line12.OutLine.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line12.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.line12.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line12.Pointer.HorizSize = 1;
            this.line12.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(99)))), ((int)(((byte)(77)))));
            this.line12.Pointer.Pen.Width = 0;
            this.line12.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line12.Pointer.VertSize = 1;
            this.line12.Pointer.Visible = true;
            this.line12.ShowInLegend = false;
            this.line12.Title = "MET";
            this.line12.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line12.Visible = false;
            this.line12.XValues.DataMember = "X";
            this.line12.XValues.DateTime = true;
            this.line12.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line12.YValues.DataMember = "Y";
            // 
            // points2
            // 
            this.points2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.points2.ColorEach = false;
            this.points2.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(0)))));
            this.points2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.points2.Marks.Bevel.StringColorTwo = "FF808080";
            this.points2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.points2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
